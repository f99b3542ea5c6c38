// Stand-in for the Unity engine's persistent events (UnityEngine.Events) and its EventTrigger
// (UnityEngine.EventSystems): which methods a tap on an object calls, as the Inspector would set them.
// The host (example/) presses, drags and releases; the engine has no pointer of its own.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public class UnityEvent
	{
		readonly List<KeyValuePair<string, GameObject>> calls = new List<KeyValuePair<string, GameObject>>();

		// The method, by name, on the components of target; with no target, on the event's own object.
		public void AddCall(string method, GameObject target = null)
		{
			calls.Add(new KeyValuePair<string, GameObject>(method, target));
		}

		public void Invoke(GameObject self)
		{
			foreach (KeyValuePair<string, GameObject> call in calls)
				(call.Value ?? self).SendMessage(call.Key);
		}
	}
}

namespace UnityEngine.EventSystems
{
	// A copy made by Instantiate shares the calls, which name no object of their own.
	public class EventTrigger : MonoBehaviour
	{
		public Events.UnityEvent press = new Events.UnityEvent();
		public Events.UnityEvent drag = new Events.UnityEvent();
		public Events.UnityEvent release = new Events.UnityEvent();
	}
}
