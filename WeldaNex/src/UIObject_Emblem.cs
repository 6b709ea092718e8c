using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Draws an emblem: one sprite a layer, back to front (the prefab holds as many as an emblem may
/// have); layers the emblem does not use are hidden.
/// </summary>
public class UIObject_Emblem : MonoBehaviour
{
	[SerializeField]
	private List<UISprite> _partsSpriteList = new List<UISprite>();

	public string EmblemID
	{
		set { EmblemPartsList = EmblemInfo.GetEmblemInfoListFromEmblemID(value).Select(info => info.ToEmblemParts(null)).ToList(); }
	}

	public List<EmblemParts> EmblemPartsList
	{
		set
		{
			for (int i = 0; i < _partsSpriteList.Count; ++i)
			{
				_partsSpriteList[i].gameObject.SetActive(i < value.Count);
				if (i < value.Count)
				{
					value[i].Sprite.SetSprite(_partsSpriteList[i]);
				}
			}
		}
	}
}
