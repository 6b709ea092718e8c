using UnityEngine;

/// <summary>
/// 使用単語をリストにしているクラス
/// 同じ単語を使用しているときにUIの場所を変更してもWordの変更が一回で済む
/// </summary>
public class WORD_LIST
{
	/// <summary>
	/// 選択肢のテキスト「はい」
	/// </summary>
	public const string ANSWER_YES				= "はい";

	/// <summary>
	/// 選択肢のテキスト「いいえ」
	/// </summary>
	public const string ANSWER_NO				= "いいえ";

	/// <summary>
	/// 選択肢のテキスト「キャンセル」
	/// </summary>
	public const string ANSWER_CANCEL			= "キャンセル";

	/// <summary>
	/// 選択肢のテキスト「OK」
	/// </summary>
	public const string ANSWER_OK				= "OK";

	/// <summary>
	/// 選択肢のテキスト「ＯＫ」
	/// </summary>
	public const string ANSWER_OK_UPPER			= "ＯＫ";
	
	/// <summary>
	/// 「コスト」
	/// </summary>
	public const string COST					= "コスト";

	/// <summary>
	/// 「スピード」
	/// </summary>
	public const string SPEED					= "スピード";

	/// <summary>
	/// 「フォロー」
	/// </summary>
	public const string FOLLOW					= "フォロー";

	/// <summary>
	/// 「フォロワー」
	/// </summary>
	public const string FOLLOWER				= "フォロワー";

	/// <summary>
	/// 「{職業名}:Lv.{習熟Lv}{LV}」
	/// </summary>
	public const string HERO_MASTERY_OBJECTIVE_A= "{0}:{1}{2}";

	/// <summary>
	/// 「{名前}({クリア数}/{目標数}{単位})」
	/// </summary>
	public const string HERO_MASTERY_OBJECTIVE_B= "{0}({1}/{2}{3})";

	/// <summary>
	/// 「再挑戦」
	/// </summary>
	public const string CHALLENGE_AGAIN			= "再挑戦";

	/// <summary>
	/// 「販売」
	/// </summary>
	public const string ITEM_SALE				= "販売";

	/// <summary>
	/// 「所持」
	/// </summary>
	public const string CREATURE_GET			= "所持";
	
	/// <summary>
	/// 「未所持」
	/// </summary>
	public const string CREATURE_NOT_GET		= "未所持";

	/// <summary>
	/// 「({0}/{1})」
	/// </summary>
	public const string CREATURE_LEVEL_UI		= "({0}/{1})";

	/// <summary>
	/// 「次まであと{0}Exp」
	/// </summary>
	public const string REQUIR_EXP				= "次まであと{0}Exp";

	/// <summary>
	/// 「(MAX)」
	/// </summary>
	public const string REQUIR_EXP_MAX			= "(MAX)";

	/// <summary>
	/// 「秒」
	/// </summary>
	public const string SECONDS					= "秒";
	
	/// <summary>
	/// 「コンティニュー」
	/// </summary>
	public const string CONTINUE				= "コンティニュー";	
	
	/// <summary>
	/// 「yyyy-MM-dd HH:mm:ss」
	/// </summary>
	public const string DATE_STRING_FORMAT1		= "yyyy-MM-dd HH:mm:ss";
	
	/// <summary>
	/// 「yyyy年MM月dd日\nHH:mm:ss」
	/// </summary>
	public const string DATE_STRING_FORMAT2		= "yyyy年MM月dd日\nHH:mm:ss";
	
	/// <summary>
	/// 「9999-12-31 23:59:59」
	/// </summary>
	public const string END_DATE_NOT_LIMITED	= "9999-12-31 23:59:59";

	/// <summary>
	/// 「まで」
	/// </summary>
	public const string TIME_UNTIL				= "まで";

	/// <summary>
	/// 「なし」
	/// </summary>
	public const string NOTHING					= "なし";

	/// <summary>
	/// 成功のタイトルテキスト
	/// </summary>
	public const string SUCCESS_TITLE 			= "成功";
	
	/// <summary>
	/// Expの単位
	/// </summary>
	public const string UNIT_EXP 				= "Exp";

	/// <summary>
	/// 「Exp {0}」
	/// </summary>
	public const string FORMAT_EXP				= "Exp {0}";

	/// <summary>
	/// 「エラー」
	/// </summary>
	public const string NETWORK_ERROR_TITLE		= "エラー";

	/// <summary>
	/// 「通信エラーが発生しました。リトライしますか？」
	/// </summary>
	public const string NETWORK_ERROR_MESSAGE	= "通信エラーが発生しました。リトライしますか？";
	
	/// <summary>
	/// 「注意」
	/// </summary>
	public const string ERROR_TITLE 			= "注意";
	
	/// <summary>
	/// 「削除確認」
	/// </summary>
	public const string WARNING_TITLE_DELETE 	= "削除確認";
	
	/// <summary>
	/// 該当するデータありません。
	/// </summary>
	public const string ERROR_NOT_EXIST_DATA = "該当するデータありません。";
	
	/// <summary>
	/// 「まだコメントが投稿されていません」
	/// </summary>
	public const string ERROR_NOT_EXIST_COMMENT = "まだコメントが投稿されていません。";
		
	/// <summary>
	/// 「所持数上限」
	/// </summary>
	public const string ERROR_POSSESION_LIMIT = "所持数上限";
	
	/// <summary>
	/// 「ユーザIDが入力されていないか、自分自身のユーザIDが指定されています。」
	/// </summary>
	public const string ERROR_INVALID_INPUT_SEARCH_USER_ID = "ユーザIDが入力されていないか、\n自分自身のユーザIDが指定されています。";
	
	/// <summary>
	/// 「支給品数」
	/// </summary>
	public const string NAME_SUPPLIED_NUMBER = "支給品数";
	
	/// <summary>
	/// 「褒賞品数」
	/// </summary>
	public const string NAME_REWARD_NUMBER	= "褒賞品数";

	/// <summary>
	/// 「ガーディアン」
	/// </summary>
	public const string NAME_GURDIAN		= "ガーディアン";
	
	/// <summary>
	/// 「コスト枠」
	/// </summary>
	public const string NAME_HERO_COST		= "コスト枠";
	
	/// <summary>
	/// 「ランク」
	/// </summary>
	public const string NAME_RANK			= "ランク";

	/// <summary>
	/// 「ライバル」
	/// </summary>
	public const string NAME_RIVAL			= "ライバル";

	/// <summary>
	/// 「期間」
	/// </summary>
	public const string NAME_PERIOD			= "期間";

	/// <summary>
	/// 「無期限」
	/// </summary>
	public const string NAME_INDEFINITE_PERIOD = "無期限";
	
	/// <summary>
	/// 「ジェム」
	/// </summary>
	public const string UNIT_GEM			= "ジェム";

	/// <summary>
	///  「{0}個」
	/// </summary>
	public const string UNIT_POINT 			= "{0}個";
	
	/// <summary>
	/// 「枚」
	/// </summary>
	public const string UNIT_SHEET			= "枚";
	
	/// <summary>
	/// 「録画」
	/// </summary>
	public const string RECORDING			= "録画";
	
	/// <summary>
	/// 「確認」
	/// </summary>
	public const string CONFIRMATION_TITLE	= "確認";
	
	/// <summary>
	/// 「第{0}シーズン終了!!」
	/// </summary>
	public const string SEASON_RESULT_UI_TITLE_END = "第{0}シーズン終了!!";

	/// <summary>
	/// 「第{0}シーズン\n開始!!」
	/// </summary>
	public const string SEASON_RESULT_UI_TITLE_START = "第{0}シーズン\n開始!!";
	
	/// <summary>
	/// 「終了日時 : {0}」
	/// </summary>
	public const string SEASON_RESULT_UI_SEASON_END_DATE = "終了日時 : {0}";
	
	/// <summary>
	/// 「受け取り期限 : {0}」
	/// </summary>
	public const string SEASON_RESULT_UI_REWARD_END_DATE = "受け取り期限 : {0}";
	
	/// <summary>
	/// 「開始ランク  {0}」
	/// </summary>
	public const string SEASON_RESULT_UI_START_RANK	= "開始ランク  {0}";
	
	/// <summary>
	/// 「遠征不可」
	/// </summary>
	public const string QUEST_UI_NOT_ENOUGH_NOTICE_TITLE = "遠征不可";

	/// <summary>
	/// 「{0}が足りません。」
	/// </summary>
	public const string QUEST_UI_NOT_ENOUGH_NOTICE_MSG = "{0}が足りません。";
	
	/// <summary>
	/// 「獲得済み」
	/// </summary>
	public const string QUEST_UI_ACQUIRED = "獲得済み";
	
	/// <summary>
	/// 「制限なし」
	/// </summary>
	public const string QUEST_UI_NO_LIMIT = "制限なし";
	
	/// <summary>
	/// 「公式戦レート\n[ffb400]{0}以上[-]」
	/// </summary>
	public const string QUEST_UI_CONDITIONS = "公式戦レート\n[ffb400]{0}以上[-]";
	
	/// <summary>
	/// 「スター消費\n[ffb400]所持スター {0}[-]」
	/// </summary>
	public const string QUEST_UI_CONSUMPTION_STAR = "スター消費\n[ffb400]所持スター {0}[-]";
	
	/// <summary>
	/// 「該当チケット所持数\n[ffb400]{0}枚[-]」
	/// </summary>
	public const string QUEST_UI_POSSESSION_TICKET = "該当チケット所持数\n[ffb400]{0}枚[-]";
	
	/// <summary>
	/// 「あと{0}日{1}時間{2}分{3}秒」
	/// </summary>
	public const string QUEST_UI_LIMIT_TIME = "あと{0}日{1}時間{2}分{3}秒";
	
	/// <summary>
	/// 「{0}を消費します。\nよろしいですか？」
	/// </summary>
	public const string QUEST_UI_ITEM_CONSUMPTION = "{0}を消費します。\nよろしいですか？";
	
	/// <summary>
	/// 「難易度」
	/// </summary>
	public const string QUEST_UI_DIFFICULTY = "難易度";
	
	/// <summary>
	/// 「可」
	/// </summary>
	public const string QUEST_UI_CONTINUE_OK = "可";
	
	/// <summary>
	/// 「不可」
	/// </summary>
	public const string QUEST_UI_CONTINUE_NO = "不可";
	
	/// <summary>
	/// 「帰還確認」
	/// </summary>
	public const string QUEST_UI_RETURN_CONFIRMATION_TITLE = "帰還確認";

	/// <summary>
	/// 「帰還しますか？」
	/// </summary>
	public const string QUEST_UI_RETURN_CONFIRMATION_MESSAGE = "帰還しますか？";
		
	/// <summary>
	/// 「購入確認」
	/// </summary>
	public const string SHOP_UI_GACHA_CONFIRM_TITLE = "購入確認";
	
	/// <summary>
	/// 「{0}を{1}{2}使用します。」
	/// </summary>
	public const string SHOP_UI_GACHA_CONFIRM_MSG = "{0}を{1}{2}使用します。";
	
	/// <summary>
	/// 「購入失敗」
	/// </summary>
	public const string SHOP_UI_GACHA_COST_NOT_ENOUGH_NOTICE_TITLE = "購入失敗";
	
	/// <summary>
	/// 「購入完了」
	/// </summary>
	public const string SHOP_UI_GACHA_DONE_NOTICE_TITLE = "購入完了";
	
	/// <summary>
	/// 「必要な{0}が不足しています。」
	/// </summary>
	public const string SHOP_UI_GACHA_COST_NOT_ENOUGH_NOTICE_MSG = "必要な{0}が不足しています。";
	
	/// <summary>
	/// 「闇商人」
	/// </summary>
	public const string SHOP_UI_MAIN_TIPS_TITLE = "闇商人";
	
	/// <summary>
	/// 「ジェムを消費して、闇商人が仕入れてきた\n珍しいクリーチャーを獲得できます。」
	/// </summary>
	public const string SHOP_UI_MAIN_TIPS_MSG = "ジェムを消費して、闇商人が仕入れてきた\n珍しいクリーチャーを獲得できます。";
	
	/// <summary>
	/// 「魂結晶スポイル」
	/// </summary>
	public const string SHOP_UI_SELLCREATURE_TIPS_TITLE = "魂結晶スポイル";
	
	/// <summary>
	/// 「解放値が1以上の特定のクリ―チャーを\n魂結晶に還元することができます。\n\nスポイルは期間限定で行うことができます。」
	/// </summary>
	public const string SHOP_UI_SELLCREATURE_TIPS_MSG = "解放値が1以上の特定のクリ―チャーを\n魂結晶に還元することができます。\n\nスポイルは期間限定で行うことができます。";

	/// <summary>
	/// 「魂結晶に変換しますか？\n\n※魂結晶に変換すると\n獲得したクリーチャーは強化されません。」
	/// </summary>
	public const string SHOP_UI_EXCHANGE_CONFIRM_MSG = "魂結晶に変換しますか？\n\n※魂結晶に変換すると\n獲得したクリーチャーは強化されません。";
	
	/// <summary>
	/// 「解放値が最大になる場合、超過したExpの1/5\nが魂結晶へ還元されます。（端数切捨て）\n\n超過による還元\n[4088DBFF]魂結晶[FFFFFFFF]{0}[-]個[-]」
	/// </summary>
	public const string SHOP_UI_MIX_CONFIRM_MSG = "解放値が最大になる場合、超過したExpの1/5\nが魂結晶へ還元されます。（端数切捨て）\n\n超過による還元\n[4088DBFF]魂結晶[FFFFFFFF]{0}[-]個[-]";
	
	/// <summary>
	/// 「処理に失敗しました。」
	/// </summary>
	public const string SHOP_UI_GACHA_ERROR_NOTICE_MSG = "処理に失敗しました。";
	
	/// <summary>
	/// 「必要なアイテムが不足しています。」
	/// </summary>
	public const string SHOP_UI_GACHA_ERROR_NOTICE_MSG_1003 = "必要なアイテムが不足しています。";

	/// <summary>
	/// 「公開期間は終了しました。」
	/// </summary>
	public const string SHOP_UI_GACHA_ERROR_NOTICE_MSG_3005 = "公開期間は終了しました。";
	
	/// <summary>
	/// 「購入可能回数」
	/// </summary>
	public const string SHOP_UI_PURCHASE_COUNT = "購入可能回数";
	
	/// <summary>
	/// 「所持\nアイテム」
	/// </summary>
	public const string SHOP_UI_POSSESSION_ITEM = "所持\nアイテム";
	
	/// <summary>
	/// 「ジェム購入」
	/// </summary>
	public const string SHOP_UI_BUY_GEM = "ジェム購入";
	
	/// <summary>
	/// 「アイテム交換」
	/// </summary>
	public const string SHOP_UI_ITEM_EXCHANGE = "アイテム交換";
	
	/// <summary>
	/// 「メダル交換」
	/// </summary>
	public const string SHOP_UI_MEDAL_EXCHANGE = "メダル交換";
	
	/// <summary>
	/// 「期間：{0}まで」
	/// </summary>
	public const string SHOP_UI_PREMIUM_PERIOD = "期間：{0}まで";
	
	/// <summary>
	/// 「通信処理を行っている為、購入できません。\n時間をおいて再度お試しください。」
	/// </summary>
	public const string SHOP_UI_PURCHASE_ERROR = "通信処理を行っている為、購入できません。\n時間をおいて再度お試しください。";
	
	/// <summary>
	/// 「今月の購入金額が{0}円を超えているため\n購入できません」
	/// </summary>
	public const string SHOP_UI_PURCHASE_OVER_ERROR = "今月の購入金額が{0}円を超えているため\n購入できません";

	/// <summary>
	/// 「購入失敗」
	/// </summary>
	public const string SHOP_UI_PURCHASE_FAILURE_ERROR_TITLE = "購入失敗";

	/// <summary>
	/// 「購入可能上限を超えています」
	/// </summary>
	public const string SHOP_UI_PURCHASE_FAILURE_LIMIT_ERROR_MESSAGE = "購入可能上限を超えています";

	/// <summary>
	/// 「現在別の決済中です」
	/// </summary>
	public const string SHOP_UI_PURCHASE_FAILURE_PAYMENT_ERROR_MESSAGE = "現在別の決済中です";

	/// <summary>
	/// 「年齢確認」
	/// </summary>
	public const string SHOP_UI_AGE_LIMIT_TITLE = "年齢確認";

	/// <summary>
	/// 「以下の選択で\n間違いありませんか？」
	/// </summary>
	public const string SHOP_UI_AGE_LIMIT_MESSAGE = "以下の選択で\n間違いありませんか？";
	
	/// <summary>
	/// 「[ffb400]販売期間[-] あと{0}日」
	/// </summary>
	public const string SHOP_UI_SALES_PERIOD_DAY = "[ffb400]販売期間[-] あと{0}日";

	/// <summary>
	/// 「[ffb400]販売期間[-] あと{1}時間{2}分」
	/// </summary>
	public const string SHOP_UI_SALES_PERIOD_HOUR = "[ffb400]販売期間[-] あと{1}時間{2}分";
	
	/// <summary>
	///  「時間切れ」
	/// </summary>
	public const string SHOP_UI_EXPIRATION = "時間切れ";
	
