/*
 * Keeps a talk object's state in a reactive property. Once Start has run, each change to WAIT
 * disposes the current subscription group and calls the subclass's ExecuteDispose. After that,
 * subclasses do their own setup in DelivedSetupOnStart, and they can renew the group with
 * ReGenerateCompositeDisposable.
 */
using System;
using UniRx;
using UnityEngine;

namespace WeldaNex
{
    public abstract class SATalkSystemObjectBase : SACustomBehaviour
    {
        /// <summary>
        /// Starts at NONE. A UniRx ReactiveProperty notifies only on a changed value, so setting
        /// WAIT while already in WAIT does not run teardown again.
        /// </summary>
        private readonly ReactiveProperty<STATE> _stateProperty =
            new ReactiveProperty<STATE>(SATalkSystemObjectBase.STATE.NONE);

        protected SATalkSystemObjectBase()
        {
        }

        public IObservable<STATE> OnChangeStateObservable
        {
            get { return _stateProperty; }
        }

        public STATE CurrentState
        {
            get { return _stateProperty.Value; }
            protected set { _stateProperty.Value = value; }
        }

        protected CompositeDisposable CompositeDisposable { get; private set; }

        private void Start()
        {
            // The WAIT handler is subscribed before the subclass setup, so a state change made
            // during DelivedSetupOnStart is still caught.
            OnChangeStateObservable.Where(state => state == STATE.WAIT).Subscribe(state =>
            {
                if (CompositeDisposable != null)
                {
                    CompositeDisposable.Dispose();
                }

                ExecuteDispose();
            });

            DelivedSetupOnStart();
        }


        protected abstract void ExecuteDispose();

        protected abstract void DelivedSetupOnStart();

        protected void ReGenerateCompositeDisposable()
        {
            if (CompositeDisposable != null)
            {
                CompositeDisposable.Dispose();
            }

            // The old group is disposed first, which ends its subscriptions before a new, empty
            // group replaces it.
            CompositeDisposable = new CompositeDisposable();
        }

        public void SetWait()
        {
            CurrentState = STATE.WAIT;
        }

        #region Inner Classes & Enums...

        public enum STATE
        {
            NONE = 0,
            PLAYING = 1,
            WAIT = 2,
        }

        #endregion
    }
}
