/*
 * Controls one Image's alpha and draw order. FadeOut and FadeIn step the alpha by 0.1 per call,
 * and a caller polls GetFade to know when to stop; OnScr and OffScr set it straight to 1 or 0.
 * FadeTop and FadeBtm move the Image in front of or behind its sibling UI.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fade : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}
	public void FadeOut()
	{ 
		Image image = gameObject.GetComponent<Image> ();
		Color col = image.color;
		// The value is not capped here, so the caller decides when to stop by reading GetFade.
		col.a += 0.1f;
		image.color = col;
	}
	public void FadeTop()
	{
		this.transform.SetAsLastSibling ();	 
	}
	public float GetFade()
	{
		Image image = gameObject.GetComponent<Image> ();
		return   image.color.a ; 	 
	}
	public void FadeBtm()
	{
		this.transform.SetAsFirstSibling ();	 
	}
	public void FadeIn()
	{
		Image image = gameObject.GetComponent<Image> ();
		Color col = image.color;
		col.a -= 0.1f;
		image.color = col; 
	}
	public void OnScr()
	{   
		Image image = gameObject.GetComponent<Image> ();
		Color col = image.color;
		col.a = 1;
		image.color = col; 
	}
	public void OffScr()
	{   
		Image image = gameObject.GetComponent<Image> ();
		Color col = image.color;
		col.a = 0;
		image.color = col; 
	}
}
