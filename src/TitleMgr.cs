/*
 * Title screen controller. Start creates the persistent sound object and ad object once per run,
 * then fades the screen in. Buttons call GotoSelect or GotoLib to set a flag. Update then runs the
 * matching step method each frame until the fade passes its bound and the next scene loads. The
 * flags are instance fields, so each load starts with them cleared.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TitleMgr : MonoBehaviour {

    public static int mute;

    public MuteBtn _mute_btm;

    /// <summary>
    /// Static guard so the persistent SoundSources object is created only on the first title load.
    /// </summary>
    public static int _SS = 0;

    public GMA_Script _gmads;

    public int TitleTo;
    public int LibTo;
    public int SelectTo;

    public Fade _fade;

    // Use this for initialization
    void Start () {
        if (_SS == 0)
        {
            SoundSources.Add(0f, 0f, 0f);
            _SS = 1;
        }

        _mute_btm.SetUp();
        // GMA_Script.exist ensures a single ad object across scene loads.
        if (GMA_Script.exist == 0)
        {
            _gmads = GMA_Script.Add(0f, 0f, 0f);
            GMA_Script.exist = 1;
            _gmads.StandbyBanner();
        }
        GotoTitle();

    }
	
	// Update is called once per frame
	void Update () {
		if (TitleTo==1)
        {
            GotoTitle2();
        }

        if (SelectTo == 1)
        {
            GotoSelect2();
        }

        if (LibTo == 1)
        {
            GotoLib2();
        }
    }

    public static void SoundON()
    {

    }

    public static void SoundOFF()
    {

    }


    public void GotoTitle()
    {

        _fade.FadeTop();
        _fade.OnScr();
        TitleTo = 1;
    }

    public void GotoTitle2()
    {
        _fade.FadeTop();
        _fade.FadeIn();

        // The fade-in is complete once the fade value drops below 0; the fade is then moved to the
        // bottom and switched off.
        if (_fade.GetFade() < 0)
        {
            TitleTo = 0;

            _fade.FadeBtm();
            _fade.OffScr();
        }
    }

    public void GotoSelect()
    {

        _fade.FadeTop();
        _fade.OffScr();
        SelectTo = 1;
    }

    public void GotoSelect2()
    {
        _fade.FadeTop();
        _fade.FadeOut();
        
        // Once the fade-out passes 1, the flag is cleared so the load runs once, and the SELECT
        // scene loads.
        if (_fade.GetFade() > 1)
        {
            SelectTo = 0;

            _fade.FadeTop();
            _fade.OnScr();
            SceneManager.LoadScene("SELECT");
        }

        
    }

    public void GotoLib()
    {
        _fade.FadeTop();
        _fade.OffScr();
        LibTo = 1;
    }

    public void GotoLib2()
    {
        _fade.FadeTop();
        _fade.FadeOut();
        // Same pattern as GotoSelect2, but it loads the Library scene.
        if (_fade.GetFade() > 1)
        {
            LibTo = 0;

            _fade.FadeTop();
            _fade.OnScr();
            SceneManager.LoadScene("Library");
        }
    }
}
