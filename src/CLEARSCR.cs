using UnityEngine;

/// <summary>
/// Message of the clear scene: the creature's text, tapped through as TESTSCR's story is, then
/// handed back to ClearMgr.
/// </summary>
public class CLEARSCR : MonoBehaviour
{
    public Message MSG;

    public ClearMgr _clear;

    public static int RestMes = 0;
    /// <summary>
    /// OnMes is 1 while a message box is open; RestMes counts the messages still to come.
    /// </summary>
    public static int OnMes;

    // Use this for initialization
    void Start()
    {
        RestMes = 1;
        OnMes = 0;

        Downed();
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// A tap opens the message if it is not open yet; once it is closed the scene goes on.
    /// </summary>
    public void Downed()
    {
        if ((RestMes <= 0) && (OnMes == 0))
        {
            _clear.EndOfMes();
            return;
        }

        if ((MSG == null) && (OnMes == 0))
        {
            Transform trans = GameObject.Find("Canvas").transform;
            MSG = Message.Add(0f, -3.5f, 0f, DetailMgr.Stock_M[(ClearMgr.Stage - 1) % 20], trans, 2);
            OnMes = 1;
        }
    }
}
