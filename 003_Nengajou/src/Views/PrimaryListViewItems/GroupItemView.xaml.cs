/*
 * Code-behind for the group list item user control; it only loads its XAML-defined content.
 */
using System.Windows.Controls;

namespace Galdelin.Nengajou.Views.PrimaryListViewItems
{
    /// <summary>
    /// GroupItemView.xaml の相互作用ロジック
    /// </summary>
    public partial class GroupItemView : UserControl
    {
        public GroupItemView()
        {
            InitializeComponent();
        }
    }
}
