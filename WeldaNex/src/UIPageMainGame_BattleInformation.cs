/*
 * Shows a battle briefing page filled from a Sender passed in when the page is opened. UIInit
 * copies the title, message and turn limit into labels once, and the button named btAllBoard goes
 * back to the previous page.
 */
using System.Collections;
using WeldaNex;
using UnityEngine;

/// <summary>
/// 戦闘案内
/// </summary>
public class UIPageMainGame_BattleInformation : UIAnimatorPageAppBase
{
    [SerializeField]
    UILabel _labelTitle;
    [SerializeField]
    UILabel _labelMessage;
    [SerializeField]
    UILabel _labelTurnCount;


    /// <summary>
    /// UI初期化時処理
    /// </summary>
    protected override IEnumerator UIInit()
    {
        Sender sender = GetSenderObject<Sender>();
        _labelTitle.text = sender.Title;
        _labelMessage.text = sender.Message;

        // A turn count of zero or less shows the no-limit text instead of a number. For example, 5
        // gives "5ターン" and 0 gives "制限なし".
        _labelTurnCount.text = (sender.TurnCount > 0) ? sender.TurnCount + "ターン" : "制限なし";

        yield return 0;
    }

    /// <summary>
    /// ボタンが押された時の処理
    /// </summary>
    /// <param name="btn">押されたボタン</param>
    protected override void UIButtonClicked(UIButton btn)
    {
        switch (btn.name)
        {
            case "btAllBoard": ContentRoot.BackPage(); break;
        }
    }

    /// <summary>
    /// Gナビの設定
    /// </summary>
    protected override void GNaviSetting()
    {
    }

    /// <summary>
    /// Holds the values the page shows. The fields are set only in the constructor and read through
    /// getters.
    /// </summary>
    public class Sender : SAUIContentBase.SenderBase
    {
        private string _title = string.Empty;
        private string _message = string.Empty;
        private int _turnCount;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Sender(string title, string message, int turn)
        {
            _title = title;
            _message = message;
            _turnCount = turn;
        }

        public string Title { get { return _title; } }
        public string Message { get { return _message; } }
        public int TurnCount { get { return _turnCount; } }
    }
}
