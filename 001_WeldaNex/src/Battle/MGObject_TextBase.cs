using System.Collections;
using UnityEngine;

/// <summary>
/// ユニットの上に出る文字（しばらくして消える）
/// </summary>
public class MGObject_TextBase : MonoBehaviour
{
	public enum TEXT_COLOR
	{
		WHITE,
		RED,
		BLUE,
	}

	private const float LIFE_TIME = 1.5f;

	public string Text { get; private set; }
	public TEXT_COLOR Color { get; private set; }

	private float _lifeTime;

	/// <summary>
	/// lifeTime が 0 なら消されるまで出たまま
	/// </summary>
	public static MGObject_TextBase Create(Transform parent, string text, TEXT_COLOR color, float lifeTime = LIFE_TIME)
	{
		GameObject gm = new GameObject("MGObject_TextBase");
		gm.transform.parent = parent;
		MGObject_TextBase work = gm.AddComponent<MGObject_TextBase>();
		work.Text = text;
		work.Color = color;
		work._lifeTime = lifeTime;
		return work;
	}

	IEnumerator Start()
	{
		if (_lifeTime <= 0f)
		{
			yield break;
		}
		yield return new WaitForSeconds(_lifeTime);
		Destroy(gameObject);
	}
}
