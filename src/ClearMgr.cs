using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Clear scene: shows the creature of the stage and saves the progress. When the message is over it
/// shows the review dialog, or after a memory goes back to its Detail page.
/// </summary>
public class ClearMgr : MonoBehaviour {

	/// <summary>
	/// Stage 1-40 cleared, or the one a memory shows.
	/// </summary>
	public static int Stage = 1;
	/// <summary>
	/// The Detail code (from 1) to go back to after a memory.
	/// </summary>
	public static int DetailLog = -1;
	/// <summary>
	/// 0 after a stage, 1 from the Detail page.
	/// </summary>
	public static int SorD = 0;

	public Text ScrName;
	public ChildPanel _cp;
	public GMA_Script _gmads;

	// Use this for initialization
	void Start () {
		ScrName.text = DetailMgr.Stock_N[(Stage - 1) % 20];
		_cp.SetCodeAndLock (Stage, 0);

		// A memory only shows the creature; the progress is saved after a stage.
		if (SorD == 0) {
			if (Stage <= 20)
				SaveClear ("ClearPt", Stage);
			else
				SaveClear ("ClearPt2", Stage - 20);

			// ReviewBtm.Next shows the interstitial requested here.
			GameObject gmads = GameObject.Find("GMA(Clone)");
			_gmads = gmads.transform.GetComponent<GMA_Script>();
			_gmads.StandbyInt ();
		}
	}

	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// The saved progress only goes up, so replaying an earlier stage keeps it.
	/// </summary>
	private void SaveClear(string key, int _stage)
	{
		if (PlayerPrefs.GetInt(key, 0) < _stage)
			PlayerPrefs.SetInt(key, _stage);
	}

	/// <summary>
	/// Called by CLEARSCR once the message is closed.
	/// </summary>
	public void EndOfMes()
	{
		if (SorD == 1) {
			SorD = 0;
			//セリフのあるDetail画面へ
			Application.LoadLevel("Detail");
			DetailMgr.SetCode(DetailLog - 1);
			return;
		}

		// After stage 20 the dialog's button opens the back page of the select screen.
		if (Stage == 20)
			ShowDialog ("ReviewDialog20");
		else
			ShowDialog ("ReviewDialog");
	}

	private void ShowDialog(string _name)
	{
		Transform Canvas = GameObject.Find("Canvas").transform;
		GameObject Dialog = Canvas.Find (_name).gameObject;
		Transform RD = Dialog.transform;

		Vector3 tmppos = RD.position;
		tmppos.x = 0;
		RD.position = tmppos;

		Dialog.transform.SetAsLastSibling();
	}
}
