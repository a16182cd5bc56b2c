/*
 * Code-behind for a list control that passes each new selection of listBox1 to the
 * LayoutListViewModel set as its DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using Galdelin.Nengajou.ViewModels;

namespace Galdelin.Nengajou.Views
{
    /// <summary>
    /// LayoutListView.xaml の相互作用ロジック
    /// </summary>
    public partial class LayoutListView : UserControl
    {
        public LayoutListView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With any other DataContext the as cast gives null, and the call throws
        /// NullReferenceException.
        /// </summary>
        private void listBox1_SelectionChanged(object sender, SelectionChangedEventArgs e){
            (this.DataContext as LayoutListViewModel).onSelectionItemChanged(listBox1.SelectedItem);
        }
    }
}
