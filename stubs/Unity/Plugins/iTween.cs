// Stands in for iTween: a move takes effect at once, and its "oncomplete" message is sent on the next frame.
using System.Collections;
using System.Reflection;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Hashtable mArgs;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			table[args[i]] = args[i + 1];
		}
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Vector3 position = (Vector3)args["position"];
		if (Equals(args["islocal"], true)) target.transform.localPosition = position;
		else target.transform.position = position;
		target.AddComponent<iTween>().mArgs = args;
	}

	void Update()
	{
		string message = mArgs["oncomplete"] as string;
		if (message != null)
		{
			GameObject receiver = mArgs["oncompletetarget"] as GameObject ?? gameObject;
			foreach (MonoBehaviour behaviour in receiver.GetComponents<MonoBehaviour>())
			{
				// Only a method with no parameters is found and any oncompleteparams is ignored,
				// whereas iTween sends the message through SendMessage along with those params.
				MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
				if (method != null) method.Invoke(behaviour, null);
			}
		}
		Destroy(this);
	}
}
