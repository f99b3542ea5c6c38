/*
 * A button that plays a tap sound, grows to 1.1 on hover and raises a Cancel flag when clicked.
 * The flag does nothing here; other code reads it with GetCancel and lowers it with SetCancel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ReturnToSel : MonoBehaviour
{
    int Cancel;

    // Start is called before the first frame update
    void Start()
    {
        Cancel = 0;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void CallSound()
    {
        TapSoundSources.Add(0, 0, 0);
    }
    public void ReturnToSelect()
    {
        Cancel = 1;
    }

    public int GetCancel()
    {
        return Cancel;
    }

    public void SetCancel(int _cancel)
    {
        Cancel = _cancel;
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
