/*
 * Adapts a CommandBindableModel's two delegates into a WPF ICommand. Every PropertyChanged raised
 * by that model is re-raised as CanExecuteChanged, so bound controls ask CanExecute again.
 * CommandBindableModel must be assigned before initMethodTemplate or initEventTemplate runs.
 */
using System;
using System.Windows.Input;
using Galdelin.Framework.Models;

namespace Galdelin.Framework.Commands
{
    public delegate bool CanExecuteDelegate();

    public delegate void executeDelegate();

    /// <summary>
    /// モデルのプロパティ変更で実行可否を更新するコマンドです。
    /// </summary>
    public class PropertyChangedCommand : ICommand
    {
        /// <summary>
        /// コマンドをバインドするモデルです。
        /// </summary>
        public CommandBindableModel CommandBindableModel { get; set; }

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// モデルのプロパティ変更を実行可否の変更として通知します。
        /// </summary>
        protected void initEventTemplate()
        {
            // Each call adds another handler, so calling this twice raises CanExecuteChanged twice
            // per property change.
            this.CommandBindableModel.PropertyChanged += (sender, e) => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// モデルのデリゲートを呼び出すテンプレートメソッドを初期化します。
        /// </summary>
        protected void initMethodTemplate()
        {
            this.initEventTemplate();
        }

        public bool CanExecute(object parameter)
        {
            // A null predicate means the command is always executable.
            return this.CommandBindableModel.canExeDelegate_ == null || this.CommandBindableModel.canExeDelegate_();
        }

        public void Execute(object parameter)
        {
            // If no execute delegate is set, the command does nothing.
            this.CommandBindableModel.exeDelegate_?.Invoke();
        }
    }
}
