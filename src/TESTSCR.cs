/*
 * Step-driven controller for a stage's intro and play flow. Each call to PromoteStep, from Start
 * or through Downed, performs the action for MainMgr.STEP and usually moves STEP forward. The
 * intro creates a character, shows one of two scripted messages chosen by FirstPlay, then starts
 * play and saves that the intro was seen. Later steps place a mistake marker at the tap position
 * or show the found dialog and call MainMgr.Clear.
 */
using UnityEngine;

public class TESTSCR : MonoBehaviour
{
    //メッセージ
    public Message MSG;
    public Charactar CHR;

    public MainCtrl _mctrl;

    /// <summary>
    /// Step 3 advances only when RestMes is at most 0 and OnMes is 0. This file sets both to 0 in
    /// Start and only ever raises them to 1.
    /// </summary>
    public static int RestMes = 0;
    public static int OnMes;

    public int Scene;
    /// <summary>
    /// 1 selects message 0 and saves "First", and 2 selects message 1 and saves "First2". Any other
    /// value skips the intro call in Start.
    /// </summary>
    public static int FirstPlay;

    private string[] MesStr = { "あのさ！この前、久しぶりに街に出かけた時に、気になる噂を聞いたのよね。\u3000\u3000\u3000\u3000\u3000どうもダンジョンにすごく珍しいモンスターがいるらしいのよ。\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000普通モンスターって同じ種族で何匹もいるじゃない？\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000でも、そのモンスターは一匹しかいないんだって！\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000これはもう、私が捕まえて飼うしかないわ！だから、探して捕まえてきて？\u3000\u3000\u3000\u3000\u3000\u3000ササっとダンジョン行ってらっしゃーい！捕まえるまで戻ってこなくていいわよ！\u3000\u3000\u3000", "あ！ちょっと！捕まえたレアモンたち知らない！？\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000久しぶりに買い物に出かけて帰ったら、みんないなくなっちゃってたのよね。\u3000\u3000\u3000\u3000\u3000こんな手紙だけ残ってて訳がわからないわっ！\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000『ぁﾚヽ⊃ﾚよ″ｶゝ丶)ずゑﾚヽ！\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000ゎﾅﾆιをもっー⊂ｶゝゎﾚヽｶゞっτﾚまιﾚヽ＠ﾚﾆ！』\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000字が汚な過ぎてなんて、書いてあるのやら。\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000さっ！何、ボーッとしてるの！さっさと探しにいってきなさーい！\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000" }; 
    /// <summary>
    /// One array per MesStr entry, indexed by Scene, and passed to the character with that message.
    /// </summary>
    private int[][] MesKirikae = { new int[] { 2, 2, 2, 3, 3, 2, 3 },
                                 new int[] { 2, 2, 2 ,2 ,2 ,2 ,3 ,3 } };

    public GMA_Script _gmads;

    // Use this for initialization
    void Start()
    {
        RestMes = 0;
        OnMes = 0;

        if (FirstPlay == 1)
        {
            Scene = 0;
            PromoteStep();
        }

        if (FirstPlay == 2)
        {
            Scene = 1;
            PromoteStep();
        }

        // Resets the mistake marker's static state so step 6 can place a new one.
        mistake.mistake_time = 0;
        mistake.exist = false;


        GameObject _gmagb = GameObject.Find("GMA(Clone)");
        _gmads = _gmagb.transform.GetComponent<GMA_Script>();
        _gmads.StandbyRect();

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Downed()
    {
        PromoteStep();
    }





    /// <summary>
    /// Trace with FirstPlay 1 and STEP 1: Start creates the character and sets STEP to 2. The next
    /// call sets STEP to 3. The next call creates the message and sets OnMes to 1. A call made once
    /// both counters are 0 sets STEP to 4, fades the character, starts the game and saves "First".
    /// </summary>
    public void PromoteStep()
    {


                GameObject parent = GameObject.Find("Canvas");
                Transform trans = parent.transform;

        Debug.Log("MainMgr:" + MainMgr.STEP);

                switch (MainMgr.STEP)
        {
            case 1:
                CHR = Charactar.Add(0f, 0f, 0f, trans);

                RestMes = 1;
                MainMgr.STEP = 2;
                break;

            case 2:


                RestMes = 1;


                MainMgr.STEP = 3;
                break;


            case 3:

                Debug.Log("RestMes=" + RestMes + ",OnMes=" + OnMes);
                if ((RestMes <= 0) && (OnMes == 0))
                {
                    MainMgr.STEP = 4;

                    CHR.fadevalue = 2;

                    MainMgr.GotoStart();


                    if (FirstPlay == 1)
                    {
                        PlayerPrefs.SetInt("First", 1);
                    }

                    if (FirstPlay == 2)
                    {
                        PlayerPrefs.SetInt("First2", 1);
                    }

                }
                else
                {

                    // The null check and OnMes stop a second message from being created while one
                    // is open.
                    if ((MSG == null) && (OnMes == 0))
                    {

                        MSG = Message.Add(0f, -3.5f, 0f, MesStr[Scene], trans , 1);
                        CHR.SetKirikae(MesKirikae[Scene]);
                        CHR.SetMsg(MSG);
                        OnMes = 1;

                    }

                }
                break;

            case 4:

                break;

            case 5:


            MainCtrl.CancelCallTargetS();

            MainMgr.STEP = 6;



            break;

            case 6:

                // Only one mistake marker can exist at a time; the tap position is converted to
                // world space for it.
                if (mistake.exist == true)
                {
                    break;
                }
                Vector3 mistake_scr = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                mistake.Add(mistake_scr.x, mistake_scr.y, 0f, trans, 1f);

                break;

            case 7:

                // STEP moves to 8 first, and 8 falls to default, so further calls do nothing after
                // the clear.
                MainMgr.STEP = 8;

                GameObject parent2 = GameObject.Find("Canvas");
                Transform trans2 = parent2.transform;
                GameObject _obj2 = trans2.Find("FindDialog").gameObject;
                Transform _trans2 = _obj2.transform;
                Vector3 _pos2 = _trans2.position;
                _pos2.x = 0;
                _trans2.position = _pos2;
                _obj2.transform.SetAsLastSibling();

                _gmads.ShowRect();
                MainMgr.Clear();

                break;

            default:
                break;
        }
    }


}
