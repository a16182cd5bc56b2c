/*
 * Code-behind for a year item control. The constructor only loads its XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace Galdelin.Nengajou.Views.PrimaryListViewItems
{
    /// <summary>
    /// YearItemView.xaml の相互作用ロジック
    /// </summary>
    public partial class YearItemView : UserControl
    {
        public YearItemView()
        {
            InitializeComponent();
        }
    }
}
