/*
 * Spawns Panel prefab instances at world positions, optionally with a Lock child. A mouse click
 * becomes an Active flag that other code reads with GetActive and resets with SetActive. A Code of
 * -1 marks a locked panel whose clicks are ignored.
 */
using UnityEngine;

public class Panel : Token
{
    private static GameObject _prefab = null;

    public int Code;
    public int Mode;
    public int LockFlag = 1;
    public int Active = -1;

    /// <summary>
    /// These hold only the objects from the latest AddWithL or AddWithoutL call; each call
    /// overwrites them.
    /// </summary>
    private static Panel Obj1 = null;
    private static Lock Obj2 = null;

    // Start is called before the first frame update
    void Start()
    {
        Active = -1;
    }

    // Update is called once per frame
    void Update()
    {
    }

    public static Panel Add(float x, float y, float z)
    {
        _prefab = GetPrefab(_prefab, "Panel");

        Vector3 pos;

        pos.x = x;
        pos.y = y;
        pos.z = z;

        return CreateInstance<Panel>(_prefab, pos, 0, 0);
    }

    public static Panel Add(float x, float y, float z, int Code)
    {
        _prefab = GetPrefab(_prefab, "Panel");

        Vector3 pos;

        pos.x = x;
        pos.y = y;
        pos.z = z;

        Panel obj = CreateInstance<Panel>(_prefab, pos, 0, 0);

        obj.Code = Code;

        return obj;
    }

    public static Panel AddWithL(float x, float y, float z)//ロック付き
    {
        _prefab = GetPrefab(_prefab, "Panel");

        Vector3 pos;

        pos.x = x;
        pos.y = y;
        pos.z = z;

        Obj1 = CreateInstance<Panel>(_prefab, pos, 0, 0);
        // The lock sits one unit lower in z and is parented to the panel, so it moves with the
        // panel and is destroyed with it.
        Obj2 = Lock.Add(x, y, z-1);

        Obj2.transform.parent = Obj1.transform;
        return Obj1;
    }

    public static Panel AddWithoutL(float x, float y, float z)//ロック無し
    {
        _prefab = GetPrefab(_prefab, "Panel");

        Vector3 pos;

        pos.x = x;
        pos.y = y;
        pos.z = z;

        Obj1 = CreateInstance<Panel>(_prefab, pos, 0, 0);

        return Obj1;
    }

    public void OnMouseDown()
    {
        if (Code == -1)//ロックパネルがクリックされた
        {
            Debug.Log("This is Locked!");
            return;
        }        

        Active = 1;
    }


    public int GetActive()
    {
        return Active;
    }

    public void SetActive(int _active)
    {
        this.Active = _active;
    }

    private void GotoStage(int _code)
    {
        MainMgr.Stage = 1;//このスクリプトが1ｘｘｘを担当するので今は1
    }
    private void GotoDetail()
    {
        //シーン移動
        Debug.Log("GOTO DETAIL");
        Application.LoadLevel("Detail");//ここでシーン切り替え

        // The code reaches DetailMgr through a static call made after the load request, in the
        // same frame.
        DetailMgr.SetCode(Code);//ここから指示を出す
    }
}
