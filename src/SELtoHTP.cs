/*
 * Hover-scaled button that opens an external help page in the system browser through
 * Application.OpenURL. Enter sets x and y scale to 1.1 and Exit sets them back to 1, leaving z
 * scale unchanged.
 */
using UnityEngine;

public class SELtoHTP : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void GotoHtp()
    {
        Application.OpenURL("http://help.example/help");
    }

    public void Enter()
    {
        Vector3 _scale = this.gameObject.transform.localScale;

        _scale.x = 1.1f;
        _scale.y = 1.1f;
        this.gameObject.transform.localScale = _scale;
    }

    public void Exit()
    {
        Vector3 _scale = this.gameObject.transform.localScale;

        _scale.x = 1f;
        _scale.y = 1f;
        this.gameObject.transform.localScale = _scale;
    }
}
