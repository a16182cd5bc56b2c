/*
 * Code-behind for the primary list control. It builds the XAML content and passes each selection
 * change in listBox1 to the PrimaryListViewModel held as DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using Galdelin.Nengajou.ViewModels;

namespace Galdelin.Nengajou.Views
{
    /// <summary>
    /// PrimaryListView.xaml の相互作用ロジック
    /// </summary>
    public partial class PrimaryListView : UserControl
    {
        public PrimaryListView()
        {
            // Creates listBox1, which the observers later fill through ItemsSource and
            // ItemTemplate.
            InitializeComponent();
        }

        #region ListView制御

        /// <summary>
        /// 選択項目変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBox1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            (this.DataContext  as PrimaryListViewModel).onSelectionItemChanged(listBox1.SelectedItem);
        }
        #endregion
    }
}
