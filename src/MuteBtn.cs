/*
 * A mute toggle button that reads and flips the mute state of the SoundSources object. It shows
 * SpriteOFF while muted and SpriteON otherwise. SetUp must run first to find that object, unless
 * SS was assigned in the inspector, because CallSound, Change and ChangeB all use SS. Hovering
 * grows the button to 1.1, and leaving shrinks it back to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class MuteBtn : MonoBehaviour
{
    public SoundSources SS;
        
    public Sprite SpriteON;
    public Sprite SpriteOFF;

    // Start is called before the first frame update
    void Start()
    {
    }

    public void SetUp()
    {
        // Looks the object up by its clone name; if it is absent, Find returns null and the next
        // line throws.
        GameObject Sound = GameObject.Find("SoundSources(Clone)");
        SS = Sound.transform.GetComponent<SoundSources>();
        if (SS.GetMute())
        {
            // 設定されているSpriteをSpriteOFFに変更
            Image Img = this.GetComponent<Image>();
            Img.sprite = SpriteOFF;
        }
        else
        {
            // 設定されているSpriteをSpriteONに変更
            Image Img = this.GetComponent<Image>();
            Img.sprite = SpriteON;
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void CallSound()
    {
        //もしミュートじゃなかったら
        if (SS.GetMute() == false)
        {
            TapSoundSources.Add(0, 0, 0);
        }
    }
    public void Change()
    {
        // Toggles first and then reads the new state, so the sprite shows the state after the
        // toggle.
        SS.Change();

        if (SS.GetMute())
        {
            // 設定されているSpriteをSpriteOFFに変更
            Image Img = this.GetComponent<Image>();
            Img.sprite = SpriteOFF;
        }
        else
        {
            // 設定されているSpriteをSpriteONに変更
            Image Img = this.GetComponent<Image>();
            Img.sprite = SpriteON;
        }
    }
    public void ChangeB()
    {
        // Behaves exactly like Change.
        SS.Change();

        if (SS.GetMute())
        {
            // 設定されているSpriteをSpriteOFFに変更
            Image Img = this.GetComponent<Image>();
            Img.sprite = SpriteOFF;
        }
        else
        {
            // 設定されているSpriteをSpriteONに変更
            Image Img = this.GetComponent<Image>();
            Img.sprite = SpriteON;
        }
    }
    /// <summary>
    /// Shows the muted sprite without touching SoundSources, so the icon can disagree with the real
    /// state until SetUp or Change runs.
    /// </summary>
    public void InitialMute()
    {
        // 設定されているSpriteをSpriteOFFに変更
        Image Img = this.GetComponent<Image>();
        Img.sprite = SpriteOFF;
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