	/// <summary>
	/// 「有償ジェムが不足しています。\n今すぐ補充しますか？」
	/// </summary>
	public const string SHOP_UI_COMPENSATION_GEM_LACK = "有償ジェムが不足しています。\n今すぐ補充しますか？";
	
	/// <summary>
	/// 「[ffff00]{0}[-]を購入します。\nよろしいですか?」
	/// </summary>
	public const string SHOP_UI_PURCHASE_CONFIRMATION = "[ffff00]{0}[-]を購入します。\nよろしいですか?";
	
	/// <summary>
	/// 「所持数」
	/// </summary>
	public const string SHOP_UI_POSSESSION_COUNT = "所持数";
	
	/// <summary>
	/// 「新規獲得」
	/// </summary>
	public const string SHOP_UI_NEW_GET = "新規獲得";
	
	/// <summary>
	/// 「重複獲得」
	/// </summary>
	public const string SHOP_UI_OVERLAP = "重複獲得";
	
	/// <summary>
	/// 「ポイント変換」
	/// </summary>
	public const string SHOP_UI_POINT_EXCHANGE = "ポイント変換";
	
	/// <summary>
	/// 「残り回数」
	/// </summary>
	public const string SHOP_UI_REMAINING_COUNT = "残り回数";

	
	/// <summary>
	/// 「エンブレム保存完了」
	/// </summary>
	public const string EMBLEM_EDITOR_UI_CONFIRM_TITLE = "エンブレム保存完了";

	/// <summary>
	/// 「エンブレム情報が更新されました。」
	/// </summary>
	public const string EMBLEM_EDITOR_UI_CONFIRM_MSG = "エンブレム情報が更新されました。";

	/// <summary>
	/// 「このままページを移動すると変更は破棄されます。\nよろしいですか？\n\n[888888]※変更を反映させるには\n「決定」ボタンをタップしてください。[-]」
	/// </summary>
	public const string EMBLEM_EDITOR_UI_BACK_MSG = "このままページを移動すると変更は破棄されます。\nよろしいですか？\n\n[888888]※変更を反映させるには\n「決定」ボタンをタップしてください。[-]";

	
	/// <summary>
	/// 「編成数」
	/// </summary>
	public const string FORMATION_UI_MEMBER_NUM = "編成数";
	
	/// <summary>
	/// 「編成」
	/// </summary>
	public const string FORMATION_UI_SET_UNIT 					= "編成";
	
	/// <summary>
	/// 「外す」
	/// </summary>
	public const string FORMATION_UI_REMOVE_UNIT 				= "外す";
	
	/// <summary>
	/// 「入れ替え」
	/// </summary>
	public const string FORMATION_UI_EXCHANGE_UNIT				= "入れ替え";
	
	/// <summary>
	/// 「未編成」
	/// </summary>
	public const string FORMATION_UI_UNIT_NAME_EMPTY			= "未編成";
	
	/// <summary>
	/// 「編成」
	/// </summary>
	public const string FORMATION_UI_HERO_TIPS_TITLE			= "編成";
	
	/// <summary>
	/// 「デッキを編成する画面です。\nデッキはヒーローごとに編成する必要があります。\n\n[弟子出場用]\tに設定したヒーローのデッキを使って、\n弟子が自動的に公式戦に参戦します。\n\n昇格条件を満たせば、ヒーローを昇格できます。\nヒーローが昇格すると、様々な褒賞が獲得できます。」
	/// </summary>
	public const string FORMATION_UI_HERO_TIPS_MSG				= "デッキを編成する画面です。\nデッキはヒーローごとに編成する必要があります。\n\n[弟子出場用]\tに設定したヒーローのデッキを使って、\n弟子が自動的に公式戦に参戦します。\n\n昇格条件を満たせば、ヒーローを昇格できます。\nヒーローが昇格すると、様々な褒賞が獲得できます。";
	
	/// <summary>
	/// 「デッキ編成」
	/// </summary>
	public const string FORMATION_UI_DECK_TIPS_TITLE			= "デッキ編成";
	
	/// <summary>
	/// 「このヒーローのデッキを編成します。\n一人のヒーローにつき3つまでデッキを作成できます。」
	/// </summary>
	public const string FORMATION_UI_DECK_TIPS_MSG				= "このヒーローのデッキを編成します。\n一人のヒーローにつき3つまでデッキを作成できます。";
	
	/// <summary>
	/// 「個別編成」
	/// </summary>
	public const string FORMATION_UI_EXCHANGE_TIPS_TITLE		= "個別編成";
	
	/// <summary>
	///編成するユニットを選びます。\n[ソート]機能の[フィルタ] を利用することで、\nユニットを絞り込むことが出来ます。」
	/// </summary>
	public const string FORMATION_UI_EXCHANGE_TIPS_MSG			= "編成するユニットを選びます。\n[ソート]機能の[フィルタ] を利用することで、\nユニットを絞り込むことが出来ます。";
	
	/// <summary>
	/// 「一括編成」
	/// </summary>
	public const string FORMATION_UI_SETUNIT_TIPS_TITLE			= "一括編成";
	
	/// <summary>
	/// "「複数のユニットを同時に編成できます。\n長押しすることで、ユニットの詳細を確認できます。\n[ソート]機能の[フィルタ] を利用することで、\nユニットを絞り込むことが出来ます。」
	/// </summary>
	public const string FORMATION_UI_SETUNIT_TIPS_MSG			= "複数のユニットを同時に編成できます。\n長押しすることで、ユニットの詳細を確認できます。\n[ソート]機能の[フィルタ] を利用することで、\nユニットを絞り込むことが出来ます。";
	
	/// <summary>
	/// 「おまかせ編成を行いますか？[-]」
	/// </summary>
	public const string FORMATION_UI_CONFIRM_OMAKASE_MSG		= "おまかせ編成を行いますか？[-]";
	
	/// <summary>
	/// 「このままページを移動すると変更は破棄されます。\nよろしいですか？\n\n[888888]※変更を反映させるには\n「決定」ボタンをタップしてください。[-]」
	/// </summary>
	public const string FORMATION_UI_CONFIRM_SETUNIT_MSG		= "このままページを移動すると変更は破棄されます。\nよろしいですか？\n\n[888888]※変更を反映させるには\n「決定」ボタンをタップしてください。[-]";
	
	/// <summary>
	/// 「◎-{0}」
	/// </summary>
	public const string FORMATION_UI_GREAT_AFFINITY				= "◎-{0}";
	
	/// <summary>
	/// 「○-{0}」
	/// </summary>
	public const string FORMATION_UI_GOOD_AFFINITY				= "○-{0}";
		
	/// <summary>
	/// 「昇格アイテムを消費して、\n{0}\nのマスタリーレベルを上昇します。」
	/// </summary>
	public const string FORMATION_UI_LEVELUP_CONFIRM_BASE_INFO	= "昇格アイテムを消費して、\n{0}\nのマスタリーレベルを上昇します。";
	
	/// <summary>
	/// 「マスタリーレベル\n{0} ⇒ {1}」
	/// </summary>
	public const string FORMATION_UI_LEVELUP_COMFIRM_LEVEL_INFO	= "マスタリーレベル\n{0} ⇒ {1}";
	
	/// <summary>
	/// 「この機能はバージョンアップ\nメンテナンス終了後から\n利用できるようになります」
	/// </summary>
	public const string FORMATION_UI_MASTERY_CAUTION	= "この機能はバージョンアップ\nメンテナンス終了後から\n利用できるようになります";
	
	
	/// <summary>
	/// 「NO.{0}」
	/// </summary>
	public const string CREATURE_DETAIL_UI_LIBRARY_NUMBER= "NO.{0}";

	/// <summary>
	/// 「解放確認」
	/// </summary>
	public const string CREATURE_DETAIL_UI_CONFIRM_LEVEL_UP_TITLE	= "解放確認";

	/// <summary>
	/// 「魂結晶を使用し、\n解放値を上げますか？\n\n魂結晶\n{0} ＞ [00B0F0]{1}[-]\n[00B0F0](-{2})[-]\n\n解放値\n{3} ＞ [FF8800]{4}[-]」
	/// </summary>
	public const string CREATURE_DETAIL_UI_CONFIRM_LEVEL_UP_MSG		= "魂結晶を使用し、\n解放値を上げますか？\n\n魂結晶\n{0} ＞ [00B0F0]{1}[-]\n[00B0F0](-{2})[-]\n\n解放値\n{3} ＞ [FF8800]{4}[-]";
	
	/// <summary>
	/// 「スポイル確認」
	/// </summary>
	public const string CREATURE_DETAIL_UI_CONFIRM_EXCHANGE_TITLE	= "スポイル確認";
	
	/// <summary>
	/// 解放値をスポイルし、魂結晶に還元しますか？\n{5}\n魂結晶\n{0} ＞ [FF8800]{1}[-]\n[FF8800](+{2})[-]\n\n解放値\n{3} ＞ [00B0F0]{4}[-]\n\n[FF0000]※実行するとユニットのパラメータが下がります[-]
	/// </summary>
	public const string CREATURE_DETAIL_UI_CONFIRM_EXCHANGE_MSG		= "解放値をスポイルし、魂結晶に還元しますか？\n{5}\n魂結晶\n{0} ＞ [FF8800]{1}[-]\n[FF8800](+{2})[-]\n\n解放値\n{3} ＞ [00B0F0]{4}[-]\n\n[FF0000]※実行するとユニットのパラメータが下がります[-]";
	
	/// <summary>
	/// 「スポイル結果」
	/// </summary>
	public const string CREATURE_DETAIL_UI_RESULT_EXCHANGE_TITLE	= "スポイル結果";
	
	/// <summary>
	/// 「解放値をスポイルし、\n魂結晶に還元しました。」
	/// </summary>
	public const string CREATURE_DETAIL_UI_RESULT_EXCHANGE_MSG		= "解放値をスポイルし、\n魂結晶に還元しました。";
	
	/// <summary>
	/// 「スポイル期間終了」
	/// </summary>
	public const string CREATURE_DETAIL_UI_RESULT_EXCHANGE_LIMIT_TITLE = "スポイル期間終了";
	
	/// <summary>
	/// 「このクリーチャーのスポイル対象期間は\n終了しています。」
	/// </summary>
	public const string CREATURE_DETAIL_UI_RESULT_EXCHANGE_LIMIT_MSG = "このクリーチャーのスポイル対象期間は\n終了しています。";
	
	/// <summary>
	/// 「[{0}]残り{1}回[-]  」
	/// </summary>
	public const string CREATURE_DETAIL_UI_TIMES_LIMIT				= "[{0}]残り{1}回[-]  ";
	
	/// <summary>
	/// 「（残り[FF0000]{0}[-]回）\n」
	/// </summary>
	public const string CREATURE_DETAIL_UI_LIMIT_COUNT				= "（残り[FF0000]{0}[-]回）\n";

	/// <summary>
	/// 「登録件数最大」
	/// </summary>
	public const string CREATURE_DETAIL_UI_ERROR_REGIST_MAX_TITLE = "登録件数最大";
	
	/// <summary>
	/// 「これ以上ロックオンできません。\nロックオン済みのユニットを解除してください。」
	/// </summary>
	public const string CREATURE_DETAIL_UI_ERROR_REGIST_MAX_MESSAGE = "これ以上ロックオンできません。\nロックオン済みのユニットを解除してください。";

	/// <summary>
	/// 「ロックオンの切り替えに失敗しました。」
	/// </summary>
	public const string CREATURE_DETAIL_UI_ERROR_REGIST_FAILURE_MESSAGE = "ロックオンの切り替えに失敗しました。";

	/// <summary>
	/// 「TAP」
	/// </summary>
	public const string GET_CREATURE_UI_BT_NEXT					= "TAP";
	
	/// <summary>
	/// 「魂結晶に変換」
	/// </summary>
	public const string GET_CREATURE_UI_BT_EXCHANGE				= "魂結晶に変換";
	
	/// <summary>
	/// 「重複合成する」
	/// </summary>
	public const string GET_CREATURE_UI_BT_MIX					= "重複合成する";
	
	/// <summary>
	/// 「[4088DBFF]魂結晶[FFFFFFFF]{0}[-]個[-]」
	/// </summary>
	public const string GET_CREATURE_UI_EXCHAGE_CRYSTAL_NUM		= "[4088DBFF]魂結晶[FFFFFFFF]{0}[-]個[-]";
	
	/// <summary>
	/// 「[FF2200FF]Exp[FFFFFFFF]{0}[-][-]」
	/// </summary>
	public const string GET_CREATURE_UI_MIX_CRYSTAL_NUM			= "[FF2200FF]Exp[FFFFFFFF]{0}[-][-]";
	
	/// <summary>
	/// 「{0}を獲得!!」
	/// </summary>
	public const string GET_CREATURE_UI_BBS_TITLE_GACHA			= "{0}を獲得!!";
	
	/// <summary>
	/// 「{0}を捕獲成功!!」
	/// </summary>
	public const string GET_CREATURE_UI_BBS_TITLE_QUEST			= "{0}を捕獲成功!!";
	
	/// <summary>
	/// 「{0}を獲得!!」
	/// </summary>
	public const string GET_CREATURE_UI_BBS_TITLE_PRESENT		= "{0}を獲得!!";
	
	/// <summary>
	/// 「未受け取りのクリ―チャーがあります。」
	/// </summary>
	public const string GET_CREATURE_UI_PAGE_INFO				= "未受け取りのクリ―チャーがあります。";

	/// <summary>
	/// 「弟子からの報告」
	/// </summary>
	public const string NOTIFICATION_OPTION_PRESENT_RESULT		= "弟子からの報告";

	/// <summary>
	/// 「闇商人の仕入れ更新」
	/// </summary>
	public const string NOTIFICATION_OPTION_GACHA_UPDATE		= "闇商人の仕入れ更新";

	/// <summary>
	/// 「その他」
	/// </summary>
	public const string NOTIFICATION_OPTION_OTHER				= "その他";
	
	/// <summary>
	/// 「重要なお知らせ」
	/// </summary>
	public const string NOTIFICATION_OPTION_IMPORTANT    		= "重要なお知らせ";
	
	/// <summary>
	/// 「{0}年{1}月{2}日 {3}まで」
	/// </summary>
	public const string LIMIT_DATE = "{0}年{1}月{2}日 {3}まで";
	
	/// <summary>
	/// 「捕獲計画」
	/// </summary>
	public const string UNITGETPLAN_UI_MAIN_TIPS_TITLE = "捕獲計画";

	/// <summary>
	/// 「ロックオンしたクリーチャーを獲得するための\nスケジュールを確認できます。\nロックオンはクリーチャー詳細で行えます。」
	/// </summary>
	public const string UNITGETPLAN_UI_MAIN_TIPS_MSG = "ロックオンしたクリーチャーを獲得するための\nスケジュールを確認できます。\nロックオンはクリーチャー詳細で行えます。";
	
	/// <summary>
	/// 「明日のプレゼント予定」
	/// </summary>
	public const string NEXT_PRESENT_UI_MAIN_TIPS_TITLE = "明日のプレゼント予定";
	
	/// <summary>
	/// 「次の10:00以降に受け取り可能になるプレゼント\n一覧です。受取りタイミングによっては内容が\n更新されることがあります。\n※予告なく変更となる場合もございます。」
	/// </summary>
	public const string NEXT_PRESENT_UI_MAIN_TIPS_MSG = "次の10:00以降に受け取り可能になるプレゼント\n一覧です。受取りタイミングによっては内容が\n更新されることがあります。\n※予告なく変更となる場合もございます。";
	
	/// <summary>
	/// 「Expボーナス獲得」
	/// </summary>
	public const string RESULT_GETEXP_UI_MAIN_TIPS_TITLE		= "Expボーナス獲得";
	
	/// <summary>
	/// 「挑戦した対戦や遠征に応じたExpを獲得できます。\n\n種族相性が◎のクリ―チャーを編成すると\n獲得できるExpにボーナスを得られます。\n\nプレミアム契約を行うと、得られるExpが増加します。\n※一部Expを獲得できないマップもあります。」
	/// </summary>
	public const string RESULT_GETEXP_UI_MAIN_TIPS_MSG			= "挑戦した対戦や遠征に応じたExpを獲得できます。\n\n種族相性が◎のクリ―チャーを編成すると\n獲得できるExpにボーナスを得られます。\n\nプレミアム契約を行うと、得られるExpが増加します。\n※一部Expを獲得できないマップもあります。";
	
	/// <summary>
	/// 「支給品」
	/// </summary>
	public const string DELIVERY_NAME			= "支給品";
	
	/// <summary>
	/// 「Good Game!」
	/// </summary>
	public const string DEFAULT_GREETING_TEXT = "Good Game!";
	
	/// <summary>
	/// 「あと{0}回」
	/// </summary>
	public const string PRESENT_COUNT			= "あと{0}回";

	
	/// <summary>
	/// 「フィールドを選択」
	/// </summary>
	public const string STAGE_MAKER_CREATE_STEP1_TIPS_TITLE		= "フィールドを選択";
	
	/// <summary>
	/// 「バトル背景とルールを選択します。\n背景は好みに合わせて選びましょう！」
	/// </summary>
	public const string STAGE_MAKER_CREATE_STEP1_TIPS_MESSAGE	= "バトル背景とルールを選択します。\n背景は好みに合わせて選びましょう！";
	
