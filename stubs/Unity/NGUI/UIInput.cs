// Stands in for NGUI's UIInput and UIToggle: a new value runs the onChange list.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
	// The input whose onChange list is running.
	public static UIInput current;

	public List<EventDelegate> onChange = new List<EventDelegate>();

	string _value = "";

	public string value
	{
		get { return _value; }
		set
		{
			if (_value == value) return;
			_value = value;
			UIInput previous = current;
			current = this;
			EventDelegate.Execute(onChange);
			current = previous;
		}
	}
}

public class UIToggle : MonoBehaviour
{
	public List<EventDelegate> onChange = new List<EventDelegate>();

	bool _value;

	public bool value
	{
		get { return _value; }
		set
		{
			if (_value == value) return;
			_value = value;
			EventDelegate.Execute(onChange);
		}
	}
}
