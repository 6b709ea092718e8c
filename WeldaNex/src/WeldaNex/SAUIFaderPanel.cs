/*
 * Fades a panel with the TweenAlpha on the same GameObject and marks the fader idle when the tween
 * finishes.
 */
using UnityEngine;

namespace WeldaNex
{
    public class SAUIFaderPanel : SAUIFaderObjectBase
    {
        private TweenAlpha _twAlpha;

        public SAUIFaderPanel()
        {
        }

        private TweenAlpha TwAlpha
        {
            get { return _twAlpha ?? (_twAlpha = GetComponent<TweenAlpha>()); }
        }

        private void Start()
        {
            TwAlpha.AddOnFinished(OnTweenFinish);
        }

        public override void setFaderModeFill(bool flag)
        {
            base.setFaderModeFill(flag);
            // Play(true) runs the tween forward; Play(false) runs it in reverse.
            TwAlpha.Play(flag);
        }

        private void OnTweenFinish()
        {
            _faderIsIdle = true;
        }
    }
}
