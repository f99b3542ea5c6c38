using UnityEngine;

public class Debugger : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}
	/// <summary>
	/// Plays the tap sound at the origin, then opens the given page in the platform browser or
	/// handler.
	/// </summary>
	public void Reset()
	{
		TapSoundSources.Add (0f,0f,0f);
		Application.OpenURL ("http://solridex.example/plummycasualgames");
	}
}
