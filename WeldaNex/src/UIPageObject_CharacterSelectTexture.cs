using UnityEngine;
using WeldaNex;

/// <summary>
/// Character select's portrait: the chosen hero's cut-in, or the random mark in random mode.
/// </summary>
public class UIPageObject_CharacterSelectTexture : MonoBehaviour
{
	[SerializeField] private UITexture _charaTexture;
	[SerializeField] private UISprite _randomSprite;

	public void ChangeHero(SAResourceLoadHelper loader, API_common.charaInfo charaData, bool isRandom)
	{
		_charaTexture.mainTexture = isRandom ? null : loader.Get<Texture2D>("RES_ID_I" + charaData.FILE_PATH + "_CUTIN");
		_charaTexture.gameObject.SetActive(!isRandom);
		_randomSprite.gameObject.SetActive(isRandom);
	}

	public void DeleteRandamSprite()
	{
		_randomSprite.gameObject.SetActive(false);
	}
}
