/*
 * Forwards two events of this WPF control, the group button click and the group popup list's
 * selection change, unchanged to the MyPersonalInputViewModel held in DataContext. Both handlers
 * cast with as, so any other DataContext gives null and the call throws.
 */
using System.Windows;
using System.Windows.Controls;
using Galdelin.Nengajou.ViewModels;

namespace Galdelin.Nengajou.Views
{
    /// <summary>
    /// 本人入力ビュー
    /// </summary>
    public partial class MyPersonalInputView : UserControl
    {
        public MyPersonalInputView()
        {
            // Loads the XAML markup and wires the handlers it names.
            InitializeComponent();
        }

        /// <summary>
        /// グループポップアップボタンをクリックした
        /// </summary>
        /// <param name="sender">システム</param>
        /// <param name="e">イベント引数</param>
        private void buttonGroup_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as MyPersonalInputViewModel).onGroupPopUpButtonClicked(sender, e);
        }

        /// <summary>
        /// グループポップアップで項目を選択した
        /// </summary>
        /// <param name="sender">システム</param>
        /// <param name="e">イベント引数</param>
        private void listBoxGroupPopUp_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            (this.DataContext as MyPersonalInputViewModel).onGroupSelectionItemChanged(sender, e);
        }
    }
}
