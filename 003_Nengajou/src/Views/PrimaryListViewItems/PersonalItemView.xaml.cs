/*
 * Code-behind for the personal list item control, which loads its XAML and shows the group popup
 * while the pointer is over stackPanel1.
 */
using System.Windows.Controls;

namespace Galdelin.Nengajou.Views.PrimaryListViewItems
{
    /// <summary>
    /// PersonalItemView.xaml の相互作用ロジック
    /// </summary>
    public partial class PersonalItemView : UserControl
    {
        public PersonalItemView()
        {
            InitializeComponent();
        }

        private void stackPanel1_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PopupGroup.IsOpen = true;
        }

        /// <summary>
        /// Leaving the panel closes the popup again, so it is visible only while the pointer hovers
        /// over the panel.
        /// </summary>
        private void stackPanel1_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            PopupGroup.IsOpen = false;
        }
    }
}
