/*
 * Plays the attached AudioSource on a loop, resuming from the stored _time, and exposes static
 * mute toggles and playback-time accessors.
 */
using UnityEngine;

public class HTPMgr : MonoBehaviour {
	
	private static AudioSource BGM;

	public static float _time;
	public static int mute;

	// Use this for initialization
	void Start () {
		mute = 0;
		BGM = GetComponent<AudioSource>();
		BGM.loop = true;
		BGM.time = _time;
		BGM.Play ();
	}
	
	// Update is called once per frame
	void Update () {
	}

	public static void SoundON()
	{
		BGM.mute = false;
	}

	public static void SoundOFF()
	{
		BGM.mute = true;
	}

	public static void SetBgmTime(float Cur_Time)
	{
		_time = Cur_Time;
	}

	public static float GetBgmTime()
	{
		// Reading the time also refreshes _time, so a later Start resumes from this point.
		_time = BGM.time;
		return _time;
	}
}
