/*
 * A button handler that plays a tap sound and scales to 1.1 on hover. MainToClear fades out and
 * then loads the CLEAR scene.
 */
using UnityEngine;

public class Memorybtm : MonoBehaviour {
	
	public static int Stage = 0;
	
	public Fade _fade;
	private int ClearTo = 0;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		GotoClear2 ();
	}
	
	public void Enter()
	{
		Vector3 scl = gameObject.transform.localScale;
		scl.x = 1.1f;
		scl.y = 1.1f;
		gameObject.transform.localScale = scl;
	}
	
	public void Exit()
	{
		Vector3 scl = gameObject.transform.localScale;
		scl.x = 1f;
		scl.y = 1f;
		gameObject.transform.localScale = scl;
	}
	
	public void CallSound()
	{
		TapSoundSources.Add (0f, 0f, 0f);
	}
	
	public void MainToClear()
	{
		GotoClear ();
	}
	
	public void GotoClear()
	{
		ClearTo = 1;
		_fade.FadeTop ();
		_fade.OffScr ();
	}
	
	public void GotoClear2()
	{
		if (ClearTo != 0) {
			_fade.FadeOut ();
			if (_fade.GetFade () > 1f) {
				UnityEngine.SceneManagement.SceneManager.LoadScene ("CLEAR");
				// The CLEAR scene receives the static Stage, DetailMgr.Code and SorD 1. They are
				// set after LoadScene is called, and the load completes later.
				ClearMgr.Stage = Stage;
				ClearMgr.DetailLog = DetailMgr.Code;
				ClearMgr.SorD = 1;
			}
		}
	}
}
