/*
 * Keeps a cut-in texture for one second, then destroys its own game object; SetTexture must run as
 * a coroutine.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 覚醒カットイン：絵を出して、出し終わったら消える
/// </summary>
public class MGObject_AwakeCutin : MonoBehaviour
{
	private const float CUTIN_TIME = 1.0f;

	public Texture2D Texture { get; private set; }

	public IEnumerator SetTexture(Texture2D texture)
	{
		Texture = texture;
		yield return new WaitForSeconds(CUTIN_TIME);
		Destroy(gameObject);
	}
}
