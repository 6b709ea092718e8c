// Stands in for NGUI's drawn elements: UIRect, UIWidget, UIPanel, UILabel, UISprite and UITexture (state only, nothing is drawn).
using UnityEngine;

public class UIRect : MonoBehaviour
{
	float _alpha = 1f;

	public virtual float alpha
	{
		get { return _alpha; }
		set { _alpha = value; }
	}

	public GameObject cachedGameObject { get { return gameObject; } }

	public Transform cachedTransform { get { return transform; } }
}

public class UIPanel : UIRect
{
}

public class UIWidget : UIRect
{
	public Color color = new Color(1f, 1f, 1f, 1f);
	public int depth;
	public int width;
	public int height;

	// A widget's alpha is the alpha of its colour.
	public override float alpha
	{
		get { return color.a; }
		set { color.a = value; }
	}
}

public class UILabel : UIWidget
{
	public string text = "";
	public bool applyGradient;
	public Color effectColor;
	public Color gradientTop;
	public Color gradientBottom;

	// No text layout here: any position is on the text's first [url=...] link (null when it has none).
	public string GetUrlAtPosition(Vector3 worldPos)
	{
		System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(text ?? "", @"\[url=([^\]]*)\]");
		return m.Success ? m.Groups[1].Value : null;
	}
}

public class UISprite : UIWidget
{
	public string spriteName;
}

public class UITexture : UIWidget
{
	public Texture mainTexture;
}
