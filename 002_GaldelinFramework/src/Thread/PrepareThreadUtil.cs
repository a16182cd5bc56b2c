/*
 * Stores a thread name and an action in prepare, then passes a wrapper around that action to
 * ThreadRunner.doProcess in threadStart. Dispose clears both fields.
 */
using System;

namespace Galdelin.Framework.Thread
{
    /// <summary>
    /// 処理を名前付きのバックグラウンドスレッドで実行します。
    /// </summary>
    public class PrepareThreadUtil : IDisposable
    {
        private string threadName_;
        private Action action_;

        /// <summary>
        /// スレッド名と実行する処理を設定します。
        /// </summary>
        public void prepare(string threadName, Action action)
        {
            threadName_ = threadName;
            action_ = action;
        }

        /// <summary>
        /// 設定した処理をスレッドで開始します。
        /// </summary>
        public void threadStart()
        {
            // The lambda captures this local, so a later prepare or Dispose does not change an
            // action that has already been started.
            Action action = action_;
            ThreadRunner.doProcess(null, parameters => action(), threadName_, true);
        }

        public void Dispose()
        {
            threadName_ = null;
            action_ = null;
        }
    }
}
