using UnityEngine;

/// <summary>
/// One emblem on the profile: its icon and name; one not yet gained is greyed out.
/// </summary>
public class UICommonObject_ProfileEmblem : MonoBehaviour
{
	[SerializeField] private UISprite _iconSprite;
	[SerializeField] private UILabel _nameLabel;

	public void SetUp(string iconFilePath, string decorationName, bool isGot)
	{
		_iconSprite.spriteName = "RES_ID_I" + iconFilePath + "_ICON";
		_iconSprite.color = isGot ? new Color(1f, 1f, 1f) : new Color(0.5f, 0.5f, 0.5f);
		_nameLabel.text = decorationName;
	}
}