	/// <summary>
	/// 「出現アイテム選択」
	/// </summary>
	public const string STAGE_MAKER_CREATE_STEP2_TIPS_TITLE		= "出現アイテム選択";
	
	/// <summary>
	/// 「バトル中に出現するアイテムを選択できます。\n出現率は均等に割り振られます。」
	/// </summary>
	public const string STAGE_MAKER_CREATE_STEP2_TIPS_MESSAGE	= "バトル中に出現するアイテムを選択できます。\n出現率は均等に割り振られます。";
	
	/// <summary>
	/// 「出現ユニット選択」
	/// </summary>
	public const string STAGE_MAKER_CREATE_STEP3_TIPS_TITLE		= "出現ユニット選択";
	
	/// <summary>
	/// 「バトルに出現するユニットを選択できます。\n解放値分、同じユニットを複数選択出来ます。\n（解放値0⇒1体。解放値1⇒2体。）\n全ユニット解放値0での出現になります。」
	/// </summary>
	public const string STAGE_MAKER_CREATE_STEP3_TIPS_MESSAGE	= "バトルに出現するユニットを選択できます。\n解放値分、同じユニットを複数選択出来ます。\n（解放値0⇒1体。解放値1⇒2体。）\n全ユニット解放値0での出現になります。";
	
	/// <summary>
	/// 「ユニット配置」
	/// </summary>
	public const string STAGE_MAKER_CREATE_STEP4_TIPS_TITLE		= "ユニット配置";
	
	/// <summary>
	/// 「ユニットを1体～最大9体まで配置できます。」
	/// </summary>
	public const string STAGE_MAKER_CREATE_STEP4_TIPS_MESSAGE	= "ユニットを1体～最大9体まで配置できます。";

	/// <summary>
	/// 「思考とガーディアンを選択」
	/// </summary>
	public const string STAGE_MAKER_CREATE_STEP5_TIPS_TITLE		= "思考とガーディアンを選択";
	
	/// <summary>
	/// 「バトルでの行動思考を選びます。\n思考の深さによって「どれだけ\n相手の手を深く読むか」が決まります。」
	/// </summary>
	public const string STAGE_MAKER_CREATE_STEP5_TIPS_MESSAGE	= "バトルでの行動思考を選びます。\n思考の深さによって「どれだけ\n相手の手を深く読むか」が決まります。";
	
	/// <summary>
	/// 「タイトルとアイコン設定」
	/// </summary>
	public const string STAGE_MAKER_CREATE_STEP6_TIPS_TITLE		= "タイトルとアイコン設定";
	
	/// <summary>
	/// 「好みのタイトルとアイコン選びましょう。」
	/// </summary>
	public const string STAGE_MAKER_CREATE_STEP6_TIPS_MESSAGE	= "好みのタイトルとアイコン選びましょう。";
	
	/// <summary>
	/// 「【挑戦状】\nライバルアリーナVSでオリジナルステージ『{0}』(ステージID：{1})を作りました！挑戦を待つ！！\n\nvsとは⇒http://game.example/\n#ライバルアリーナ」
	/// </summary>
	public const string STAGE_MAKER_SHARE_MESSAGE_MINE			= "【挑戦状】\nライバルアリーナVSでオリジナルステージ『{0}』(ステージID：{1})を作りました！挑戦を待つ！！\n\nvsとは⇒http://game.example/\n#ライバルアリーナ";
    
	/// <summary>
	/// 「【メイカーズ】\n『{0}』\n(ステージID：{1})\n#ライバルアリーナ」
	/// </summary>
	public const string STAGE_MAKER_SHARE_MESSAGE_OTHERS		= "【メイカーズ】\n『{0}』\n(ステージID：{1})\n#ライバルアリーナ";
    
	/// <summary>
	/// 「【挑戦状】\nメイカーズで『{0}』(ステージID：{1})を作りました！挑戦を待つ！！」
	/// </summary>
	public const string STAGE_MAKER_SHARE_WORLD_BBS_MINE		= "【挑戦状】\nメイカーズで『{0}』(ステージID：{1})を作りました！挑戦を待つ！！";
	
	/// <summary>
	/// 「【メイカーズ】\n『{0}』\n(ステージID：{1})」
	/// </summary>
	public const string STAGE_MAKER_SHARE_WORLD_BBS_OTHERS		= "【メイカーズ】\n『{0}』\n(ステージID：{1})";
    
	/// <summary>
	/// 「友達に自分の作ったステージへの\n挑戦状をおくろう！」
	/// </summary>
	public const string STAGE_MAKER_SHARE_MAINMESSAGE_MINE		= "友達に自分の作ったステージへの\n挑戦状をおくろう！";
	
	/// <summary>
	/// 「このステージを友達に教えよう！」
	/// </summary>
	public const string STAGE_MAKER_SHARE_MAINMESSAGE_OTHERS	= "このステージを友達に教えよう！";
	
	/// <summary>
	/// 「※公開後はこのステージを編集できません※」
	/// </summary>
	public const string STAGE_MAKER_RESULT_TEXT_MYSTAGE_WIN		= "※公開後はこのステージを編集できません※";

	/// <summary>
	/// 「※クリアすると公開できます※」
	/// </summary>
	public const string STAGE_MAKER_RESULT_TEXT_MYSTAGE_LOSE	= "※クリアすると公開できます※";
	
	/// <summary>
	/// 「完 成」
	/// </summary>
	public const string STAGE_MAKER_IMAGE_DIALOG_COMPLETION_TITLE	 	= "完 成";
	
	/// <summary>
	/// 「公開されました！」
	/// </summary>
	public const string STAGE_MAKER_IMAGE_DIALOG_RELEASE_TITLE	 		= "公開されました！";
	
	/// <summary>
	/// 「ステージが完成しました！\nすぐに挑戦しますか？\nクリアすると公開することができます」
	/// </summary>
	public const string STAGE_MAKER_IMAGE_DIALOG_COMPLETION				= "ステージが完成しました！\nすぐに挑戦しますか？\nクリアすると公開することができます";

	/// <summary>
	/// 「あなたのステージが公開されました\nさっそくライバルにシェアしてみましょう\n※反映までに時間がかかる場合があります※」
	/// </summary>
	public const string STAGE_MAKER_IMAGE_DIALOG_RELEASE				= "あなたのステージが公開されました\nさっそくライバルにシェアしてみましょう\n※反映までに時間がかかる場合があります※";
	
	/// <summary>
	/// 「タイトルが設定されていません」
	/// </summary>
	public const string STAGE_MAKER_NO_TITLE							= "タイトルが設定されていません";

	/// <summary>
	/// 「挑戦」
	/// </summary>
	public const string STAGE_MAKER_CHALLENGE							= "挑戦";
	
	/// <summary>
	/// 「保存」
	/// </summary>
	public const string STAGE_MAKER_SAVE								= "保存";
	
	/// <summary>
	/// 「[ffb400]ステージID: [-]{0}」
	/// </summary>
	public const string STAGE_MAKER_STAGE_ID_FORMAT						= "[ffb400]ステージID: [-]{0}";
	
	/// <summary>
	/// 「ターン以内」
	/// </summary>
	public const string STAGE_MAKER_STAGE_WITHIN_TURN					= "ターン以内";
	
	/// <summary>
	/// 「未クリア」
	/// </summary>
	public const string STAGE_MAKER_NOT_CLEARED							= "未クリア";	
	
	/// <summary>
	/// 「公開」
	/// </summary>
	public const string STAGE_MAKER_RELEASE 							= "公開";	
		
	/// <summary>
	/// 「公開中」
	/// </summary>
	public const string STAGE_MAKER_NOW_OPEN 							= "公開中";
	
	/// <summary>
	/// 「公開停止」
	/// </summary>
	public const string STAGE_MAKER_DISCONTINUATION						= "公開停止";

	/// <summary>
	/// 「公開待ち」
	/// </summary>
	public const string STAGE_MAKER_PENDING_WAIT						= "公開待ち";
	
	/// <summary>
	/// 「ヒーロー選択から再挑戦しますか？」
	/// </summary>
	public const string STAGE_MAKER_CHALLENGE_AGAIN_MESSAGE				= "ヒーロー選択から再挑戦しますか？";	
	
	/// <summary>
	/// 「編集をすると再度クリアしなければ公開できません\nよろしいでしょうか？」
	/// </summary>
	public const string STAGE_MAKER_EDIT_CONFIRMATION					= "編集をすると再度クリアしなければ公開できません\nよろしいでしょうか？";	

	/// <summary>
	/// 「お気に入り上限に達しています」
	/// </summary>
	public const string STAGE_MAKER_MAX_FAVORITE_ERROR = "お気に入り上限に達しています";

	/// <summary>
	/// 「設定失敗」
	/// </summary>
	public const string STAGE_MAKER_SETTING_FAILURE_TITLE = "設定失敗";

	/// <summary>
	/// 「1体以上ユニットを配置して下さい」
	/// </summary>
	public const string STAGE_MAKER_SETTING_FAILURE_MESSAGE = "1体以上ユニットを配置して下さい";

	/// <summary>
	/// 「作成中のステージは保存されません。\nトップへ移動しますか？」
	/// </summary>
	public const string STAGE_MAKER_CREATE_CAUTION						= "作成中のステージは保存されません。\nトップへ移動しますか？";

	/// <summary>
	/// 「出現アイテムを選ぶかアイテム出現なしに\n設定してください」
	/// </summary>
	public const string STAGE_MAKER_ITEM_SELECT_CAUTION					= "出現アイテムを選ぶかアイテム出現なしに\n設定してください";

	/// <summary>
	/// 「1体以上ユニットを選択して下さい」
	/// </summary>
	public const string STAGE_MAKER_UNIT_SELECT_CAUTION					= "1体以上ユニットを選択して下さい";
		
	/// <summary>
	/// 「該当するステージがありません」
	/// </summary>
	public const string STAGE_MAKER_NOTHING_STAGE						= "該当するステージがありません";
		
	/// <summary>
	/// 「ステージ数」
	/// </summary>
	public const string STAGE_MAKER_STAGE_COUNT							= "ステージ数";
	
	/// <summary>
	/// 「このステージを公開しますか」
	/// </summary>
	public const string STAGE_MAKER_RELEASE_CONFIRMATION				= "このステージを公開しますか";
	
	/// <summary>
	/// 「このステージを削除しますか？\n※反映までに時間がかかる場合があります※」
	/// </summary>
	public const string STAGE_MAKER_DELETE_CONFIRMATION					= "このステージを削除しますか？\n※反映までに時間がかかる場合があります※";

	/// <summary>
	/// 「既に同じファイル名の画像が存在します。」
	/// </summary>
	public const string SHARE_SAVE_OVERLAP_ERROR						= "既に同じファイル名の画像が存在します。";

	/// <summary>
	/// 「画像を保存しました」
	/// </summary>
	public const string SHARE_SAVE_COMPLETE								= "画像を保存しました";

	/// <summary>
	/// 「{0}/{1}\n\n{2}\nSecret：{3}\n\n#ライバルアリーナ」
	/// </summary>
	public const string SHARE_MESSAGE_UNIT_DETAILS						= "{0}/{1}\n\n{2}\nSecret：{3}\n\n#ライバルアリーナ";

	/// <summary>
	/// 「Name：{0}\nDeck：{1}\nHero：{2}\nMembers：{3}\n\n#ライバルアリーナ」
	/// </summary>
	public const string SHARE_MESSAGE_PARTY_CONSTRACTION				= "Name：{0}\nDeck：{1}\nHero：{2}\nMembers：{3}\n\n#ライバルアリーナ";

	/// <summary>
	/// 「Name：{0}\nArena：{1}\nRate：{2}\nRePlayID：{3}\n\n#ライバルアリーナ」
	/// </summary>
	public const string SHARE_MESSAGE_PVP_RESULT						= "Name：{0}\nArena：{1}\nRate：{2}\nRePlayID：{3}\n\n#ライバルアリーナ";

	/// <summary>
	/// 「{0}が落ち込んでいます。\n何が起きた？\\n\n#ライバルアリーナ #ピックアップ大喜利」
	/// </summary>
	public const string SHARE_MESSAGE_GACHA_PICKUP_TEMPLE1				= "{0}が落ち込んでいます。\n何が起きた？\\n\n#ライバルアリーナ #ピックアップ大喜利";

	/// <summary>
	/// 「{0}と結婚することになりました。\n\n一番の決め手となったのは？\n\n#ライバルアリーナ #ピックアップ大喜利」
	/// </summary>
	public const string SHARE_MESSAGE_GACHA_PICKUP_TEMPLE2				= "{0}と結婚することになりました。\n\n一番の決め手となったのは？\n\n#ライバルアリーナ #ピックアップ大喜利";
	
	/// <summary>
	/// 「セリフを入れて下さい。\n\n{0}:「」\n{1}:「」\n{0}:「」\n２人：「わかる～～ｗ」\n\n#ライバルアリーナ #ピックアップ大喜利」
	/// </summary>
	public const string SHARE_MESSAGE_GACHA_PICKUP_TEMPLE3				= "セリフを入れて下さい。\n\n{0}:「」\n{1}:「」\n{0}:「」\n２人：「わかる～～ｗ」\n\n#ライバルアリーナ #ピックアップ大喜利";
	
	/// <summary>
	/// 「{0}は{1}に重大な隠し事をしています。\n\nその隠し事とは？\n\n#ライバルアリーナ #ピックアップ大喜利」
	/// </summary>
	public const string SHARE_MESSAGE_GACHA_PICKUP_TEMPLE4				= "{0}は{1}に重大な隠し事をしています。\n\nその隠し事とは？\n\n#ライバルアリーナ #ピックアップ大喜利";
	
	/// <summary>
	/// 「セリフを入れてください。\n\n{0}：「」\n{2}：「」\n{0}：「」\n{1}：「んなバカな。」\n\n#ライバルアリーナ #ピックアップ大喜利」
	/// </summary>
	public const string SHARE_MESSAGE_GACHA_PICKUP_TEMPLE5				= "セリフを入れてください。\n\n{0}：「」\n{2}：「」\n{0}：「」\n{1}：「んなバカな。」\n\n#ライバルアリーナ #ピックアップ大喜利";
	
	/// <summary>
	/// 「{0}と{2}が{1}についてどうしても許せないこととは？\n\n#ライバルアリーナ #ピックアップ大喜利」
	/// </summary>
	public const string SHARE_MESSAGE_GACHA_PICKUP_TEMPLE6				= "{0}と{2}が{1}についてどうしても許せないこととは？\n\n#ライバルアリーナ #ピックアップ大喜利";
	
	/// <summary>
	/// 「{0}は{1}に勝つ。\n{1}は{2}に勝つ。\n{2}は{0}に勝つ。\n\nこれ、なーーんだ？\n\n#ライバルアリーナ #ピックアップ大喜利」
	/// </summary>
	public const string SHARE_MESSAGE_GACHA_PICKUP_TEMPLE7				= "{0}は{1}に勝つ。\n{1}は{2}に勝つ。\n{2}は{0}に勝つ。\n\nこれ、なーーんだ？\n\n#ライバルアリーナ #ピックアップ大喜利";
	
	/// <summary>
	/// 「返事がない・・ただのピックアップ無しBOXのようだ・・・\n\n#ライバルアリーナ」
	/// </summary>
	public const string SHARE_MESSAGE_GACHA_NO_PICKUP					= "返事がない・・ただのピックアップ無しBOXのようだ・・・\n\n#ライバルアリーナ";

	/// <summary>
	/// 「クリーチャー」
	/// </summary>
	public const string UNIT_TYPE_NAME_CREATURE = "クリーチャー";

	/// <summary>
	/// 「ヒーロー」
	/// </summary>
	public const string UNIT_TYPE_NAME_HERO = "ヒーロー";

	/// <summary>
	/// 「RATE 」
	/// </summary>
	public const string ARENA_UI_RATING_TEXT_1 							= "RATE ";
	
	/// <summary>
	/// 「未参加」
	/// </summary>
	public const string ARENA_UI_RATING_TEXT_2 							= "未参加";
	
	/// <summary>
	/// 「レート制限 : \n公式戦レート\n{0}.{1}以上」
	/// </summary>
	public const string ARENA_UI_REQUIRE_RATE							= "レート制限 : \n公式戦レート\n{0}.{1}以上";
	
	/// <summary>
	/// 「制限無し」
	/// </summary>
	public const string ARENA_UI_NO_LIMIT								= "制限無し";
		
	/// <summary>
	/// 「M月d日H時mm分」
	/// </summary>
	public const string ARENA_UI_END_DATE								= "M月d日H時mm分";
	
	/// <summary>
	/// 「《第{0}期》」
	/// </summary>
	public const string ARENA_UI_PERIOD									= "《第{0}期》";
	
	/// <summary>
	/// 「契約中」
	/// </summary>
	public const string ARENA_UI_UNDER_CONTRACT							= "契約中";
	
	/// <summary>
	/// 「契約する」
	/// </summary>
	public const string ARENA_UI_CONTRACT								= "契約する";
	
	/// <summary>
	/// 「勝利時獲得Exp {0}」
	/// </summary>
	public const string ARENA_UI_WIN_EXP								= "勝利時獲得Exp {0}";

