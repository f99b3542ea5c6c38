using UnityEngine;

/// <summary>
/// Story teller beside the message box. While the box is open it shows the face given for its page;
/// after the story it fades out and opens the target dialog.
/// </summary>
public class Charactar : Tokens
{
	private static GameObject _prefab = null;

	public Sprite[] Faces;

	/// <summary>
	/// TESTSCR sets 2 when the story ends, which starts the fade out.
	/// </summary>
	public int fadevalue = 0;

	private int[] Kirikae;
	private Message MSG;

	// Update is called once per frame
	void Update()
	{
		if (fadevalue == 2)
		{
			FadeOut();
			return;
		}

		// GetLog is the page being shown, counted from 1.
		if (MSG != null && Kirikae != null)
		{
			int page = MSG.GetLog();
			if (page >= 1 && page <= Kirikae.Length)
			{
				_Image.sprite = Faces[Kirikae[page - 1]];
			}
		}
	}

	public static Charactar Add(float x, float y, float z, Transform parent)
	{
		_prefab = GetPrefab(_prefab, "Charactar");

		Vector3 pos;

		pos.x = x;
		pos.y = y;
		pos.z = z;

		return CreateInstance<Charactar>(_prefab, parent, pos);
	}

	public void SetKirikae(int[] _kirikae)
	{
		Kirikae = _kirikae;
	}

	public void SetMsg(Message _msg)
	{
		MSG = _msg;
	}

	/// <summary>
	/// Alpha falls 0.1 a frame; once gone the game moves to step 5 with the target dialog open.
	/// </summary>
	private void FadeOut()
	{
		Color col = _Image.color;
		col.a -= 0.1f;
		_Image.color = col;

		if (col.a <= 0f)
		{
			MainMgr.STEP = 5;
			MainCtrl.CallTargetS();
			DestroyObj();
		}
	}
}
