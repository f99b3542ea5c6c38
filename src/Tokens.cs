using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Token made under a parent on the Canvas; its picture is the Image on the same object.
/// </summary>
public class Tokens : Token
{
	public Image _Image
	{
		get { return GetComponent<Image>(); }
	}

	/// <summary>
	/// インスタンスの作成: p is the world position; the object is placed under parent.
	/// </summary>
	public static Type CreateInstance<Type>(GameObject prefab, Transform parent, Vector3 p) where Type : Tokens
	{
		GameObject go = Instantiate(prefab, p, Quaternion.identity, parent) as GameObject;
		return go.GetComponent<Type>();
	}

	public void DestroyObj()
	{
		Destroy(this.gameObject);
	}
}
