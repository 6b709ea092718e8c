// Stands in for NGUI's EventDelegate: a callback held in a widget's event list (onClick, onChange, onFinished).
using System.Collections.Generic;

public class EventDelegate
{
	public delegate void Callback();

	Callback _callback;

	public EventDelegate(Callback call)
	{
		_callback = call;
	}

	public static void Add(List<EventDelegate> list, Callback callback)
	{
		list.Add(new EventDelegate(callback));
	}

	public static void Execute(List<EventDelegate> list)
	{
		// Runs over a copy, so a callback may change the list it is run from.
		foreach (EventDelegate del in list.ToArray())
		{
			del._callback();
		}
	}
}
