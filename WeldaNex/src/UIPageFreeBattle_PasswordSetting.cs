/*
 * Lets the player enter a password for password matching, checks it and hands it back through the
 * sender's callback. UIInit chooses which share-button root is visible and reads the Sender. The
 * decision button checks the text against the sender's allowed characters and an NG-word filter
 * before calling ArenaMatchingFunc. The share buttons open LINE or Twitter with the invite text,
 * which EscapeString fills with the current password.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using WeldaNex;
using System.Text.RegularExpressions;

public class UIPageFreeBattle_PasswordSetting : UIAnimatorPageAppBase
{
    /// <summary>
    /// Its value is the password. Empty input skips both checks and is passed on as an empty
    /// string.
    /// </summary>
    [SerializeField]
    private UIInput _passwordInputLabel;

    private Sender           _sender;
    private Competition_Data _battleData;

    [SerializeField]
    private GameObject _shareButtonRootView;
    [SerializeField]
    private GameObject _shareButtonRootView_DMM;

    /// <summary>
    /// 送られて来た情報
    /// </summary>
    public class Sender : SAUIContentBase.SenderBase
    {
        /// <summary>
        /// Holds the contents of a regex character class; the decision button wraps it as ^[...]+$.
        /// </summary>
        public string PasswordRegex { get; set; }
        /// <summary>
        /// A readable list of the allowed characters, shown in the error and info dialogs.
        /// </summary>
        public string PasswordRegexText { get; set; }
        /// <summary>
        /// The invite message; EscapeString replaces a {0} in it with the password.
        /// </summary>
        public string InviteTextTemplate { get; set; }

        private System.Action<string, bool> _arenaMatchingFunc;
        /// <summary>
        /// Called with the password and false; UIPageFreeBattle_Top sets it to setArenaMatching.
        /// </summary>
        public System.Action<string, bool> ArenaMatchingFunc
        {
            get
            {
                return this._arenaMatchingFunc;
            }
            set
            {
                this._arenaMatchingFunc = value;
            }
        }
    }

    /// <summary>
    /// 初期化
    /// </summary>
    protected override IEnumerator UIInit()
    {
        // isDMM is fixed at false, so the standard share root is shown and the alternate one is
        // hidden.
        bool isDMM = false;
        _shareButtonRootView.SetActive(!isDMM);
        _shareButtonRootView_DMM.SetActive(isDMM);

        this._sender = GetSenderObject<Sender>();        

        yield return null;
    }

    /// <summary>
    /// 初期化終了
    /// </summary>
    protected override void UIInitEnd()
    {

        base.UIInitEnd();
    }

    /// <summary>
    /// 更新
    /// </summary>
    protected override void UIUpdate()
    {
        base.UIUpdate();
    }

    /// <summary>
    /// ボタン押下
    /// </summary>
    protected override void UIButtonClicked(UIButton btn)
    {
        switch (btn.name)
        {
            //決定ボタン
            case "DecisionButton":
                {
                    // With PasswordRegex set to a-z0-9, the pattern becomes ^[a-z0-9]+$. Then abc1
                    // passes, while ab! fails and opens the allowed-characters dialog without
                    // calling back.
                    if (!SAUtility.IsNullOrEmpty(this._passwordInputLabel.value) &&
                        !Regex.IsMatch(this._passwordInputLabel.value, "^[" + this._sender.PasswordRegex + "]+$")) {
                        UIPageCommon_OkDialog.openDialog(this.ContentRoot, "合言葉設定", "パスワードに使用できるのは以下の文字のみです\n\n" + this._sender.PasswordRegexText);
                        break;
                    }
                    // 不適切な単語が含まれていないか
                    var result = StringManager.CheckNGWord(this._passwordInputLabel.value);
                    // CheckNGWord returns a version of the text. When that differs from the input,
                    // the field is replaced by it and the user must press the decision button
                    // again.
                    if (!SAUtility.IsNullOrEmpty(this._passwordInputLabel.value) && this._passwordInputLabel.value != result) {
                        this._passwordInputLabel.value = result;
                        UIPageCommon_OkDialog.openDialog(this.ContentRoot, "注意", "合言葉を変更してください\n入力した合言葉に不適切な文字が含まれています。");
                        break;
                    }

                    // Both checks passed; the false argument tells setArenaMatching this is not
                    // the deshi battle.
                    this._sender.ArenaMatchingFunc.Invoke(this._passwordInputLabel.value, false);
                }
                break;

            //キャンセルボタン
            case "CancelButton":
                {
                    this.ContentRoot.BackPage();
                }
                break;

            //インフォボタン
            case "InfoButton":
                {
                    SAAudioManager.Play("RES_ID_SE_UI_Button_Selecting", false, 2f);
                    UIPageCommon_OkDialog.openDialog(this.ContentRoot, "合言葉設定", "同じ合言葉を入れた人とマッチングされます。\n合言葉には以下の文字が使用できます。\n\n" + this._sender.PasswordRegexText);
                }
                break;
            case "ShareButton_LINE":
                {
                    // Opens the app scheme with the escaped invite text appended.
                    Application.OpenURL("line://msg/text/" + EscapeString());
                }

                break;

            case "ShareButton_Facebook":
                {
                  
                }
                break;

            case "ShareButton_Twitter":
                {
                    Application.OpenURL("twitter://post?message=" + EscapeString());
                }
                break;

            case "ShareButton_Twitter_DMM":
                {
                    // The alternate share root uses this web intent URL instead of the app scheme.
                    Application.OpenURL("https://twitter.com/intent/tweet?text=" + EscapeString());
                }
                break;
        }
    }


    string EscapeString()
    {
        // If the template contains {0}, string.Format puts the password there: Join with {0} and
        // abc give Join with abc. The result is URL-escaped for the share URLs.
        return WWW.EscapeURL(_sender.InviteTextTemplate.Contains("{0}") ? string.Format(_sender.InviteTextTemplate, this._passwordInputLabel.value) : _sender.InviteTextTemplate);
    }

    /// <summary>
    /// GNavi設定
    /// </summary>
    protected override void GNaviSetting()
    {
        // Uses the HERO draw mode, with back stepping one page.
        SAManagerBase<AppGNaviStaticParam>.Instance.SetDrawMode(AppGNaviStaticParam.DRAW_MODE.HERO);
        SAManagerBase<AppGNaviStaticParam>.Instance.SetBackButton_BackPage();
    }
}
