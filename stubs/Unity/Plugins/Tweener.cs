// Stands in for the Tweener component, which plays sequences authored in the editor (not here): a sequence ends on the next frame.
using System.Collections;
using UnityEngine;

public class Tweener : MonoBehaviour
{
	// The sequence's animation is not here, so there is nothing to play.
	public void Play(string sequenceName)
	{
	}

	public IEnumerator PlayAndEndWait(string sequenceName)
	{
		yield return null;
	}
}