	/// <summary>
	/// 「{0}枚(所持数{1}枚)」
	/// </summary>
	public const string ARENA_UI_CONSUMPTION_TICKET						= "{0}枚(所持数{1}枚)";

	/// <summary>
	/// 「参加不可」
	/// </summary>
	public const string ARENA_UI_NO_PARTICIPATION						= "参加不可";	
	
	/// <summary>
	/// 「チケット購入」
	/// </summary>
	public const string ARENA_UI_PURCHASE_TICKET						= "チケット購入";
	
	/// <summary>
	/// 「退室失敗」
	/// </summary>
	public const string ARENA_UI_LEAVE_FAILURE							= "退室失敗";
	
	/// <summary>
	/// 「マッチング相手が現れた為、退室に失敗しました」
	/// </summary>
	public const string ARENA_UI_LEAVE_FAILURE_MESSAGE					= "マッチング相手が現れた為、退室に失敗しました";
	
	/// <summary>
	/// 「対戦相手が見つかりませんでした」
	/// </summary>
	public const string ARENA_UI_MATCHING_NOT_FIND_TITLE				= "対戦相手が見つかりませんでした";
	
	/// <summary>
	/// 「もう一度対戦相手を探しますか？」
	/// </summary>
	public const string ARENA_UI_MATCHING_NOT_FIND_MESSAGE				= "もう一度対戦相手を探しますか？";

	/// <summary>
	/// 「退室する」
	/// </summary>
	public const string ARENA_UI_MATCHING_LEAVE							= "退室する";

	/// <summary>
	/// 「ブロック解除」
	/// </summary>
	public const string BLACK_LIST_CANCELLATION_TITLE					= "ブロック解除";

	/// <summary>
	/// 「{0}さんのブロックを解除しました」
	/// </summary>
	public const string BLACK_LIST_CANCELLATION_MESSAGE					= "{0}さんのブロックを解除しました";

	/// <summary>
	/// 「ブロックユーザーが存在しません」
	/// </summary>
	public const string BLACK_LIST_NO_MEMBER_TITLE						= "ブロックユーザーが存在しません";

	/// <summary>
	/// 「現在ブロックしているユーザーが存在しません\nメインページに戻ります。」
	/// </summary>
	public const string BLACK_LIST_NO_MEMBER_MESSAGE					= "現在ブロックしているユーザーが存在しません\nメインページに戻ります。";

	/// <summary>
	/// 「現在」
	/// </summary>
	public const string UNITI_GET_PLAN_UI_DATE_NOW = "現在";
	
	/// <summary>
	/// 「{0}日後」
	/// </summary>
	public const string UNITI_GET_PLAN_UI_DATE_AFTER = "{0}日後";
	
	/// <summary>
	/// 「解放値({0}/{1}) 」
	/// </summary>
	public const string GET_EXP_UI_RELEASE_VALUE						= "解放値({0}/{1}) ";

	/// <summary>
	/// 「次まであと 」
	/// </summary>
	public const string GET_EXP_UI_NEXT									= "次まであと ";
	
	/// <summary>
	/// 「解放値MAX」
	/// </summary>
	public const string GET_EXP_UI_RELEASE_VALUE_MAX					= "解放値MAX";
	
	/// <summary>
	/// 「コスト◎({0}/{1}){2}%」
	/// </summary>
	public const string GET_EXP_UI_AFFINITY_BONUS_RATE					= "コスト◎({0}/{1}){2}%";

	/// <summary>
	/// 「[FFFFFFFF]{0}を購入します。\nよろしいですか？[-]」
	/// </summary>
	public const string SKIN_CONFIRM_UI_BUY_MESSAGE = "[FFFFFFFF]{0}を購入します。\nよろしいですか？[-]";
	
	/// <summary>
	/// 「[EEA902FF]このスキンのオリジナルとなるユニットを\n所持していませんが本当に購入しますか？[-]」
	/// </summary>
	public const string SKIN_CONFIRM_UI_NOT_HAVE_ORIGINAL = "[EEA902FF]このスキンのオリジナルとなるユニットを\n所持していませんが本当に購入しますか？[-]";
	
	/// <summary>
	/// 「[EEA902FF]{0}が不足しているため購入できません。[-]」
	/// </summary>
	public const string SKIN_CONFIRM_UI_LACK = "[EEA902FF]{0}が不足しているため購入できません。[-]";
	
	/// <summary>
	/// 「無し」
	/// </summary>
	public const string MINI_DETAIL_NONE = "無し";

	/// <summary>
	/// 「戦闘不能」
	/// </summary>
	public const string MINI_DETAIL_UNABLE_TO_FIGHT					= "戦闘不能";

	/// <summary>
	/// 「相性 [ffb400]◎-{0}[-]{1} [ff8c8c]○-{2}[-]{3}」
	/// </summary>
	public const string MINI_DETAIL_COMPATIBILITY_HERO				= "相性 [ffb400]◎-{0}[-]{1} [ff8c8c]○-{2}[-]{3}";

	/// <summary>
	/// 「種族 {0} {1} {2}」
	/// </summary>
	public const string MINI_DETAIL_COMPATIBILITY_CREATURE			= "種族 {0} {1} {2}";

	/// <summary>
	/// 「対戦相手不在」
	/// </summary>
	public const string ELECTION_UI_ABSENCE_TITLE						= "対戦相手不在";
	
	/// <summary>
	/// 「マッチング相手が退室した為、対戦を開始できませんでした」
	/// </summary>
	public const string ELECTION_UI_ABSENCE_MESSAGE						= "マッチング相手が退室した為、対戦を開始できませんでした";
	
	/// <summary>
	/// 「設定失敗」
	/// </summary>
	public const string NG_WORD_UI_TITLE								= "設定失敗";
	
	/// <summary>
	/// 「不適切な言葉が使用されています」
	/// </summary>
	public const string NG_WORD_UI_MESSAGE								= "不適切な言葉が使用されています";
	
	/// <summary>
	/// 「チケット\n購入」
	/// </summary>
	public const string ITEM_LIST_TICKET_PURCHASE						= "チケット\n購入";
	
	/// <summary>
	/// 「メダル\n交換」
	/// </summary>
	public const string ITEM_LIST_TICKET_EXCHANGE						= "メダル\n交換";
	
	/// <summary>
	/// 「所持チケット」
	/// </summary>
	public const string TICKET_LIST_PASSESSION_TICKET					= "所持チケット";
	
	/// <summary>
	/// 「所持遠征チケット」
	/// </summary>
	public const string TICKET_LIST_PASSESSION_QUEST_TICKET				= "所持遠征チケット";
	
	/// <summary>
	/// 「所持対戦チケット」
	/// </summary>
	public const string TICKET_LIST_PASSESSION_BATTLE_TICKET			= "所持対戦チケット";
	
	/// <summary>
	/// 「ユーザー名 : {0}\n\nこの名前でいいですか？」
	/// </summary>
	public const string NAME_ENTRY_DONE									= "ユーザー名 : {0}\n\nこの名前でいいですか？";
	
	/// <summary>
	/// 「ユーザー登録に失敗しました。\n再度実行してください。」
	/// </summary>
	public const string NAME_ENTRY_REGIST_FAILURE						= "ユーザー登録に失敗しました。\n再度実行してください。";
	
	/// <summary>
	/// 「UserIDが入力されていません」
	/// </summary>
	public const string SEND_MIGRATION_CODE_NO_ID_INPUT					= "UserIDが入力されていません";
	
	/// <summary>
	/// 「引継ぎコードが入力されていません」
	/// </summary>
	public const string SEND_MIGRATION_CODE_NO_CODE_INPUT				= "引継ぎコードが入力されていません";
	
	/// <summary>
	/// 「引き継ぎが完了しました。」
	/// </summary>
	public const string SEND_MIGRATION_CODE_SUCCESS_MESSAGE				= "引き継ぎが完了しました。";
	
	/// <summary>
	/// 「引き継ぎが失敗しました。」
	/// </summary>
	public const string SEND_MIGRATION_CODE_FAILURE_MESSAGE				= "引き継ぎが失敗しました。";

	/// <summary>
	/// 「装備中パーツ」
	/// </summary>
	public const string ENBLEM_UI_EQUIPPED_PARTS							= "装備中パーツ";

	/// <summary>
	/// 「第{0:D3}期」
	/// </summary>
	public const string BATTLE_PERIOD										= "第{0:D3}期";
	
	/// <summary>
	/// 「{0:D3}勝 {1:D3}敗」
	/// </summary>
	public const string BATTLE_WIN_LOSE										= "{0:D3}勝 {1:D3}敗";
	
	/// <summary>
	/// 「挑戦失敗」
	/// </summary>
	public const string FREE_BATTLE_CHALLENGE_FAILURE_TITLE = "挑戦失敗";
	
	/// <summary>
	/// 「挑戦が成立しませんでした」
	/// </summary>
	public const string FREE_BATTLE_CHALLENGE_FAILURE_MESSAGE = "挑戦が成立しませんでした";

	/// <summary>
	/// 「キャンセル失敗」
	/// </summary>
	public const string FREE_BATTLE_CANCEL_FAILURE_TITLE = "キャンセル失敗";
	
	/// <summary>
	/// 「挑戦相手が挑戦を承諾している為、キャンセルできませんでした。」
	/// </summary>
	public const string FREE_BATTLE_CANCEL_FAILURE_MESSAGE = "挑戦相手が挑戦を承諾している為、キャンセルできませんでした。";
	
	/// <summary>
	/// 「挑戦が取り消されました」
	/// </summary>
	public const string FREE_BATTLE_CHALLENGE_CANCEL = "挑戦が取り消されました";

	/// <summary>
	/// 「チャレンジ」
	/// </summary>
	public const string FREE_BATTLE_CHALLENGE = "チャレンジ";

	/// <summary>
	/// 「カスタマイズ」
	/// </summary>
	public const string FREE_BATTLE_CUSTOMIZE = "カスタマイズ";

	/// <summary>
	/// 「合言葉設定」
	/// </summary>
	public const string FREE_BATTLE_WATCH_WORD_SETTING = "合言葉設定";

	/// <summary>
	/// 「パスワードに使用できるのは以下の文字のみです」
	/// </summary>
	public const string FREE_BATTLE_WATCH_WORD_ERROR_MESSAGE1 = "パスワードに使用できるのは以下の文字のみです";

	/// <summary>
	/// 「合言葉を変更してください\n入力した合言葉に不適切な文字が含まれています。」
	/// </summary>
	public const string FREE_BATTLE_WATCH_WORD_ERROR_MESSAGE2 = "合言葉を変更してください\n入力した合言葉に不適切な文字が含まれています。";
	
	/// <summary>
	/// 「同じ合言葉を入れた人とマッチングされます。\n合言葉には以下の文字が使用できます。」
	/// </summary>
	public const string FREE_BATTLE_WATCH_WORD_ERROR_MESSAGE3 = "同じ合言葉を入れた人とマッチングされます。\n合言葉には以下の文字が使用できます。";

	/// <summary>
	/// 「対戦デッキ選択」
	/// </summary>
	public const string FREE_BATTLE_DECK_SELECT_TITLE = "対戦デッキ選択";

	/// <summary>
	/// 「対戦デッキの選択が同じ相手とマッチングされます。\n「チャレンジ」は決められたデッキ、「カスタマイズ」は自分のデッキで対戦します。」
	/// </summary>
	public const string FREE_BATTLE_DECK_SELECT_MESSAGE = "対戦デッキの選択が同じ相手とマッチングされます。\n「チャレンジ」は決められたデッキ、「カスタマイズ」は自分のデッキで対戦します。";

	/// <summary>
	/// 「らんだむまっち」
	/// </summary>
	public const string FREE_BATTLE_RANDOM_MATCH_PASS = "らんだむまっち";

	/// <summary>
	/// 「位置情報取得失敗」
	/// </summary>
	public const string FREE_BATTLE_LOCATION_INFORMATION_ERROR_TITLE = "位置情報取得失敗";
	
	/// <summary>
	/// 「位置情報の取得が許可されていません。\nこの機能を利用する為にはアプリ設定から位置情報の取得を許可してください。」
	/// </summary>
	public const string FREE_BATTLE_LOCATION_INFORMATION_ERROR_MESSAGE1 = "位置情報の取得が許可されていません。\nこの機能を利用する為にはアプリ設定から位置情報の取得を許可してください。";

	/// <summary>
	/// 「位置情報の取得に失敗しました。」
	/// </summary>
	public const string FREE_BATTLE_LOCATION_INFORMATION_ERROR_MESSAGE2 = "位置情報の取得に失敗しました。";
	
	/// <summary>
	/// 「マスタリー状況」
	/// </summary>
	public const string GNAVI_MASTERY_STATE = "マスタリー状況";
	
	/// <summary>
	/// 「第{0:000}期」
	/// </summary>
	public const string GNAVI_PERIOD = "第{0:000}期";
	
	/// <summary>
	/// 「ブラウザへ移動」
	/// </summary>
	public const string MAINTENANCE_UI_CHANGE_BROWSER = "ブラウザへ移動";
	
	/// <summary>
	/// 「アプリ終了」
	/// </summary>
	public const string MAINTENANCE_UI_END_APPLICATION = "アプリ終了";
	
	/// <summary>
	/// 「ブロック」
	/// </summary>
	public const string MESSAGE_UI_BLOCK = "ブロック";
	
	/// <summary>
	/// 「通報」
	/// </summary>
	public const string MESSAGE_UI_REPORT = "通報";
	
	/// <summary>
	/// 「送信完了」
	/// </summary>
	public const string MESSAGE_UI_SEND_COMPLETE = "送信完了";
	
	/// <summary>
	/// 「通信板」
	/// </summary>
	public const string MESSAGE_UI_COMMUNICATION_BOARD = "通信板";
	
	/// <summary>
	/// 「評価板」
	/// </summary>
	public const string MESSAGE_UI_EVALUATION_BOARD = "評価板";
	
	/// <summary>
	/// 「募集板」
	/// </summary>
	public const string MESSAGE_UI_RECRUITMENT_BOARD = "募集板";
	
	/// <summary>
	/// 「攻略板」
	/// </summary>
	public const string MESSAGE_UI_CAPTURE_BOARD = "攻略板";
	
	/// <summary>
	/// 「ワールド板」
	/// </summary>
	public const string MESSAGE_UI_WORLD_BOARD = "ワールド板";
	
	/// <summary>
	/// 「サークル」
	/// </summary>
	public const string MESSAGE_UI_CIRCLE = "サークル";
	
	/// <summary>
	/// 「自分」
	/// </summary>
	public const string MESSAGE_UI_MINE = "自分";
	
	/// <summary>
	/// 「の」
	/// </summary>
	public const string MESSAGE_UI_TO = "の";
	
	/// <summary>
	/// 「宛先無し」
	/// </summary>
	public const string MESSAGE_UI_NO_DESTINATION = "宛先無し";
	
	/// <summary>
	/// 「オープンな雑談板」
	/// </summary>
	public const string MESSAGE_UI_WORLD_BOARD_DESCRIPTION = "オープンな雑談板";
	
	/// <summary>
	/// 「設定中のエンブレム毎の雑談板」
	/// </summary>
	public const string MESSAGE_UI_EMBLEM_BOARD_DESCRIPTION = "設定中のエンブレム毎の雑談板";
	
	/// <summary>
	/// 「自分宛のコメント」
	/// </summary>
	public const string MESSAGE_UI_TOME_BOARD_DESCRIPTION = "自分宛のコメント";
	
	/// <summary>
	/// 「自分が書き込んだコメントの履歴」
	/// </summary>
	public const string MESSAGE_UI_FROM_ME_BOARD_DESCRIPTION = "自分が書き込んだコメントの履歴";
	
	/// <summary>
	/// 「フォローの書き込み」
	/// </summary>
	public const string MESSAGE_UI_TIME_LINE_BOARD_DESCRIPTION = "フォローの書き込み";
	
	/// <summary>
	/// 「※最大100件表示」
	/// </summary>
	public const string MESSAGE_UI_MAX_MESSAGE_COUNT = "※最大100件表示";
	
	/// <summary>
	/// 「閲覧通信板の選択」
	/// </summary>
	public const string MESSAGE_UI_SELECT_BOARD = "閲覧通信板の選択";
	
	/// <summary>
	/// 「送信先の選択」
	/// </summary>
	public const string MESSAGE_UI_SELECT_SEND_USER = "送信先の選択";
	
	/// <summary>
	/// 「ブロックしますか？」
	/// </summary>
	public const string MESSAGE_UI_BLOCK_TITLE = "ブロックしますか？";
	
	/// <summary>
	/// 「※ブロックしたプレイヤーは\nあなたの通信板に発信ができなくなります\n\n※ブロックの解除はオプション内の\nブロック管理から実行できます」
	/// </summary>
	public const string MESSAGE_UI_BLOCK_MESSAGE = "※ブロックしたプレイヤーは\nあなたの通信板に発信ができなくなります\n\n※ブロックの解除はオプション内の\nブロック管理から実行できます";
	
	/// <summary>
	/// 「通報しますか？」
	/// </summary>
	public const string MESSAGE_UI_REPORT_TITLE = "通報しますか？";
	
