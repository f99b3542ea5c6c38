/*
 * Sets up a stage screen. It loads sprites from Resources, reads saved progress, advances the
 * static Stage by one and labels the screen. It then shows ImgBack[0] for the first-run cases, or
 * goes straight to the stage picture and target marker. Update drives two fades: GotoMain2 fades
 * in on entry, and GotoStart2, armed by the static GotoStart, fades out, swaps in the stage
 * through Starting and fades back in. Other classes read the static Stage and STEP.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System;
using UnityEngine.Events;

public class MainMgr : MonoBehaviour {

	public static int Stage = 1;
	public static int STEP = 1;
	public Fade _fade;
	
	public static AudioSource A1;

	public Text ScrName;
	public static String _ScrName;
	public GameObject BackStage;
	public GameObject TargetPoint;
	public string _pathstg;
	public string _pathback;

	public Sprite[] ImgStg;
	public Sprite[] ImgBack;

	public MainCtrl _ctrl;
	public ChildPanel _cp;
	public ChildPanel _cp2;
	public MuteBtn _mb;

	public int MainTo=0;
	public static int StartTo=0;

	public static int ClearPt;
	public static int FirstPlay;
	public static int FirstPlay2;

	public SocialConnector.SNS_Connect _sns;

	// Use this for initialization
	void Start () {

		//背景絵とステージ絵をリソースから読み込み
		ImgBack = Resources.LoadAll<Sprite>(_pathback);
		ImgStg = Resources.LoadAll<Sprite>(_pathstg);

		//最終ステージ取得
		ClearPt = PlayerPrefs.GetInt("ClearPt", 0);

		FirstPlay = PlayerPrefs.GetInt("First", 0);
		FirstPlay2 = PlayerPrefs.GetInt("First2", 0);

		// TESTSCR.FirstPlay is reset to 0 here, and set to 1 or 2 below for the two ImgBack[0]
		// cases.
		TESTSCR.FirstPlay = 0;

		//タッチ時のサウンド設定
		GameObject SoundMgr = GameObject.Find ("SoundSources(Clone)");
		_mb.SS = SoundMgr.transform.GetComponent<SoundSources> ();
		_mb.SetUp ();

		//BGM設定
		A1 = gameObject.GetComponent<AudioSource> ();

		//画面遷移開始
		GotoMain ();

		//ステージ番号を+1して保存
		Stage += 1;

		//試験的機能
		_sns.SetStage (Stage);

		//表示用ステージ番号（20超は1から数え直す）
		int DispStage = Stage;
		// Stage is static and keeps its value across scene loads, so each Start raises it by one,
		// for example 20 to 21. The label shows stages 21 to 40 as 1 to 20, so 21 reads STAGE 1.
		if (DispStage > 20)
			DispStage -= 20;

		_ScrName = "STAGE " + DispStage;

		Alignment ();

		ScrName.text = _ScrName;
		_ctrl.CurrentStage.text = _ScrName;

		//大判パネル初期化
		_cp.SetCodeAndLock (Stage, 0);
		//小判パネル初期化
		_cp2.SetCodeAndLock (Stage, 0);

		// STEP starts at 1, and only the direct stage path below raises it to 5.
		STEP = 1;

		//背景絵初期化
		Image BS = BackStage.GetComponent<Image> ();
		//初回起動ならLeaderステージ開始
		if (FirstPlay == 0) {	//Leaderステージ表示
			// The saved First key reads 0 until another value is stored, so a first run shows
			// ImgBack[0] instead of the stage picture.
			BS.sprite = ImgBack [0];
			TESTSCR.FirstPlay = 1;
		} else {	//2回目起動なら1ステージ開始
			// On later runs only Stage 21 with First2 still 0 takes this branch, and every other
			// stage is shown at once.
			if (FirstPlay2 == 0 && Stage == 21) {	//突破中ステージ表示
				BS.sprite = ImgBack [0];
				TESTSCR.FirstPlay = 2;
			}
			else {	//狩猟中ステージ表示
				// ImgStg is indexed by Stage - 1, so Stage 5 uses ImgStg[4] and the array needs at
				// least Stage entries. The target dialog opens immediately, and Starting places
				// the marker.
				BS.sprite = ImgStg [Stage - 1];
				STEP = 5;

				MainCtrl.CallTargetS();

				Starting ();
			}
		}

		if (Application.platform == RuntimePlatform.Android) {
			// Ads are initialised only on Android and iOS, with test mode off.
			Advertisement.Initialize ("YOUR_ANDROID_GAME_ID", false);
		} else if (Application.platform == RuntimePlatform.IPhonePlayer) {
			Advertisement.Initialize ("YOUR_IOS_GAME_ID", false);
		}

	}
	
	// Update is called once per frame
	void Update () {
		GotoMain2 ();
		GotoStart2 ();
	}

//Move を　Mgrに移植(BGMのインスタンス消失を防ぐ)
	public void GotoMain()
	{
		MainTo = 1;
		_fade.FadeTop ();
		_fade.OnScr ();
	}
	
	public void GotoMain2()
	{
		if (MainTo != 0) {
			_fade.FadeTop ();
			_fade.FadeIn ();
			if (_fade.GetFade () < 0f) {
				MainTo = 0;
				_fade.FadeBtm ();
				_fade.OffScr ();
			}
		}
	}

	public static void GotoStart()
	{
		StartTo = 1;
	}

	public void GotoStart2()
	{
		// StartTo runs 1, 2, 3, 0. Step 1 prepares the overlay and falls into step 2 in the same
		// frame. Step 2 fades out until the value passes 1. Because of the else, step 3 runs on
		// the next frame and swaps in the stage via Starting.
		if (StartTo == 1) {
			_fade.FadeTop ();
			_fade.OffScr ();
			StartTo = 2;
		}
		if (StartTo == 2) {
			_fade.FadeTop ();
			_fade.FadeOut ();
			if (_fade.GetFade () > 1f) {
				StartTo = 3;
				_fade.FadeTop ();
				_fade.OnScr ();
			}
		} else if (StartTo == 3) {
			StartTo = 0;
			_fade.FadeBtm ();
			_fade.OffScr ();

			Starting ();
		}
	}
//Move を　Mgrに移植(BGMのインスタンス消失を防ぐ)

	public void Starting()
	{
		//背景絵取得
		Image BS = BackStage.GetComponent<Image> ();

		BS.sprite = ImgStg [Stage - 1];

		RectTransform pos = TargetPoint.transform.GetComponent<RectTransform>();
		// SetTarget supplies the stage's point in anchored units.
		pos.anchoredPosition = SetTarget();
	}

	public void Alignment()
	{
		switch (Stage+1) {
		case 1:
			Alignment01();
			break;
		case 2:
			break;
		case 3:
			break;
		}
	}

	public void Alignment01()
	{
	}

	public void ShowHintDialog(){
		// GameObject.Find matches only active objects; hiding moves the dialog to x -1000 instead
		// of deactivating it, so it can still be found.
		Transform tr = GameObject.Find("HintDialog").transform;
		Vector3 pos = tr.position;
		pos.x = 0f;
		pos.y = 0f;
		pos.z = 0f;
		tr.position = pos;
	}
	
	public void HideHintDialog(){
		Transform tr = GameObject.Find("HintDialog").transform;
		Vector3 pos = tr.position;
		pos.x = -1000f;
		pos.y = 0f;
		pos.z = 0f;
		tr.position = pos;
	}

	private Vector2 SetTarget()
	{
		Vector2 pos;
		pos.x = 0.0f;
		pos.y = 0.0f;
		// Returns the marker's anchored position for each stage, for example (-70, 270) for stage
		// 3; any stage outside 1 to 40 gives (0, 0).
		switch(Stage)
		{
		case 1:
			pos.x = 210.0f;
			pos.y = -260.0f;
			return pos;
		case 2:
			pos.x = -20.0f;
			pos.y = 260.0f;
			return pos;
		case 3:
			pos.x = -70.0f;
			pos.y = 270.0f;
			return pos;
		case 4:
			pos.x = -190.0f;
			pos.y = -140.0f;
			return pos;
		case 5:
			pos.x = 150.0f;
			pos.y = 190.0f;
			return pos;
		case 6:
			pos.x = -210.0f;
			pos.y = -30.0f;
			return pos;
		case 7:
			pos.x = 250.0f;
			pos.y = -230.0f;
			return pos;
		case 8:
			pos.x = 40.0f;
			pos.y = -290.0f;
			return pos;
		case 9:
			pos.x = 200.0f;
			pos.y = 170.0f;
			return pos;
		case 10:
			pos.x = -240.0f;
			pos.y = 130.0f;
			return pos;
		case 11:
			pos.x = -140.0f;
			pos.y = -40.0f;
			return pos;
		case 12:
			pos.x = 280.0f;
			pos.y = -230.0f;
			return pos;
		case 13:
			pos.x = 70.0f;
			pos.y = 130.0f;
			return pos;
		case 14:
			pos.x = -80.0f;
			pos.y = -140.0f;
			return pos;
		case 15:
			pos.x = 230.0f;
			pos.y = 50.0f;
			return pos;
		case 16:
			pos.x = -250.0f;
			pos.y = -290.0f;
			return pos;
		case 17:
			pos.x = 0.0f;
			pos.y = -320.0f;
			return pos;
		case 18:
			pos.x = 290.0f;
			pos.y = 230.0f;
			return pos;
		case 19:
			pos.x = 270.0f;
			pos.y = -340.0f;
			return pos;
		case 20:
			pos.x = -240.0f;
			pos.y = 230.0f;
			return pos;
		case 21:
			pos.x = 270.0f;
			pos.y = 230.0f;
			return pos;
		case 22:
			pos.x = -160.0f;
			pos.y = 35.0f;
			return pos;
		case 23:
			pos.x = 280.0f;
			pos.y = -300.0f;
			return pos;
		case 24:
			pos.x = -200.0f;
			pos.y = 350.0f;
			return pos;
		case 25:
			pos.x = 290.0f;
			pos.y = -230.0f;
			return pos;
		case 26:
			pos.x = -150.0f;
			pos.y = -400.0f;
			return pos;
		case 27:
			pos.x = 215.0f;
			pos.y = 175.0f;
			return pos;
		case 28:
			pos.x = 125.0f;
			pos.y = 285.0f;
			return pos;
		case 29:
			pos.x = 285.0f;
			pos.y = -435.0f;
			return pos;
		case 30:
			pos.x = 190.0f;
			pos.y = 210.0f;
			return pos;
		case 31:
			pos.x = -205.0f;
			pos.y = -375.0f;
			return pos;
		case 32:
			pos.x = 10.0f;
			pos.y = -70.0f;
			return pos;
		case 33:
			pos.x = -180.0f;
			pos.y = -40.0f;
			return pos;
		case 34:
			pos.x = 110.0f;
			pos.y = 190.0f;
			return pos;
		case 35:
			pos.x = -290.0f;
			pos.y = -30.0f;
			return pos;
		case 36:
			pos.x = -20.0f;
			pos.y = -375.0f;
			return pos;
		case 37:
			pos.x = 210.0f;
			pos.y = -90.0f;
			return pos;
		case 38:
			pos.x = 280.0f;
			pos.y = -370.0f;
			return pos;
		case 39:
			pos.x = -190.0f;
			pos.y = 160.0f;
			return pos;
		case 40:
			pos.x = 280.0f;
			pos.y = -195.0f;
			return pos;
		}
		return pos;
	}

	public static void Clear()
	{
		GameObject SoundMgr = GameObject.Find ("SoundSources(Clone)");
		SoundSources SSources = SoundMgr.transform.GetComponent<SoundSources> ();
		// A1 plays unless SoundSources reports mute; A1 is set in Start, so Clear needs a MainMgr
		// that has already started.
		if (!SSources.GetMute())
			A1.Play ();
	}
	
}
