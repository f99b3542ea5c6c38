/*
 * Moves the find token through MainMgr.STEP. A tap at step 6 reveals the sprite and plays its
 * sound, and Update then blinks it during step 7. A second tap at step 7 moves on to step 8,
 * brings "FindDialog" forward, shows the rectangle ad readied in Start and calls MainMgr.Clear.
 */
using UnityEngine;
using UnityEngine.UI;

public class Discovery : Tokens
{
	public AudioSource A1;
	public Sprite A;
	public float count;
	public GMA_Script _gmads;

	// Use this for initialization
	void Start()
	{
		A1 = GetComponent<AudioSource> ();
		count = 0;
		GameObject obj = GameObject.Find ("GMA(Clone)");
		_gmads = obj.transform.GetComponent<GMA_Script> ();
		_gmads.StandbyRect ();
	}

	// Update is called once per frame
	void Update()
	{
		if (MainMgr.STEP == 7) {
			Image _img = gameObject.transform.GetComponent<Image> ();
			_img.sprite = A;
			Color col = _img.color;
			// The alpha is 0.5*(1+cos(count*π/180)): count 0 gives 1, 180 gives 0 and 360 gives 1.
			// With 20 added per frame, count stops at 720 after 36 frames, which is two full
			// blinks ending opaque.
			col.a = 0.5f * (1+Mathf.Cos(count/180*Mathf.PI));
			_img.color = col;
			if (count < 12 * 60) {
				count += 20;
			}
		}
	}
	public void Find()
	{ 
		if (mistake.exist)
			return;
		Image _img;
		GameObject obj = GameObject.Find ("SoundSources(Clone)");
		SoundSources _ss = obj.transform.GetComponent<SoundSources> ();
		if(MainMgr.STEP== 6){
			_img = gameObject.transform.GetComponent<Image> ();
			_img.sprite = A;
			Color col =_img.color;
			col.a = 1f;
			_img.color =  col;
			MainMgr.STEP = 7;
			if ( _ss.GetMute () == false) {  
				A1.Play (); 
			}
			// Returning here keeps the same tap from also matching the step 7 branch just entered.
			return;
		}
		if(MainMgr.STEP==7 ){
			MainMgr.STEP = 8;
			Transform _Canvas = GameObject.Find ("Canvas").transform;
			GameObject _R1 = _Canvas.Find ("FindDialog").gameObject;
			Transform _Rt = _R1.transform;
			Vector3 _pos = _Rt.position;
			_pos.x = 0;
			_Rt.position = _pos;
			_R1.transform.SetAsLastSibling ();
			_gmads.ShowRect ();
			MainMgr.Clear ();  
		}
	}
}