	/// <summary>
	/// 「※一定数の通報を受けたコメントは\n自動的に削除されます\n\n※一定数の通報を受けたプレイヤーは\nコメント停止期間が適用されます」
	/// </summary>
	public const string MESSAGE_UI_REPORT_MESSAGE = "※一定数の通報を受けたコメントは\n自動的に削除されます\n\n※一定数の通報を受けたプレイヤーは\nコメント停止期間が適用されます";
	
	/// <summary>
	/// 「{0}さんをブロックしました」
	/// </summary>
	public const string MESSAGE_UI_BLOCK_RESULT = "{0}さんをブロックしました";
	
	/// <summary>
	/// 「このコメントを通報しました」
	/// </summary>
	public const string MESSAGE_UI_REPORT_RESULT = "このコメントを通報しました";
	
	/// <summary>
	/// 「Twitterにも投稿」
	/// </summary>
	public const string MESSAGE_UI_TWITTER_POST = "Twitterにも投稿";
	
	/// <summary>
	/// 「Twitterにも投稿\n(アカウント連携で使用可能)」
	/// </summary>
	public const string MESSAGE_UI_TWITTER_POST_DESCRIPTION = "Twitterにも投稿\n(アカウント連携で使用可能)";
	
	/// <summary>
	/// 「#ライバルアリーナ」
	/// </summary>
	public const string MESSAGE_UI_POST_TAG = "#ライバルアリーナ";
	
	/// <summary>
	/// 「Twitterへの投稿に失敗しました。リトライしますか？」
	/// </summary>
	public const string MESSAGE_UI_POST_ERROR = "Twitterへの投稿に失敗しました。リトライしますか？";

	/// <summary>
	/// 「投稿完了」
	/// </summary>
	public const string MESSAGE_UI_POST_COMPLETE_TITLE					= "投稿完了";
	
	/// <summary>
	/// 「投稿失敗」
	/// </summary>
	public const string MESSAGE_UI_POST_FAILURE_TITLE					= "投稿失敗";
	
	/// <summary>
	/// 「コメント投稿完了しました」
	/// </summary>
	public const string MESSAGE_UI_POST_COMPLETE_MESSAGE				= "コメント投稿完了しました";
	
	/// <summary>
	/// 「\n[Replay ID : {0}]」
	/// </summary>
	public const string MESSAGE_UI_REPLAY_ID							= "\n[Replay ID : {0}]";

	/// <summary>
	/// 「フォローする」
	/// </summary>
	public const string RIVAL_UI_FOLLOW									= "フォローする";

	/// <summary>
	/// 「フォロー解除」
	/// </summary>
	public const string RIVAL_UI_CANCELLATION							= "フォロー解除";
	
	/// <summary>
	/// 「フォロー上限数に達しています」
	/// </summary>
	public const string RIVAL_UI_MAX_FOLLOW								= "フォロー上限数に達しています";
	
	/// <summary>
	/// 「フォロワー上限数に達しています」
	/// </summary>
	public const string RIVAL_UI_MAX_FOLLOWER							= "フォロワー上限数に達しています";
	
	/// <summary>
	/// 「フォロー済みです」
	/// </summary>
	public const string RIVAL_UI_FOLLOWED								= "フォロー済みです";
	
	/// <summary>
	/// 「フォローに失敗しました」
	/// </summary>
	public const string RIVAL_UI_FAILURE_FOLLOW							= "フォローに失敗しました";
	
	/// <summary>
	/// 「フォローしました」
	/// </summary>
	public const string RIVAL_UI_FOLLOW_COMPLETE						= "フォローしました";
	
	/// <summary>
	/// 「フォロー解除しました」
	/// </summary>
	public const string RIVAL_UI_FOLLOW_CANCELLATION					= "フォロー解除しました";
	
	/// <summary>
	/// 「フォロー解除に失敗しました」
	/// </summary>
	public const string RIVAL_UI_FOLLOW_CANCELLATION_ERROR				= "フォロー解除に失敗しました";
	
	/// <summary>
	/// 「{0}のデッキ」
	/// </summary>
	public const string RIVAL_UI_USER_NAME_DECK							= "{0}のデッキ";
	
	/// <summary>
	/// 「{0:000}勝 {1:000}敗」
	/// </summary>
	public const string RIVAL_UI_WIN_LOSE								= "{0:000}勝 {1:000}敗";
	
	/// <summary>
	/// 「師匠」
	/// </summary>
	public const string RIVAL_UI_MASTER									= "師匠";
	
	/// <summary>
	/// 「検索・招待」
	/// </summary>
	public const string RIVAL_UI_SEARCH_INVITATION						= "検索・招待";
	
	/// <summary>
	/// 「レート降順」
	/// </summary>
	public const string RIVAL_UI_RATE_DESCENDING_ORDER					= "レート降順";
	
	/// <summary>
	/// 「レート昇順」
	/// </summary>
	public const string RIVAL_UI_RATE_ASCENDING_ORDER					= "レート昇順";
	
	/// <summary>
	/// 「フォロー新順」
	/// </summary>
	public const string RIVAL_UI_RATE_FOLLOW_NEW						= "フォロー新順";
	
	/// <summary>
	/// 「フォロー旧順」
	/// </summary>
	public const string RIVAL_UI_RATE_FOLLOW_OLD						= "フォロー旧順";

	/// <summary>
	/// 「{0}数 {1}/{2}」
	/// </summary>
	public const string RIVAL_UI_COUNT_FORMAT							= "{0}数 {1}/{2}";
	
	/// <summary>
	/// 「該当IDのユーザーは存在しません」
	/// </summary>
	public const string RIVAL_UI_SEARCH_ERROR							= "該当IDのユーザーは存在しません";
	
	/// <summary>
	/// 「{0} {1}個」
	/// </summary>
	public const string MISSION_UI_COUNT								= "{0} {1}個";
	
	/// <summary>
	/// 「進行度 {0}/{1}」
	/// </summary>
	public const string MISSION_UI_PROGRESS								= "進行度 {0}/{1}";
		
	/// <summary>
	/// 「次のデイリーミッションまで」
	/// </summary>
	public const string MISSION_UI_NEXT_MISSION							= "次のデイリーミッションまで";
	
	/// <summary>
	/// 「あと{0}:{1}」
	/// </summary>
	public const string MISSION_UI_CLEAR_TIME							= "あと{0}:{1}";

	/// <summary>
	/// 「残り{0}:{1}」
	/// </summary>
	public const string MISSION_UI_TIME_LIMIT							= "残り{0}:{1}";

	/// <summary>
	/// 「次の支給品配布まで{0:D2}:{1:D2}:{2:D2}」
	/// </summary>
	public const string MYPAGE_UI_SUPPLIED_GOODS_LIMIT_TIME				= "次の支給品配布まで{0:D2}:{1:D2}:{2:D2}";
	
	/// <summary>
	/// 「ページ再読み込みで受け取り可能」
	/// </summary>
	public const string MYPAGE_UI_SUPPLIED_GOODS_RELOAD					= "ページ再読み込みで受け取り可能";
	
	/// <summary>
	/// 「{0}戦 {1}勝 {2}敗 {3}引き分け」
	/// </summary>
	public const string MYPAGE_UI_MINI_CHARA_WIN_LOSE					= "{0}戦 {1}勝 {2}敗 {3}引き分け";
	
	/// <summary>
	/// 「未設定」
	/// </summary>
	public const string MYPAGE_UI_MINI_CHARA_NO_NAME					= "未設定";
	
	/// <summary>
	/// 「スター{0}個」
	/// </summary>
	public const string MYPAGE_UI_MINI_CHARA_GET_STAR					= "スター{0}個";

	/// <summary>
	/// 「弟子」
	/// </summary>
	public const string MYPAGE_UI_MINI_CHARA_DISCIPLE					= "弟子";
	
	/// <summary>
	/// 「コストオーバーをしているデッキがあります。\n編成の見直しをしてください。」
	/// </summary>
	public const string MYPAGE_UI_COST_OVER_DIALOG						= "コストオーバーをしているデッキがあります。\n編成の見直しをしてください。";

	/// <summary>
	/// 「設定した弟子がバトルでオート指示を出したり、\n対戦に出場したりします。」
	/// </summary>
	public const string MYPAGE_UI_MINI_CHARA_DISCIPLE_DESCRIPTION		= "設定した弟子がバトルでオート指示を出したり、\n対戦に出場したりします。";
	
	/// <summary>
	/// 「観戦」
	/// </summary>
	public const string MYPAGE_UI_WATCHING_TITLE						= "観戦";
	
	/// <summary>
	/// 「{0}が試合中です。観戦しますか？」
	/// </summary>
	public const string MYPAGE_UI_WATCHING_MESSAGE						= "{0}が試合中です。観戦しますか？";
	
	/// <summary>
	/// 「{0}さんが対戦を開始しました。」
	/// </summary>
	public const string MYPAGE_UI_USER_START_BATTLE						= "{0}さんが対戦を開始しました。";
	
	/// <summary>
	/// 「使用可能ヒーローがいません」
	/// </summary>
	public const string MYPAGE_UI_HERO_ERROR = "使用可能ヒーローがいません";
	
	/// <summary>
	/// 「既にステージが削除されています」
	/// </summary>
	public const string MYPAGE_UI_STATE_SELECT_ERROR = "既にステージが削除されています";
	
	/// <summary>
	/// 「データをダウンロード中　Wi-Fiに接続することをおすすめします」
	/// </summary>
	public const string DOWNLOAD_UI_CAUTION_SMARTPHONE					= "データをダウンロード中　Wi-Fiに接続することをおすすめします";

	/// <summary>
	/// 「データをダウンロード中　お時間がかかる場合がございますが、しばらくお待ちください」
	/// </summary>
	public const string DOWNLOAD_UI_CAUTION_PC							= "データをダウンロード中　お時間がかかる場合がございますが、しばらくお待ちください";
	
	/// <summary>
	/// 「リソースファイルのダウンロード」
	/// </summary>
	public const string DOWNLOAD_UI_RESOURCES_DOWNLOAD_TITLE			= "リソースファイルのダウンロード";
	
	/// <summary>
	/// 「リソースファイルのダウンロードを行います\nWi-fiに接続することをお勧めします」
	/// </summary>
	public const string DOWNLOAD_UI_RESOURCES_DOWNLOAD_MESSAGE			= "リソースファイルのダウンロードを行います\nWi-fiに接続することをお勧めします";
	
	/// <summary>
	/// 「リソースファイルのダウンロードを行います\nこの処理にはお時間がかかる場合がございます」
	/// </summary>
	public const string DOWNLOAD_UI_RESOURCES_DOWNLOAD_MESSAGE_PC		= "リソースファイルのダウンロードを行います\nこの処理にはお時間がかかる場合がございます";
	
	/// <summary>
	/// 「リソースをダウンロードします」
	/// </summary>
	public const string DOWNLOAD_UI_RESOURCES_DOWNLOAD					= "リソースをダウンロードします";
	
	/// <summary>
	/// 「ファイル」
	/// </summary>
	public const string DOWNLOAD_UI_NAME_FILE							= "ファイル";
	
	/// <summary>
	/// 「ダウンロード完了」
	/// </summary>
	public const string DOWNLOAD_UI_COMPLETE							= "ダウンロード完了";
	
	/// <summary>
	/// 「バージョン情報」
	/// </summary>
	public const string DOWNLOAD_UI_NAME_VERSION_INFO					= "バージョン情報";
	
	/// <summary>
	/// 「データ」
	/// </summary>
	public const string DOWNLOAD_UI_NAME_DATA							= "データ";
	
	/// <summary>
	/// 「ヘッダデータ」
	/// </summary>
	public const string DOWNLOAD_UI_NAME_HEADER_DATA					= "ヘッダデータ";
	
	/// <summary>
	/// 「の取得に失敗しました\nリトライ中です...」
	/// </summary>
	public const string DOWNLOAD_UI_GET_DATA_FAILURE					= "の取得に失敗しました\nリトライ中です...";
	
	/// <summary>
	/// 「取得中...」
	/// </summary>
	public const string DOWNLOAD_UI_ACQUIRING							= "取得中...";
	
	/// <summary>
	/// 「期限無し」
	/// </summary>
	public const string SKIN_UI_NOTING_DUEDATE							= "期限無し";
	
	/// <summary>
	/// 「通常」
	/// </summary>
	public const string LIBRARY_UI_NORMAL								= "通常";
	
	/// <summary>
	/// 「期間限定」
	/// </summary>
	public const string LIBRARY_UI_LIMITED_TIME							= "期間限定";
	
	/// <summary>
	/// 「所持しているスキンはありません」
	/// </summary>
	public const string SKIN_UI_NOT_POSSESSION							= "所持しているスキンはありません";
	
	/// <summary>
	/// 「販売中のスキンはありません」
	/// </summary>
	public const string SKIN_UI_NOT_SALE								= "販売中のスキンはありません";

	/// <summary>
	/// 「ユーザー登録が完了していないため\n名前変更できません」
	/// </summary>
	public const string OPTION_UI_NAME_ERROR							= "ユーザー登録が完了していないため\n名前変更できません";
	
	/// <summary>
	/// 「音量設定」
	/// </summary>
	public const string OPTION_UI_VOLUME_SETTING						= "音量設定";
	
	/// <summary>
	/// 「クオリティ設定」
	/// </summary>
	public const string OPTION_UI_QUALITY_SETTING						= "クオリティ設定";
	
	/// <summary>
	/// 「挨拶設定」
	/// </summary>
	public const string OPTION_UI_GREETING_SETTING						= "挨拶設定";

	/// <summary>
	/// 「プッシュ通知設定」
	/// </summary>
	public const string OPTION_UI_PUSH_SETTING = "プッシュ通知設定";
	
	/// <summary>
	/// 「ブロック管理」
	/// </summary>
	public const string OPTION_UI_BLOCK_SETTING							= "ブロック管理";
	
	/// <summary>
	/// 「動画閲覧」
	/// </summary>
	public const string OPTION_UI_MOVIE									= "動画閲覧";
	
	/// <summary>
	/// 「ユーザー名変更」
	/// </summary>
	public const string OPTION_UI_NAME_CHANGE							= "ユーザー名変更";

	/// <summary>
	/// 「データ引き継ぎと連携」
	/// </summary>
	public const string OPTION_UI_INHERITANCE = "データ引き継ぎと連携";

	/// <summary>
	/// 「プレゼント履歴」
	/// </summary>
	public const string OPTION_UI_PRESENT_HISTORY = "プレゼント履歴";

	/// <summary>
	/// 「課金アイテム履歴」
	/// </summary>
	public const string OPTION_UI_ACCOUNTING_ITEM_HISTORY = "課金アイテム履歴";

	/// <summary>
	/// 「公式サイト」
	/// </summary>
	public const string OPTION_UI_OFFICIAL_SITE							= "公式サイト";
	
	/// <summary>
	/// 「利用規約」
	/// </summary>
	public const string OPTION_UI_TERMS_OF_SERVICE						= "利用規約";
	
	/// <summary>
	/// 「特定商取引法に基づく表示」
	/// </summary>
	public const string OPTION_UI_SPECIFIED_COMMERCIAL_TRANSACTION_LAW	= "特定商取引法に基づく表示";

	/// <summary>
	/// 「資金決済法に基づく表示」
	/// </summary>
	public const string OPTION_UI_FUND_SETTLEMENT_LAW = "資金決済法に基づく表示";

	/// <summary>
	/// 「お問い合わせ」
	/// </summary>
	public const string OPTION_UI_CONTACT_US							= "お問い合わせ";

	/// <summary>
	/// 「Twitter連携」
	/// </summary>
	public const string OPTION_UI_TWITTER_COLLABORATION = "Twitter連携";

	/// <summary>
	/// 「Twitter連携解除」
	/// </summary>
	public const string OPTION_UI_TWITTER_COLLABORATION_CANCEL_TITLE = "Twitter連携解除";

	/// <summary>
	/// 「Twitter連携機能を解除します。\nコンテンツを利用するには再度連携してください。」
	/// </summary>
	public const string OPTION_UI_TWITTER_COLLABORATION_CANCEL_MESSAGE = "Twitter連携機能を解除します。\nコンテンツを利用するには再度連携してください。\n\n※ゲームデータとの連携は解除されません。\n※Twitterを利用した引き継ぎも利用できます。";

	/// <summary>
	/// 「連携解除」
	/// </summary>
	public const string OPTION_UI_TWITTER_COLLABORATION_CANCEL_RESULT_TITLE = "連携解除";

	/// <summary>
	/// 「Twitter連携を解除しました。」
	/// </summary>
	public const string OPTION_UI_TWITTER_COLLABORATION_CANCEL_RESULT_MESSAGE = "Twitter連携を解除しました。";

	/// <summary>
	/// 「Twitter連携されていません。」
	/// </summary>
	public const string OPTION_UI_TWITTER_COLLABORATION_CANCEL_ERROR = "Twitter連携されていません。";
	
	/// <summary>
	/// 「{0}：所持数上限です」
	/// </summary>
	public const string BATTLE_RESULT_POSSESSION_UPPER_LIMIT			= "{0}：所持数上限です";
	
