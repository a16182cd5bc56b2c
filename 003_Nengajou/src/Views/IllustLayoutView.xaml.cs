/*
 * Code-behind that forwards each control event of the illustration layout panel to the
 * IllustLayoutViewModel held in DataContext, adding no logic of its own. Loading triggers
 * initView. Check boxes toggle illustrations and multi-line labels, building a fresh state object
 * on each click. Combo boxes, the text box and the size buttons pass their events, or a fixed
 * factor, straight through. Every handler except the text-changed one assumes DataContext is that
 * view model and throws a NullReferenceException otherwise.
 */
using Galdelin.Nengajou.Models.InnerCanvasStateModels;
using Galdelin.Nengajou.ViewModels;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Galdelin.Nengajou.Views
{
    /// <summary>
    /// IllustLayoutView.xaml の相互作用ロジック
    /// </summary>
    public partial class IllustLayoutView : UserControl
    {
        public IllustLayoutView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Deferred to Loaded rather than the constructor, so initView runs after
        /// InitializeComponent has built the child controls.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            (DataContext as IllustLayoutViewModel).initView();
        }



        /// <summary>
        /// Passes the checked flag along with a new IllustState built on every click;
        /// IsChecked.Value throws InvalidOperationException if the box is ever indeterminate.
        /// </summary>
        private void checkBoxIllust1_Click(object sender, RoutedEventArgs e)
        {
            (DataContext as IllustLayoutViewModel).createAndAddIllust(
                (sender as CheckBox).IsChecked.Value, "ILLUST1", "ILLUST1", new IllustState());
        }

        private void checkBoxIllust2_Click(object sender, RoutedEventArgs e)
        {
            (DataContext as IllustLayoutViewModel).createAndAddIllust(
                (sender as CheckBox).IsChecked.Value, "ILLUST2", "ILLUST2", new IllustState());
        }

        private void checkBoxIllust3_Click(object sender, RoutedEventArgs e)
        {
            (DataContext as IllustLayoutViewModel).createAndAddIllust(
                (sender as CheckBox).IsChecked.Value, "ILLUST3", "ILLUST3", new IllustState());
        }



        /// <summary>
        /// Same pattern as the illustration boxes, routed to createAndAddLabel with a fresh
        /// MultiLabelState per click.
        /// </summary>
        private void checkBoxLabelMultiLabel1_Click(object sender, RoutedEventArgs e)
        {
            (DataContext as IllustLayoutViewModel).createAndAddLabel(
                (sender as CheckBox).IsChecked.Value, "LBL_MULTI1", "LBL_MULTI1", new MultiLabelState());
        }

        private void checkBoxLabelMultiLabel2_Click(object sender, RoutedEventArgs e)
        {
            (DataContext as IllustLayoutViewModel).createAndAddLabel(
                (sender as CheckBox).IsChecked.Value, "LBL_MULTI2", "LBL_MULTI2", new MultiLabelState());
        }

        private void checkBoxLabelMultiLabel3_Click(object sender, RoutedEventArgs e)
        {
            (DataContext as IllustLayoutViewModel).createAndAddLabel(
                (sender as CheckBox).IsChecked.Value, "LBL_MULTI3", "LBL_MULTI3", new MultiLabelState());
        }

        private void checkBoxLabelMultiLabel4_Click(object sender, RoutedEventArgs e)
        {
            (DataContext as IllustLayoutViewModel).createAndAddLabel(
                (sender as CheckBox).IsChecked.Value, "LBL_MULTI4", "LBL_MULTI4", new MultiLabelState());
        }



        /// <summary>
        /// Font handlers pass sender and event args unchanged, so the view model receives the combo
        /// box and its selection data directly.
        /// </summary>
        private void comboBoxFontSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            (DataContext as IllustLayoutViewModel).onFontSizeComboBoxSelectionChanged(sender, e);
        }

        /// <summary>
        /// Called on every opening of the drop-down, before the user picks an item.
        /// </summary>
        private void comboBoxFontFamily_DropDownOpened(object sender, EventArgs e)
        {
            (DataContext as IllustLayoutViewModel).onFontFamilyComboBoxOpened(sender, e);
        }

        private void comboBoxFontFamily_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            (DataContext as IllustLayoutViewModel).onFontFamilyComboBoxSelectionChanged(sender, e);
        }

        private void comboBoxFontColor_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            (DataContext as IllustLayoutViewModel).onFontColorComboBoxSelectionChanged(sender, e);
        }

        private void textBoxMultiText_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The null check makes text changes raised with no view model attached a no-op instead
            // of an exception.
            if (DataContext != null) (DataContext as IllustLayoutViewModel).onMultiTextChanged(sender, e);
        }



        /// <summary>
        /// Each size button passes a fixed factor. Factors below 1 shrink and above 1 enlarge, and
        /// the pairs are not inverses: 0.9 × 1.1 = 0.99 and 0.5 × 1.5 = 0.75.
        /// </summary>
        private void buttonMulti050_Click(object sender, RoutedEventArgs e)
        {
            (DataContext as IllustLayoutViewModel).multiplicationIllustSize(0.5);
        }

        private void buttonMulti090_Click(object sender, RoutedEventArgs e)
        {
            (DataContext as IllustLayoutViewModel).multiplicationIllustSize(0.9);
        }

        private void buttonMulti095_Click(object sender, RoutedEventArgs e)
        {
            (DataContext as IllustLayoutViewModel).multiplicationIllustSize(0.95);
        }

        private void buttonMulti105_Click(object sender, RoutedEventArgs e)
        {
            (DataContext as IllustLayoutViewModel).multiplicationIllustSize(1.05);
        }

        private void buttonMulti110_Click(object sender, RoutedEventArgs e)
        {
            (DataContext as IllustLayoutViewModel).multiplicationIllustSize(1.1);
        }

        private void buttonMulti150_Click(object sender, RoutedEventArgs e)
        {
            (DataContext as IllustLayoutViewModel).multiplicationIllustSize(1.5);
        }



        /// <summary>
        /// Resets the year list on every opening, so its items are rebuilt before a choice is made.
        /// </summary>
        private void comboBoxYearSelection_DropDownOpened(object sender, EventArgs e)
        {
            (DataContext as IllustLayoutViewModel).resetYearSelectionComboBox();
        }

        /// <summary>
        /// Only sender is passed; the event args are dropped.
        /// </summary>
        private void comboBoxYearSelection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            (DataContext as IllustLayoutViewModel).onYearSelectionChanged(sender);
        }

        private void buttonIllustPath_Click(object sender, RoutedEventArgs e)
        {
            (DataContext as IllustLayoutViewModel).onClickedButtonIllustPath();
        }


    }
}
