/*
 * Stage-start button on the select screen. SelectMgr passes the chosen stage code in through
 * SetCode. GotoMain hides the ad rect and begins a fade. Update then calls GotoMain2 every frame,
 * which keeps fading until the fade value passes 1 and then loads the Main scene with
 * MainMgr.Stage set to that code.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SelToMain : MonoBehaviour
{
    public int Code;

    public GMA_Script _gmads;
    /// <summary>
    /// 0 while idle; GotoMain sets it to 1, and no code here resets it.
    /// </summary>
    private int MainTo;
    public Fade _fade;

    // Use this for initialization
    void Start()
    {
        Code = -1;
    }

    // Update is called once per frame
    void Update()
    {
        GotoMain2();
    }

    public void CallSound()
    {
        TapSoundSources.Add(0f, 0f, 0f);
    }

    public void GotoMain()
    {
        // -1 means no stage is chosen; Start sets it, and SelectMgr sets it again when the dialog
        // is cancelled.
        if (Code == -1)
        {
            return;
        }

        MainTo = 1;

        GameObject _gmagb = GameObject.Find("GMA(Clone)");
        _gmads = _gmagb.transform.GetComponent<GMA_Script>();
        _gmads.HideRect();

        _fade.FadeTop();
        _fade.OffScr();
    }

    public void GotoMain2()
    {
        if (MainTo != 0)
        {
            _fade.FadeOut();

            // MainTo stays 1 after loading, so this branch keeps running until the scene unloads.
            if (_fade.GetFade() > 1)
            {
                SceneManager.LoadScene("Main");
                MainMgr.STEP = 0;
                // Code comes from SelectMgr's backcode: 0 to 19 for front panels and 20 to 39 for
                // back panels.
                MainMgr.Stage = Code;
            }
        }
    }

    public void SetCode(int _code)
    {
        Code = _code;
    }

    public void Enter()
    {
        Vector3 _scale = this.gameObject.transform.localScale;

        _scale.x = 1.1f;
        _scale.y = 1.1f;
        this.gameObject.transform.localScale = _scale;
    }

    public void Exit()
    {
        Vector3 _scale = this.gameObject.transform.localScale;

        _scale.x = 1f;
        _scale.y = 1f;
        this.gameObject.transform.localScale = _scale;
    }
}
