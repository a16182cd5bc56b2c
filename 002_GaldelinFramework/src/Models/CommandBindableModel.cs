/*
 * Base for models that carry the execute and can-execute delegates a PropertyChangedCommand reads.
 * Calling OnPropertyChanged is what makes a bound PropertyChangedCommand report that its
 * executability may have changed.
 */
using System.ComponentModel;
using System.Windows.Input;
using Galdelin.Framework.Commands;

namespace Galdelin.Framework.Models
{
    /// <summary>
    /// コマンドをバインドできるコンテンツモデルの基底クラスです。
    /// </summary>
    public abstract class CommandBindableModel : INotifyPropertyChanged
    {
        /// <summary>
        /// コマンドの実行可否を判定するデリゲートです。
        /// </summary>
        public CanExecuteDelegate canExeDelegate_;

        /// <summary>
        /// コマンドで実行するデリゲートです。
        /// </summary>
        public executeDelegate exeDelegate_;

        /// <summary>
        /// このモデルにバインドされたコマンドです。
        /// </summary>
        public ICommand Command { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// プロパティの変更を通知します。
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            // With no subscribers, nothing is raised.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
