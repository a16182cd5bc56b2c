/*
 * Base subject that keeps observers in a list and calls each one's doMyRole from notify. The
 * subject passed to notify goes to the observers, and it need not be this instance.
 */
using System.Collections.Generic;
using Galdelin.Framework.ObserverPattern.Observers;

namespace Galdelin.Framework.ObserverPattern.Subjects
{
    /// <summary>
    /// 観察者へ通知するサブジェクトの基底クラスです。
    /// </summary>
    public abstract class ASubject
    {
        private readonly List<IObserver> observers_ = new List<IObserver>();

        /// <summary>
        /// 観察者を追加します。
        /// </summary>
        public void addObserver(IObserver observer)
        {
            // Duplicates are kept, so an observer added twice is notified twice.
            observers_.Add(observer);
        }

        /// <summary>
        /// 追加された順に観察者へ通知します。
        /// </summary>
        public void notify(ASubject aSubject)
        {
            // Adding an observer from inside doMyRole makes this loop throw
            // InvalidOperationException.
            foreach (IObserver observer in observers_)
            {
                observer.doMyRole(aSubject);
            }
        }

        /// <summary>
        /// 受け持つ作業を実行します。
        /// </summary>
        public abstract void doMyRole();
    }
}
