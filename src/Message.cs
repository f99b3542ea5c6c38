/*
 * Types a message into a UI panel, one character every textSpeed seconds. A page ends when the
 * whole text is shown, when maxTextLength characters are on it, or when maxLine newlines have
 * passed. A click while typing fills the rest of the page at once. A click on a full page clears
 * it and starts the next, and after the last page the object destroys itself. The static MgrSelect
 * ties messages to TESTSCR or CLEARSCR, whose OnMes and RestMes values are updated on a handshake
 * frame and on destroy.
 */
using UnityEngine;
using UnityEngine.UI;

public class Message : Tokens
{
    [SerializeField]
    private int maxTextLength = 38;//全角19文字を1行として

    [SerializeField]
    private int maxLine = 3;//1度に表示できる行数

    private Text messageText;
    private string message;
    private int textLength;

    private int nowLine;

    [SerializeField]
    private float textSpeed = 0.05f;//一文字表示するのにかかる秒数

    private float elapsedTime;//前回の表示から何秒たったか

    private int nowTextNum;

    [SerializeField]
    private float clickFlashTime = 0.2f;//▼の点滅スピード

    // Triangleの参照.
    private Image clickIcon;

    // 1回分の文章が終了したか
    private bool isOneMessage;

    // メッセージが終了
    private bool isEndMessage;

    private int FastFlag = 1;

    private int LOG = 0;

    private string Comment = string.Empty;

    private static GameObject _prefab;

    /// <summary>
    /// Static, so the last Add call decides which manager every live Message reports to.
    /// </summary>
    static int MgrSelect = -1;

    public static Message Add(float x, float y, float z, string com, Transform canvas, int _mgr)
    {
        _prefab = GetPrefab(_prefab, "MessageUIB");
        Vector3 pos;

        pos.x = x;
        pos.y = y;
        pos.z = z;

        Message obj = CreateInstance<Message>(_prefab, canvas, pos);

        // Stored here and handed to SetMessage only in Start, so the text is picked up on the
        // first frame.
        obj.Comment = com;
        MgrSelect = _mgr;

        obj.LOG = 0;//メッセージに入った後のログのスタート！

        obj.FastFlag = 1;

        Debug.Log(obj);

        return obj;
    }

    void Start()
    {
        clickIcon = this.transform.Find("Triangle").GetComponent<Image>();
        clickIcon.enabled = false;

        messageText = GetComponentInChildren<Text>();
        messageText.text = string.Empty;
        nowLine = 0;
        clickIcon.enabled = false;
        elapsedTime = 0;
        textLength = 0;
        isOneMessage = false;

        SetMessage(Comment);
    }

    void Update()
    {        
        // When the chosen manager has set OnMes to 1, this frame only acknowledges it by setting
        // 2, and nothing is typed.
        if(MgrSelect == 1 && TESTSCR.OnMes == 1)
        {
            TESTSCR.OnMes = 2;
            return;
        }
        else if (MgrSelect == 2 && CLEARSCR.OnMes == 1)
        {
            CLEARSCR.OnMes = 2;
            return;
        }

        Transform trans = this.transform;
        Debug.Log("Transform:" + trans);

        if (isEndMessage || message == null) { return; }

        Debug.Log("nowTextNum=" + nowTextNum + ":" + "LOG=" + LOG);

        if (!isOneMessage)//1回分のメッセージを表示しきってないとき
        {            
            if (FastFlag == 1)
            {
                // FastFlag makes LOG count pages. LOG rises once when a page starts typing, and
                // the flag is re-armed when the page is cleared.
                LOG++;
                FastFlag = 0;
            }            
            if (elapsedTime >= textSpeed)
            {
                messageText.text += message[nowTextNum];

                if (message[nowTextNum] == '\n')
                {
                    nowLine++;
                }

                nowTextNum++;
                textLength++;
                elapsedTime = 0;

                // With the defaults 38 and 3, a 100-character text without newlines gives pages of
                // 38, 38 and 24 characters.
                if (nowTextNum >= message.Length || textLength >= maxTextLength || nowLine >= maxLine)
                {
                    isOneMessage = true;
                }
            }
            elapsedTime += Time.deltaTime;
            if (!isOneMessage && Input.GetMouseButtonDown(0))
            {
                // Builds the rest of the page in a local copy and writes it back once. The loop
                // always stops at a limit, because nowTextNum reaches message.Length at the
                // latest.
                string messageText2 = messageText.text;
                for (int i = nowTextNum; i < message.Length; i++)
                {
                    messageText2 += message[i];

                    if (message[i] == '\n')
                    {
                        nowLine++;
                    }

                    nowTextNum++;
                    textLength++;

                    if (nowTextNum >= message.Length || textLength >= maxTextLength || nowLine >= maxLine)
                    {
                        messageText.text = messageText2;
                        isOneMessage = true;
                        break;
                    }
                }
            }
        }
        else//文章が表示された状態での処理
        {            
            // elapsedTime doubles as the blink timer for the triangle, which is why it is reset
            // whenever a page is cleared.
            elapsedTime += Time.deltaTime;
            if (elapsedTime >= clickFlashTime)
            {
                clickIcon.enabled = !clickIcon.enabled;
                elapsedTime = 0;
            }

            if (Input.GetMouseButtonDown(0))
            {
                Debug.Log("messageText.text.Length="+ messageText.text.Length);
                messageText.text = string.Empty;
                nowLine = 0;
                clickIcon.enabled = false;
                elapsedTime = 0;
                textLength = 0;
                isOneMessage = false;

                FastFlag = 1;

                // The click ends the message, instead of starting another page, only when every
                // character has been shown.
                if (nowTextNum >= message.Length)
                {
                    nowTextNum = 0;
                    isEndMessage = true;
                    transform.GetChild(0).gameObject.SetActive(false);

                    messageText.text = string.Empty;
                    nowLine = 0;
                    clickIcon.enabled = false;
                    elapsedTime = 0;
                    textLength = 0;
                    isOneMessage = false;

                    DestroyObj();
                }                
            }            
        }
    }

    private void SetMessage(string message)
    {
        this.message = message;
    }

    public void SetMessagePanel(string message)
    {
        SetMessage(message);
        this.transform.GetChild(0).gameObject.SetActive(true);
        isEndMessage = false;
    }

    void OnDestroy()
    {
        // Tells the manager picked by MgrSelect that one fewer message remains and clears its
        // OnMes handshake state.
        if(MgrSelect == 1)
        {            
            TESTSCR.RestMes--;
            TESTSCR.OnMes = 0;
        }
        else if(MgrSelect == 2)
        {
            CLEARSCR.RestMes--;
            CLEARSCR.OnMes = 0;
        }        
    }

    public int GetLog()
    {
        return LOG;
    }
}
