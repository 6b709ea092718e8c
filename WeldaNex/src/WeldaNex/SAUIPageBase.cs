using System.Collections.Generic;

namespace WeldaNex
{
	/// <summary>
	/// A page: every UIButton under it, also one made after it opened, reaches UIButtonClicked
	/// while the page is shown.
	/// </summary>
	public class SAUIPageBase : SAUIContentBase
	{
		private readonly HashSet<UIButton> _buttons = new HashSet<UIButton>();

		protected override void Update()
		{
			updateButtonDelegate();
			base.Update();
		}

		protected void updateButtonDelegate()
		{
			foreach (UIButton btn in GetComponentsInChildren<UIButton>(true))
			{
				if (_buttons.Add(btn))
				{
					btn.onClick.Add(new EventDelegate(() => OnButtonClick(btn)));
				}
			}
		}

		private void OnButtonClick(UIButton btn)
		{
			if (IsActive)
			{
				PlaySE_ButtonPressed(btn);
				UIButtonClicked(btn);
			}
		}

		protected virtual void PlaySE_ButtonPressed(UIButton btn) { }
		protected virtual void UIButtonClicked(UIButton btn) { }
	}
}
