/*
 * Creates a labelled game object under a parent and colours the label from a table indexed by
 * TEXT_COLOR. The object removes itself after its lifetime.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// ユニットの上に出る文字（ラベルにその色で描く．しばらくして消える）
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
	/// <summary>
	/// This table is indexed by (int)TEXT_COLOR, so its order must match the enum: WHITE, RED,
	/// BLUE.
	/// </summary>
	private static readonly UnityEngine.Color[] LABEL_COLORS = { new UnityEngine.Color(1f, 1f, 1f), new UnityEngine.Color(1f, 0f, 0f), new UnityEngine.Color(0f, 0f, 1f) };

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
		UILabel label = gm.AddComponent<UILabel>();
		label.text = text;
		label.color = LABEL_COLORS[(int)color];
		work.Color = color;
		work._lifeTime = lifeTime;
		return work;
	}

	IEnumerator Start()
	{
		// A negative lifetime acts like 0, and the text stays until something else destroys it.
		if (_lifeTime <= 0f)
		{
			yield break;
		}
		yield return new WaitForSeconds(_lifeTime);
		Destroy(gameObject);
	}
}
