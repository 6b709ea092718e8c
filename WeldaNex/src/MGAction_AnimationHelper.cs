/*
 * Relays animation events to one registered callback, and forwards bool and trigger parameters to
 * the Animator on the same GameObject.
 */
using UnityEngine;

public class MGAction_AnimationHelper : MonoBehaviour
{
	public enum TRIGGER
	{
		ATTACK_HIT,
		ATTACK_END,
		HUNT_END,
		AWAKE_CHANGE,
		AWAKE_END,
	}

	public delegate void MotionCallback(TRIGGER trigger);

	[SerializeField]
	private MotionCallback				_callbackFunc = null;

	private Animator					_animator;

	void Awake()
	{
		_animator = GetComponent<Animator>();
	}

	public void TriggerCallback(TRIGGER trgParam)
	{
		// With no callback registered, the event is dropped.
		if (_callbackFunc != null)
		{
			_callbackFunc(trgParam);	
		}
	}

	public void setBool(string label,bool flag){
		// Does nothing if Awake found no Animator.
		if (_animator != null) 
		{
			_animator.SetBool (label, flag);	
		}
	}

	public void setTrigger(string label)
	{
		if (_animator != null)
		{
			_animator.SetTrigger(label);
		}
	}

	public void setTriggerCallback(MotionCallback callback)
	{
		_callbackFunc = callback;
	}
}