	/// <summary>
	/// 「{0}まであと{1}」
	/// </summary>
	public const string BATTLE_RESULT_NEXT_RANK_FORMAT					= "{0}まであと{1}";

	/// <summary>
	/// 「[ffb400]リプレイID: [-]{0}」
	/// </summary>
	public const string BATTLE_RESULT_REPLAY_ID							= "[ffb400]リプレイID: [-]{0}";
	
	/// <summary>
	/// 「{0}連勝」
	/// </summary>
	public const string BATTLE_RESULT_WINNING_STREAK					= "{0}連勝";

	/// <summary>
	/// 「ヒーロー解放」
	/// </summary>
	public const string BATTLE_RESULT_HERO_RELEASE						= "ヒーロー解放";

	/// <summary>
	/// 「弟子解放」
	/// </summary>
	public const string BATTLE_RESULT_DISCIPLE_RELEASE					= "弟子解放";

	/// <summary>
	/// 「{0}が使用可能になりました」
	/// </summary>
	public const string BATTLE_RESULT_AVAILABLE							= "{0}が使用可能になりました";

	/// <summary>
	/// 「認証URLの取得に失敗しました。リトライしますか？」
	/// </summary>
	public const string TWITTER_UI_AUTHENTICATION_FAILURE = "認証URLの取得に失敗しました。リトライしますか？";

	/// <summary>
	/// 「認証エラーが発生しました。\n通信環境とPINコードをお確かめの上、再度実行してください。」
	/// </summary>
	public const string TWITTER_UI_AUTHENTICATION_ERROR_MESSAGE = "認証エラーが発生しました。\n通信環境とPINコードをお確かめの上、再度実行してください。";
	 
	/// <summary>
	/// 「連携情報が不正です。」
	/// </summary>
	public const string TWITTER_UI_AUTHENTICATION_INJUSTICE = "連携情報が不正です。";

	/// <summary>
	/// 「認証エラーが発生しました。」
	/// </summary>
	public const string TWITTER_UI_AUTHENTICATION_ERROR = "認証エラーが発生しました。";

	/// <summary>
	/// 「このTwitterアカウントは登録されておりません。」
	/// </summary>
	public const string TWITTER_UI_REGIST_ERROR = "このTwitterアカウントは登録されておりません。";

	/// <summary>
	/// 「ログイン完了」
	/// </summary>
	public const string TWITTER_UI_LOGIN_COMPLETE = "ログイン完了";

	/// <summary>
	/// 「ログイン失敗」
	/// </summary>
	public const string TWITTER_UI_LOGIN_FAILURE = "ログイン失敗";

	/// <summary>
	/// 「連携アカウントでのログインが完了しました。」
	/// </summary>
	public const string TWITTER_UI_AUTHENTICATION_LOGIN_COMPLETE = "連携アカウントでのログインが完了しました。";

	/// <summary>
	/// 「連携完了」
	/// </summary>
	public const string TWITTER_UI_COLLABORATION_COMPLETE_TITLE = "連携完了";

	/// <summary>
	/// 「連携失敗」
	/// </summary>
	public const string TWITTER_UI_COLLABORATION_FAILURE_TITLE = "連携失敗";

	/// <summary>
	/// 「Twitterとの連携が完了しました。」
	/// </summary>
	public const string TWITTER_UI_COLLABORATION_COMPLETE_MESSAGE = "Twitterとの連携が完了しました。";
	
	/// <summary>
	/// 「ブラウザを開きます。よろしいですか？」
	/// </summary>
	public const string WEB_VIEW_UI_OPEN_BROWSER_CONFIRMATION = "ブラウザを開きます。よろしいですか？";

	/// <summary>
	/// 「通信失敗」
	/// </summary>
	public const string WEB_VIEW_UI_NETWORK_ERROR_TITLE = "通信失敗";

	/// <summary>
	/// 「ネットワークに\n接続されていません」
	/// </summary>
	public const string WEB_VIEW_UI_NETWORK_ERROR_MESSAGE1 = "ネットワークに\n接続されていません";

	/// <summary>
	/// 「通信に失敗しました」
	/// </summary>
	public const string WEB_VIEW_UI_NETWORK_ERROR_MESSAGE2 = "通信に失敗しました";
	
	/// <summary>
	/// 「通信エラーが発生しました。\n通信環境をお確かめの上、再度実行してください。\nタイトルに戻ります。」
	/// </summary>
	public const string NETWORK_BACK_TO_TITLE_MESSAGE					= "通信エラーが発生しました。\n通信環境をお確かめの上、再度実行してください。\nタイトルに戻ります。";
	
	/// <summary>
	/// 「リソースの取得に失敗しました。リトライしますか？」
	/// </summary>
	public const string NETWORK_GET_RESOURCES_FAILURE_RETRY				= "リソースの取得に失敗しました。リトライしますか？";
	
	/// <summary>
	/// 「認証に失敗しました。\nアプリを再起動します。」
	/// </summary>
	public const string TITLE_UI_AUTHENTICATION_FAILURE = "認証に失敗しました。\nアプリを再起動します。";
	
	/// <summary>
	/// 「キャッシュクリア」
	/// </summary>
	public const string TITLE_UI_CACHE_CLEAR_TITLE = "キャッシュクリア";
	
	/// <summary>
	/// 「ダウンロード済みのリソースの\nキャッシュデータをクリアします。\n\n(※ゲームデータは削除されません)」
	/// </summary>
	public const string TITLE_UI_CACHE_CLEAR_MESSAGE = "ダウンロード済みのリソースの\nキャッシュデータをクリアします。\n\n(※ゲームデータは削除されません)";

	/// <summary>
	/// 「ユーザー情報消去」
	/// </summary>
	public const string TITLE_UI_DELETE_USER_INFO_TITLE = "ユーザー情報消去";
	
	/// <summary>
	/// 「ユーザー情報をクリアします\nよろしいですか？」
	/// </summary>
	public const string TITLE_UI_DELETE_USER_INFO_MESSAGE = "ユーザー情報をクリアします\nよろしいですか？";
	
	/// <summary>
	/// 「遠征データ破損」
	/// </summary>
	public const string TITLE_UI_CORRUPTION_QUEST_DATA = "遠征データ破損";

	/// <summary>
	/// 「前回の遠征中に正しくアプリが終了しなかった為、\n遠征データが破損しています。\n遠征を終了し、メインページへ進みます。\n※コンティニューに使用したジェムは戻りません」
	/// </summary>
	public const string TITLE_UI_CORRUPTION_QUEST_MESSAGE = "前回の遠征中に正しくアプリが終了しなかった為、\n遠征データが破損しています。\n遠征を終了し、メインページへ進みます。\n※コンティニューに使用したジェムは戻りません";

	/// <summary>
	/// 「進行中のバトルがあります\n復帰しますか？」
	/// </summary>
	public const string TITLE_UI_RETURN_BATTLE_MESSAGE					= "進行中のバトルがあります\n復帰しますか？";

	/// <summary>
	/// 「マイページへ」
	/// </summary>
	public const string TITLE_UI_TRANSITION_MYPAGE						= "マイページへ";

	/// <summary>
	/// 「アプリ更新のお知らせ」
	/// </summary>
	public const string TITLE_UI_UPDATE_TITLE							= "アプリ更新のお知らせ";

	/// <summary>
	/// 「新しいバージョンのアプリが\nリリースされました\n\nアップデートをご確認ください」
	/// </summary>
	public const string TITLE_UI_UPDATE_MESSAGE							= "新しいバージョンのアプリが\nリリースされました\n\nアップデートをご確認ください";

	/// <summary>
	/// 「Twitterアカウントと連携しますか？\n連携することで次のことが可能になります。\n\n[ffb400]・別端末へのデータ引き継ぎ[-]\n[ffb400]・アプリ内からのTwitter投稿[-]」
	/// </summary>
	public const string TITLE_UI_TWITTER_COLLABORATION_CANCEL_MESSAGE = "Twitterアカウントと連携しますか？\n連携することで次のことが可能になります。\n\n[ffb400]・別端末へのデータ引き継ぎ[-]\n[ffb400]・アプリ内からのTwitter投稿[-]";

	/// <summary>
	/// 「連携する」
	/// </summary>
	public const string TITLE_UI_TWITTER_COLLABORATION_OK = "連携する";

	/// <summary>
	/// 「連携しない」
	/// </summary>
	public const string TITLE_UI_TWITTER_COLLABORATION_NO = "連携しない";
	
	/// <summary>
	/// 「移動について」
	/// </summary>
	public const string TUTORIAL_TIPS_1_TITLE = "移動について";
	
	/// <summary>
	/// 「[00FFFF]１ターン[-]にどれか[00FFFF]１ユニット[-]を\n[00FFFF]移動[-]させることができます」
	/// </summary>
	public const string TUTORIAL_TIPS_1_MESSAGE = "[00FFFF]１ターン[-]にどれか[00FFFF]１ユニット[-]を\n[00FFFF]移動[-]させることができます";
	
	/// <summary>
	/// 「攻撃について」
	/// </summary>
	public const string TUTORIAL_TIPS_2_TITLE = "攻撃について";
	
	/// <summary>
	/// 「[00FFFF]ユニット[-]の標準の[00FFFF]攻撃[-]は\n正面にいる[00FFFF]敵１ユニット[-]にヒットします」
	/// </summary>
	public const string TUTORIAL_TIPS_2_MESSAGE = "[00FFFF]ユニット[-]の標準の[00FFFF]攻撃[-]は\n正面にいる[00FFFF]敵１ユニット[-]にヒットします";
	
	/// <summary>
	/// 「属性について」
	/// </summary>
	public const string TUTORIAL_TIPS_3_TITLE = "属性について";

	/// <summary>
	/// 「[00FFFF]攻撃[-]のダメージは[00FFFF]\n相手ユニット[-]の[00FFFF]属性[-]との関係で\n変化します」
	/// </summary>
	public const string TUTORIAL_TIPS_3_MESSAGE = "[00FFFF]攻撃[-]のダメージは[00FFFF]\n相手ユニット[-]の[00FFFF]属性[-]との関係で\n変化します";
	
	/// <summary>
	/// 「召喚について」
	/// </summary>
	public const string TUTORIAL_TIPS_4_TITLE = "召喚について";

	/// <summary>
	/// 「[00FFFF]ユニット[-]がすべての[00FFFF]マス[-]を[00FFFF]移動[-]すると\n[00FF00]「ガーディアン召喚」[-]が発生します」
	/// </summary>
	public const string TUTORIAL_TIPS_4_MESSAGE = "[00FFFF]ユニット[-]がすべての[00FFFF]マス[-]を[00FFFF]移動[-]すると\n[00FF00]「ガーディアン召喚」[-]が発生します";
	
	/// <summary>
	/// 「突撃について」
	/// </summary>
	public const string TUTORIAL_TIPS_5_TITLE = "突撃について";

	/// <summary>
	/// 「[00FFFF]味方のユニット[-]が\n指定したマスに全員で[00FFFF]攻撃[-]を行います\n[00FFFF]突撃[-]が成功すれば[00ffff]突撃ゲージ[-]は\n[00FF00]100％のまま[-]になります」
	/// </summary>
	public const string TUTORIAL_TIPS_5_MESSAGE = "[00FFFF]味方のユニット[-]が\n指定したマスに全員で[00FFFF]攻撃[-]を行います\n[00FFFF]突撃[-]が成功すれば[00ffff]突撃ゲージ[-]は\n[00FF00]100％のまま[-]になります";
	
	/// <summary>
	/// 「リプレイIDが見つかりませんでした」
	/// </summary>
	public const string WATCHING_UI_NOT_REPLAY_TITLE = "リプレイIDが見つかりませんでした";
	
	/// <summary>
	/// 「存在しないリプレイIDです」
	/// </summary>
	public const string WATCHING_UI_NOT_REPLAY_MESSAGE = "存在しないリプレイIDです";

	/// <summary>
	/// 「再生期限が切れています」
	/// </summary>
	public const string WATCHING_UI_EXPIRED_REPLAY_TITLE = "再生期限が切れています";

	/// <summary>
	/// 「再生期間が終了している為、このバトルIDは再生できません。」
	/// </summary>
	public const string WATCHING_UI_EXPIRED_REPLAY_MESSAGE = "再生期間が終了している為、このバトルIDは再生できません。";

	/// <summary>
	/// 「観戦確認」
	/// </summary>
	public const string WATCHING_UI_CONFIRMATION_TITLE = "観戦確認";

	/// <summary>
	/// 「この対戦を観戦しますか?\n[ffb400]{0}[-] VS [ffb400]{1}[-]」
	/// </summary>
	public const string WATCHING_UI_CONFIRMATION_MESSAGE = "この対戦を観戦しますか?\n[ffb400]{0}[-] VS [ffb400]{1}[-]";

	/// <summary>
	/// 「観戦する」
	/// </summary>
	public const string WATCHING_UI_IS_WATCHING = "観戦する";

	/// <summary>
	/// 「観戦中断」
	/// </summary>
	public const string WATCHING_UI_INTERRUPTION = "観戦中断";

	/// <summary>
	/// 「閉じる」
	/// </summary>
	public const string WATCHING_UI_CLOSE = "閉じる";
	
	/// <summary>
	/// 「離脱」
	/// </summary>
	public const string MAIN_GAME_LOG_WITHDRAWAL = "離脱";
	
	/// <summary>
	/// 「覚醒した」
	/// </summary>
	public const string MAIN_GAME_LOG_AWAKE = "覚醒した";

	/// <summary>
	/// 「リザーブから参戦」
	/// </summary>
	public const string MAIN_GAME_LOG_RESERVE = "リザーブから参戦";
	
	/// <summary>
	/// 「{0}に突撃\n({1})ダメージ」
	/// </summary>
	public const string MAIN_GAME_LOG_CROSSFIRE = "{0}に突撃\n({1})ダメージ";
	
	/// <summary>
	/// 「ガーディアン召喚【{0}】\n{1}」
	/// </summary>
	public const string MAIN_GAME_LOG_GUARDIAN = "ガーディアン召喚【{0}】\n{1}";
	
	/// <summary>
	/// 「{0}に攻撃\n({1})ダメージ」
	/// </summary>
	public const string MAIN_GAME_LOG_ATTACK_DAMAGE = "{0}に攻撃\n({1})ダメージ";
	
	/// <summary>
	/// 「{0}に\n固定({1})ダメージ」
	/// </summary>
	public const string MAIN_GAME_LOG_ATTACK_FIXED_DAMAGE = "{0}に\n固定({1})ダメージ";
	
	/// <summary>
	/// 「回復({0})」
	/// </summary>
	public const string MAIN_GAME_LOG_RECOVERY = "回復({0})";
	
	/// <summary>
	/// 「シールド({0})を付与」
	/// </summary>
	public const string MAIN_GAME_LOG_SHIELD = "シールド({0})を付与";
	
	/// <summary>
	/// 「反射({0})を付与」
	/// </summary>
	public const string MAIN_GAME_LOG_REFLECTION = "反射({0})を付与";
	
	/// <summary>
	/// 「{0}を付与」
	/// </summary>
	public const string MAIN_GAME_LOG_ERROR_STATE = "{0}を付与";
	
	/// <summary>
	/// 「毒ダメージ({0})」
	/// </summary>
	public const string MAIN_GAME_LOG_POISON_DAMAGE = "毒ダメージ({0})";

	/// <summary>
	/// 「猛毒ダメージ({0})」
	/// </summary>
	public const string MAIN_GAME_LOG_POISON2_DAMAGE = "猛毒ダメージ({0})";
	
	/// <summary>
	/// 「やけどダメージ({0})」
	/// </summary>
	public const string MAIN_GAME_LOG_BURN_DAMAGE = "やけどダメージ({0})";
	
	/// <summary>
	/// 「チャージ」
	/// </summary>
	public const string MAIN_GAME_ITEM_CHAGE = "チャージ";
	
	/// <summary>
	/// 「攻撃力UP」
	/// </summary>
	public const string MAIN_GAME_ITEM_ATK_UP = "攻撃力UP";
	
	/// <summary>
	/// 「スピードUP」
	/// </summary>
	public const string MAIN_GAME_ITEM_SPD_UP = "スピードUP";
	
	/// <summary>
	/// 「回復」
	/// </summary>
	public const string MAIN_GAME_ITEM_HEAL = "回復";
	
	/// <summary>
	/// 「ダメージ」
	/// </summary>
	public const string MAIN_GAME_ITEM_DAMAGE = "ダメージ";
	
	/// <summary>
	/// 「攻撃力DOWN」
	/// </summary>
	public const string MAIN_GAME_ITEM_ATK_DOWN = "攻撃力DOWN";
	
	/// <summary>
	/// 「スピードDOWN」
	/// </summary>
	public const string MAIN_GAME_ITEM_SPD_DOWN = "スピードDOWN";
	
	/// <summary>
	/// 「個数」
	/// </summary>
	public const string MAIN_GAME_ITEM_COUNT = "個数";
	
	/// <summary>
	/// 「残り {0} 秒」
	/// </summary>
	public const string MAIN_GAME_TIMER_FORMAT = "残り {0} 秒";
	
	/// <summary>
	/// 「通常攻撃」
	/// </summary>
	public const string MAIN_GAME_SKILL_NORMAL_ATTACK = "通常攻撃";
	
