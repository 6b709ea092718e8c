/*
 * Shows another user's deck: its hero, its remaining characters as thumbnails, and cost and
 * affinity labels. UIInit reads the Sender, waits for two thumbnail prefabs to load, then calls
 * one of two deck APIs depending on IsCharacterSelect. The API callback runs setUp, which splits
 * the deck into hero and characters and fills the labels. InitBehaviour, passed to the same load
 * sequence, builds the hero view and thumbnails from the fields setUp filled. Tapping any of them
 * opens the servant detail page for the matching raw record.
 */
using WeldaNex;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIPageRival_OtherUserDeckViewer : UIPageAppBase
{
	/// <summary>
	/// Holds parameters from the opening page. DeckCode, DeckGroupCode and PlaceCode are read only
	/// in character-select mode, and IsMascot only outside it.
	/// </summary>
	public class Sender : SAUIContentBase.SenderBase
	{
		public string UserName
		{
			get;
			set;
		}

		public int TargetUserID
		{
			get;
			set;
		}

		public bool IsMascot
		{
			get;
			set;
		}

		public bool IsCharacterSelect
		{
			get;
			set;
		}

		public int DeckCode
		{
			get;
			set;
		}

		public int DeckGroupCode
		{
			get;
			set;
		}

		public int PlaceCode
		{
			get;
			set;
		}
	}

	private const string RES_ID_UICOMMONOBJECT_CHARACTERTHUMBNAIL = "RES_ID_UICOMMONOBJECT_CHARACTERTHUMBNAIL";

	private const string RES_ID_UIOBJECT_OTHERUSERDECKCHARACTERINFOTHUMBNAIL = "RES_ID_UIOBJECT_OTHERUSERDECKCHARACTERINFOTHUMBNAIL";

	private Sender _sender;

	private OtherUserDeckHeroInfo _heroInfo;

	private List<OtherUserDeckCharacterInfo> _sarventInfoList;

	[SerializeField]
	private UILabel _titleLabel;

	[SerializeField]
	private UIObject_OtherUserHeroView _heroView;

	[SerializeField]
	private UIGrid _thumbnailGridRoot;

	[SerializeField]
	private Tweener _tweener;

	[SerializeField]
	private UILabel _labelDeckName;

	[SerializeField]
	private UILabel _costLabel;

	[SerializeField]
	private UILabel _fineAffinityBonusLabel;

	[SerializeField]
	private UILabel _fineAffinityLabel;

	[SerializeField]
	private UILabel _affinityBonusLabel;

	[SerializeField]
	private UILabel _affinityLabel;

	private List<API_common.charaInfo> _baseInfoList;

	private readonly List<UIObject_OtherUserDeckCharacterInfoThumbnail> _otherUserDeckCharacterInfoThumbnailList = new List<UIObject_OtherUserDeckCharacterInfoThumbnail>();

	protected override IEnumerator UIInit()
	{
		this._sender = base.GetSenderObject<Sender>();
		base.Loader.Request(RES_ID_UICOMMONOBJECT_CHARACTERTHUMBNAIL);
		base.Loader.Request(RES_ID_UIOBJECT_OTHERUSERDECKCHARACTERINFOTHUMBNAIL);
		// InitBehaviour needs both prefabs, so the deck request waits until the loader finishes.
		yield return new WaitWhile(() => !this.Loader.IsLoadEnd);
		LoadSequenceHandler loadSequence;
		// Character-select mode fetches a specific deck by user, deck, group and place code and
		// hides the title. Otherwise the target user's main deck is fetched, with the mascot flag
		// sent as 1 or 0.
		if (this._sender.IsCharacterSelect)
		{
			loadSequence = new LoadSequenceHandler(this.ContentRoot, this.InitBehaviour, new ILoadSequenceHandler[1]
			{
				new WebAPICallHandler<API_unit_getDeckInfo.result>(new Dictionary<string, string>
				{
					{
						"user_id",
						this._sender.TargetUserID.ToString()
					},
					{
						"deck_code",
						this._sender.DeckCode.ToString()
					},
					{
						"deck_group_code",
						this._sender.DeckGroupCode.ToString()
					},
					{
						"place_code",
						this._sender.PlaceCode.ToString()
					}
				}, delegate(API_unit_getDeckInfo.result result)
				{
					this._titleLabel.gameObject.SetActive(value: false);
					this.setUp(result.deckInfo, result.deckName);
				}, this.ContentRoot)
			});
		}
		else
		{
			loadSequence = new LoadSequenceHandler(this.ContentRoot, this.InitBehaviour, new ILoadSequenceHandler[1]
			{
				new WebAPICallHandler<API_unit_getMainDeckInfo.result>(new Dictionary<string, string>
				{
					{
						"target_user_id",
						this._sender.TargetUserID.ToString()
					},
					{
						"mascot_flg",
						(this._sender.IsMascot ? 1 : 0).ToString()
					}
				}, delegate(API_unit_getMainDeckInfo.result result)
				{
					this.setUp(result.deckInfo, result.deckName);
				}, this.ContentRoot)
			});
		}
		loadSequence.StartSequence();
		yield return null;
	}

	private void setUp(List<API_common.charaInfo> deckInfo, string deckName)
	{
		// The first entry with item code 501 becomes the hero; First throws if none exists, and
		// any other 501 entries are left out of the character list.
		API_common.charaInfo heroInfoBase = deckInfo.First((API_common.charaInfo info) => info.ITEM_DIV_CODE == 501);
		this._heroInfo = new OtherUserDeckHeroInfo(heroInfoBase, this.Loader);
		this._sarventInfoList = (from info in deckInfo
		where info.ITEM_DIV_CODE != 501
		select info).Select((API_common.charaInfo info) => info.ToOtherUserDeckCharacterInfo(heroInfoBase, this.Loader)).ToList();
		// The full list, hero included, is kept so tap handlers can find the raw record by
		// CHARA_ID.
		this._baseInfoList = deckInfo;
		this._labelDeckName.text = deckName;
		// Cost shows the characters' summed base cost plus correction against the hero's COST,
		// e.g. 10+2 and 8+0 with COST 30 gives コスト 20/30.
		this._costLabel.text = $"コスト {this._sarventInfoList.Sum((OtherUserDeckCharacterInfo info) => info.BaseCost + info.CostCorrection)}/{heroInfoBase.COST}";
		this._fineAffinityBonusLabel.text = "◎-{0}".Replace("{0}", heroInfoBase.FINE_AFFINITY_COST_1.ToString());
		this._fineAffinityLabel.text = heroInfoBase.UNIT_TYPE_NAME_1;
		this._affinityBonusLabel.text = "○-{0}".Replace("{0}", heroInfoBase.AFFINITY_COST_1.ToString());
		// The second and third type names are joined with commas, skipping null or empty ones,
		// e.g. A and an empty name give just A.
		this._affinityLabel.text = string.Join(",", (from str in new string[2]
		{
			heroInfoBase.UNIT_TYPE_NAME_2,
			heroInfoBase.UNIT_TYPE_NAME_3
		}
		where !SAUtility.IsNullOrEmpty(str)
		select str).ToArray());
	}

	private void InitBehaviour()
	{
		this._titleLabel.text = $"{this._sender.UserName}のデッキ";
		this._heroView.HeroInfo = this._heroInfo;
		this._heroView.OnClick = delegate(OtherUserDeckHeroInfo heroInfo)
		{
			UIPageCommon_ServantDetail.openServantDetail_charaInfo(this.ContentRoot, this._baseInfoList.First((API_common.charaInfo info) => info.CHARA_ID == heroInfo.CharaID));
		};
		// Thumbnails from an earlier run are destroyed first so repeated calls do not stack
		// duplicates.
		this._otherUserDeckCharacterInfoThumbnailList.ForEach(delegate(UIObject_OtherUserDeckCharacterInfoThumbnail thumbnail)
		{
			UnityEngine.Object.Destroy(thumbnail.CacheGameObject);
		});
		this._otherUserDeckCharacterInfoThumbnailList.Clear();
		GameObject thumbnailPrefab = this.Loader.Get<GameObject>(RES_ID_UICOMMONOBJECT_CHARACTERTHUMBNAIL);
		GameObject otherUserCharacterInfoThumbnailPrefab = this.Loader.Get<GameObject>(RES_ID_UIOBJECT_OTHERUSERDECKCHARACTERINFOTHUMBNAIL);
		Transform gridRootTransform = this._thumbnailGridRoot.transform;
		// Creates one thumbnail per non-hero character, each with the shared character thumbnail
		// prefab and a tap handler that looks up its raw record.
		this._sarventInfoList.ForEach(delegate(OtherUserDeckCharacterInfo sarvantInfo)
		{
			GameObject spawn = otherUserCharacterInfoThumbnailPrefab.CreateWork(gridRootTransform);
			UIObject_OtherUserDeckCharacterInfoThumbnail component = spawn.GetComponent<UIObject_OtherUserDeckCharacterInfoThumbnail>();
			component.ThumbnailPrefab = thumbnailPrefab;
			component.CharacterInfo = sarvantInfo;
			component.OnClick = delegate(CharacterThumbnailInfo charaInfo)
			{
				UIPageCommon_ServantDetail.openServantDetail_charaInfo(this.ContentRoot, this._baseInfoList.First((API_common.charaInfo info) => info.CHARA_ID == charaInfo.CharaID));
			};
			this._otherUserDeckCharacterInfoThumbnailList.Add(component);
		}, this._thumbnailGridRoot.Reposition);
	}

	protected override IEnumerator ShowUI()
	{
		// Opening and closing play tweener states State0 and State99 and wait for each to end.
		yield return base.StartCoroutine(this._tweener.PlayAndEndWait("State0"));
	}

	protected override IEnumerator CloseUI()
	{
		yield return base.StartCoroutine(this._tweener.PlayAndEndWait("State99"));
	}

	protected override void UIInitEnd()
	{
		base.UIInitEnd();
	}

	protected override void UIUpdate()
	{
		base.UIUpdate();
	}

	protected override void UIButtonClicked(UIButton btn)
	{
		// Only the button named btBack is handled, returning to the previous page.
		if (btn.name == "btBack")
		{
			this.ContentRoot.BackPage();
		}
	}

	protected override void PlaySE_ButtonPressed(UIButton btn)
	{
		// Back presses play both the back and transition sounds.
		if (btn.name == "btBack")
		{
			SAAudioManager.Play("RES_ID_SE_UI_Button_Back_or_Close");
			SAAudioManager.Play("RES_ID_SE_UI_Transition_Enter");
		}
	}

	protected override void GNaviSetting()
	{
		// Character-select mode draws only the lower navigation; the back button returns to the
		// previous page in both modes.
		if (this._sender.IsCharacterSelect)
		{
			SAManagerBase<AppGNaviStaticParam>.Instance.SetDrawMode(AppGNaviStaticParam.DRAW_MODE.LOWER_ONLY);
		}
		else
		{
			SAManagerBase<AppGNaviStaticParam>.Instance.SetDrawMode(AppGNaviStaticParam.DRAW_MODE.GENERAL);
		}
		SAManagerBase<AppGNaviStaticParam>.Instance.SetBackButton_BackPage();
	}
}
