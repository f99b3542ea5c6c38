// The host's part: what the engine's scene and prefab files would hold, as code. Each scene's objects with the
// names the scripts find, the fields the Inspector would set, and the methods a tap calls. The art is blank:
// every sprite is a named placeholder, and a sprite field left empty gets one named after the field.
using System;
using System.Linq;
using System.Reflection;
using SocialConnector;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Prefabs are registered before the sprite sets and the scenes. Each scene name is bound to
	/// the method that builds its objects, under the names the tests compare with Scene, such as
	/// Main and CLEAR.
	/// </summary>
	public static void Register()
	{
		Prefabs();
		// There is one picture per stage number, Stage01 to Stage40. MainScene passes this path to
		// the manager in _pathstg.
		Resources.Register("Sprites/Stage", Pictures("Stage", 40));
		Resources.Register("Sprites/Back", Pictures("Back", 1));
		// The two sets of twenty creature pictures reach the panels through the paths given to
		// CreaturePanel. The target and clear panels use RareMon_Lib, and the found dialog uses
		// RareMon_Lst.
		Resources.Register("Sprites/RareMon_Lst", Pictures("RareMon_Lst", 20));
		Resources.Register("Sprites/RareMon_Lib", Pictures("RareMon_Lib", 20));
		SceneManager.Register("TITLE", Title);
		SceneManager.Register("SELECT", Select);
		SceneManager.Register("Main", MainScene);
		SceneManager.Register("CLEAR", Clear);
		SceneManager.Register("Library", Library);
		SceneManager.Register("Detail", Detail);
	}

	/// <summary>
	/// Numbers start at 1 and are padded to two digits, so Pictures("Face", 4) gives Face01 to
	/// Face04. A count of 100 or more would give three-digit names such as Stage100.
	/// </summary>
	static Sprite[] Pictures(string name, int count)
	{
		return Enumerable.Range(1, count).Select(i => new Sprite(name + i.ToString("D2"))).ToArray();
	}

	/// <summary>
	/// Each object built here is a template stored under Prefabs/ plus its name. The scripts clone
	/// them, which is why the tests look for names such as PanelIS(Clone).
	/// </summary>
	static void Prefabs()
	{
		Prefab(Add<GMA_Script>(new GameObject("GMA")).gameObject);
		GameObject music = new GameObject("SoundSources");
		Add<SoundSources>(music).A = Sound(music, true);
		Prefab(music);
		GameObject tap = new GameObject("TapSoundSources");
		Add<TapSoundSources>(tap).A = Sound(tap, false);
		Prefab(tap);
		GameObject panelIS = UI("PanelIS", null, 0f, 0f);
		// Only PanelIS also gets a drag call, so the stage panels on the select pages can be
		// dragged as well as tapped. PanelIL panels only take press and release.
		Taps(panelIS, "Downed", "Upped").drag.AddCall("Dragged");
		Add<PanelIS>(panelIS);
		Prefab(panelIS);
		GameObject panelIL = UI("PanelIL", null, 0f, 0f);
		Taps(panelIL, "Downed", "Upped");
		Add<PanelIL>(panelIL);
		Prefab(panelIL);
		Prefab(Add<ChildPanel>(UI("ChildPanel", null, 0f, 0f)).gameObject);
		GameObject miss = UI("mistake", null, 0f, 0f);
		Sound(miss, false);
		Add<mistake>(miss);
		Prefab(miss);
		// The message box is a bare node with no Image. Its MessageText label sits inside the
		// Window child, and the Triangle is offset to the lower right at (2.8, -0.8).
		GameObject box = Node("MessageUIB", null, 0f, 0f);
		Label("MessageText", UI("Window", box.transform, 0f, 0f).transform, 0f, 0f);
		UI("Triangle", box.transform, 2.8f, -0.8f);
		Add<Message>(box);
		Prefab(box);
		GameObject teller = UI("Charactar", null, 0f, 0f);
		// The faces are set here because Add fills only single Sprite fields, never arrays.
		Add<Charactar>(teller).Faces = Pictures("Face", 4);
		Prefab(teller);
		// Panel, Lock and Monster are world sprites with a SpriteRenderer, not UI nodes, and only
		// the monster gets a CircleCollider2D.
		Prefab(Add<Panel>(Picture("Panel")).gameObject);
		Prefab(Add<Lock>(Picture("Lock")).gameObject);
		GameObject monster = Picture("Monster01");
		monster.AddComponent<CircleCollider2D>();
		Add<Monster>(monster);
		Prefab(monster);
	}

	// Played after the object's Start; a looping one until stopped.
	static AudioSource Sound(GameObject g, bool loop)
	{
		AudioSource a = g.AddComponent<AudioSource>();
		a.playOnAwake = true;
		a.loop = loop;
		return a;
	}

	static void Prefab(GameObject g)
	{
		Resources.Register("Prefabs/" + g.name, g);
	}

	/// <summary>
	/// Both leading buttons point back to the one TitleMgr, and the manager keeps the mute button
	/// and the fade. The MoreButton gets no CallSound on press, and its release calls Reset.
	/// </summary>
	static void Title()
	{
		Transform canvas = Begin();
		TitleMgr mgr = Add<TitleMgr>(new GameObject("TitleMgr"));
		Button<StartBtn>("StartButton", canvas, 0f, -1f, "Enter CallSound", "Exit GotoSelect")._titlemgr = mgr;
		Button<SelBtn>("LibraryButton", canvas, 0f, -2.5f, "Enter CallSound", "Exit GotoLib")._titlemgr = mgr;
		mgr._mute_btm = Button<MuteBtn>("MuteButton", canvas, 2.8f, 5.6f, "Enter CallSound", "Exit Change");
		Button<Debugger>("MoreButton", canvas, -2.8f, 5.6f, "", "Reset");
		mgr._fade = Cover(canvas);
	}

	/// <summary>
	/// The back page starts one page width right of the front, at x 7.4, and the dialog waits
	/// off-screen at x 100. The tests expect a swipe to move both pages by 7.4 and an open stage to
	/// bring the dialog to 0.
	/// </summary>
	static void Select()
	{
		Transform canvas = Begin();
		SelectMgr mgr = Add<SelectMgr>(new GameObject("SelectMgr"));
		mgr.SwipeToUra = Add<Swipe>(new GameObject("Swipe"));
		GameObject omote = Node("SelectOmote", canvas, 0f, 0f);
		mgr.ScrName = Label("ScrName", omote.transform, 0f, 5f);
		mgr._SelectUra = Add<SelectUra>(Node("SelectUra", canvas, 7.4f, 0f));
		mgr._SelectUra.ScrName = Label("ScrNameUra", mgr._SelectUra.transform, 0f, 5f);
		GameObject dialog = UI("Dialog", canvas, 100f, 0f);
		mgr.ScrMes = Label("ScrMes", dialog.transform, 0f, 1.5f);
		mgr.stm = Button<SelToMain>("StartButton", dialog.transform, -1.2f, -1f, "Enter CallSound", "Exit GotoMain");
		mgr.rts = Button<ReturnToSel>("CancelButton", dialog.transform, 1.2f, -1f, "Enter CallSound", "Exit ReturnToSelect");
		mgr._sns = Button<SNS_Connect>("ShareButton", dialog.transform, 0f, -2.5f, "Enter CallSound", "Exit CallSNS");
		SelToTitle back = Button<SelToTitle>("BackButton", canvas, -2.8f, 5.6f, "Enter CallSound", "Exit GotoTitle");
		back._sel = mgr;
		mgr.BackBtm = back.gameObject;
		Button<SELtoHTP>("HelpButton", canvas, 2.8f, 5.6f, "Enter", "Exit GotoHtp");
		mgr.SwipeToUra.ps1 = Add<PointSwitch>(UI("PointSwitch1", canvas, -0.3f, -5.8f));
		mgr.SwipeToUra.ps2 = Add<PointSwitch>(UI("PointSwitch2", canvas, 0.3f, -5.8f));
		mgr.SwipeToUra.ps2.ok = 1;
		mgr._fade = mgr.stm._fade = Cover(canvas);
	}

	/// <summary>
	/// The dialogs wait at separate x positions to the right: hint at 800, target at 1500, setting
	/// at 2500 and found at 3000. The hint sheet waits at -1000, and the tests check that closing a
	/// dialog sends it back to its x.
	/// </summary>
	static void MainScene()
	{
		Transform canvas = Begin();
		MainMgr mgr = Add<MainMgr>(new GameObject("MainMgr"));
		mgr.gameObject.AddComponent<AudioSource>();
		TESTSCR scr = Add<TESTSCR>(new GameObject("TESTSCR"));
		mgr._pathstg = "Sprites/Stage";
		mgr._pathback = "Sprites/Back";
		mgr.BackStage = UI("BackStage", canvas, 0f, 0f);
		// BackStage's own trigger gets no calls. Instead, its press calls Downed on the TESTSCR
		// object, through the second argument of AddCall.
		Taps(mgr.BackStage, "", "").press.AddCall("Downed", scr.gameObject);
		mgr.TargetPoint = UI("TargetPoint", canvas, 0f, 0f);
		// The target is an invisible image with alpha 0 and its own sound source, and its release
		// calls Find.
		mgr.TargetPoint.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
		mgr.TargetPoint.AddComponent<AudioSource>();
		Add<Discovery>(mgr.TargetPoint);
		Taps(mgr.TargetPoint, "", "Find");
		mgr.ScrName = Label("ScrName", canvas, 0f, 5.8f);
		Button<MainCtrl>("HintButton", canvas, -2.4f, -5.6f, "Enter CallSound", "Exit CallHint");
		// The manager and TESTSCR share one MainCtrl, the target button's, which also gets the
		// CurrentStage label below.
		mgr._ctrl = scr._mctrl = Button<MainCtrl>("TargetButton", canvas, 0f, -5.6f, "Enter CallSound", "Exit CallTarget");
		Button<MainCtrl>("SettingButton", canvas, 2.4f, -5.6f, "Enter CallSound", "Exit CallSetting");

		GameObject hint = UI("HintDialog", canvas, 800f, 0f);
		Button<MainCtrl>("HintClose", hint.transform, 0f, -1.5f, "Enter0 CallSound", "Exit0 CancelCallHint");
		// HintWatch closes the hint dialog on release like HintClose does. HintSheetShow on the
		// sheet is added after that, so it comes second.
		MainCtrl watch = Button<MainCtrl>("HintWatch", hint.transform, 0f, 0f, "Enter0 CallSound", "Exit0 CancelCallHint");
		GameObject sheet = UI("HintSheet", canvas, -1000f, 1f);
		Add<HintSheet>(sheet);
		watch.GetComponent<EventTrigger>().release.AddCall("HintSheetShow", sheet);
		UI("HintSheetSub01", sheet.transform, 0f, 6f);
		UI("HintSheetSub02", sheet.transform, 0f, -10f);
		Taps(UI("Toziru", sheet.transform, 0f, 1f), "", "").release.AddCall("HintSheetHide", sheet);
		UI("HintMes", sheet.transform, 0f, 2.5f);

		GameObject target = UI("TargetDialog", canvas, 1500f, 0f);
		mgr._ctrl.CurrentStage = Label("CurrentStage", target.transform, 0f, 3f);
		mgr._cp = CreaturePanel(target.transform, 0f, 0.5f, "Sprites/RareMon_Lib/");
		Button<MainCtrl>("TargetClose", target.transform, 0f, -3f, "Enter0 CallSound", "Exit0 CancelCallTarget");

		GameObject setting = UI("SettingDialog", canvas, 2500f, 0f);
		mgr._mb = Button<MuteBtn>("MuteButton", setting.transform, 0f, 2f, "Enter CallSound", "Exit Change");
		Button<MainCtrl>("ReviewLink", setting.transform, 0f, 0.5f, "Enter0 CallSound", "Exit0 CallReview");
		Button<MainCtrl>("ReportLink", setting.transform, 0f, -0.5f, "Enter0 CallSound", "Exit0 CallReport");
		Button<MainCtrl>("ToSelect", setting.transform, 0f, -1.5f, "Enter0 CallSound", "Exit0 MainToSel");
		Button<MainCtrl>("SettingClose", setting.transform, 0f, -3f, "Enter0 CallSound", "Exit0 CancelCallSetting");

		GameObject find = UI("FindDialog", canvas, 3000f, 0f);
		mgr._cp2 = CreaturePanel(find.transform, 0f, 1f, "Sprites/RareMon_Lst/");
		Button<MainCtrl>("ToClear", find.transform, 0f, -2f, "Enter0 CallSound", "Exit0 MainToClear");
		mgr._sns = Button<SNS_Connect>("ShareButton", find.transform, 0f, -3f, "Enter CallSound", "Exit CallSNS");

		mgr._fade = Cover(canvas);
		// This loop runs last so that every MainCtrl made above, on buttons in all the dialogs,
		// gets the manager's fade. A MainCtrl added after the loop would get none.
		foreach (MainCtrl ctrl in PlayerLoop.Hierarchy().Select(g => g.GetComponent<MainCtrl>()).Where(c => c != null))
			ctrl._fade = mgr._fade;
	}

	static void Clear()
	{
		Transform canvas = Begin();
		ClearMgr mgr = Add<ClearMgr>(new GameObject("ClearMgr"));
		CLEARSCR scr = Add<CLEARSCR>(new GameObject("CLEARSCR"));
		scr._clear = mgr;
		// As in the main scene, the BackStage press goes to the script object, here CLEARSCR,
		// which also holds the manager.
		Taps(UI("BackStage", canvas, 0f, 0f), "", "").press.AddCall("Downed", scr.gameObject);
		mgr.ScrName = Label("ScrName", canvas, 0f, 5.5f);
		mgr._cp = CreaturePanel(canvas, 0f, 1.5f, "Sprites/RareMon_Lib/");
		// Both review dialogs wait at x 1500, and NextButton belongs to ReviewDialog20.
		GameObject review = UI("ReviewDialog", canvas, 1500f, 0f);
		Button<ReviewBtm>("ReviewButton", review.transform, -1.2f, -1f, "Enter0 CallSound", "Exit0 Review");
		Button<ReviewBtm>("LaterButton", review.transform, 1.2f, -1f, "Enter0 CallSound", "Exit0 Atode");
		GameObject review20 = UI("ReviewDialog20", canvas, 1500f, 0f);
		Button<ReviewBtm>("NextButton", review20.transform, 0f, -1f, "Enter0 CallSound", "Exit0 Next20");
		Cover(canvas);
	}

	static void Library()
	{
		Transform canvas = Begin();
		// The gallery's detail panel lives inside the Library scene, with its own labels, and the
		// manager reaches it through DetailScenes.
		GameObject details = UI("DetailScenes", canvas, 0f, 0f);
		DetailScene detail = Add<DetailScene>(details);
		detail.ScrName = Label("DetailName", details.transform, 0f, 4.2f);
		detail.ScrShout = Label("DetailShout", details.transform, 0f, -0.5f);
		detail.ScrMes = Label("DetailMes", details.transform, 0f, -2.5f);
		LibMgr mgr = Add<LibMgr>(new GameObject("LibMgr"));
		mgr.DetailScenes = details;
		mgr.ScrName = Label("ScrName", canvas, 0f, 5.5f);
		Button<LibToTitle>("BackButton", canvas, -2.8f, 5.6f, "Enter CallSound", "Exit GotoTitle")._lib = mgr;
		mgr._fade = Cover(canvas);
	}

	static void Detail()
	{
		Transform canvas = Begin();
		DetailMgr mgr = Add<DetailMgr>(new GameObject("DetailMgr"));
		mgr.ScrName = Label("ScrName", canvas, 0f, 4.2f);
		mgr.ScrShout = Label("ScrShout", canvas, 0f, -0.5f);
		mgr.ScrMes = Label("ScrMes", canvas, 0f, -2.5f);
		Button<DetailToLib>("BackButton", canvas, -2.8f, 5.6f, "Enter CallSound", "Exit GotoLib");
		// Both memory buttons share the one fade made here, and the back button gets none.
		Fade fade = Cover(canvas);
		Button<Memorybtm>("MemoryButton", canvas, -1.2f, -5f, "Enter CallSound", "Exit MainToClear")._fade = fade;
		Button<Memorybtm2>("MemoryButton2", canvas, 1.2f, -5f, "Enter CallSound", "Exit MainToClear")._fade = fade;
	}

	// The camera and the Canvas every scene has.
	static Transform Begin()
	{
		// Both objects are new root objects each time a scene is built. The name Canvas is what
		// GameObject.Find("Canvas") in the rule tests relies on.
		new GameObject("Main Camera", typeof(Camera));
		return new GameObject("Canvas", typeof(RectTransform)).transform;
	}

	static GameObject Node(string name, Transform parent, float x, float y, params Type[] types)
	{
		// RectTransform always comes first, then the extra types. SetParent with false keeps local
		// values, and the position is set afterwards, so x and y are always local to the parent,
		// or world values at the root.
		GameObject g = new GameObject(name, new[] { typeof(RectTransform) }.Concat(types).ToArray());
		if (parent != null)
			g.transform.SetParent(parent, false);
		g.transform.localPosition = new Vector3(x, y, 0f);
		return g;
	}

	static GameObject UI(string name, Transform parent, float x, float y)
	{
		GameObject g = Node(name, parent, x, y, typeof(Image));
		// Each image starts with a sprite named after its object, and that is the name the tests
		// read until a script swaps the sprite.
		g.GetComponent<Image>().sprite = new Sprite(name);
		return g;
	}

	static Text Label(string name, Transform parent, float x, float y)
	{
		return Node(name, parent, x, y, typeof(Text)).GetComponent<Text>();
	}

	static GameObject Picture(string name)
	{
		GameObject g = new GameObject(name, typeof(SpriteRenderer));
		g.GetComponent<SpriteRenderer>().sprite = new Sprite(name);
		return g;
	}

	static ChildPanel CreaturePanel(Transform parent, float x, float y, string path)
	{
		// The panel is named ChildPanel, like the prefab, so the clear scene's test finds it by
		// that name.
		ChildPanel panel = Add<ChildPanel>(UI("ChildPanel", parent, x, y));
		panel.path = path;
		return panel;
	}

	// Clear until a manager darkens it.
	static Fade Cover(Transform canvas)
	{
		GameObject g = UI("Fade", canvas, 0f, 0f);
		g.GetComponent<Image>().color = new Color(0f, 0f, 0f, 0f);
		return Add<Fade>(g);
	}

	static T Button<T>(string name, Transform parent, float x, float y, string press, string release) where T : Component, new()
	{
		GameObject g = UI(name, parent, x, y);
		Taps(g, press, release);
		return Add<T>(g);
	}

	// Methods called on the object's own components on press and on release.
	static EventTrigger Taps(GameObject g, string press, string release)
	{
		EventTrigger trigger = g.AddComponent<EventTrigger>();
		// Empty entries are dropped, so "" adds no call. Words are added in order, so "Enter
		// CallSound" adds Enter before CallSound.
		foreach (string m in press.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
			trigger.press.AddCall(m);
		foreach (string m in release.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
			trigger.release.AddCall(m);
		return trigger;
	}

	static T Add<T>(GameObject g) where T : Component, new()
	{
		T c = g.AddComponent<T>();
		// Private fields of base classes are not returned by GetFields, so only T's own private
		// sprite fields are filled. A field already set by an initializer keeps its value. A field
		// named SpriteOFF, for example, gets a sprite named SpriteOFF, which is the name the mute
		// test reads.
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			if (f.FieldType == typeof(Sprite) && f.GetValue(c) == null)
				f.SetValue(c, new Sprite(f.Name));
		return c;
	}
}
