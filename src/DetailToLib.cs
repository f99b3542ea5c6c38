/*
 * Button handlers for the detail screen: a tap sound, a return to the "Library" scene, and a 1.1x
 * hover scale that Exit resets to 1 on x and y only.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DetailToLib : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{

	}
 
	// Update is called once per frame
	void Update()
	{

	}
	public void CallSound ()
	{
		TapSoundSources.Add (0f,0f,0f);
	}

	public void GotoLib()
	{
		// LoadScene completes on the next frame, so setting LibMgr.Slide just after it still takes
		// effect before the new scene starts.
		SceneManager.LoadScene ("Library");
		LibMgr.Slide = 2;
	}
	public void Enter()
	{
		Vector3 scl = this.gameObject.transform.localScale;
		scl.x = 1.1f;
		scl.y = 1.1f;
		this.gameObject.transform.localScale = scl;
	}
	public void Exit()
	{
		Vector3 scl = this.gameObject.transform.localScale;
		scl.x =1f;
		scl.y =1f;
		this.gameObject.transform.localScale = scl;
	}

}
