/*
 * ASubject.notify calls doMyRole on each observer, passing the subject given to notify.
 */
using Galdelin.Framework.ObserverPattern.Subjects;

namespace Galdelin.Framework.ObserverPattern.Observers
{
    /// <summary>
    /// サブジェクトから通知を受け取る観察者です。
    /// </summary>
    public interface IObserver
    {
        void doMyRole(ASubject aSubject);
    }
}