	/// <summary>
	/// 「正面の敵にダメージを与える」
	/// </summary>
	public const string MAIN_GAME_SKILL_NORMAL_DETAIL = "正面の敵にダメージを与える";	
	
	/// <summary>
	/// 「耐性」
	/// </summary>
	public const string MAIN_GAME_SKILL_RESIST = "耐性";
	
	/// <summary>
	/// 「解除」
	/// </summary>
	public const string MAIN_GAME_SKILL_CANCELLATION = "解除";

	/// <summary>
	/// 「対戦相手が降参しました」
	/// </summary>
	public const string MAIN_GAME_BATTLE_END_MESSAGE1 = "対戦相手が降参しました";
	
	/// <summary>
	/// 「サーバーとの通信に失敗しました」
	/// </summary>
	public const string MAIN_GAME_BATTLE_END_MESSAGE2 = "サーバーとの通信に失敗しました";
	
	/// <summary>
	/// 「不正なデータを検出しました」
	/// </summary>
	public const string MAIN_GAME_BATTLE_END_MESSAGE3 = "不正なデータを検出しました";
	
	/// <summary>
	/// 「制限ターンを超えました」
	/// </summary>
	public const string MAIN_GAME_BATTLE_END_MESSAGE4 = "制限ターンを超えました";
	
	/// <summary>
	/// 「スキルによる敗北」
	/// </summary>
	public const string MAIN_GAME_BATTLE_END_MESSAGE5 = "スキルによる敗北";
	
	/// <summary>
	/// 「スキルによる勝利」
	/// </summary>
	public const string MAIN_GAME_BATTLE_END_MESSAGE6 = "スキルによる勝利";
	
	/// <summary>
	/// 「報告完了」
	/// </summary>
	public const string MAIN_GAME_REPORT_COMPLETED_TITLE = "報告完了";
	
	/// <summary>
	/// 「報告完了しました」
	/// </summary>
	public const string MAIN_GAME_REPORT_COMPLETED_MESSAGE = "報告完了しました";
		
	/// <summary>
	/// 「相手を待っています...」
	/// </summary>
	public const string MAIN_GAME_WAIT_OPPONENT						= "相手を待っています...";
	
	/// <summary>
	/// 「ターン」
	/// </summary>
	public const string MAIN_GAME_TURN								= "ターン";
	
	/// <summary>
	/// 「勝敗確認中...」
	/// </summary>
	public const string MAIN_GAME_BATTLE_CONFIRMATION				= "勝敗確認中...";
	
	/// <summary>
	/// 「運営に報告」
	/// </summary>
	public const string MAIN_GAME_BATTLE_INJUSTICE_TITLE			= "運営に報告";

	/// <summary>
	/// 「このバトルを報告しますがよろしいですか？」
	/// </summary>
	public const string MAIN_GAME_BATTLE_INJUSTICE_MESSAGE1			= "このバトルを報告しますがよろしいですか？";
	/// <summary>
	/// 「※不正データに関する調査に利用します\n※対応進捗はお知らせにてご報告します」
	/// </summary>
	public const string MAIN_GAME_BATTLE_INJUSTICE_MESSAGE2			= "※不正データに関する調査に利用します\n※対応進捗はお知らせにてご報告します";
	
	/// <summary>
	/// 「再挑戦」
	/// </summary>
	public const string MAINGAME_QUEST_CONTINUE_YES					= "再挑戦";
	
	/// <summary>
	/// 「全ユニット回復で再挑戦」
	/// </summary>
	public const string MAINGAME_QUEST_CONTINUE_TITLE				= "全ユニット回復で再挑戦";
	
	/// <summary>
	/// 「ジェムを{0}個使って\n再挑戦しますか？」
	/// </summary>
	public const string MAINGAME_QUEST_CONTINUE_MESSAGE				= "ジェムを{0}個使って\n再挑戦しますか？";
	
	/// <summary>
	/// 「※体力以外はこのバトル開始時の状態でスタートします」
	/// </summary>
	public const string MAINGAME_QUEST_CONTINUE_MESSAGE_SUB			= "※体力以外はこのバトル開始時の状態でスタートします";

	/// <summary>
	/// 「ターゲットを捕獲できませんでした」
	/// </summary>
	public const string MAINGAME_QUEST_CONTINUE_TITLE_BOSSKILL		= "ターゲットを捕獲できませんでした";
	
	/// <summary>
	/// 「※体力全回復し、このバトルをやり直します\n※捕獲アイテムはバトル開始時の所持数」
	/// </summary>
	public const string MAINGAME_QUEST_CONTINUE_MESSAGE_SUB_BOSSKILL= " ※体力全回復し、このバトルをやり直します\n※捕獲アイテムはバトル開始時の所持数";
	
	/// <summary>
	/// 「ジェムが足りません」
	/// </summary>
	public const string MAINGAME_QUEST_CONTINUE_NOT_GEM				= "ジェムが足りません";
	
	/// <summary>
	/// 「ジェムを購入しますか？」
	/// </summary>
	public const string MAINGAME_QUEST_CONTINUE_BUY_GEM				= "ジェムを購入しますか？";

	/// <summary>
	/// 「本当に諦めますか？」
	/// </summary>
	public const string MAINGAME_QUEST_GIVE_UP_TITLE				= "本当に諦めますか？";

	/// <summary>
	/// 「※使用したアイテムは戻りません」
	/// </summary>
	public const string MAINGAME_QUEST_GIVE_UP_MESSAGE				= "※使用したアイテムは戻りません";

	/// <summary>
	/// 「※捕獲中のクリーチャーは破棄されます」
	/// </summary>
	public const string MAINGAME_QUEST_GIVE_UP_SUBMESSAGE			= "※捕獲中のクリーチャーは破棄されます";
	
	/// <summary>
	/// 「なし」
	/// </summary>
	public const string MAIN_GAME_SKILL_NONE = "なし";
	
	/// <summary>
	/// 「ダメージ付与」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0011_EFFECT = "ダメージ付与";
	
	/// <summary>
	/// 「パラメータUP」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0020_EFFECT = "パラメータUP";
	
	/// <summary>
	/// 「パラメータDOWN」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0021_EFFECT = "パラメータDOWN";
	
	/// <summary>
	/// 「回復」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0022_EFFECT = "回復";
	
	/// <summary>
	/// 「パラメータ変化」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0023_EFFECT = "パラメータ変化";
	
	/// <summary>
	/// 「パラメータ基礎変化」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0024_EFFECT = "パラメータ基礎変化";
	
	/// <summary>
	/// 「パラメータ指定」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0025_EFFECT = "パラメータ指定";
	
	/// <summary>
	/// 「底力」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0026_EFFECT = "底力";
	
	/// <summary>
	/// 「移動タイプ変更」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0030_EFFECT = "移動タイプ変更";
	
	/// <summary>
	/// 「攻撃回数変更」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0031_EFFECT = "攻撃回数変更";
	
	/// <summary>
	/// 「攻撃範囲対象変更」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0032_EFFECT = "攻撃範囲対象変更";
	
	/// <summary>
	/// 「攻撃対象変更」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0033_EFFECT = "攻撃対象変更";
	
	/// <summary>
	/// 「チャージUP」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0034_EFFECT = "チャージUP";
	
	/// <summary>
	/// 「チャージDOWN」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0035_EFFECT = "チャージDOWN";
	
	/// <summary>
	/// 「突撃ゲージUP」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0036_EFFECT = "突撃ゲージUP";
	
	/// <summary>
	/// 「シールド付与」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0040_EFFECT = "シールド付与";
	
	/// <summary>
	/// 「シールド破壊」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0041_EFFECT = "シールド破壊";
	
	/// <summary>
	/// 「ダメージ低減」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0042_EFFECT = "ダメージ低減";
	
	/// <summary>
	/// 「ダメージ反射」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0043_EFFECT = "ダメージ反射";
	
	/// <summary>
	/// 「ダメージ吸収」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0044_EFFECT = "ダメージ吸収";
	
	/// <summary>
	/// 「弱点攻撃UP」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0045_EFFECT = "弱点攻撃UP";
	
	/// <summary>
	/// 「弱点耐性DOWN」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0046_EFFECT = "弱点耐性DOWN";
	
	/// <summary>
	/// 「即死」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0050_EFFECT = "即死";
	
	/// <summary>
	/// 「即死耐性」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0051_EFFECT = "即死耐性";
	
	/// <summary>
	/// 「状態異常付与」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0060_EFFECT = "状態異常付与";
	
	/// <summary>
	/// 「状態異常耐性」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0061_EFFECT = "状態異常耐性";
	
	/// <summary>
	/// 「状態異常解除」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0062_EFFECT = "状態異常解除";
	
	/// <summary>
	/// 「バフ解除」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0063_EFFECT = "バフ解除";
	
	/// <summary>
	/// 「デバフ解除」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0064_EFFECT = "デバフ解除";
	
	/// <summary>
	/// 「バフ無効」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0065_EFFECT = "バフ無効";
	
	/// <summary>
	/// 「デバフ耐性」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0066_EFFECT = "デバフ耐性";
	
	/// <summary>
	/// 「物体設置」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0070_EFFECT = "物体設置";
	
	/// <summary>
	/// 「物体除去」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0071_EFFECT = "物体除去";
	
	/// <summary>
	/// 「アイテム発掘」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0072_EFFECT = "アイテム発掘";
	
	/// <summary>
	/// 「マス変更」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0073_EFFECT = "マス変更";
	
	/// <summary>
	/// 「強制移動」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0074_EFFECT = "強制移動";
	
	/// <summary>
	/// 「召喚」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0080_EFFECT = "召喚";
	
	/// <summary>
	/// 「生贄」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0081_EFFECT = "生贄";
	
	/// <summary>
	/// 「変身」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0082_EFFECT = "変身";
	
	/// <summary>
	/// 「勝利」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0090_EFFECT = "勝利";

	/// <summary>
	/// 「敗北」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0091_EFFECT = "敗北";
	
	/// <summary>
	/// 「復活」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0100_EFFECT = "復活";
	
	/// <summary>
	/// 「配置時効果」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0900_EFFECT = "配置時効果";
	
	/// <summary>
	/// 「編成時効果」
	/// </summary>
	public const string MAIN_GAME_SKILL_CODE0901_EFFECT = "編成時効果";
	
	/// <summary>
	/// 「吹き飛ばし」
	/// </summary>
	public const string MAIN_GAME_SKILL_FORCEMOVE_PUSH					= "吹き飛ばし";
	
	/// <summary>
	/// 「引き寄せ」
	/// </summary>
	public const string MAIN_GAME_SKILL_FORCEMOVE_PULL					= "引き寄せ";
	
	/// <summary>
	/// 「右寄せ」
	/// </summary>
	public const string MAIN_GAME_SKILL_FORCEMOVE_RIGHT					= "右寄せ";
	
	/// <summary>
	/// 「左寄せ」
	/// </summary>
	public const string MAIN_GAME_SKILL_FORCEMOVE_LEFT					= "左寄せ";

	/// <summary>
	/// 「毒」
	/// </summary>
	public const string MAIN_GAME_SKILL_ERROR_TYPE_POISON = "毒";

	/// <summary>
	/// 「猛毒」
	/// </summary>
	public const string MAIN_GAME_SKILL_ERROR_TYPE_POISON2 = "猛毒";

	/// <summary>
	/// 「やけど」
	/// </summary>
	public const string MAIN_GAME_SKILL_ERROR_TYPE_BURN = "やけど";

	/// <summary>
	/// 「攻撃不能」
	/// </summary>
	public const string MAIN_GAME_SKILL_ERROR_TYPE_PALSY = "攻撃不能";

	/// <summary>
	/// 「行動不能」
	/// </summary>
	public const string MAIN_GAME_SKILL_ERROR_TYPE_NUMBNESS = "行動不能";

	/// <summary>
	/// 「睡眠」
	/// </summary>
	public const string MAIN_GAME_SKILL_ERROR_TYPE_SLEEP = "睡眠";

	/// <summary>
	/// 「石化」
	/// </summary>
	public const string MAIN_GAME_SKILL_ERROR_TYPE_STONE = "石化";

	/// <summary>
	/// 「鈍足」
	/// </summary>
	public const string MAIN_GAME_SKILL_ERROR_TYPE_SLOW = "鈍足";
	
	/// <summary>
	/// 「最大HP」
	/// </summary>
	public const string MAIN_GAME_MAX_HP = "最大HP";

	/// <summary>
	/// 「ATK」
	/// </summary>
	public const string MAIN_GAME_ATK = "ATK";

	/// <summary>
	/// 「SPD」
	/// </summary>
	public const string MAIN_GAME_SPD = "SPD";
	
	/// <summary>
	/// 「ジム」
	/// </summary>
	public const string GYM_UI_TITLE					= "ジム";
	
	/// <summary>
	/// 「マスターは門下生に弟子出場用デッキ\nを貸し出すことができます（公式戦・フリーバトル）\n\n門下生が１勝するごとにマスターには\n使用デッキ問わずスター50個が贈られます\n\n※ジムはいつでもやめる事ができます※」
	/// </summary>
	public const string GYM_UI_INFORMATION				= "マスターは門下生に弟子出場用デッキ\nを貸し出すことができます（公式戦・フリーバトル）\n\n門下生が１勝するごとにマスターには\n使用デッキ問わずスター50個が贈られます\n\n※ジムはいつでもやめる事ができます※";

	/// <summary>
	/// 「ジムを立ち上げました！\nさっそく門下生を集めましょう！」
	/// </summary>
	public const string GYM_UI_ESTABLISHMENT			= "ジムを立ち上げました！\nさっそく門下生を集めましょう！";	
	
	/// <summary>
	/// 「ジム情報を変更しました」
	/// </summary>
	public const string GYM_UI_INFO_SETTING_COMPLETE	= "ジム情報を変更しました";	
	
	/// <summary>
	/// 「ジム名を変更しました」
	/// </summary>
	public const string GYM_UI_NAME_CHANGE_COMPLETE		= "ジム名を変更しました";
	
	/// <summary>
	/// 「解 散」
	/// </summary>
	public const string GYM_UI_DISSOLUTION				= "解 散";
	
	/// <summary>
	/// 「本当に解散しますか？」
	/// </summary>
	public const string GYM_UI_DISSOLUTION_TITLE		= "本当に解散しますか？";
	
	/// <summary>
	/// 「門下生がいる場合、強制的に解除されます。\n（通知は行われません）」
	/// </summary>
	public const string GYM_UI_DISSOLUTION_MESSAGE		= "門下生がいる場合、強制的に解除されます。\n（通知は行われません）";
	
	/// <summary>
	/// 「ジムを解散しました」
	/// </summary>
	public const string GYM_UI_DISSOLUTION_COMPLETE		= "ジムを解散しました";
	
	/// <summary>
	/// 「門下生 {0}/{1}」
	/// </summary>
	public const string GYM_UI_DISHI_COUNT				= "門下生 {0}/{1}";
		
	/// <summary>
	/// 「門下生として承認しますか？」
	/// </summary>
	public const string GYM_UI_APPROVAL_TITLE			= "門下生として承認しますか？";
	
	/// <summary>
	/// 「あなたの弟子出場用デッキを貸し出せます。\nまた門下生が公式戦で１勝するごとに\n50スターがマスターにも入ります。\n\n※門下生はいつでも解除することができます※」
	/// </summary>
	public const string GYM_UI_APPROVAL_MESSAGE			= "あなたの弟子出場用デッキを貸し出せます。\nまた門下生が公式戦で１勝するごとに\n50スターがマスターにも入ります。\n\n※門下生はいつでも解除することができます※";
	
	/// <summary>
	/// 「入門希望を却下しました」
	/// </summary>
	public const string GYM_UI_REJECTION_COMPLETE		= "入門希望を却下しました";
	
	/// <summary>
	/// 「入門を許可しました」
	/// </summary>
	public const string GYM_UI_APPLICATION_COMPLETE		= "入門を許可しました";
	
	/// <summary>
	/// 「ジムを脱退しますか？」
	/// </summary>
	public const string GYM_UI_WITHDRAWAL_MESSAGE		= "ジムを脱退しますか？";
	
	/// <summary>
	/// 「ジムを脱退しました」
	/// </summary>
	public const string GYM_UI_WITHDRAWAL_COMPLETE		= "ジムを脱退しました";
	
	/// <summary>
	/// 「ジムを脱退させました」
	/// </summary>
	public const string GYM_UI_WITHDRAWAL_COMPLETE_ISMASTER = "ジムを脱退させました";
	
	/// <summary>
	/// 「指定したジムが見つかりませんでした」
	/// </summary>
	public const string GYM_UI_SEARCH_ERROR							= "指定したジムが見つかりませんでした";
	
	/// <summary>
	/// 「入門希望を出しました」
	/// </summary>
	public const string GYM_UI_BUTTON_APPLICATION_COMPLETE			= "入門希望を出しました";
	
	/// <summary>
	/// 「入門希望を取り下げました」
	/// </summary>
	public const string GYM_UI_BUTTON_CANCEL_COMPLETE				= "入門希望を取り下げました";		
	
	/// <summary>
	/// 「入門希望を出す」
	/// </summary>
	public const string GYM_UI_BUTTON_POSSIBLE						= "入門希望を出す";
	
