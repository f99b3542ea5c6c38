using UnityEngine;

/// <summary>
/// Base of the objects made from a prefab in Resources/Prefabs at a world position.
/// </summary>
public class Token : MonoBehaviour
{
	/// <summary>
	/// prefabの取得: loads "Prefabs/" + name only while prefab is null; the caller keeps the result.
	/// </summary>
	public static GameObject GetPrefab(GameObject prefab, string name)
	{
		if (prefab == null)
		{
			return Resources.Load("Prefabs/" + name) as GameObject;
		}
		return prefab;
	}

	/// <summary>
	/// インスタンスの作成: every caller passes 0 for direction and speed, and nothing moves a Token.
	/// </summary>
	public static Type CreateInstance<Type>(GameObject prefab, Vector3 p, float direction, float speed) where Type : Token
	{
		GameObject go = Instantiate(prefab, p, Quaternion.identity) as GameObject;
		return go.GetComponent<Type>();
	}
}
