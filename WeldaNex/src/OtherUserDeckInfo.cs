using System.Linq;
using UnityEngine;
using WeldaNex;

/// <summary>
/// One unit of another user's deck as its thumbnail shows it.
/// </summary>
public class CharacterThumbnailInfo
{
	public int CharaID { get; protected set; }
	public int Level { get; protected set; }
	public SAResourceManager.SpritePair Icon { get; protected set; }

	protected CharacterThumbnailInfo(API_common.charaInfo info, SAResourceLoadHelper loader)
	{
		CharaID = info.CHARA_ID;
		Level = info.LEVEL;
		string iconID = "RES_ID_I" + info.FILE_PATH + "_ICON";
		loader.Request<SAResourceManager.SpritePair>(iconID);
		Icon = loader.Get<SAResourceManager.SpritePair>(iconID);
	}
}

/// <summary>
/// The deck's hero.
/// </summary>
public class OtherUserDeckHeroInfo : CharacterThumbnailInfo
{
	public OtherUserDeckHeroInfo(API_common.charaInfo info, SAResourceLoadHelper loader) : base(info, loader)
	{
	}
}

/// <summary>
/// A servant of the deck: its cost and the hero's affinity discount on it (◎ for the hero's first
/// unit type, ○ for its second and third).
/// </summary>
public class OtherUserDeckCharacterInfo : CharacterThumbnailInfo
{
	public int BaseCost { get; private set; }
	public int CostCorrection { get; private set; }

	public OtherUserDeckCharacterInfo(API_common.charaInfo info, API_common.charaInfo hero, SAResourceLoadHelper loader) : base(info, loader)
	{
		BaseCost = info.COST;
		if (info.UNIT_TYPE_NAME_1 == hero.UNIT_TYPE_NAME_1)
		{
			CostCorrection = -hero.FINE_AFFINITY_COST_1;
		}
		else if (new[] { hero.UNIT_TYPE_NAME_2, hero.UNIT_TYPE_NAME_3 }.Contains(info.UNIT_TYPE_NAME_1))
		{
			CostCorrection = -hero.AFFINITY_COST_1;
		}
	}
}

public partial class API_common
{
	public partial class charaInfo
	{
		public OtherUserDeckCharacterInfo ToOtherUserDeckCharacterInfo(charaInfo hero, SAResourceLoadHelper loader)
		{
			return new OtherUserDeckCharacterInfo(this, hero, loader);
		}
	}
}

/// <summary>
/// The deck's hero: icon and level; a tap reports the hero to OnClick.
/// </summary>
public class UIObject_OtherUserHeroView : MonoBehaviour
{
	[SerializeField] private UISprite _iconSprite;
	[SerializeField] private UILabel _levelLabel;
	[SerializeField] private UIButton _btHero;

	private OtherUserDeckHeroInfo _heroInfo;

	public System.Action<OtherUserDeckHeroInfo> OnClick { get; set; }

	public OtherUserDeckHeroInfo HeroInfo
	{
		get { return _heroInfo; }
		set
		{
			_heroInfo = value;
			_heroInfo.Icon.SetSprite(_iconSprite);
			_levelLabel.text = "Lv." + _heroInfo.Level;
		}
	}

	private void Awake()
	{
		_btHero.onClick.Add(new EventDelegate(() => OnClick(_heroInfo)));
	}
}

/// <summary>
/// A servant's thumbnail (made from ThumbnailPrefab) with its cost after the affinity discount; a
/// tap reports the servant to OnClick.
/// </summary>
public class UIObject_OtherUserDeckCharacterInfoThumbnail : SACustomBehaviour
{
	[SerializeField] private UILabel _servantCostLabel;

	private OtherUserDeckCharacterInfo _characterInfo;

	public GameObject CacheGameObject { get { return gameObject; } }
	public GameObject ThumbnailPrefab { get; set; }
	public System.Action<CharacterThumbnailInfo> OnClick { get; set; }

	public OtherUserDeckCharacterInfo CharacterInfo
	{
		get { return _characterInfo; }
		set
		{
			_characterInfo = value;
			GameObject thumbnail = CreateWork(ThumbnailPrefab, CacheTransform);
			_characterInfo.Icon.SetSprite(thumbnail.GetComponent<UISprite>());
			thumbnail.GetComponent<UIButton>().onClick.Add(new EventDelegate(() => OnClick(_characterInfo)));
			_servantCostLabel.text = "コスト" + (_characterInfo.BaseCost + _characterInfo.CostCorrection);
		}
	}
}

/// <summary>
/// Opens a unit's detail page (not in this code).
/// </summary>
public class UIPageCommon_ServantDetail : UIPageAppBase
{
	public class Sender : SAUIContentBase.SenderBase
	{
		public API_common.charaInfo CharaInfo { get; set; }
	}

	public static void openServantDetail_charaInfo(SAUIContentManager mng, API_common.charaInfo charaInfo)
	{
		mng.PageOpen("RES_ID_UIPAGECOMMON_SERVANTDETAIL", new Sender { CharaInfo = charaInfo }, true);
	}
}

public static class GameObjectExtensions
{
	public static GameObject CreateWork(this GameObject prefab, Transform parent)
	{
		return SACustomBehaviour.CreateWork(prefab, parent);
	}
}
