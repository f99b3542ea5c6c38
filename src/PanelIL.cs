/*
 * Creates a scaled PanelIL under a UI parent, with a ChildPanel inside that draws a sprite from
 * the RareMon_Lst folder chosen by Code and Lock. Pressing plays a tap sound, and releasing sets
 * Active to 1 unless LockFlag is 1. Other code reads and resets Active.
 */
using UnityEngine;

public class PanelIL : Tokens
{
    private static GameObject _prefab = null;

    /// <summary>
    /// Holds only the last created panel; each Add overwrites it before returning it.
    /// </summary>
    private static PanelIL Obj1 = null;

    public int Code;
    public int Mode;
    public int LockFlag = 1;
    public int Active = -1;
    // Start is called before the first frame update
    void Start()
    {
        Active = -1;
    }

    // Update is called once per frame
    void Update()
    {

    }

    public static PanelIL Add(float x, float y, float z, int Code, int Lock, Transform parent, float _scale)
    {
        _prefab = GetPrefab(_prefab, "PanelIL");

        Vector3 pos;

        pos.x = x;
        pos.y = y;
        pos.z = z;

        Obj1 = CreateInstance<PanelIL>(_prefab, parent, pos);

        Vector3 scale = Obj1.transform.localScale;

        scale.x = _scale;
        scale.y = _scale;

        Obj1.transform.localScale = scale;

        ChildPanel Obj2 = ChildPanel.Add(0, 0, 0, Code, Lock, parent, 1, "Sprites/RareMon_Lst/");
        // worldPositionStays is false, so the child keeps a local position of zero and takes on
        // the panel's scale rather than its old world placement.
        Obj2.transform.SetParent(Obj1.transform, false);

        Obj1.Code = Code;
        Obj1.LockFlag = Lock;

        return Obj1;
    }

    public void Downed()
    {
        TapSoundSources.Add(0, 0, 0);
    }
    public void Upped()
    {
        if (LockFlag == 1)
        {
            return;
        }
        else
        {
            Active = 1;
        }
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

        DetailMgr.SetCode(Code);//ここから指示を出す
    }
}
