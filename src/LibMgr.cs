/*
 * Builds a four-column grid of 20 library panels and marks those below the saved clear count
 * differently. It then fades the screen in and slides a detail panel in from the right when a
 * panel reports itself active. The static Slide and DetailToLib_BackCode let the Detail scene
 * return here with the detail panel already open, after which it slides back out. Update drives
 * the fades, panel polling and the slide each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class LibMgr : MonoBehaviour {

	public PanelIL[] PNL;
	public Text ScrName;
	public static int STEP = 1;
	public int Stage;
	public Fade _fade;
	public static string _ScrName;

	public GameObject DetailScenes;
	public static int Slide = -1;
	public static int DetailToLib_BackCode = -1;
	public int SlideD_SW = 0;

	public static float _time;
	public static int mute;

	// Use this for initialization
	void Start () {
		//ステージ番号をプレイヤー保存データから取得
		int StageNum = PlayerPrefs.GetInt("ClearPt", 0);

		//パネルインスタンスを格納する配列を初期化
		PNL = new PanelIL[20];

		//配置開始の基準点を設定
		float x = -2.2f;
		float y = 3.5f;

		float width = 1.5f;
		float height = -1.7f;

		//キャンバス取得
		GameObject canvas = GameObject.Find("Canvas");

		//ステージ番号格納
		Stage = StageNum;

		Debug.Log("Stage:" + Stage);

		//パネル配置
		for (int i = 0;i < 20;i++)
		{
			// Panel i sits in column i % 4 and row i / 4. For example, i = 6 lands at x = -2.2 +
			// 1.5 * 2 = 0.8 and y = 3.5 - 1.7 * 1 = 1.8.
			int w = i % 4;
			int h = i / 4;

			if (i < Stage)
				PNL[i] = PanelIL.Add(width * w + x, height * h + y, -1, i+1, 0, canvas.transform, 1f);
			else
				PNL[i] = PanelIL.Add(width * w + x, height * h + y, -1, i+1, 1, canvas.transform, 1f);

			PNL[i].Mode = 2;
		}

		_ScrName = "レアモン図鑑";
		ScrName.text = _ScrName;

		STEP = 1;

		DetailScenes.transform.SetAsLastSibling();
		Vector3 tmppos = DetailScenes.transform.position;
		// The detail panel starts 8 units to the right, the off-screen end of the slide in
		// GotoLib3.
		tmppos.x += 8f;
		DetailScenes.transform.position = tmppos;

		// On return from Detail, the same panel is shown at x 0 and SlideD_SW is set to 1, so
		// Update slides it back out; this path skips the fade-in.
		if (Slide == 2)
		{
			DetailScene.SetCode(DetailToLib_BackCode, DetailScenes.transform);
			DetailScenes.transform.SetAsLastSibling();
			tmppos = DetailScenes.transform.position;
			tmppos.x = 0;
			DetailScenes.transform.position = tmppos;
			DetailToLib_BackCode = -1;
			Slide = -1;

			SlideD_SW = 1;
		}
		else
		{
			GotoLib();
		}
	}

	void Update()
	{
		if (TitleTo != 0)
			GotoTitle2();

		if (LibTo != 0)
			GotoLib2();

		int cnt = 0;
		int n = -1;
		// When several panels are active, only the last one is kept.
		for (int no = 0; no < 20; no++)
		{
			if (PNL[no].GetActive() == 1)
			{
				cnt++;
				n = no;
			}
		}

		// A detail opens only while DetailScene.Code is -1, and SlideD_SW -1 starts the slide in.
		if (cnt != 0 && DetailScene.Code == -1){
			DetailScene.SetCode(n, DetailScenes.transform);
			SlideD_SW = -1;
		}

		if (SlideD_SW != 0)
			GotoLib3();
	}

	public int TitleTo = 0;

	public void GotoTitle()
	{
		_fade.FadeTop ();
		_fade.OffScr();
		TitleTo = 1;
	}

	public void GotoTitle2()
	{
		_fade.FadeTop ();
		_fade.FadeOut ();
		if (_fade.GetFade () > 1f) {
			TitleTo = 0;
			_fade.FadeTop ();
			_fade.OnScr ();
			UnityEngine.SceneManagement.SceneManager.LoadScene ("Title");
		}
	}

	public int LibTo = 0;

	public void GotoLib()
	{
		_fade.FadeTop ();
		_fade.OnScr();
		LibTo = 1;
	}

	public void GotoLib2()
	{
		_fade.FadeTop ();
		_fade.FadeIn ();
		if (_fade.GetFade () < 0f) {
			LibTo = 0;
			_fade.FadeBtm ();
			_fade.OffScr ();
		}
	}

	private void GotoLib3()
	{
		DetailScenes.transform.SetAsLastSibling ();
		Vector3 tmppos = DetailScenes.transform.position;

		// The panel moves half a unit per frame, so a full 8-unit slide takes 16 frames.
		tmppos.x += SlideD_SW / 2f;
		DetailScenes.transform.position = tmppos;

		if (tmppos.x <= 0f && SlideD_SW < 0) {
			tmppos.x = 0;
			DetailScenes.transform.position = tmppos;
			SlideD_SW = 0;
			//画面遷移スタート
			EndOfLib();
		}

		// The slide out stops at 8, resets DetailScene.Code to -1 so another panel can open, and
		// sends the panel behind its siblings.
		if (tmppos.x >= 8f && SlideD_SW > 0) {
			tmppos.x = 8;
			DetailScenes.transform.position = tmppos;
			SlideD_SW = 0;
			DetailScene.Code = -1;
			DetailScenes.transform.SetAsFirstSibling ();
		}
	}

	private void EndOfLib()
	{
		//セリフのあるDetail画面へ
		Application.LoadLevel("Detail");

		// Both values use DetailScene.Code minus one, and the back code lets Start reopen the same
		// panel on return.
		DetailMgr.SetCode(DetailScene.Code - 1);
		DetailToLib_BackCode = DetailScene.Code - 1;
	}
}
