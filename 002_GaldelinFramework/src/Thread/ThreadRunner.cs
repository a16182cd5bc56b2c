/*
 * Runs a delegate with a Hashtable of parameters, either inline or on a new named background
 * thread.
 */
using System;
using System.Collections;

namespace Galdelin.Framework.Thread
{
    public class ThreadRunner
    {
        /// <summary>
        /// スレッドを起動して、指定したデリゲートを実行します。
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="action"></param>
        /// <param name="threadName"></param>
        /// <param name="isAsync"></param>
        public static void doProcess(Hashtable parameters, Action<object> action, string threadName, bool isAsync)
        {
            // On the synchronous path the action runs on the calling thread and finishes before
            // doProcess returns.
            if (!isAsync)
            {
                action(parameters);
            }
            else
            {
                // The thread is not joined, so doProcess returns at once while the action may
                // still be running; the parameters reach it as the Start argument.
                System.Threading.Thread thread = new System.Threading.Thread(obj => { action(obj); });
                //スレッドを実行
                thread.IsBackground = true;             //メインスレッドが終了された場合、バックグラウンドスレッドは自動的に終了するかどうか。trueの場合は終了する。
                thread.Name = threadName;
                thread.Start(parameters);
            }
        }
    }
}
