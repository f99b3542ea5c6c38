/*
 * Stage select screen controller. Start builds the 20 front stage panels from saved progress,
 * fades the screen in and places the front page to match the back page's saved swipe position.
 * Each frame, Update polls the panels on both pages and SelToMain's cancel button. A tapped panel
 * opens the confirm dialog and hands the stage code to SelToMain. Static flags drive multi-frame
 * fades: GotoTitle sets TitleTo, and GotoTitle2 runs until the fade completes. Swipes slide the
 * back and front pages together in 0.3-unit steps.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SelectMgr : MonoBehaviour
{

    /// <summary>
    /// Replaced in Start by a new 20-slot array, so anything assigned in the inspector is
    /// discarded.
    /// </summary>
    public PanelIS[] PNL;
    public Text ScrName;
    public Text ScrMes;
    public int Stage;
    public SelToMain stm;
    public ReturnToSel rts;
    public GameObject BackBtm;

    public static string _ScrName;
    public static string _ScrStaticMes;
    public static int Cancel;
    /// <summary>
    /// 1 while the opening fade-in runs; Update ignores panels and swipes until GotoSelect2 clears
    /// it.
    /// </summary>
    private static int SelectTo;
    public static int TitleTo;
    public static int STEP = 1;

    public Fade _fade;

    public GMA_Script _gmads;
    public SelectUra _SelectUra;
    public Swipe SwipeToUra;

    public SocialConnector.SNS_Connect _sns;

    // Use this for initialization
    void Start()
    {
        // Number of cleared front stages; it is used only for the layout below and is then reset
        // to -1.
        Stage = PlayerPrefs.GetInt("ClearPt", 0);
        GotoSelect();

        PNL = new PanelIS[20];

        float start_x = -2.2f;
        float start_y = 3.5f;

        float space_x = 1.5f;
        float space_y = -1.7f;

        GameObject parent = GameObject.Find("Canvas");
        Transform ctrans = parent.transform;
        Transform otrans = ctrans.Find("SelectOmote");
        

        // Lays the panels out in 4 columns and 5 rows. For i = 6: x = 2 and y = 1, giving position
        // (0.8, 1.8). The state argument is 2 before Stage, 0 at Stage and 1 after it; with Stage
        // = 3, panels 1 to 3 get 2, panel 4 gets 0 and the rest get 1.
        for (int i = 0; i < 20; i++)
        {
            int x = i % 4;
            int y = i / 4;

            if (i < Stage)
            {
                PNL[i] = PanelIS.Add(space_x * x + start_x, space_y * y + start_y, 0f, i+1, 2, otrans, 1.5f);
            } else if (i == Stage)
            {
                PNL[i] = PanelIS.Add(space_x * x + start_x, space_y * y + start_y, 0f, i+1, 0, otrans, 1.5f);
            } else {
                PNL[i] = PanelIS.Add(space_x * x + start_x, space_y * y + start_y, 0f, i+1, 1, otrans, 1.5f);
            }


            PNL[i].Mode = 1;

        }

        _ScrName = "クリア数 " + Stage + "/" + 20;
        ScrName.text = _ScrName;

        _ScrStaticMes = "ステージ ";
        ScrMes.text = _ScrStaticMes;

        // HideDialog0 skips _gmads.HideRect, because _gmads is only fetched a few lines below.
        HideDialog0();

        Stage = -1;
        Cancel = 0;


        GameObject _gmagb = GameObject.Find("GMA(Clone)");
        _gmads = _gmagb.transform.GetComponent<GMA_Script>();
        if (_gmads != null)
        {
            _gmads.StandbyRect();
        }

        // SwipedUra is 0 when the back page was left fully swiped in, so the front page is pushed
        // left to stay out of view on re-entry.
        if (SelectUra.SwipedUra == 0f)
        {
            MovingOmote(-6.4f);
        }
        

    }

    // Update is called once per frame
    void Update()
    {

        // tostage is -1 for no action, -2 for cancel, or a 0-based panel index. backcode adds 20
        // for back-page panels.
        int tostage = -1;
        int backcode = -1;

        if (TitleTo != 0)
        {
            GotoTitle2();
        }

        if (SelectTo == 1)
        {
            GotoSelect2();
        } else {

            if (SwipeToUra.GetSwitching() != 0)
            {
                GotoUra(SwipeToUra.GetSwitching());
            }

            // Scans both pages. If several panels are active, the last index wins, and a back
            // panel at the same index overrides the front one.
            for (int i = 0; i < 20; i++)
            {
                if (PNL[i].GetActive() == 1)
                {
                    tostage = i;
                    backcode = i;
                    _sns.SetStage(i + 1);
                }

                if (_SelectUra.GetPNLActive(i) == 1)
                {
                    tostage = i;
                    backcode = i + 20;
                    _sns.SetStage(i + 1 + 20);
                }
            }

            // A cancel overrides any panel tapped in the same frame.
            if (rts.GetCancel() == 1)
            {
                rts.SetCancel(0);
                tostage = -2;
            }

            // Example: back panel i = 2 gives backcode 22, a dialog showing stage 3 and SNS stage
            // 23. Both pages' flags at that index are then cleared, so the dialog opens only once
            // per tap.
            if (tostage > -1)
            {
                stm.SetCode(backcode);
                ShowDialog(tostage + 1, backcode);
                PNL[tostage].SetActive(0);
                _SelectUra.GetPNL(tostage).SetActive(0);
            }

            if (tostage == -2)
            {
                // Resetting the code to -1 makes SelToMain.GotoMain ignore the start button.
                stm.SetCode(-1);
                HideDialog();
            }
        }
    }

    public void GotoSelect()
    {

        _fade.FadeTop();
        _fade.OnScr();
        SelectTo = 1;
    }

    public void GotoSelect2()
    {
        if (SelectTo != 0)
        {
            _fade.FadeTop();
            _fade.FadeIn();

            // The fade-in ends once the fade value drops below 0; the fade is then moved to the
            // bottom and switched off.
            if (_fade.GetFade() < 0)
            {
                SelectTo = 0;

                _fade.FadeBtm();
                _fade.OffScr();
            }
        }
    }

    public void GotoTitle()
    {

        _fade.FadeTop();
        _fade.OffScr();
        TitleTo = 1;
    }

    public void GotoTitle2()
    {
        if (TitleTo != 0)
        {
            _fade.FadeTop();
            _fade.FadeOut();

            // Loads TITLE once the fade-out passes 1. TitleTo is static, so it is cleared first to
            // avoid repeating the load.
            if (_fade.GetFade() > 1)
            {
                TitleTo = 0;

                _fade.FadeTop();
                _fade.OnScr();
                SceneManager.LoadScene("TITLE");
            }
        }
    }

    /// <summary>
    /// A switching value of 1 slides the back page left by 0.3 per frame down to 0; any other value
    /// slides it right up to 7.4. Hitting either bound stops the swipe, so going from 7.4 to 0
    /// takes 25 frames. The front page follows 6.4 units to its left.
    /// </summary>
    private void GotoUra(int _i)
    {
        Vector3 pos = _SelectUra.transform.position;

        if (_i == 1)
        {
            pos.x -= 0.3f;
            if(pos.x < 0)
            {
                pos.x = 0;
                SwipeToUra.SetSwitching(0);
            }
            _SelectUra.transform.position = pos;
        } else {
            pos.x += 0.3f;
            if (pos.x > 7.4f)
            {
                pos.x = 7.4f;
                SwipeToUra.SetSwitching(0);
            }
            _SelectUra.transform.position = pos;
        }

        // Stored in a static so SelectUra.Start and this class's Start can restore the layout
        // after a reload.
        _SelectUra.SetSwipedUra(pos.x);
        MovingOmote(pos.x - 6.4f);

        if (pos.x == 0)
        {
            // At the left bound, the front page is moved a further unit, to -7.4.
            MovingOmote(pos.x - 7.4f);
        }
    }

    private void MovingOmote(float posx)
    {
        GameObject parent = GameObject.Find("Canvas");
        Transform ctrans = parent.transform;
        Transform otrans = ctrans.Find("SelectOmote");
        GameObject _obj = otrans.gameObject;
        Transform _trans = _obj.transform;
        Vector3 _pos = _trans.position;

        // Keeps the front page at or left of 0; for example, back page x 7.4 gives 1.0, which is
        // clamped to 0.
        if (posx > 0)
        {
            posx = 0;
        }

        _pos.x = posx;

        _trans.position = _pos;

    }

    public void ShowDialog(int _stage, int _code)
    {
        GameObject parent = GameObject.Find("Canvas");
        Transform ctrans = parent.transform;
        Transform dtrans = ctrans.Find("Dialog");
        GameObject _obj = dtrans.gameObject;
        Transform _trans = _obj.transform;
        Vector3 _pos = _trans.position;
        // Moves the dialog to the origin and makes it the last sibling so it draws above the
        // panels.
        _pos.x = 0f;
        _pos.y = 0f;
        _pos.z = 0f;
        _trans.position = _pos;

        ScrMes.text = _ScrStaticMes + _stage;
        _obj.transform.SetAsLastSibling();
        _gmads.ShowRect();

    }

    public void HideDialog()
    {
        GameObject parent = GameObject.Find("Canvas");
        Transform ctrans = parent.transform;
        Transform dtrans = ctrans.Find("Dialog");
        GameObject _obj = dtrans.gameObject;
        Transform _trans = _obj.transform;
        Vector3 _pos = _trans.position;
        // Hides the dialog by moving it to x = 100 and sending it behind its siblings.
        _pos.x = 100f;
        _pos.y = 0f;
        _pos.z = 0f;
        _trans.position = _pos;

        ScrMes.text = string.Empty;
        _obj.transform.SetAsFirstSibling();
        _gmads.HideRect();
    }

    public void HideDialog0()
    {
        GameObject parent = GameObject.Find("Canvas");
        Transform ctrans = parent.transform;
        Transform dtrans = ctrans.Find("Dialog");
        GameObject _obj = dtrans.gameObject;
        Transform _trans = _obj.transform;
        Vector3 _pos = _trans.position;
        _pos.x = 100f;
        _pos.y = 0f;
        _pos.z = 0f;
        _trans.position = _pos;

        ScrMes.text = string.Empty;
        _obj.transform.SetAsFirstSibling();
    }
}
