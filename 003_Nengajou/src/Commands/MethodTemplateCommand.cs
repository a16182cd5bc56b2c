using Galdelin.Framework.Commands;
using Galdelin.Framework.Models;

namespace Galdelin.Nengajou.Commands
{
    /// <summary>
    /// テンプレート用のコマンドクラスです。
    /// </summary>
    public class MethodTemplateCommand : PropertyChangedCommand
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="model">コマンドをバインドするモデル</param>
        public MethodTemplateCommand(CommandBindableModel model)
        {
            // 最初に値を入れておかないと通知ができない
            this.CommandBindableModel = model;
            // コマンドへの逆参照
            model.Command = this;
            // テンプレートメソッドを初期化
            base.initMethodTemplate();
        }
    }
}
