// Stands in for NGUI's TweenAlpha: the fade, authored in the editor (not here), finishes one frame after Play and runs onFinished.
using System.Collections.Generic;
using UnityEngine;

public class TweenAlpha : MonoBehaviour
{
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	int _playFrame = -1;

	public void AddOnFinished(EventDelegate.Callback callback)
	{
		EventDelegate.Add(onFinished, callback);
	}

	public void Play(bool forward)
	{
		_playFrame = Time.frameCount;
	}

	void Update()
	{
		if (_playFrame < 0 || Time.frameCount <= _playFrame) return;
		_playFrame = -1;
		EventDelegate.Execute(onFinished);
	}
}
