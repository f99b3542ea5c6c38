/*
 * Title screen start button. It plays a tap sound and forwards to TitleMgr.GotoSelect, which runs
 * the fade and loads the select scene. Enter and Exit scale x and y to 1.1 and back to 1.
 */
using UnityEngine;

public class StartBtn : MonoBehaviour
{

    public TitleMgr _titlemgr;

    public AudioSource A;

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

    public void GotoSelect()
    {
        _titlemgr.GotoSelect();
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