	/// <summary>
	/// 「取り下げる」
	/// </summary>
	public const string GYM_UI_BUTTON_CANCELLATION					= "取り下げる";
	
	/// <summary>
	/// 「解 除」
	/// </summary>
	public const string GYM_UI_BUTTON_RELEASE						= "解 除";	
	
	/// <summary>
	/// 「入門判定」
	/// </summary>
	public const string GYM_UI_BUTTON_JUDGMENT						= "入門判定";
	
	/// <summary>
	/// 「脱 退」
	/// </summary>
	public const string GYM_UI_BUTTON_WITHDRAWAL					= "脱 退";
	
	/// <summary>
	/// 「却 下」
	/// </summary>
	public const string GYM_UI_BUTTON_DISMISSAL						= "却 下";

	/// <summary>
	/// 「門下生として承認しますか？」
	/// </summary>
	public const string GYM_UI_JUDGMENT_TITLE						= "門下生として承認しますか？";
	
	/// <summary>
	/// 「あなたの弟子出場用デッキを貸し出せます。\nまた門下生が公式戦で１勝するごとに\n50スターがマスターにも入ります。\n\n※門下生はいつでも解除することができます※\n」
	/// </summary>
	public const string GYM_UI_JUDGMENT_MESSAGE						= "あなたの弟子出場用デッキを貸し出せます。\nまた門下生が公式戦で１勝するごとに\n50スターがマスターにも入ります。\n\n※門下生はいつでも解除することができます※\n";

	
	/// <summary>
	/// 「本当に門下生を解除しますか？」
	/// </summary>
	public const string GYM_UI_CANCELLATION_MESSAGE				= "本当に門下生を解除しますか？";
	
	/// <summary>
	/// 「[ ジムID : {0} ]」
	/// </summary>
	public const string GYM_UI_GYM_ID_FORMAT					= "[ ジムID : {0} ]";
	
	/// <summary>
	/// 「未所属」
	/// </summary>
	public const string GYM_UIUNASSIGNED						= "未所属";
	
	/// <summary>
	/// 「今なら【私のデッキ】使える！\nジムID「 {0}」で待ってます！\n\n#ライバルアリーナ #ジムメンバー募集」
	/// </summary>
	public const string GYM_UI_SHARE							= "今なら【私のデッキ】使える！\nジムID「 {0}」で待ってます！\n\n#ライバルアリーナ #ジムメンバー募集";
	
	/// <summary>
	/// 「入門希望を出して承認されると門下生入りできます\n72時間以内に承認されないと自動的に希望を取り下げます\n※入門希望やジム所属はいつでも解除できます※\n」
	/// </summary>
	public const string GYM_UI_APPLICATION_DETAIL				= "入門希望を出して承認されると門下生入りできます\n72時間以内に承認されないと自動的に希望を取り下げます\n※入門希望やジム所属はいつでも解除できます※\n";
	
	/// <summary>
	/// 「このジムの入門枠は一杯です」
	/// </summary>
	public const string GYM_UI_IMPOSSIBLE_DETAIL				= "このジムの入門枠は一杯です";
	
	/// <summary>
	/// 「現在入門希望を出しています\n72時間以内に承認されないと自動的に希望を取り下げます」
	/// </summary>
	public const string GYM_UI_CANCELLATION_DETAIL				= "現在入門希望を出しています\n72時間以内に承認されないと自動的に希望を取り下げます";
	
	/// <summary>
	/// 「固定デッキ」
	/// </summary>
	public const string GYM_UI_NAME_FIXED_DECK					= "固定デッキ";
	
	/// <summary>
	/// 「マスターデッキ」
	/// </summary>
	public const string GYM_UI_NAME_MASTER_DECK					= "マスターデッキ";

	/// <summary>
	/// 「手動」
	/// </summary>
	public const string GYM_UI_MATCHING_DISCIPLE_BUTTON_TEXT1		= "手動";
	
	/// <summary>
	/// 「風来坊」
	/// </summary>
	public const string GYM_UI_MATCHING_DISCIPLE_BUTTON_TEXT2		= "風来坊";
	
	/// <summary>
	/// 「ふつう」
	/// </summary>
	public const string GYM_UI_MATCHING_DISCIPLE_BUTTON_TEXT3		= "ふつう";
	
	/// <summary>
	/// 「ガチ」
	/// </summary>
	public const string GYM_UI_MATCHING_DISCIPLE_BUTTON_TEXT4		= "ガチ";
	
	/// <summary>
	/// 「【手動】\nおまかせを利用しません。」
	/// </summary>
	public const string GYM_UI_MATCHING_DISCIPLE_BUTTON_DETAIL1		= "【手動】\nおまかせを利用しません。";
	
	/// <summary>
	/// 「【風来坊】\n入門希望先：ゆったり/ふつう\n脱退サイクル：所属後3日で自動脱退」
	/// </summary>
	public const string GYM_UI_MATCHING_DISCIPLE_BUTTON_DETAIL2		= "【風来坊】\n入門希望先：ゆったり/ふつう\n脱退サイクル：所属後3日で自動脱退";
	
	/// <summary>
	/// 「【ふつう】\n入門希望先：ふつう\n脱退サイクル：所属後18日で自動脱退」
	/// </summary>
	public const string GYM_UI_MATCHING_DISCIPLE_BUTTON_DETAIL3		= "【ふつう】\n入門希望先：ふつう\n脱退サイクル：所属後18日で自動脱退";
	
	/// <summary>
	/// 「【ガチ】\n入門希望先：きびしめ\n脱退サイクル：所属後36日で自動脱退」
	/// </summary>
	public const string GYM_UI_MATCHING_DISCIPLE_BUTTON_DETAIL4		= "【ガチ】\n入門希望先：きびしめ\n脱退サイクル：所属後36日で自動脱退";

	/// <summary>
	/// 「おまかせエージェント」
	/// </summary>
	public const string GYM_UI_MATCHING_DISCIPLE_INFO_TITLE			= "おまかせエージェント";
	
	/// <summary>
	/// 「ジムの運営をおまかせにしているジムに\n自動で入門手続きをします。\n\n※おまかせエージェントによる斡旋対象と\nなるのは5人以下のジムのみです。」
	/// </summary>
	public const string GYM_UI_MATCHING_DISCIPLE_INFO_MESSAGE		= "ジムの運営をおまかせにしているジムに\n自動で入門手続きをします。\n\n※おまかせエージェントによる斡旋対象と\nなるのは5人以下のジムのみです。";

	/// <summary>
	/// 「おまかせエージェント」
	/// </summary>
	public const string GYM_UI_MATCHING_DISCIPLE_TITLE				= "おまかせエージェント";
	
	/// <summary>
	/// 「ジムへの入門や脱退をジム管理協会に任せることができます。\n気に入ったジムが見つかるまでは利用してみるといいかもしれませんね。」
	/// </summary>
	public const string GYM_UI_MATCHING_DISCIPLE_MESSAGE			= "ジムへの入門や脱退をジム管理協会に任せることができます。\n気に入ったジムが見つかるまでは利用してみるといいかもしれませんね。";

	/// <summary>
	/// 「おまかせジム運営」
	/// </summary>
	public const string GYM_UI_MATCHING_MASTER_TITLE				= "おまかせジム運営";
	
	/// <summary>
	/// 「門下生の入門判定や解除をジム管理協会に任せることができます。\nおまかせタイプによって運営方法が変わりますよ。」
	/// </summary>
	public const string GYM_UI_MATCHING_MASTER_MESSAGE				= "門下生の入門判定や解除をジム管理協会に任せることができます。\nおまかせタイプによって運営方法が変わりますよ。";

	/// <summary>
	/// 「おまかせジム運営」
	/// </summary>
	public const string GYM_UI_MATCHING_MASTER_INFO_TITLE			= "おまかせジム運営";
	
	/// <summary>
	/// 「自動で入門の受け入れと\n未ログイン門下生の解除を行います。\n\n※おまかせエージェントによる斡旋対象と\nなるのは5人以下の時のみです。」
	/// </summary>
	public const string GYM_UI_MATCHING_MASTER_INFO_MESSAGE			= "自動で入門の受け入れと\n未ログイン門下生の解除を行います。\n\n※おまかせエージェントによる斡旋対象と\nなるのは5人以下の時のみです。";

	/// <summary>
	/// 「手動」
	/// </summary>
	public const string GYM_UI_MATCHING_MASTER_BUTTON_TEXT1			= "手動";
	
	/// <summary>
	/// 「ゆったり」
	/// </summary>
	public const string GYM_UI_MATCHING_MASTER_BUTTON_TEXT2			= "ゆったり";
	
	/// <summary>
	/// 「ふつう」
	/// </summary>
	public const string GYM_UI_MATCHING_MASTER_BUTTON_TEXT3			= "ふつう";
	
	/// <summary>
	/// 「きびしめ」
	/// </summary>
	public const string GYM_UI_MATCHING_MASTER_BUTTON_TEXT4			= "きびしめ";
	
	/// <summary>
	/// 「【手動】\nおまかせを利用しません。」
	/// </summary>
	public const string GYM_UI_MATCHING_MASTER_BUTTON_DETAIL1		= "【手動】\nおまかせを利用しません。";
	
	/// <summary>
	/// 「【ゆったり】\n入門判定：自動承認\n解除対象：未ログイン18日」
	/// </summary>
	public const string GYM_UI_MATCHING_MASTER_BUTTON_DETAIL2		= "【ゆったり】\n入門判定：自動承認\n解除対象：未ログイン18日";
	
	/// <summary>
	/// 「【ふつう】\n入門判定：自動承認\n解除対象：未ログイン9日」
	/// </summary>
	public const string GYM_UI_MATCHING_MASTER_BUTTON_DETAIL3		= "【ふつう】\n入門判定：自動承認\n解除対象：未ログイン9日";
	
	/// <summary>
	/// 「【きびしめ】\n入門判定：手動\n解除対象：未ログイン3日」
	/// </summary>
	public const string GYM_UI_MATCHING_MASTER_BUTTON_DETAIL4		= "【きびしめ】\n入門判定：手動\n解除対象：未ログイン3日";
	
	/// <summary>
	/// 「エージェント\nON」
	/// </summary>
	public const string GYM_UI_MATCHING_AGENT_ON					= "エージェント\nON";
	
	/// <summary>
	/// 「エージェント\nOFF」
	/// </summary>
	public const string GYM_UI_MATCHING_AGENT_OFF					= "エージェント\nOFF";
	
	/// <summary>
	/// 「おまかせ\nON」
	/// </summary>
	public const string GYM_UI_MATCHING_LEAVE_ON					= "おまかせ\nON";
	
	/// <summary>
	/// 「おまかせ\nOFF」
	/// </summary>
	public const string GYM_UI_MATCHING_LEAVE_OFF					= "おまかせ\nOFF";

	/// <summary>
	/// 「入力エラー」
	/// </summary>
	public const string NAME_ENTRY_ERROR_TITLE_1 = "入力エラー";

	/// <summary>
	/// 「入力された文字列は使用できません」
	/// </summary>
	public const string NAME_ENTRY_ERROR_MESSAGE_1 = "入力された文字列は使用できません";

	/// <summary>
	/// 「文字を入力して下さい」
	/// </summary>
	public const string NAME_ENTRY_ERROR_MESSAGE_2 = "文字を入力して下さい";

	/// <summary>
	/// 「スペース以外の文字を入力して下さい」
	/// </summary>
	public const string NAME_ENTRY_ERROR_MESSAGE_3 = "スペース以外の文字を入力して下さい";

	/// <summary>
	///  ジムの通信板
	/// </summary>
	public const string MESSAGE_UI_GYM_BOARD_DESCRIPTION = "ジムの通信板";

	/// <summary>
	///  ジム板
	/// </summary>
	public const string MESSAGE_UI_GYM_BOARD = "ジム板";

	/// <summary>
	///  フリーバトル
	/// </summary>
	public const string RESULT_FREE_BATTLE_UI_MAIN_TIPS_TITLE = "フリーバトル";
	
	/// <summary>
	///  レートに影響なく対戦を楽しめます。\n「近くで」バトルをすると、\n褒賞を獲得できる場合があります
	/// </summary>
	public const string RESULT_FREE_BATTLE_UI_MAIN_TIPS_MSG = "レートに影響なく対戦を楽しめます。\n「近くで」バトルをすると、\n褒賞を獲得できる場合があります";
	
	/// <summary>
	///  近くでバトル
	/// </summary>
	public const string RESULT_NEAR_BATTLE_UI_MAIN_TIPS_TITLE = "近くでバトル";
	
	/// <summary>
	///  対戦相手とのその日の初戦の場合\nVSブルーメダルを1枚、勝利時は2枚\n獲得できます。\n\n※最大獲得可能数は一日5枚まで。\n※勝利時も上限により1枚のみ獲得あり
	/// </summary>
	public const string RESULT_NEAR_BATTLE_UI_MAIN_TIPS_MSG = "対戦相手とのその日の初戦の場合\nVSブルーメダルを1枚、勝利時は2枚\n獲得できます。\n\n※最大獲得可能数は一日5枚まで。\n※勝利時も上限により1枚のみ獲得あり";
	
	/// <summary>
	/// 「更新があります」
	/// </summary>
	public const string RESOURCES_UPDATE_TITLE						= "更新があります";
	
	/// <summary>
	/// 「新しいリソースがあります。\nアプリを再起動します。」
	/// </summary>
	public const string RESOURCES_UPDATE_MESSAGE					= "新しいリソースがあります。\nアプリを再起動します。";
	
	/// <summary>
	/// 「複製ログイン」
	/// </summary>
	public const string LOGIN_CAUTION_TITLE							= "複製ログイン";
	
	/// <summary>
	/// 「ゲームを再起動しますか？」
	/// </summary>
	public const string LOGIN_CAUTION_MESSAGE						= "ゲームを再起動しますか？";
	
	/// <summary>
	/// 「タイトルに戻ります」
	/// </summary>
	public const string NAME_BACK_TITLE								= "タイトルに戻ります";
	
	/// <summary>
	/// 「読込エラー」
	/// </summary>
	public const string NAME_ERROR_READ								= "読込エラー";
	
	/// <summary>
	/// 「TURN {0}」
	/// </summary>
	public const string MAIN_GAME_TURN_FORMAT						= "TURN {0}";
	
	/// <summary>
	/// 「User ID {0}」
	/// </summary>
	public const string TITLE_UI_USER_ID_FORMAT						= "User ID {0}";
	
	/// <summary>
	/// 「User Name {0}」
	/// </summary>
	public const string TITLE_UI_USER_NAME_FORMAT					= "User Name {0}";
	
	/// <summary>
	/// 「ver  {0}」
	/// </summary>
	public const string TITLE_UI_USER_VERSION_FORMAT				= "ver  {0}";
	
	/// <summary>
	/// 「Welcome to」
	/// </summary>
	public const string GRADE_VIEW_UI_WELCOME_TO					= "Welcome to";
	
	/// <summary>
	/// 「Rival Arena」
	/// </summary>
	public const string GRADE_VIEW_UI_RIVAL_ARENA					= "Rival Arena";
	
	/// <summary>
	/// 「Click Start」
	/// </summary>
	public const string BOOT_TIPS_UI_CLICK_START					= "Click Start";
	
	/// <summary>
	/// 「Touch Start」
	/// </summary>
	public const string BOOT_TIPS_UI_TOUCH_START 					= "Touch Start";
	
	/// <summary>
	/// 「[C3B4A0]現在レート：[-]　{0}　　[C3B4A0]最高レート：[-]　{1}　　[C3B4A0]勝利数：[-]　{2}　　[C3B4A0]連勝数：[-]　{3}」
	/// </summary>
	public const string PROFILE_UI_THIS_SEASON_RATE_FORMAT			= "[C3B4A0]現在レート：[-]　{0}　　[C3B4A0]最高レート：[-]　{1}　　[C3B4A0]勝利数：[-]　{2}　　[C3B4A0]連勝数：[-]　{3}";
	
	/// <summary>
	/// 「[C3B4A0]最高レート：[-]　{0}　　[C3B4A0]勝利数：[-]　{1}　　[C3B4A0]連勝数：[-]　{2} 」
	/// </summary>
	public const string PROFILE_UI_AII_RATE_FORMAT					= "[C3B4A0]最高レート：[-]　{0}　　[C3B4A0]勝利数：[-]　{1}　　[C3B4A0]連勝数：[-]　{2} ";
	
	/// <summary>
	/// 「ゲームモード」
	/// </summary>
	public const string DEBUG_UI_GAME_MODE							= "ゲームモード";
	
	/// <summary>
	/// 「ゲームに戻る」
	/// </summary>
	public const string DEBUG_UI_BACK_MODE							= "ゲームに戻る";
	
	/// <summary>
	/// 「ダメージあり」
	/// </summary>
	public const string DEBUG_UI_DAMAGE_ACTIVE						= "ダメージあり";
	
	/// <summary>
	/// 「ダメージなし」
	/// </summary>
	public const string DEBUG_UI_DAMAGE_DISABLED					= "ダメージなし";
	
	/// <summary>
	/// 「観戦しますか？」
	/// </summary>
	public const string MESSAGE_UI_WATCHING_MESSAGE = "観戦しますか？";
}
