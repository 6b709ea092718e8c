// Stands in for NGUI's UIButton; Click() is the stand-in's entry for a touch (used by the Player and tests).
using System.Collections.Generic;
using UnityEngine;

public class UIButton : MonoBehaviour
{
	public static UIButton current;

	public List<EventDelegate> onClick = new List<EventDelegate>();
	public bool isEnabled = true;

	string _normalSprite;

	// The sprite shown in the normal state; the button's own UISprite shows it.
	public string normalSprite
	{
		get { return _normalSprite; }
		set
		{
			_normalSprite = value;
			UISprite sprite = GetComponent<UISprite>();
			if (sprite != null) sprite.spriteName = value;
		}
	}

	public void Click()
	{
		if (!isEnabled) return;
		UIButton previous = current;
		current = this;
		EventDelegate.Execute(onClick);
		// The touch's OnClick message also reaches the object's other behaviours.
		foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour>())
		{
			System.Reflection.MethodInfo method = behaviour.GetType().GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
			if (behaviour != this && method != null) method.Invoke(behaviour, null);
		}
		current = previous;
	}
}
