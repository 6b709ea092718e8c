/*
 * Shows one item of a login campaign. SetUp fills the icon, character frame, count and the got and
 * current marks from a loginCampItemInfo, and ItemInfo hands that data back to callers.
 */
using UnityEngine;

public class UIObject_MyPageLoginBonusCell : MonoBehaviour
{
    [SerializeField]
    private UIButton _button;

    [SerializeField]
    private UISprite _itemSprite;

    [SerializeField]
    private UISprite _unitframeSprite;

    [SerializeField]
    private GameObject _detailsSprite;

    [SerializeField]
    private GameObject _getSprite;

    [SerializeField]
    private GameObject _selectSprite;

    [SerializeField]
    private UILabel _countLabel;

    private API_user_mainPage.loginCampItemInfo _info;
    
    public API_user_mainPage.loginCampItemInfo ItemInfo { get { return _info; } }

    void Start()
    {

    }

    void Update()
    {

    }

    public void SetUp(API_user_mainPage.loginCampItemInfo info)
    {
        _info = info;
        string itemSpriteResName = AppManager.GetFilePathToResourceID(AppDefine.RESOURCE_TYPE.ITEM_ICON, info.itemInfo.FILE_PATH);
        WeldaNex.SAResourceManager.SetSprite(itemSpriteResName, _itemSprite);

        // Only character rewards pick a unit frame from division code and rarity and set the count
        // label's visibility; for other items that visibility stays as it was.
        if (info.itemInfo.charaInfo != null)
        {
            var unitFramename = UIPageGem_PurchaseYesNoDialog.getUnitFrameResName(info.itemInfo.charaInfo.ITEM_DIV_CODE, info.itemInfo.charaInfo.RARE_RANK);
            _unitframeSprite.spriteName = unitFramename;

            _countLabel.gameObject.SetActive(info.itemInfo.AMOUNT > 1);
        }
        // The amount text is written for every item; for example, AMOUNT 3 gives "×3".
        _countLabel.text = "×" + info.itemInfo.AMOUNT;

        var isCharaFlg = info.itemInfo.charaInfo != null;
        _unitframeSprite.gameObject.SetActive(isCharaFlg);
        _detailsSprite.gameObject.SetActive(isCharaFlg);

        _unitframeSprite.gameObject.SetActive(isCharaFlg);
        _itemSprite.gameObject.SetActive(true);

        // The UIButton component is turned on only for character items, the same items that show
        // the details marker.
        _button.enabled = info.itemInfo.charaInfo != null;

        _getSprite.SetActive(info.GET_FLG > 0);
        _selectSprite.SetActive(info.CURRENT_FLG > 0);
    }
}
