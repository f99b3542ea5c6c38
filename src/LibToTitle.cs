/*
 * Button handlers for the library screen: a tap sound, forwarding to LibMgr.GotoTitle, and scaling
 * the button to 1.1 on pointer enter and back to 1 on exit.
 */
using UnityEngine;

public class LibToTitle : MonoBehaviour {
	
	public LibMgr _lib;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void CallSound()
	{
		TapSoundSources.Add (0f, 0f, 0f);
	}
	
	public void GotoTitle()
	{
		_lib.GotoTitle ();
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
	
}
