using System.Collections;
using UnityEngine;

namespace WeldaNex
{
	/// <summary>
	/// A screen or a page: its life cycle, as its content manager runs it.
	/// Open: UIInit, UIInitEnd, GNaviSetting, OnShowStart, ShowUI, OnShowEnd; then UIUpdate each frame.
	/// Covered by a page: HideUI (the object stays active, its coroutines run on), no UIUpdate and no
	/// touches until uncovered: GNaviSetting, OnResumeStart, ResumeUI, OnResumeEnd.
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

		public T GetSenderObject<T>() where T : class
		{
			return SenderObject as T;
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
		}

		internal IEnumerator Hide()
		{
			IsActive = false;
			yield return HideUI();
		}

		internal IEnumerator Resume()
		{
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
