/*
 * Buttons for a prompt that can open an external page. Every path through Next calls
 * _gmads.ShowInt and then loads the Select scene, and Next20 also stores 2 under Start2nd in
 * PlayerPrefs. The m variants of the hover handlers keep x negative, so a horizontally mirrored
 * button stays mirrored while it grows to 1.1.
 */
using UnityEngine;

public class ReviewBtm : MonoBehaviour
{
    public GMA_Script _gmads;
    // Start is called before the first frame update
    void Start()
    {
        // Expects a GMA(Clone) object to exist when this starts; otherwise Find returns null and
        // the next line throws.
        GameObject Gad = GameObject.Find("GMA(Clone)");
        _gmads = Gad.transform.GetComponent<GMA_Script>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
    public void Atode()
    {
        Next();
    }
    public void CallSound()
    {
        TapSoundSources.Add(0, 0, 0);
    }

    public void Review()
    {
        Application.OpenURL("http://review.example/redirect");
        Next();
    }

    public void Next()
    {
        _gmads.ShowInt();
        Application.LoadLevel("Select");
    }

    public void Next20()
    {
        _gmads.ShowInt();
        Application.LoadLevel("Select");
        PlayerPrefs.SetInt("Start2nd", 2);
    }

    public void Enter0()
    {
        Vector3 scale = this.gameObject.transform.localScale;

        scale.x = 1.1f;
        scale.y = 1.1f;

        this.gameObject.transform.localScale = scale;
    }

    public void Exit0()
    {
        Vector3 scale = this.gameObject.transform.localScale;

        scale.x = 1f;
        scale.y = 1f;

        this.gameObject.transform.localScale = scale;
    }
    
    public void Enterm()
    {
        Vector3 scale = this.gameObject.transform.localScale;

        scale.x = -1.1f;
        scale.y = 1.1f;

        this.gameObject.transform.localScale = scale;
    }

    public void Exitm()
    {
        Vector3 scale = this.gameObject.transform.localScale;

        scale.x = -1f;
        scale.y = 1f;

        this.gameObject.transform.localScale = scale;
    }
}
