/*
 * Short-lived tap sound created from the Prefabs/TapSoundSources resource. Add returns null
 * without playing when SoundSources is muted. Otherwise it instantiates the cached prefab. The
 * instance persists across scene loads and destroys itself once its clip stops playing.
 */
using UnityEngine;

public class TapSoundSources : MonoBehaviour
{
    public AudioSource A;
    /// <summary>
    /// Separate from SoundSources.Mute; Add checks only the SoundSources flag.
    /// </summary>
    public static bool Mute = false;

    private static GameObject _prefab;
    public bool DontDestroyEnabled = true;

    // Use this for initialization
    void Start()

    {
        // Lets a tap sound finish even when the tap triggers a scene change.
        if (DontDestroyEnabled)
            DontDestroyOnLoad(this);
    }

    /// <summary>
    /// 指定位置に生成
    /// </summary>
    public static TapSoundSources Add(float x, float y, float z)
    {
        // Callers in the shown code ignore the return value, so the null result is harmless to
        // them.
        if (SoundSources.GetMuteS() == true)
        {
            return null;
        }

        _prefab = GetPrefab(_prefab, "TapSoundSources");
        Vector3 p;
        p.x = x;
        p.y = y;
        p.z = z;
        return CreateInstance<TapSoundSources>(_prefab, p);
    }

    /// <summary>
    /// prefabの取得
    /// </summary>
    public static GameObject GetPrefab(GameObject prefab, string name)
    {
        GameObject retprefab = prefab;
        if (object.ReferenceEquals(prefab, null))
        {
            retprefab = Resources.Load("Prefabs/" + name) as GameObject;
            prefab = retprefab;
        }
        return retprefab;
    }

    /// <summary>
    /// インスタンスの作成
    /// </summary>
    public static Type CreateInstance<Type>(GameObject prefab, Vector3 p) where Type : TapSoundSources
    {
        GameObject go = Instantiate(prefab, p, Quaternion.identity) as GameObject;
        Type block = go.GetComponent<Type>();
        return block;
    }

    // Update is called once per frame
    void Update()
    {
        // Destroys the object as soon as the clip stops, so each tap leaves nothing behind.
        if (!A.isPlaying)
        {
            Destroy(this.gameObject);
        }
    }

    public void Change()
    {
        if (A.mute == true)
        {
            A.mute = false;
            Mute = false;


        }
        else
        {
            A.mute = true;
            Mute = true;
        }
    }

    public bool GetMute()
    {
        return A.mute;
    }

    public static bool GetMuteS()
    {
        return Mute;
    }
}
