using WeldaNex;

/// <summary>
/// One layer of an emblem as it is drawn.
/// </summary>
public class EmblemParts
{
	public SAResourceManager.SpritePair Sprite { get; private set; }

	public EmblemParts(SAResourceManager.SpritePair sprite)
	{
		Sprite = sprite;
	}
}
