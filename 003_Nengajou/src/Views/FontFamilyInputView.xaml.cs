/*
 * Code-behind for a user control whose constructor only loads its XAML-defined content through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace Galdelin.Nengajou.Views
{
    /// <summary>
    /// FontFamilyInputView.xaml の相互作用ロジック
    /// </summary>
    public partial class FontFamilyInputView : UserControl
    {
        public FontFamilyInputView()
        {
            InitializeComponent();
        }
    }
}
