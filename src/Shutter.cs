/*
 * Sprite that fades from opaque to clear and then removes itself. Each frame, Open lowers value by
 * 0.05 and SetState writes it into the material alpha. Starting from 1, this takes about 20
 * frames, and the object is destroyed on the first frame value is at or below 0. HalfOpen instead
 * stops lowering at 0.5.
 */
using UnityEngine;

public class Shutter : MonoBehaviour
{
    public float value = 1;

    // Use this for initialization
    void Start()
    {
        value = 1f;

        SpriteRenderer rend = this.gameObject.GetComponent<SpriteRenderer>();
        Color c = rend.material.color;
        c.a = value;
        rend.material.color = c;
    }

    // Update is called once per frame
    void Update()
    {
        Open();
        SetState();
    }

    public void Open()
    {
        if (value <= 0)
        {
            Destroy(this.gameObject);
            return;
        }
        value -= 0.05f;
    }

    public void HalfOpen()
    {
        if (value <= 0.5f)
        {
            return;
        }
        value -= 0.05f;
    }

    public void SetState()
    {
        SpriteRenderer rend = this.gameObject.GetComponent<SpriteRenderer>();
        Color c = rend.material.color;
        c.a = value;
        rend.material.color = c;
    }

    

}
