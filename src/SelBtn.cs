/*
 * A title-screen button that plays a tap sound, forwards GotoLib to the assigned TitleMgr and
 * grows to 1.1 on hover. Its Start resets the shared Stage_Code to 0 each time a SelBtn starts.
 */
using UnityEngine;

public class SelBtn : MonoBehaviour
{
    public static int Stage_Code = 0;

    public TitleMgr _titlemgr;
    // Start is called before the first frame update
    void Start()
    {
        Stage_Code = 0;
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void CallSound()
    {
        TapSoundSources.Add(0, 0, 0);
    }

    public void GotoLib()
    {
        _titlemgr.GotoLib();
    }

    public void Enter()
    {
        Vector3 scale = this.gameObject.transform.localScale;

        scale.x = 1.1f;
        scale.y = 1.1f;

        this.gameObject.transform.localScale = scale;
    }

    public void Exit()
    {
        Vector3 scale = this.gameObject.transform.localScale;

        scale.x = 1f;
        scale.y = 1f;

        this.gameObject.transform.localScale = scale;
    }
}
