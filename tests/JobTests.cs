/*
 * Plays the game through the Play base class, one test per job. Start takes saved PlayerPrefs
 * values as key and value pairs such as "ClearPt", 2. Run takes commands: tap, drag with an x
 * offset, and wait. The checks read names, sprite names, texts, x positions, the scene and printed
 * lines. A name ending in #n picks one of several clones with that name, counting from 1. Printed
 * is called on its own to drop earlier lines before an exact check.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test a job of the game, played as a player would.
public class JobTests : Play
{
	[Fact]
	public void Title_makes_music_and_ads_once_fades_in_and_its_buttons_lead_on()
	{
		Start();
		string printed = Printed();
		Assert.Contains("[sound] SoundSources(Clone)", printed);
		Assert.Contains("[ad] YOUR_BANNER_AD_UNIT_ID shown", printed);
		Assert.True(Find("Fade").GetComponent<Image>().color.a <= 0f);

		// The test goes title, library, title, then select. After all those loads, no second music
		// clone or banner may appear, and only one GMA clone may exist.
		Run("tap MoreButton");
		Assert.Contains("[browser] http://solridex.example/plummycasualgames", Printed());
		Run("tap LibraryButton");
		Assert.Equal("Library", Scene);
		Run("tap BackButton");
		Assert.Equal("TITLE", Scene);
		Run("tap StartButton");
		Assert.Equal("SELECT", Scene);
		printed = Printed();
		Assert.DoesNotContain("[sound] SoundSources(Clone)", printed);
		Assert.DoesNotContain("BANNER", printed);
		Assert.Single(PlayerLoop.Hierarchy(), g => g.name == "GMA(Clone)");
	}

	[Fact]
	public void Mute_silences_music_and_sounds_until_turned_on_in_the_settings()
	{
		Start("First", 1);
		Run("tap MuteButton");
		Assert.Equal("SpriteOFF", Sprite("MuteButton"));
		Assert.True(Find("SoundSources(Clone)").GetComponent<AudioSource>().mute);
		Printed();

		// Mute set on the title holds across scenes: in the stage's settings the button still
		// shows SpriteOFF, and no tap plays a sound.
		Run("tap StartButton");
		PlayStage(1);
		Run("tap TargetClose", "tap TargetPoint", "tap SettingButton");
		Assert.DoesNotContain("[sound]", Printed());
		Assert.Equal("SpriteOFF", Sprite("MuteButton"));

		// Turning sound back on in the stage's settings unmutes the music clone made on the title
		// and brings back tap sounds.
		Run("tap MuteButton", "tap SettingClose");
		Assert.Equal("SpriteON", Sprite("MuteButton"));
		Assert.False(Find("SoundSources(Clone)").GetComponent<AudioSource>().mute);
		Assert.Contains("[sound] TapSoundSources(Clone)", Printed());
	}

	[Fact]
	public void Select_shows_cleared_open_and_locked_stages_and_opens_only_a_tapped_open_one()
	{
		Start("ClearPt", 2);
		Run("tap StartButton");
		// With ClearPt 2, stages 1 and 2 show the cleared _C picture, 3 is open, and 4 to 20 are
		// locked with _L.
		Assert.Equal("クリア数 2/20", Text("ScrName"));
		Assert.Equal(new[] { "image01_C", "image02_C", "image03", "image04_L", "image20_L" },
			new[] { 1, 2, 3, 4, 20 }.Select(i => Sprite("PanelIS(Clone)#" + i)));

		// Neither a tap on locked stage 4 nor a drag on open stage 3 brings the dialog in from x
		// 100, but a plain tap on 3 does.
		Run("tap PanelIS(Clone)#4", "drag PanelIS(Clone)#3 -0.5");
		Assert.Equal(100f, X("Dialog"));
		Run("tap PanelIS(Clone)#3");
		Assert.Equal(0f, X("Dialog"));
	}

	[Fact]
	public void Select_dialog_names_the_stage_with_an_ad_cancels_and_starts_it()
	{
		Start("ClearPt", 5);
		Run("tap StartButton", "tap PanelIS(Clone)#3");
		Assert.Equal("ステージ 3", Text("ScrMes"));
		// EndsWith requires the ad line to be the last line printed when the dialog opens, and the
		// hide line the last after cancel.
		Assert.EndsWith("[ad] YOUR_RECT_AD_UNIT_ID shown\n", Printed());

		Run("tap CancelButton");
		Assert.Equal(100f, X("Dialog"));
		Assert.EndsWith("[ad] YOUR_RECT_AD_UNIT_ID hidden\n", Printed());

		PlayStage(3);
		Assert.Equal("Main", Scene);
		Assert.Equal(3, MainMgr.Stage);
		Assert.Equal("STAGE 3", Text("ScrName"));
	}

	[Fact]
	public void Back_page_slides_in_with_a_swipe_once_opened_and_a_swipe_right_brings_the_front_back()
	{
		Start("First", 1, "ClearPt2", 1);
		// With ClearPt2 1 but Start2nd unset, the back page stays shut and the drag leaves
		// SelectUra at 7.4.
		Run("tap StartButton", "drag SelectOmote -2");
		Assert.Equal(7.4f, X("SelectUra"));

		// After Start2nd is set directly and Select is entered again, the same drag moves both
		// pages 7.4 to the left and swaps the lit switch.
		PlayerPrefs.SetInt("Start2nd", 1);
		Run("tap BackButton", "tap StartButton");
		Assert.Equal(new[] { "ON", "OFF" }, new[] { Sprite("PointSwitch1"), Sprite("PointSwitch2") });
		Run("drag SelectOmote -2");
		Assert.Equal(0f, X("SelectUra"));
		Assert.Equal(-7.4f, X("SelectOmote"), 3);
		Assert.Equal(new[] { "OFF", "ON" }, new[] { Sprite("PointSwitch1"), Sprite("PointSwitch2") });
		Assert.Equal("クリア数 1/20", Text("ScrNameUra"));
		// The back page's panels are clones 21 to 23 and follow ClearPt2 the same way: 21 cleared,
		// 22 open, 23 locked.
		Assert.Equal(new[] { "image01_C", "image02", "image03_L" }, new[] { 21, 22, 23 }.Select(i => Sprite("PanelIS(Clone)#" + i)));

		PlayStage(22);
		Assert.Equal(22, MainMgr.Stage);
		// Returning to Select from stage 22 opens on the back page, and a drag 2 to the right
		// brings the front page back.
		Run("tap TargetClose", "tap SettingButton", "tap ToSelect");
		Assert.Equal(0f, X("SelectUra"));
		Run("drag SelectUra 2");
		Assert.Equal(7.4f, X("SelectUra"), 3);
		Assert.Equal(0f, X("SelectOmote"));
	}

	[Fact]
	public void Select_goes_back_to_the_title_and_links_to_help()
	{
		Start();
		Run("tap StartButton", "tap HelpButton");
		Assert.Contains("[browser] http://help.example/help", Printed());
		Run("tap BackButton");
		Assert.Equal("TITLE", Scene);
	}

	[Fact]
	public void First_play_tells_the_story_once_then_shows_the_stage_and_its_target()
	{
		Start("Start2nd", 1);
		Run("tap StartButton");
		PlayStage(1);
		Assert.Equal("Back01", Sprite("BackStage"));
		// With Start2nd 1 and First unset, stage 1 opens on Back01 and the story starts.
		Run("tap BackStage", "tap BackStage");
		Assert.StartsWith("あのさ！", Text("MessageText"));
		// The loop taps until the message box is gone, keeping the last page count and every face
		// shown. Seven pages and faces 03 and 04 are expected.
		int pages = 0;
		HashSet<string> faces = new HashSet<string>();
		while (Find("MessageUIB(Clone)") != null)
		{
			pages = Find("MessageUIB(Clone)").GetComponent<Message>().GetLog();
			faces.Add(Find("Charactar(Clone)").GetComponent<Image>().sprite.name);
			Run("tap BackStage");
		}
		Assert.Equal(7, pages);
		Assert.Equal(new[] { "Face03", "Face04" }, faces.OrderBy(f => f));
		TellStory();

		// The story runs only once: afterwards First is saved, STEP is 5 and the target dialog is
		// already open.
		Assert.Equal(1, PlayerPrefs.GetInt("First", 0));
		Assert.Equal(5, MainMgr.STEP);
		Assert.Equal("Stage01", Sprite("BackStage"));
		Vector2 target = Find("TargetPoint").GetComponent<RectTransform>().anchoredPosition;
		Assert.Equal(210f, target.x, 3);
		Assert.Equal(-260f, target.y, 3);
		Assert.Equal(0f, X("TargetDialog"));

		// Back stage 21 tells a story of its own on its first play.
		Run("tap TargetClose", "tap SettingButton", "tap ToSelect", "drag SelectOmote -2");
		PlayStage(21);
		Assert.Equal("Back01", Sprite("BackStage"));
		Run("tap BackStage", "tap BackStage");
		Assert.StartsWith("あ！ちょっと！", Text("MessageText"));
	}

	[Fact]
	public void Misses_fade_and_the_third_calls_the_hint_then_the_creature_is_found()
	{
		Start("First", 1);
		Run("tap StartButton");
		PlayStage(1);
		Run("tap TargetClose", "tap BackStage 100 200");
		GameObject miss = Find("mistake(Clone)");
		Assert.Equal(new[] { -2.6f, -4.4f }, new[] { miss.transform.position.x, miss.transform.position.y });
		Assert.InRange(miss.GetComponent<Image>().color.a, 0.5f, 0.9f);
		Run("wait 1");
		Assert.Equal(5f, miss.transform.localEulerAngles.z, 3);
		Assert.Contains("[sound] mistake(Clone)", Printed());
		// At step 5, a tap on the target only raises STEP to 6.
		Run("tap TargetPoint");
		Assert.Equal(6, MainMgr.STEP);

		// Two more misses make three, but the hint dialog comes in only after the later wait, by
		// which time the miss marks are gone.
		Run("wait 80", "tap BackStage", "wait 100", "tap BackStage");
		Assert.Equal(800f, X("HintDialog"));
		Run("wait 100");
		Assert.Null(Find("mistake(Clone)"));
		Assert.Equal(0f, X("HintDialog"));

		Printed();
		// The first tap on the target plays its sound and swaps its sprite. The second opens the
		// found dialog, showing the ad line before the manager's sound.
		Run("tap TargetPoint");
		Assert.Equal("[sound] TargetPoint\n", Printed());
		Assert.Equal("A", Sprite("TargetPoint"));
		Run("tap TargetPoint");
		Assert.Equal(0f, X("FindDialog"));
		Assert.Equal("[ad] YOUR_RECT_AD_UNIT_ID shown\n[sound] MainMgr\n", Printed());
	}

	[Fact]
	public void Dialogs_of_the_play_open_only_from_their_step_and_close()
	{
		Start();
		Run("tap StartButton");
		PlayStage(1);
		// Without First the story comes first, and settings stays at 2500 until the story is done.
		Run("tap SettingButton");
		Assert.Equal(2500f, X("SettingDialog"));
		TellStory();

		Assert.Equal(5, MainMgr.STEP);
		// Right after the story the target dialog is open: the hint button then does nothing,
		// though settings still opens.
		Run("tap HintButton", "tap SettingButton");
		Assert.Equal(800f, X("HintDialog"));
		Assert.Equal(0f, X("SettingDialog"));
		Run("tap ReviewLink", "tap ReportLink", "tap SettingClose");
		Assert.Equal(2500f, X("SettingDialog"));
		Assert.Contains("[browser] http://studio.example/megarare/redirect\n[sound] TapSoundSources(Clone)\n[browser] http://studio.example/support", Printed());

		// Once the target dialog is closed, the hint opens. While the hint is open, the target
		// button does nothing.
		Run("tap TargetClose", "tap HintButton");
		Assert.Equal(0f, X("HintDialog"));
		Run("tap HintClose", "tap TargetButton");
		Assert.Equal(800f, X("HintDialog"));
		Assert.Equal(0f, X("TargetDialog"));
		Run("tap TargetClose");
		Assert.Equal(1500f, X("TargetDialog"));
	}

	[Fact]
	public void Hint_sheet_comes_after_the_video_at_the_stage_s_places_and_goes()
	{
		Start("First", 1, "ClearPt", 3);
		Run("tap StartButton");
		PlayStage(4);
		// The video ad plays before the sheet comes to x 0, and the y positions of the sheet's
		// parts are checked for stage 4.
		Run("tap TargetClose", "tap HintButton", "tap HintWatch");
		Assert.Contains("[ad] video", Printed());
		Assert.Equal(800f, X("HintDialog"));
		Assert.Equal(0f, X("HintSheet"));
		Assert.Equal(new[] { 5.5f, -9.5f, 2f, 3.5f },
			new[] { "HintSheetSub01", "HintSheetSub02", "Toziru", "HintMes" }.Select(n => Find(n).transform.position.y));
		Run("tap Toziru");
		Assert.Equal(-1000f, X("HintSheet"));
	}

	[Fact]
	public void Found_dialog_and_select_dialog_share_the_game_with_the_stage_picture()
	{
		string picture = Application.persistentDataPath + "/Stage02.png";
		// The picture is deleted first, so File.Exists proves that sharing wrote it.
		File.Delete(picture);
		Start("First", 1, "ClearPt", 1);
		Run("tap StartButton", "tap PanelIS(Clone)#2", "tap ShareButton");
		Assert.Contains("[share] レアモンが見つからない…。\n誰か探して見て!\n#レアモン #間違い探し \nhttps://share.example/app " + picture + "\n", Printed());
		Assert.True(File.Exists(picture));
		// PanelIS(Clone) without #n is the first clone, stage 1, so the share from the found
		// dialog names Stage01.png.
		Run("tap CancelButton", "tap PanelIS(Clone)", "tap StartButton", "tap TargetClose", "tap TargetPoint", "tap TargetPoint", "tap ShareButton");
		Assert.Contains("[share] レアモンが見つからない…。\n誰か探して見て!\n#レアモン #間違い探し \nhttps://share.example/app " + Application.persistentDataPath + "/Stage01.png\n", Printed());
	}

	[Fact]
	public void Clear_saves_shows_the_creature_and_asks_for_a_review_before_select()
	{
		// With ClearPt 19, stage 20 is the twentieth clear. Then ReviewDialog stays at 1500,
		// NextButton leads on, Start2nd becomes 2, and the first switch becomes fully opaque.
		Start("First", 1, "ClearPt", 19);
		Run("tap StartButton");
		PlayStage(20);
		FindCreature();
		Assert.Equal("CLEAR", Scene);
		Assert.Equal(20, PlayerPrefs.GetInt("ClearPt", 0));
		Assert.Equal("レアモリーゼ", Text("ScrName"));
		Assert.Equal("RareMon_Lib20", Sprite("ChildPanel"));
		Assert.StartsWith("その昔、", Text("MessageText"));
		CloseMessage();
		Assert.Equal(1500f, X("ReviewDialog"));
		Printed();
		Run("tap NextButton");
		Assert.Contains("[ad] YOUR_INTERSTITIAL_AD_UNIT_ID shown", Printed());
		Assert.Equal("SELECT", Scene);
		Assert.Equal(2, PlayerPrefs.GetInt("Start2nd", 0));
		Assert.Equal(1f, Find("PointSwitch1").GetComponent<Image>().color.a);

		// Clearing stage 2 again leaves ClearPt at 20 and brings ReviewDialog in to 0.
		PlayStage(2);
		FindCreature();
		CloseMessage();
		Assert.Equal(0f, X("ReviewDialog"));
		Run("tap ReviewButton");
		Assert.Contains("[browser] http://review.example/redirect\n[ad] YOUR_INTERSTITIAL_AD_UNIT_ID shown", Printed());
		Assert.Equal("SELECT", Scene);
		Assert.Equal(20, PlayerPrefs.GetInt("ClearPt", 0));
	}

	[Fact]
	public void Gallery_opens_cleared_creatures_in_their_detail_and_slides_back()
	{
		// With ClearPt 3, only three creature panels show, and tapping the fourth stays in the
		// Library.
		Start("ClearPt", 3);
		Run("tap LibraryButton");
		Assert.Equal(new[] { true, true, true, false, false },
			Enumerable.Range(1, 5).Select(i => Find("ChildPanel(Clone)#" + i).GetComponent<Image>().enabled));
		Run("tap PanelIL(Clone)#4");
		Assert.Equal("Library", Scene);

		Run("tap PanelIL(Clone)#2");
		Assert.Equal("Detail", Scene);
		Assert.Equal(new[] { "バブモン", "よが～。よが～。" }, new[] { Text("ScrName"), Text("ScrShout") });
		Assert.StartsWith("モッチリ", Text("ScrMes"));
		Assert.Equal("RareMon_Lib02", Sprite("ChildPanel(Clone)"));

		// Back from Detail, the gallery's own detail panel sits at x 8 and still holds the last
		// creature's picture.
		Run("tap BackButton");
		Assert.Equal("Library", Scene);
		Assert.Equal(8f, X("DetailScenes"));
		Assert.Equal("RareMon_Lib02", DetailScene._CP.GetComponent<Image>().sprite.name);
		Run("tap PanelIL(Clone)#3");
		Assert.Equal("マイモン", Text("ScrName"));
	}

	[Fact]
	public void Memories_replay_a_clear_and_come_back_and_the_second_waits_for_its_back_stage()
	{
		// ClearPt2 1 leaves back stage 22 uncleared, so the second memory button shows OFF and a
		// tap does nothing.
		Start("ClearPt", 2, "ClearPt2", 1);
		Run("tap LibraryButton", "tap PanelIL(Clone)#2");
		Assert.Equal("OFF", Sprite("MemoryButton2"));
		Run("tap MemoryButton2");
		Assert.Equal("Detail", Scene);

		// Replaying a clear shows the creature, returns to Detail after the message and leaves
		// ClearPt at 2.
		Run("tap MemoryButton");
		Assert.Equal("CLEAR", Scene);
		Assert.Equal("バブモン", Text("ScrName"));
		CloseMessage();
		Assert.Equal("Detail", Scene);
		Assert.Equal("バブモン", Text("ScrName"));
		Assert.Equal(2, PlayerPrefs.GetInt("ClearPt", 0));

		// Once ClearPt2 is 2, the second button replays stage 22, which shows the second
		// creature's picture.
		PlayerPrefs.SetInt("ClearPt2", 2);
		Run("tap BackButton", "tap PanelIL(Clone)#2");
		Assert.Equal("ON", Sprite("MemoryButton2"));
		Run("tap MemoryButton2");
		Assert.Equal("CLEAR", Scene);
		Assert.Equal(22, ClearMgr.Stage);
		Assert.Equal("RareMon_Lib02", Sprite("ChildPanel"));
	}

	[Fact]
	public void Parts_no_scene_uses_work_on_their_own_objects()
	{
		Start();
		// These panels are built in code: the open panel and the panel with a lock answer a tap
		// with 1, the locked one with -1, and the lock becomes the panel's first child.
		Panel open = Panel.Add(-1f, 0f, 0f);
		Panel locked = Panel.Add(0f, 0f, 0f, -1);
		Panel withLock = Panel.AddWithL(1f, 0f, 0f);
		Run("wait 1", "tap Panel(Clone)#1", "tap Panel(Clone)#2", "tap Panel(Clone)#3");
		Assert.Equal(new[] { 1, -1, 1 }, new[] { open.GetActive(), locked.GetActive(), withLock.GetActive() });
		Assert.Equal("Lock(Clone)", withLock.transform.GetChild(0).name);

		Monster.Add(0f, 2f, 0f, 1, 0.5f);
		MainMgr.STEP = 6;
		Run("wait 1", "tap Monster01(Clone)");
		Assert.Equal(7, MainMgr.STEP);

		GameObject cover = new GameObject("Shutter", typeof(SpriteRenderer), typeof(Shutter));
		Material material = cover.GetComponent<SpriteRenderer>().material;
		// last starts at 2, above any alpha, so the first check always passes. After that the
		// alpha must fall with every wait. The shutter must be gone within 25 waits, which the
		// loop sees through Unity's null for a destroyed object, and it must end at 0.05 or less.
		float last = 2f;
		for (int frames = 0; cover != null; frames++)
		{
			Assert.True(material.color.a < last);
			last = material.color.a;
			Assert.True(frames < 25);
			Run("wait 1");
		}
		Assert.True(last <= 0.05f);

		// The music time set before HTPMgr exists is the one read back, and the source plays
		// looped after one wait.
		HTPMgr.SetBgmTime(12.5f);
		AudioSource music = new GameObject("HowToPlay", typeof(AudioSource), typeof(HTPMgr)).GetComponent<AudioSource>();
		Printed();
		Run("wait 1");
		Assert.Equal("[sound] HowToPlay\n", Printed());
		Assert.True(music.isPlaying && music.loop);
		HTPMgr.SoundOFF();
		Assert.True(music.mute);
		Assert.Equal(12.5f, HTPMgr.GetBgmTime());
	}
}
