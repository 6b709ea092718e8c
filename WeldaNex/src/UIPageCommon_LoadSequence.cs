/*
 * Plays the loading screen's open and close animations. UIInit caches the Tweener on this object,
 * ShowUI plays sequence Seq0 and CloseUI plays Seq99, each waiting until its sequence finishes,
 * and button clicks are ignored.
 */
using UnityEngine;
using System.Collections;
using WeldaNex;

public class UIPageCommon_LoadSequence : SAUIPageBase {

	//=========================================================
	//	初期化処理
	//=========================================================
	private Tweener _tweener;

	protected override IEnumerator UIInit()
	{
		// Cached here because ShowUI and CloseUI both depend on it.
		_tweener = GetComponent<Tweener>();
		yield return null;
	}

	//=========================================================
	// ボタンイベントハンドラ
	//=========================================================
	protected override void UIButtonClicked( UIButton btn )
	{
	}

	//=========================================================
	//	UI共通処理
	//=========================================================
	protected override IEnumerator ShowUI()
	{
		// オープンアニメーション待つ。
        yield return StartCoroutine(_tweener.PlayAndEndWait("Seq0"));
	}
	
	protected override IEnumerator CloseUI()
	{
        yield return StartCoroutine(_tweener.PlayAndEndWait("Seq99"));
	}
}
