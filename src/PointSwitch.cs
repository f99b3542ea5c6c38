using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Toggle shown from the second start onward. ok 0 shows the ON sprite and 1 shows OFF.
/// </summary>
public class PointSwitch : MonoBehaviour
{
    public int Sw;//スイッチ用変数0で形態オンオフおねくわ出現できないおねくわはずしんぐ1でできる

    public Sprite ON;
    public Sprite OFF;

    public int ok;
    // Start is called before the first frame update
    void Start()
    {
        int Second = PlayerPrefs.GetInt("Start2nd", 0);
        // When "Start2nd" is 0 or missing, the switch is made fully transparent instead of being
        // disabled.
        if (Second == 0)
        {
            //alphaを０に書き換える
            Image img = this.gameObject.GetComponent<Image>();
            Color color = img.color;
            color.a = 0;
            img.color = color;
        }
        else
        {
            // ok flips once at start unless SelectUra.SwipedUra is set. SetSpriteByOk then
            // makes the sprite match ok.
            if (SelectUra.SwipedUra == 0)
            {
                this.Change();
            }
            this.SetSpriteByOk();
        }
    }
    
    public void Change()
    {
        if (ok == 0)
        {
            ok = 1;
        }
        else
        {
            ok = 0;
        }
    }

    public void ChangeOk()
    {
        this.Change();
        this.SetSpriteByOk();
    }

    private void SetSpriteByOk()
    {
        if (ok == 0)
        {
            SetSprite(ON);
        }
        else
        {
            SetSprite(OFF);
        }
    }

    private void SetSprite(Sprite sp)
    {
        Image Img = this.gameObject.GetComponent<Image>();
        Img.sprite = sp;
    }

    // Update is called once per frame
    void Update()
    {
    }
}
