using System.Collections;
using UnityEngine;

namespace WeldaNex
{
	/// <summary>
	/// A screen or a page: its life cycle, as its content manager runs it.
	/// Open: UIInit, UIInitEnd, GNaviSetting, OnShowStart, ShowUI, OnShowEnd; then UIUpdate each frame.
	/// Covered by a page: HideUI, then its UIPanel is disabled (the object stays active, its coroutines run
	/// on), no UIUpdate and no touches until uncovered: panel enabled, GNaviSetting, OnResumeStart,
	/// ResumeUI, OnResumeEnd.
	/// Close: CloseUI, UIOnDelete.
	/// </summary>
	public class SAUIContentBase : SACustomBehaviour
	{
		/// <summary>
		/// What the opener hands to the content (each content has its own nested Sender).
		/// </summary>
		public class SenderBase
		{
		}

		private SAUIContentManager _contentRoot;
		private SAResourceLoadHelper _loader;

		/// <summary>The manager this content is on (a manager is its own).</summary>
		public SAUIContentManager ContentRoot
		{
			get { return _contentRoot ?? this as SAUIContentManager; }
			set { _contentRoot = value; }
		}

		public SenderBase SenderObject { get; set; }

		public SAResourceLoadHelper Loader
		{
			get { return _loader ?? (_loader = new SAResourceLoadHelper()); }
		}

		public bool IsInitComplete { get; private set; }

		/// <summary>Shown and not in a transition.</summary>
		protected bool IsActive { get; private set; }

		private bool _isOpened;

		public T GetSenderObject<T>() where T : class
		{
			return SenderObject as T;
		}

		/// <summary>The root's panel: disabled (nothing below it drawn) while a page covers this one.</summary>
		private UIPanel Panel
		{
			get { return GetComponent<UIPanel>() ?? gameObject.AddComponent<UIPanel>(); }
		}

		internal IEnumerator Open()
		{
			yield return UIInit();
			IsInitComplete = true;
			UIInitEnd();
			GNaviSetting();
			OnShowStart();
			yield return ShowUI();
			OnShowEnd();
			IsActive = true;
			_isOpened = true;
		}

		internal IEnumerator Hide()
		{
			IsActive = false;
			yield return HideUI();
			Panel.enabled = false;
		}

		internal IEnumerator Resume()
		{
			// A page still opening (under an overlay that closed) is shown by its own open.
			if (!_isOpened)
			{
				yield break;
			}
			Panel.enabled = true;
			GNaviSetting();
			OnResumeStart();
			yield return ResumeUI();
			OnResumeEnd();
			IsActive = true;
		}

		internal IEnumerator Close()
		{
			IsActive = false;
			yield return CloseUI();
			UIOnDelete();
			Destroy(gameObject);
		}

		protected virtual void Update()
		{
			if (IsActive)
			{
				UIUpdate();
			}
		}

		protected virtual IEnumerator UIInit() { yield break; }
		protected virtual void UIInitEnd() { }
		protected virtual void GNaviSetting() { }
		protected virtual void OnShowStart() { }
		protected virtual IEnumerator ShowUI() { yield break; }
		protected virtual void OnShowEnd() { }
		protected virtual void UIUpdate() { }
		protected virtual IEnumerator HideUI() { yield break; }
		protected virtual void OnResumeStart() { }
		protected virtual IEnumerator ResumeUI() { yield break; }
		protected virtual void OnResumeEnd() { }
		protected virtual IEnumerator CloseUI() { yield break; }
		protected virtual void UIOnDelete() { }
	}
}
