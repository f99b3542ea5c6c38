using UnityEngine;

public class Lock : Token {
	
	public int Code;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/*
	 * インスタンス化
	 */
	public static Lock Add(float x, float y, float z)
	{
		// The prefab found here is kept in the static _prefab, which both overloads pass back into
		// GetPrefab.
		_prefab = GetPrefab (_prefab, "Lock");

		Vector3 pos;
		pos.x = x;
		pos.y = y;
		pos.z = z;
		return CreateInstance<Lock> (_prefab, pos, 0, 0);
	}
	
	public static Lock Add(float x, float y, float z, int Code)
	{
		_prefab = GetPrefab (_prefab, "Lock");

		//インスタンス
		Vector3 pos;
		pos.x = x;
		pos.y = y;
		pos.z = z;
		Lock obj = CreateInstance<Lock> (_prefab, pos, 0, 0);
		obj.Code = Code;
		return obj;
	}
	
	private static GameObject _prefab = null;  // Token リソース
}
