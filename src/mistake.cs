/*
 * A wobbling image that fades out under a UI parent. Each frame it lowers alpha by 0.01 and tilts
 * a few degrees, and once transparent it destroys itself. Each finished fade counts as one
 * mistake, and every third one calls MainCtrl.CallHintS.
 */
using UnityEngine;
using UnityEngine.UI;

public class mistake : Tokens
{
    private static GameObject _prefab = null;

    public AudioSource A;

    public int count = 0;

    public static int mistake_time = 0;//3回コンダクタンス吹っ飛びでヒントを発動の計測

    /// <summary>
    /// Shared by all instances, so the first fade to end clears it.
    /// </summary>
    public static bool exist = false;//存在フラグ

    // Start is called before the first frame update
    void Start()
    {
        GameObject sound = GameObject.Find("SoundSources(Clone)");
        SoundSources S = sound.transform.GetComponent<SoundSources>();

        A = this.gameObject.GetComponent<AudioSource>();

        A.mute = S.GetMute();
    }

    // Update is called once per frame
    void Update()
    {
        Image img = this.gameObject.GetComponent<Image>();

        Color Alpha = img.color;
        // Starting from full opacity this takes about 100 frames, so the fade time depends on the
        // frame rate.
        Alpha.a -= .01f;

        if (Alpha.a < 0.0f)
        {
            exist = false;

            mistake_time++;
            Debug.Log("mistaketime=" + mistake_time);
            if (mistake_time > 2)//ヒント起動始動しろー
            {
                MainCtrl.CallHintS();
                mistake_time = 0;
            }

            DestroyObj();
        }
        img.color = Alpha;

        Vector3 pivot;
        pivot.x = 0;
        pivot.y = 0;
        // With count starting at 90 and rising by 90, the tilt cycles through 5, 0, -5 and 0
        // degrees per frame, a jitter rather than a spin.
        pivot.z = 5 * Mathf.Sin(count / 180f * Mathf.PI);
        count += 90;
        this.transform.Rotate(pivot);
    }

    public static mistake Add(float x, float y, float z, Transform parent, float _scale)
    {
        _prefab = GetPrefab(_prefab, "mistake");
        Vector3 pos;

        pos.x = x;
        pos.y = y;
        pos.z = z;

        mistake obj = CreateInstance<mistake>(_prefab, parent,pos);//prefab名,親

        obj.count = 90;
        exist = true;

        Debug.Log("C:mistake=" + exist);

        return obj;
    }
}
