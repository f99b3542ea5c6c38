/*
 * Shows an ad when one is ready and reveals this hint sheet only if the viewer finishes it. The
 * sheet then moves to the origin, and its four child elements are set to heights chosen by the
 * current stage. HintSheetShow starts the ad, and Result receives the outcome as a callback.
 * SetHintSheetPos looks the children up by name under Canvas. HintSheetHide parks the sheet far to
 * the left.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class HintSheet : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void HintSheetShow()
	{
		// When no ad is ready nothing happens: the sheet stays hidden and no callback fires.
		if(Advertisement.IsReady())
		{
			ShowOptions so = new ShowOptions();
			// Result runs after the ad closes, and the sheet is revealed only from there.
			so.resultCallback = Result;

			Advertisement.Show(so);
		}
	}

	private void Result(ShowResult result)
	{
		Vector3 pos = gameObject.transform.position;
		switch(result)
		{
		case ShowResult.Finished:
			Debug.Log("広告表示成功");
			// Only x and y move to the origin; z keeps its current value.
			pos.x = 0;
			pos.y = 0;
			gameObject.transform.position = pos;
			// The children are placed after the sheet moves, because each keeps the world x it has
			// after the parent moved and only gets a new world y.
			SetHintSheetPos();
			break;
		// Skipped and failed views leave the sheet where it is.
		case ShowResult.Skipped:
			Debug.Log("スキップされました");
			break;
		case ShowResult.Failed:
			Debug.LogError("失敗しました。");
			break;
		}
	}

	public void HintSheetHide()
	{
		Vector3 pos = gameObject.transform.position;
		// An x of -1000 puts the sheet off screen; y is set to 1 rather than to its earlier value.
		pos.x = -1000;
		pos.y = 1;
		gameObject.transform.position = pos;
	}

	void SetHintSheetPos()
	{
		// The sheet is found again by name under Canvas rather than through this object, so
		// renaming Canvas, HintSheet or any child makes a lookup return null and the following
		// access throw.
		GameObject Canvas = GameObject.Find("Canvas");
		GameObject HintSheet = Canvas.transform.Find("HintSheet").gameObject;
		Transform HP1 = HintSheet.transform.Find("HintSheetSub01");
		Transform HP2 = HintSheet.transform.Find("HintSheetSub02");
		Transform HP3 = HintSheet.transform.Find("Toziru");
		Transform HP4 = HintSheet.transform.Find("HintMes");
		Vector3 P1 = HP1.position;
		Vector3 P2 = HP2.position;
		Vector3 P3 = HP3.position;
		Vector3 P4 = HP4.position;
		// Each stage from 1 to 40 sets the world y of both sub panels, the close control and the
		// message. For example, stage 2 puts the sub panels at 10.5 and -5.5, 16 apart as in most
		// stages, with the message 1.5 above the close control. Any other stage leaves all four
		// where they were.
		switch(MainMgr.Stage)
		{
		case 1:
			P1.y = 7;
			P2.y = -9;
			P3.y = 2;
			P4.y = 3.5f;
			break;
		case 2:
			P1.y = 10.5f;
			P2.y = -5.5f;
			P3.y = -3;
			P4.y = -1.5f;
			break;
		case 3:
			P1.y = 10;
			P2.y = -6;
			P3.y = -2;
			P4.y = -0.5f;
			break;
		case 4:
			P1.y = 5.5f;
			P2.y = -9.5f;
			P3.y = 2;
			P4.y = 3.5f;
			break;
		case 5:
			P1.y = 9;
			P2.y = -7;
			P3.y = -3.3f;
			P4.y = -1.8f;
			break;
		case 6:
			P1.y = 8;
			P2.y = -8;
			P3.y = -4.2f;
			P4.y = -3;
			break;
		case 7:
			P1.y = 6.5f;
			P2.y = -9.5f;
			P3.y = 2;
			P4.y = 3.5f;
			break;
		case 8:
			P1.y = 7;
			P2.y = -9;
			P3.y = 2;
			P4.y = 3.5f;
			break;
		case 9:
			P1.y = 9;
			P2.y = -7;
			P3.y = -3.5f;
			P4.y = -2;
			break;
		case 10:
			P1.y = 9;
			P2.y = -7;
			P3.y = -4;
			P4.y = -2.5f;
			break;
		case 11:
			P1.y = 9;
			P2.y = -7;
			P3.y = -4;
			P4.y = -2.5f;
			break;
		case 12:
			P1.y = 7.5f;
			P2.y = -8.5f;
			P3.y = 2.4f;
			P4.y = 3.7f;
			break;
		case 13:
			P1.y = 10;
			P2.y = -6;
			P3.y = -3.5f;
			P4.y = -2;
			break;
		case 14:
			P1.y = 8f;
			P2.y = -8f;
			P3.y = -4.2f;
			P4.y = -3f;
			break;
		case 15:
			P1.y = 9f;
			P2.y = -7f;
			P3.y = -4f;
			P4.y = -2.5f;
			break;
		case 16:
			P1.y = 6.5f;
			P2.y = -9.5f;
			P3.y = 2;
			P4.y = 3.5f;
			break;
		case 17:
			P1.y = 6.5f;
			P2.y = -9.5f;
			P3.y = 2;
			P4.y = 3.5f;
			break;
		case 18:
			P1.y = 10;
			P2.y = -6;
			P3.y = -3;
			P4.y = -1.5f;
			break;
		case 19:
			P1.y = 6.5f;
			P2.y = -9.5f;
			P3.y = 2;
			P4.y = 3.5f;
			break;
		case 20:
			P1.y = 10;
			P2.y = -6f;
			P3.y = -3f;
			P4.y = -1.5f;
			break;
		case 21:
			P1.y = 10;
			P2.y = -6f;
			P3.y = -3.5f;
			P4.y = -2f;
			break;
		case 22:
			P1.y = 9f;
			P2.y = -7f;
			P3.y = -3.5f;
			P4.y = -2f;
			break;
		case 23:
			P1.y = 6.5f;
			P2.y = -9.5f;
			P3.y = 2;
			P4.y = 3.5f;
			break;
		case 24:
			P1.y = 10f;
			P2.y = -6f;
			P3.y = -3.5f;
			P4.y = -2;
			break;
		case 25:
			P1.y = 6.5f;
			P2.y = -9.5f;
			P3.y = 2;
			P4.y = 3.5f;
			break;
		case 26:
			P1.y = 6;
			P2.y = -10;
			P3.y = 2;
			P4.y = 3.5f;
			break;
		case 27:
			P1.y = 10;
			P2.y = -6;
			P3.y = -3.5f;
			P4.y = -2;
			break;
		case 28:
			P1.y = 10;
			P2.y = -6;
			P3.y = -3.5f;
			P4.y = -2;
			break;
		case 29:
			P1.y = 5;
			P2.y = -11;
			P3.y = 2;
			P4.y = 3.5f;
			break;
		case 30:
			P1.y = 10;
			P2.y = -6;
			P3.y = -3.5f;
			P4.y = -2;
			break;
		case 31:
			P1.y = 6;
			P2.y = -10;
			P3.y = 2;
			P4.y = 3.5f;
			break;
		case 32:
			P1.y = 7;
			P2.y = -9;
			P3.y = 2;
			P4.y = 3.5f;
			break;
		case 33:
			P1.y = 7;
			P2.y = -9;
			P3.y = 2;
			P4.y = 3.5f;
			break;
		case 34:
			P1.y = 10;
			P2.y = -6;
			P3.y = -3.5f;
			P4.y = -2;
			break;
		case 35:
			P1.y = 7;
			P2.y = -9;
			P3.y = 2;
			P4.y = 3.5f;
			break;
		case 36:
			P1.y = 6;
			P2.y = -10;
			P3.y = 2;
			P4.y = 3.5f;
			break;
		case 37:
			P1.y = 7;
			P2.y = -9;
			P3.y = 2;
			P4.y = 3.5f;
			break;
		case 38:
			P1.y = 6;
			P2.y = -10;
			P3.y = 2;
			P4.y = 3.5f;
			break;
		case 39:
			P1.y = 10;
			P2.y = -6;
			P3.y = -3.5f;
			P4.y = -2;
			break;
		case 40:
			P1.y = 6;
			P2.y = -10;
			P3.y = 2;
			P4.y = 3.5f;
			break;
		}
		// The edited copies must be written back, because Vector3 is a struct and changing P1 to
		// P4 alone moves nothing.
		HP1.position = P1;
		HP2.position = P2;
		HP3.position = P3;
		HP4.position = P4;
	}
}
