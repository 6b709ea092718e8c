/*
 * Shows one character tile on a selection screen. SetUp stores the character data and a resource
 * loader, loads the portrait icon, and sets the tile's look and clickability from a
 * selection-division code compared against UIPageCharacterSelect.SELECT_DIV. Callers read
 * CharaData, SelectDiv and FirstSelectDeck back from the cell after SetUp.
 */
using UnityEngine;

public class UIObject_CharacterSelectCell : WeldaNex.SACustomBehaviour
{
    [SerializeField]
    private UISprite _characterSprite;

    [SerializeField]
    private UISprite _lockSprite;

    [SerializeField]
    private UISprite _randomSprite;

    [SerializeField]
    private UILabel _subLabel;

    private API_common.charaInfo _charaData;

    private int _selectDiv; // 0:未処理 1:出撃/選択可 2:出撃不可/選択不可 3:ランダム選択 4:未編成/選択後
    
    private WeldaNex.SAResourceLoadHelper _loader;

    public API_common.charaInfo CharaData { get { return _charaData; } }
    public int SelectDiv { get { return _selectDiv; } }
    public int FirstSelectDeck { get; set; }

    private void Awake()
    {
        // Gives the cell its own loader until SetUp replaces it with the one the caller passes in.
        _loader = new WeldaNex.SAResourceLoadHelper();
    }

    private void Start()
    {
        
    }

    public void SetUp(API_common.charaInfo charaData, WeldaNex.SAResourceLoadHelper loader, int selectDiv, string subText = "")
    {
        _charaData = charaData;
        _loader = loader;
        _selectDiv = selectDiv;

        // An empty or null subText leaves the sub label's active state and text as they were.
        if (!string.IsNullOrEmpty(subText))
        {
            _subLabel.gameObject.SetActive(true);
            _subLabel.text = subText;
        }

        // With null character data no portrait is loaded, and FirstSelectDeck keeps its previous
        // value.
        if (_charaData != null)
        {
            // charaファイル名
            _loader.Get<WeldaNex.SAResourceManager.SpritePair>("RES_ID_I" + charaData.FILE_PATH + "_SELICON").SetSprite(_characterSprite);
            FirstSelectDeck = charaData.MAIN_DECK_CODE;
        }

        // Every case except SELECT disables the UIButton on this GameObject. NO_SELECT and
        // NOTHING_NOSELECT show the lock sprite, RANDOM and RANDOM_NOTHING show the random sprite,
        // and the three NOTHING variants darken the portrait to half grey. Nothing here switches
        // these marks off again.
        switch (selectDiv) {
            case (int)UIPageCharacterSelect.SELECT_DIV.SELECT: //出撃　選択可能
                break;
            case (int)UIPageCharacterSelect.SELECT_DIV.NO_SELECT: //出撃不可　選択不可
                _lockSprite.gameObject.SetActive(true);
                GetComponent<UIButton>().isEnabled = false;
                break;
            case (int)UIPageCharacterSelect.SELECT_DIV.RANDOM: //ランダム出撃　選択不可
                _randomSprite.gameObject.SetActive(true);
                GetComponent<UIButton>().isEnabled = false;
                break;
            case (int)UIPageCharacterSelect.SELECT_DIV.NOTHING: // 未編成　選択不可
                _characterSprite.color = new Color(0.5f, 0.5f, 0.5f);
                GetComponent<UIButton>().isEnabled = false;
                break;
            case (int)UIPageCharacterSelect.SELECT_DIV.NOTHING_NOSELECT:
                _lockSprite.gameObject.SetActive(true);
                _characterSprite.color = new Color(0.5f, 0.5f, 0.5f);
                GetComponent<UIButton>().isEnabled = false;
                break;
            case (int)UIPageCharacterSelect.SELECT_DIV.RANDOM_NOTHING:
                _randomSprite.gameObject.SetActive(true);
                _characterSprite.color = new Color(0.5f, 0.5f, 0.5f);
                GetComponent<UIButton>().isEnabled = false;
                break;
        }
    }

    private void Update()
    {
        
    }
}
