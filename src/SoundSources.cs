/*
 * Persistent background sound object created from the Prefabs/SoundSources resource. Add loads and
 * caches the prefab, then instantiates it. Change toggles the AudioSource mute and mirrors the
 * result in the static Mute flag, which TapSoundSources.Add checks before playing tap sounds.
 */
using UnityEngine;

public class SoundSources : MonoBehaviour
{
    public AudioSource A;
    /// <summary>
    /// Static copy of the last Change result, readable without a reference to the instance.
    /// </summary>
    public static bool Mute = false;

    private static GameObject _prefab;
    public bool DontDestroyEnabled = true;

    // Use this for initialization
    void Start()

    {
        // Keeps the object across scene loads; TitleMgr uses its _SS flag to create it only once.
        if (DontDestroyEnabled)
            DontDestroyOnLoad(this);
    }

    /// <summary>
    /// 指定位置に生成
    /// </summary>
    public static SoundSources Add(float x, float y, float z)
    {
        // The cache is the static field assigned here. The assignment to the parameter inside
        // GetPrefab does not change it.
        _prefab = GetPrefab(_prefab, "SoundSources");
        Vector3 p;
        p.x = x;
        p.y = y;
        p.z = z;
        return CreateInstance<SoundSources>(_prefab, p);
    }

    /// <summary>
    /// prefabの取得
    /// </summary>
    public static GameObject GetPrefab(GameObject prefab, string name)
    {
        GameObject retprefab = prefab;
        // ReferenceEquals ignores Unity's overloaded null check, so the resource is loaded only
        // when no reference is held at all.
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
    public static Type CreateInstance<Type>(GameObject prefab, Vector3 p) where Type : SoundSources
    {
        GameObject go = Instantiate(prefab, p, Quaternion.identity) as GameObject;
        Type block = go.GetComponent<Type>();
        return block;
    }

    // Update is called once per frame
    void Update()
    {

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
