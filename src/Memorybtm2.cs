/*
 * Shows a stage button as ON and usable only when its shared Stage is at or below the saved
 * ClearPt2 value; while it is OFF, hover scaling, the tap sound and the transition all return
 * early. A tap starts a fade through GotoClear. Update then polls GotoClear2 each frame until the
 * fade passes 1.0, loads the CLEAR scene and passes data over through ClearMgr's static fields.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Memorybtm2 : MonoBehaviour
{
    public static int Stage;

    public Fade _fade;
    /// <summary>
    /// Set by GotoClear; until then GotoClear2 does nothing.
    /// </summary>
    int ClearTo;

    public Sprite ON;
    public Sprite OFF;

    public int OC;

    // Start is called before the first frame update
    void Start()
    {
        //セーブデータチェック
        int ClearPt2 = PlayerPrefs.GetInt("ClearPt2", 0);
        Image img = this.GetComponent<Image>();
        if (Stage <= ClearPt2)
        {
            img.sprite = ON;
            OC = 1;
        }
        else
        {
            img.sprite = OFF;
            OC = 0;
        }
    }
    // Update is called once per frame
    void Update()
    {
        GotoClear2();
    }

    public void Enter()
    {
        if (OC == 0) { return; }

        Vector3 scale = this.gameObject.transform.localScale;

        scale.x = 1.1f;
        scale.y = 1.1f;

        this.gameObject.transform.localScale = scale;
    }

    public void Exit()
    {
        if (OC == 0) { return; }

        Vector3 scale = this.gameObject.transform.localScale;

        scale.x = 1f;
        scale.y = 1f;

        this.gameObject.transform.localScale = scale;
    }

    public void CallSound()
    {
        if (OC == 0) { return; }
        TapSoundSources.Add(0, 0, 0);
    }

    public void MainToClear()
    {
        // GotoClear itself has no lock check, so this is the gated entry point.
        if (OC == 0) { return; }

        GotoClear();
    }

    public void GotoClear()//クリア状況へ
    {
        ClearTo = 1;
        _fade.FadeTop();
        _fade.OffScr();
    }
    public void GotoClear2()//クリア状況へ
    {
        if (ClearTo != 0)
        {
            _fade.FadeOut();
            if (_fade.GetFade() > 1.0f)
            {
                SceneManager.LoadScene("CLEAR");
                // Offsets the stage by 20 for the clear screen, so Stage 3 becomes 23. Static
                // fields survive the scene change.
                ClearMgr.Stage = Stage + 20;
                ClearMgr.DetailLog = DetailMgr.Code;
                ClearMgr.SorD = 1;
            }
        }
    }
}
