/*
 * Code-behind for a user control whose constructor only loads its XAML-defined content.
 */
using System.Windows.Controls;

namespace Galdelin.Nengajou.Views.LayoutListViewItems
{
    /// <summary>
    /// ReseiverLayoutItemView の相互作用ロジック
    /// </summary>
    public partial class ReseiverLayoutItemView : UserControl
    {
        public ReseiverLayoutItemView()
        {
            this.InitializeComponent();
        }
    }
}
