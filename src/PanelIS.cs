/*
 * Creates a scaled picture panel under a UI parent and, on start, shows one of sixty
 * inspector-assigned sprites chosen by Code and LockFlag. Downed plays a tap sound, and Dragged
 * marks the current gesture as a drag. Upped sets Active to 1 only if the panel is unlocked and no
 * drag happened since the last cleared release. Other code reads Active with GetActive and puts it
 * back with SetActive.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelIS : Tokens
{
    private static GameObject _prefab = null;

    /// <summary>
    /// Refers only to the panel made by the most recent Add.
    /// </summary>
    private static PanelIS Obj1 = null;

    public int Code;
    public int Mode;
    /// <summary>
    /// 1 means locked and 0 unlocked; any other value selects the _C sprite set.
    /// </summary>
    public int LockFlag = 1;
    public int Active = -1;
    /// <summary>
    /// Set to 1 by Dragged and cleared by the next Upped that reaches its check, so releasing after
    /// a drag does not activate the panel.
    /// </summary>
    private int Cancel;

    /// <summary>
    /// Plain sprites for codes 1 to 20, used when LockFlag is 0.
    /// </summary>
    public Sprite image01;
    public Sprite image02;
    public Sprite image03;
    public Sprite image04;
    public Sprite image05;
    public Sprite image06;
    public Sprite image07;
    public Sprite image08;
    public Sprite image09;
    public Sprite image10;
    public Sprite image11;
    public Sprite image12;
    public Sprite image13;
    public Sprite image14;
    public Sprite image15;
    public Sprite image16;
    public Sprite image17;
    public Sprite image18;
    public Sprite image19;
    public Sprite image20;
    /// <summary>
    /// Sprites for codes 1 to 20, used when LockFlag is neither 0 nor 1.
    /// </summary>
    public Sprite image01_C;
    public Sprite image02_C;
    public Sprite image03_C;
    public Sprite image04_C;
    public Sprite image05_C;
    public Sprite image06_C;
    public Sprite image07_C;
    public Sprite image08_C;
    public Sprite image09_C;
    public Sprite image10_C;
    public Sprite image11_C;
    public Sprite image12_C;
    public Sprite image13_C;
    public Sprite image14_C;
    public Sprite image15_C;
    public Sprite image16_C;
    public Sprite image17_C;
    public Sprite image18_C;
    public Sprite image19_C;
    public Sprite image20_C;
    /// <summary>
    /// Sprites for codes 1 to 20, used when LockFlag is 1.
    /// </summary>
    public Sprite image01_L;
    public Sprite image02_L;
    public Sprite image03_L;
    public Sprite image04_L;
    public Sprite image05_L;
    public Sprite image06_L;
    public Sprite image07_L;
    public Sprite image08_L;
    public Sprite image09_L;
    public Sprite image10_L;
    public Sprite image11_L;
    public Sprite image12_L;
    public Sprite image13_L;
    public Sprite image14_L;
    public Sprite image15_L;
    public Sprite image16_L;
    public Sprite image17_L;
    public Sprite image18_L;
    public Sprite image19_L;
    public Sprite image20_L;
    // Start is called before the first frame update
    void Start()
    {
        Cancel = 0;
        Active = -1;
        // Add assigns Code and LockFlag before Start runs, so the sprite matches the values passed
        // to Add. A code with no matching sprite yields null.
        _Image.sprite = SetImg(Code,LockFlag);
    }

    // Update is called once per frame
    void Update()
    {
    }

    public static PanelIS Add(float x, float y, float z, int Code, int Lock, Transform parent, float _scale)
    {
        _prefab = GetPrefab(_prefab, "PanelIS");

        Vector3 pos;

        pos.x = x;
        pos.y = y;
        pos.z = z;

        Obj1 = CreateInstance<PanelIS>(_prefab, parent, pos);

        Vector3 scale = Obj1.transform.localScale;

        scale.x = _scale;
        scale.y = _scale;

        // Only x and y are scaled; z keeps the prefab's value.
        Obj1.transform.localScale = scale;

        Obj1.Code = Code;
        Obj1.LockFlag = Lock;

        return Obj1;
    }

    public void Downed()//down
    {
        TapSoundSources.Add(0, 0, 0);
    }
    public void Upped()//up
    {
        // Locked panels return before the drag check, so a Cancel left by a drag stays set until
        // an unlocked release.
        if (LockFlag == 1)
        {
            return;
        }
        if (Cancel == 1)//つかんだままで離したときupで移ってるからその張りぼてを削除するｿﾞｰ
        {
            Cancel = 0;
            return;
        }
        // Reached only on a plain tap: the panel is unlocked and Dragged has not been called since
        // the last cleared release.
        Active = 1;
    }
    public void Dragged()//drag
    {
        // Any drag event between press and release arms Cancel. There is no counter, so several
        // drags still cancel only one release.
        Cancel = 1;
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

        // The code reaches DetailMgr only after the scene load has been requested.
        DetailMgr.SetCode(Code);//ここから指示を出す
    }

    private Sprite SetImg(int Code,int Lock)
    {        
        int a = 0;
        int b;

        // Codes 21 to 40 reuse the 1 to 20 sprites, so Code 23 gives b = 3. Codes above 40 stay
        // above 20 and fall to the null default.
        if (Code > 20) { a = -20; }

        b = Code + a;

        // For example, Code 23 with Lock 2 returns image03_C, and Code 5 with Lock 1 returns
        // image05_L.
        if (Lock == 1)
        {
            return this.SetImg_L(b);
        }
        else if (Lock == 0)
        {
            return this.SetImg_U(b);
        }
        else
        {
            return this.SetImg_C(b);
        }
    }

    private Sprite SetImg_U(int Code)
    {
        switch (Code)
        {
                case 1:
                return this.image01;
                
                case 2:
                return this.image02;

                case 3:
                return this.image03;

                case 4:
                return this.image04;

                case 5:
                return this.image05;

                case 6:
                return this.image06;

                case 7:
                return this.image07;

                case 8:
                return this.image08;

                case 9:
                return this.image09;

                case 10:
                return this.image10;

                case 11:
                return this.image11;

                case 12:
                return this.image12;

                case 13:
                return this.image13;

                case 14:
                return this.image14;

                case 15:
                return this.image15;

                case 16:
                return this.image16;

                case 17:
                return this.image17;

                case 18:
                return this.image18;

                case 19:
                return this.image19;

                case 20:
                return this.image20;

                // Code 0, negative codes and codes above 20 give null, which leaves the Image
                // without a sprite.
                default:
                return null;
        }
    }

    private Sprite SetImg_L(int Code)
    {
        switch (Code)
        {
            case 1:
                return this.image01_L;

            case 2:
                return this.image02_L;

            case 3:
                return this.image03_L;

            case 4:
                return this.image04_L;

            case 5:
                return this.image05_L;

            case 6:
                return this.image06_L;

            case 7:
                return this.image07_L;

            case 8:
                return this.image08_L;

            case 9:
                return this.image09_L;

            case 10:
                return this.image10_L;

            case 11:
                return this.image11_L;

            case 12:
                return this.image12_L;

            case 13:
                return this.image13_L;

            case 14:
                return this.image14_L;

            case 15:
                return this.image15_L;

            case 16:
                return this.image16_L;

            case 17:
                return this.image17_L;

            case 18:
                return this.image18_L;

            case 19:
                return this.image19_L;

            case 20:
                return this.image20_L;

            // Any code outside 1 to 20 gives null, as in SetImg_U.
            default:
                return null;
        }
    }

    private Sprite SetImg_C(int Code)
    {
        switch (Code)
        {
            case 1:
                return this.image01_C;

            case 2:
                return this.image02_C;

            case 3:
                return this.image03_C;

            case 4:
                return this.image04_C;

            case 5:
                return this.image05_C;

            case 6:
                return this.image06_C;

            case 7:
                return this.image07_C;

            case 8:
                return this.image08_C;

            case 9:
                return this.image09_C;

            case 10:
                return this.image10_C;

            case 11:
                return this.image11_C;

            case 12:
                return this.image12_C;

            case 13:
                return this.image13_C;

            case 14:
                return this.image14_C;

            case 15:
                return this.image15_C;

            case 16:
                return this.image16_C;

            case 17:
                return this.image17_C;

            case 18:
                return this.image18_C;

            case 19:
                return this.image19_C;

            case 20:
                return this.image20_C;

            // Same null fallback as the other two sets.
            default:
                return null;
        }
    }
}
