using System.Windows;
using Galdelin.Framework.ViewModels;
using Galdelin.Nengajou.Views;

namespace Galdelin.Nengajou.ViewModels
{
    /// <summary>
    /// プライマリエリアを制御します。
    /// </summary>
    public class PrimaryAreaBaseViewModel : AViewModel
    {
        /// <summary>
        /// スタックパネルアイテムリストを初期化します。
        /// </summary>
        public void clearStackPanelItems()
        {
            ((PrimaryAreaBaseView)this.View).stackPanel1.Children.Clear();
        }

        /// <summary>
        /// スタックパネルアイテムリストにアイテムを追加します。
        /// </summary>
        /// <param name="view"></param>
        public void addStackPanelItem(UIElement view)
        {
            ((PrimaryAreaBaseView)this.View).stackPanel1.Children.Add(view);
        }

    }
}
