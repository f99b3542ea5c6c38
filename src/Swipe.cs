/*
 * Detects horizontal swipes between the front and back select pages. It measures the world-space x
 * distance between mouse press and release and sets switching, which SelectMgr polls to slide the
 * pages. The static ok flag records which page is showing, so only the swipe toward the other page
 * counts.
 */
using UnityEngine;

public class Swipe : MonoBehaviour
{
    public float StartPos;
    public float EndPos;

    public int switching;

    private Camera mainCamera;
    /// <summary>
    /// 0 while the front page is showing and 1 after swiping to the back page. It is static, so it
    /// survives scene reloads.
    /// </summary>
    public static int ok = 0;
    public PointSwitch ps1, ps2;

    // Use this for initialization
    void Start()
    {
        switching = 0;

        //Cameraを取得する
        mainCamera = GameObject.Find("Main Camera").GetComponent<Camera>();
    }

    // Update is called once per frame
    void Update()
    {
        // Swipes are ignored until the Start2nd preference is non-zero.
        int second = PlayerPrefs.GetInt("Start2nd", 0);

        if (second == 0)
        {
            return;
        }


        if (Input.GetMouseButtonDown(0))
        {

            StartPos = mainCamera.ScreenToWorldPoint(Input.mousePosition).x;

        }

        if (Input.GetMouseButtonUp(0))
        {

            EndPos = mainCamera.ScreenToWorldPoint(Input.mousePosition).x;

            float distance = EndPos - StartPos;

            // A move of more than 1 world unit counts as a swipe. For example, a press at x 2.0
            // and release at 0.5 gives -1.5, which switches to the back page, but only while ok is
            // 0.
            if ((distance < -1f) && (ok == 0))
            {
                switching = 1;
                ps1.ChangeOk();
                ps2.ChangeOk();
                ok = 1;
            } else if ((distance > 1f) && (ok == 1))
            {
                switching = -1;
                ps1.ChangeOk();
                ps2.ChangeOk();
                ok = 0;
            }

            // Cleared so the next gesture starts fresh; switching itself is cleared by SelectMgr
            // when the slide ends.
            StartPos = 0;
            EndPos = 0;
        }
    }

    public int GetSwitching()
    {
        return switching;
    }

    public void SetSwitching(int _switching)
    {
        switching = _switching;
    }
}
