/*
 * Back-to-title button on the select screen. It plays a tap sound and hands the fade and scene
 * change to SelectMgr.GotoTitle. Enter and Exit scale x and y to 1.1 and back to 1 for hover
 * feedback.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SelToTitle : MonoBehaviour
{
    public SelectMgr _sel;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void CallSound()
    {
        TapSoundSources.Add(0f, 0f, 0f);
    }

    public void GotoTitle()
    {
        _sel.GotoTitle();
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
