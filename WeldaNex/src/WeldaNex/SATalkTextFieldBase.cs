/*
 * Binds a speaker name and talk text to labels. After Start, every name change is written to the
 * name label. Every text change, including the current value sent on subscribe, replaces the
 * inherited subscription group, so subscriptions added for the earlier text end.
 */
using System;
using UniRx;
using UnityEngine;

namespace WeldaNex
{
    public abstract class SATalkTextFieldBase : SATalkSystemObjectBase
    {
        [Tooltip("キャラネーム表示用ラベル")] [SerializeField]
        protected UILabel _talkCharaNameLabel;

        [Tooltip("トークテキスト表示用ラベル")] [SerializeField]
        protected UILabel _talkTextLabel;

        private readonly ReactiveProperty<string> _talkCharaNameProperty = new ReactiveProperty<string>();
        private readonly ReactiveProperty<string> _talkTextProperty = new ReactiveProperty<string>();

        protected SATalkTextFieldBase()
        {
        }

        public string TalkCharaName
        {
            get { return _talkCharaNameProperty.Value; }
            set { _talkCharaNameProperty.Value = value; }
        }

        public IObservable<string> OnChangeTalkCharaNameObservable
        {
            get { return _talkCharaNameProperty; }
        }

        public string TalkText
        {
            get { return _talkTextProperty.Value; }
            set { _talkTextProperty.Value = value; }
        }

        public IObservable<string> OnChangeTalkTextObservable
        {
            get { return _talkTextProperty; }
        }

        protected override void DelivedSetupOnStart()
        {
            // Subscribing pushes the current value at once, so the label is set during Start even
            // if no name has been assigned yet.
            OnChangeTalkCharaNameObservable.Subscribe(talkCharaName => { _talkCharaNameLabel.text = talkCharaName; });

            // Text is not written to _talkTextLabel here; only the disposable group is renewed.
            _talkTextProperty.Subscribe(talkText => { ReGenerateCompositeDisposable(); });
        }
    }
}
