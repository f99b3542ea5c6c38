/*
 * Handles the stage screen buttons. It opens and closes the hint, target and setting dialogs by
 * moving them on or off screen along x, starts fades to the SELECT or CLEAR scene, and scales
 * buttons on hover. The instance dialog openers and Enter/Exit ignore input until MainMgr.STEP
 * reaches 6 (5 for settings), while the static S variants skip that check. Update polls both fade
 * flags every frame, and each scene loads once Fade reports a value above 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainCtrl : MonoBehaviour {

	public Text CurrentStage;
	public Fade _fade;
	private int MainTo=0;
	private int ClearTo=0;
	public GMA_Script _gmads;

	// Use this for initialization
	void Start () {
		GameObject gmads = GameObject.Find("GMA(Clone)");
		// An object named GMA(Clone) must exist at Start; MainToClear later hides its rect.
		_gmads = gmads.transform.GetComponent<GMA_Script>();
	}
	
	// Update is called once per frame
	void Update () {
		GotoMain2 ();
		GotoClear2 ();
	}

	public void CallSound()
	{
		TapSoundSources.Add (0f, 0f, 0f);
	}

	public void CallHint()
	{
		if (MainMgr.STEP < 6)
			return;

		Transform Canvas = GameObject.Find("Canvas").transform;
		GameObject HintDialog = Canvas.Find ("HintDialog").gameObject;
		Transform HD = HintDialog.transform;

		Vector3 tmppos = HD.position;
		// A dialog is shown by setting x to 0 and moving it to the end of the Canvas children so
		// it draws on top.
		tmppos.x = 0;
		HD.position = tmppos;

		HintDialog.transform.SetAsLastSibling();
	}

	public void CancelCallHint()
	{
		Transform Canvas = GameObject.Find("Canvas").transform;
		GameObject HintDialog = Canvas.Find ("HintDialog").gameObject;
		Transform HD = HintDialog.transform;
		
		Vector3 tmppos = HD.position;
		// Each dialog hides at its own x: 800 here, 1500 for the target dialog and 2500 for
		// settings.
		tmppos.x = 800f;
		HD.position = tmppos;
	}

	public static void CallHintS()
	{
		Transform Canvas = GameObject.Find("Canvas").transform;
		GameObject HintDialog = Canvas.Find ("HintDialog").gameObject;
		Transform HD = HintDialog.transform;
		
		Vector3 tmppos = HD.position;
		tmppos.x = 0;
		HD.position = tmppos;
		
		HintDialog.transform.SetAsLastSibling();
	}

	public void CallTarget()
	{
		if (MainMgr.STEP < 6)
			return;

		Transform Canvas = GameObject.Find("Canvas").transform;
		GameObject TargetDialog = Canvas.Find ("TargetDialog").gameObject;
		Transform TD = TargetDialog.transform;
		
		Vector3 tmppos = TD.position;
		tmppos.x = 0;
		TD.position = tmppos;
		
		TargetDialog.transform.SetAsLastSibling();
	}
	
	public void CancelCallTarget()
	{
		Transform Canvas = GameObject.Find("Canvas").transform;
		GameObject TargetDialog = Canvas.Find ("TargetDialog").gameObject;
		Transform TD = TargetDialog.transform;
		
		Vector3 tmppos = TD.position;
		tmppos.x = 1500f;
		TD.position = tmppos;
		// Closing the target dialog sets STEP to 6, which enables the step-6 checks in this class;
		// CancelCallTargetS leaves STEP unchanged.
		MainMgr.STEP = 6;
	}

	public void CallSetting()
	{
		if (MainMgr.STEP < 5)
			return;
		
		Transform Canvas = GameObject.Find("Canvas").transform;
		GameObject SettingDialog = Canvas.Find ("SettingDialog").gameObject;
		Transform TD = SettingDialog.transform;
		
		Vector3 tmppos = TD.position;
		tmppos.x = 0;
		TD.position = tmppos;
		
		SettingDialog.transform.SetAsLastSibling();
	}

	public void CancelCallSetting()
	{
		Transform Canvas = GameObject.Find("Canvas").transform;
		GameObject SettingDialog = Canvas.Find ("SettingDialog").gameObject;
		Transform TD = SettingDialog.transform;

		Vector3 tmppos = TD.position;
		tmppos.x = 2500;
		TD.position = tmppos;
	}

	public void CallHintSheet()
	{
		if (MainMgr.STEP < 6)
			return;

		int Stage = MainMgr.Stage;
	}

	public void MainToSel()
	{
		GotoMain ();
	}

	public void CallReview()
	{
		Application.OpenURL ("http://studio.example/megarare/redirect");
	}

	public void CallReport()
	{
		Application.OpenURL ("http://studio.example/support");
	}

	public void GotoMain()
	{
		MainTo = 1;
		_fade.FadeTop ();
		_fade.OffScr ();
	}

	public void GotoMain2()
	{
		// MainTo is never reset here, so after GotoMain the fade keeps advancing every frame until
		// its value passes 1 and SELECT loads.
		if (MainTo != 0) {
			_fade.FadeOut ();
			if (_fade.GetFade () > 1f) {
				UnityEngine.SceneManagement.SceneManager.LoadScene ("SELECT");	
			}
		}
	}

	public void MainToClear()
	{
		GotoClear ();
		// The GMA_Script rect is hidden as the fade to CLEAR begins.
		_gmads.HideRect ();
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
				// ClearMgr.Stage is set after LoadScene is called; the load completes later, so
				// the CLEAR scene sees the value.
				ClearMgr.Stage = MainMgr.Stage;
			}
		}
	}

	public void Enter()
	{
		// Hover scaling is ignored below step 6; Enter0 and Exit0 scale without that check.
		if (MainMgr.STEP < 6)
			return;

		Vector3 scl = gameObject.transform.localScale;
		scl.x = 1.1f;
		scl.y = 1.1f;
		gameObject.transform.localScale = scl;
	}

	public void Exit()
	{
		if (MainMgr.STEP < 6)
			return;

		Vector3 scl = gameObject.transform.localScale;
		scl.x = 1f;
		scl.y = 1f;
		gameObject.transform.localScale = scl;
	}

	public void Enter0()
	{
		Vector3 scl = gameObject.transform.localScale;
		scl.x = 1.1f;
		scl.y = 1.1f;
		gameObject.transform.localScale = scl;
	}
	
	public void Exit0()
	{
		Vector3 scl = gameObject.transform.localScale;
		scl.x = 1f;
		scl.y = 1f;
		gameObject.transform.localScale = scl;
	}

	public static void CallTargetS()
	{
		Transform Canvas = GameObject.Find("Canvas").transform;
		GameObject TargetDialog = Canvas.Find ("TargetDialog").gameObject;
		Transform TD = TargetDialog.transform;
		
		Vector3 tmppos = TD.position;
		tmppos.x = 0;
		TD.position = tmppos;
		
		TargetDialog.transform.SetAsLastSibling();
	}
	
	public static void CancelCallTargetS()
	{
		Transform Canvas = GameObject.Find("Canvas").transform;
		GameObject TargetDialog = Canvas.Find ("TargetDialog").gameObject;
		Transform TD = TargetDialog.transform;
		
		Vector3 tmppos = TD.position;
		tmppos.x = 1500f;
		TD.position = tmppos;
	}
}
