/*
 * Spawns a clickable Monster01 sprite with a given collider radius. Its look is set from Code when
 * it starts, and a click moves the tutorial step from 6 to 7.
 */
using UnityEngine;

public class Monster : Token
{
    private static GameObject _prefab = null;

    public Sprite Monster01;

    public int Code;//文章判定判断用

    // Start is called before the first frame update
    void Start()
    {        
        Factory(Code);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public static Monster Add(float x, float y, float z, int _code,float _radius)
    { 
        _prefab = GetPrefab(_prefab, "Monster01");

        Vector3 pos;

        pos.x = x;
        pos.y = y;
        pos.z = z;

        Monster obj = CreateInstance<Monster>(_prefab, pos, 0, 0);

        // Set right after instantiation and before Start runs, so Factory in Start sees this
        // value.
        obj.Code = _code;//文章判定判断用

        CircleCollider2D collider = obj.GetComponent<CircleCollider2D>();
        collider.radius = _radius;

        return obj;
    }

    public void OnMouseDown()
    {
        Debug.Log(name + " is clicked.MainMgr.STEP=" + MainMgr.STEP);

        if(MainMgr.STEP == 6)//チュートリアルのタイヤモンスターが殺されたとき
        {
            MainMgr.STEP = 7;
        }
    }

    public void Factory(int code)
    {
        // Only code 1 swaps the sprite; code 2 and any other code keep the prefab's sprite.
        switch (code)
        {
            case 1:
                SpriteRenderer sr = GetComponent<SpriteRenderer>();
                sr.sprite = Monster01;
                break;
            case 2:
                break;
        }
    }
}
