using UnityEngine;

/// <summary>
/// Creature picture on a panel. Its sprite is picture (Code - 1) % 20 of the sprites under path, so
/// codes 21-40 show the same twenty creatures; a locked panel shows no picture.
/// </summary>
public class ChildPanel : Tokens
{
	private static GameObject _prefab = null;

	public string path;

	public static ChildPanel Add(float x, float y, float z, int Code, int Lock, Transform parent, float _scale, string _path)
	{
		_prefab = GetPrefab(_prefab, "ChildPanel");

		Vector3 pos;

		pos.x = x;
		pos.y = y;
		pos.z = z;

		ChildPanel obj = CreateInstance<ChildPanel>(_prefab, parent, pos);

		Vector3 scale = obj.transform.localScale;

		scale.x = _scale;
		scale.y = _scale;

		obj.transform.localScale = scale;

		obj.path = _path;
		obj.SetCodeAndLock(Code, Lock);

		return obj;
	}

	/// <summary>
	/// Lock 0 shows the picture; Lock 1 disables the Image.
	/// </summary>
	public void SetCodeAndLock(int Code, int Lock)
	{
		_Image.enabled = (Lock == 0);

		if (Lock == 0)
		{
			Sprite[] sprites = Resources.LoadAll<Sprite>(path);
			_Image.sprite = sprites[(Code - 1) % 20];
		}
	}
}
