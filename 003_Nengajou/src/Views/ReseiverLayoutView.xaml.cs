/*
 * Turns user actions on a layout screen into calls on the view model held in DataContext, and
 * keeps no state of its own. On Loaded it asks the view model to initialize. Each checkbox Click
 * sends the box's checked flag, a fixed label name, sample text and a newly created state object
 * to createAndAddLabel. The three combo boxes pass their sender and event arguments on unchanged.
 * Every handler re-reads DataContext and casts it to ReseiverLayoutViewModel, so DataContext must
 * already hold that type whenever a handler runs. Multi-character sample text is built with
 * StringBuilder.AppendLine, one character per line: for example 宛先住所２ gives five lines, each
 * ending in Environment.NewLine (CR LF on Windows), so the string is 5 + 5×2 = 15 characters long
 * and ends with a line break.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Galdelin.Nengajou.ViewModels;
using Galdelin.Nengajou.Models;
using Galdelin.Nengajou.Models.InnerCanvasStateModels;

namespace Galdelin.Nengajou.Views
{
    /// <summary>
    /// ReseiverLayoutView.xaml の相互作用ロジック
    /// </summary>
    public partial class ReseiverLayoutView : UserControl
    {
        /// <summary>
        /// A public parameterless constructor is required so that XAML, or any caller, can create
        /// this control without arguments. No view model is built or assigned here. Every handler
        /// below takes its view model from DataContext, so the control does nothing useful until
        /// something sets DataContext to a ReseiverLayoutViewModel.
        /// </summary>
        public ReseiverLayoutView()
        {
            // InitializeComponent builds the control tree from the matching XAML markup, and any
            // event wiring declared there is attached at this point. None of the private handlers
            // in this class are called from C# here. They run only when their controls raise
            // Loaded, Click, SelectionChanged or DropDownOpened. Code that touches named child
            // controls must therefore come after this call.
            InitializeComponent();
        }

        /// <summary>
        /// ユーザコントロール初期化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            //Viewの初期状態取得
            var vm = this.DataContext as ReseiverLayoutViewModel;
            //初期化処理
            vm.initView();
        }

        /// <summary>
        /// checkBoxクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxReseiverPNo_Click(object sender, RoutedEventArgs e)
        {
            //viewModel取得
            var vm = this.DataContext as ReseiverLayoutViewModel;

            //郵便番号の処理
            vm.createAndAddLabel((sender as CheckBox).IsChecked.Value, "LBL_R_PRIM1", "あ" ,new ReseiverPNoPreState());
            // The postal-code checkbox sends the same checked flag once per label, seven times in
            // all, so a single click drives a whole set of single-character labels together rather
            // than one label. Each call creates its own state instance, so no two labels share a
            // state object, even when they share a state type.
            vm.createAndAddLabel((sender as CheckBox).IsChecked.Value, "LBL_R_PRIM2", "て" ,new ReseiverPNoPreState());
            vm.createAndAddLabel((sender as CheckBox).IsChecked.Value, "LBL_R_PRIM3", "先" ,new ReseiverPNoPreState());
            // Here the state type changes from ReseiverPNoPreState to ReseiverPNoPostState. Three
            // PRIM labels take the first type and four SECO labels take the second. That
            // three-then-four split lines up with the grouping of a seven-digit Japanese postal
            // code.
            vm.createAndAddLabel((sender as CheckBox).IsChecked.Value, "LBL_R_SECO1", "郵" ,new ReseiverPNoPostState());
            // Each postal-code label carries exactly one character of sample text. The PRIM labels
            // spell あて先 and the SECO labels spell 郵便番号. The address and name handlers instead pass
            // one multi-line string to a single label.
            vm.createAndAddLabel((sender as CheckBox).IsChecked.Value, "LBL_R_SECO2", "便" ,new ReseiverPNoPostState());
            vm.createAndAddLabel((sender as CheckBox).IsChecked.Value, "LBL_R_SECO3", "番" ,new ReseiverPNoPostState());
            // Every label name passed in this file is different, so each checkbox drives its own
            // set of labels. If a name were reused by two checkboxes, both boxes would send that
            // same name to createAndAddLabel, and their checked flags would act on a shared
            // identifier.
            vm.createAndAddLabel((sender as CheckBox).IsChecked.Value, "LBL_R_SECO4", "号" ,new ReseiverPNoPostState());
        }

        /// <summary>
        /// checkBoxクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxReseiverAddress1_Click(object sender, RoutedEventArgs e)
        {
            //住所の処理
            (this.DataContext as ReseiverLayoutViewModel).createAndAddLabel((sender as CheckBox).IsChecked.Value, "LBL_R_ADDR1",
                new StringBuilder("")
                .AppendLine("宛")
                .AppendLine("先")
                .AppendLine("住")
                .AppendLine("所")
                .AppendLine("１")
                .AppendLine("　")
                .AppendLine("Ａ")
                .AppendLine("Ｂ")
                .AppendLine("Ｃ")
                .AppendLine("Ｄ")
                .AppendLine("Ｅ")
                .AppendLine("　")
                .AppendLine("三")
                .AppendLine("ノ")
                .AppendLine("五")
                .AppendLine("ノ")
                .AppendLine("七")
                .ToString(), new ReseiverAddressState());
        }

        /// <summary>
        /// checkBoxクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxReseiverAddress2_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as ReseiverLayoutViewModel).createAndAddLabel((sender as CheckBox).IsChecked.Value, "LBL_R_ADDR2",
                new StringBuilder("")
                .AppendLine("宛")
                .AppendLine("先")
                .AppendLine("住")
                .AppendLine("所")
                .AppendLine("２")
                .ToString(), new ReseiverAddressState());
        }

        /// <summary>
        /// checkBoxクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxReseiverAddress3_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as ReseiverLayoutViewModel).createAndAddLabel((sender as CheckBox).IsChecked.Value, "LBL_R_ADDR3",
                new StringBuilder("")
                .AppendLine("宛")
                .AppendLine("先")
                .AppendLine("住")
                .AppendLine("所")
                .AppendLine("３")
                .ToString(), new ReseiverAddressState());
        }

        /// <summary>
        /// checkBoxクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxReseiverName1_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as ReseiverLayoutViewModel).createAndAddLabel((sender as CheckBox).IsChecked.Value, "LBL_R_NAME1",
                new StringBuilder("")
                .AppendLine("宛")
                .AppendLine("先")
                .AppendLine("氏")
                .AppendLine("名")
                .AppendLine("１")
                .AppendLine("Ａ")
                .AppendLine("Ｂ")
                .AppendLine("Ｃ")
                .AppendLine("Ｄ")
                .AppendLine("Ｅ")
                .ToString(), new ReseiverNameState());
        }

        /// <summary>
        /// checkBoxクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxReseiverName2_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as ReseiverLayoutViewModel).createAndAddLabel((sender as CheckBox).IsChecked.Value, "LBL_R_NAME2",
                new StringBuilder("")
                .AppendLine("宛")
                .AppendLine("先")
                .AppendLine("氏")
                .AppendLine("名")
                .AppendLine("２")
                .ToString(), new ReseiverNameState());
        }

        /// <summary>
        /// checkBoxクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxReseiverName3_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as ReseiverLayoutViewModel).createAndAddLabel((sender as CheckBox).IsChecked.Value, "LBL_R_NAME3",
                new StringBuilder("")
                .AppendLine("宛")
                .AppendLine("先")
                .AppendLine("氏")
                .AppendLine("名")
                .AppendLine("３")
                .ToString(), new ReseiverNameState());
        }

        /// <summary>
        /// checkBoxクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxReseiverName4_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as ReseiverLayoutViewModel).createAndAddLabel((sender as CheckBox).IsChecked.Value, "LBL_R_NAME4",
                new StringBuilder("")
                .AppendLine("宛")
                .AppendLine("先")
                .AppendLine("氏")
                .AppendLine("名")
                .AppendLine("４")
                .ToString(), new ReseiverNameState());
        }

        /// <summary>
        /// checkBoxクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxReseiverNamePostFix1_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as ReseiverLayoutViewModel).createAndAddLabel((sender as CheckBox).IsChecked.Value, "LBL_R_NPF1",
                new StringBuilder("")
                .AppendLine("接")
                .AppendLine("尾")
                .AppendLine("語")
                .AppendLine("１")
                .ToString(), new ReseiverNamePostFixState());
        }

        /// <summary>
        /// checkBoxクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxReseiverNamePostFix2_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as ReseiverLayoutViewModel).createAndAddLabel((sender as CheckBox).IsChecked.Value, "LBL_R_NPF2",
                new StringBuilder("")
                .AppendLine("接")
                .AppendLine("尾")
                .AppendLine("語")
                .AppendLine("２")
                .ToString(), new ReseiverNamePostFixState());
        }

        /// <summary>
        /// checkBoxクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxReseiverNamePostFix3_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as ReseiverLayoutViewModel).createAndAddLabel((sender as CheckBox).IsChecked.Value, "LBL_R_NPF3",
                new StringBuilder("")
                .AppendLine("接")
                .AppendLine("尾")
                .AppendLine("語")
                .AppendLine("３")
                .ToString(), new ReseiverNamePostFixState());
        }

        /// <summary>
        /// checkBoxクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxReseiverNamePostFix4_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as ReseiverLayoutViewModel).createAndAddLabel((sender as CheckBox).IsChecked.Value, "LBL_R_NPF4",
                new StringBuilder("")
                .AppendLine("接")
                .AppendLine("尾")
                .AppendLine("語")
                .AppendLine("４")
                .ToString(), new ReseiverNamePostFixState());
        }

        /// <summary>
        /// checkBoxクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxSenderPNo_Click(object sender, RoutedEventArgs e)
        {
            //viewModel取得
            var vm = this.DataContext as ReseiverLayoutViewModel;

            //郵便番号の処理
            vm.createAndAddLabel((sender as CheckBox).IsChecked.Value, "LBL_S_PRIM1", "送", new SenderPNoPreState());
            // This handler mirrors the first postal-code handler, using LBL_S_ names with
            // SenderPNoPreState and SenderPNoPostState. It keeps the same seven-call,
            // three-then-four structure, and the first three labels carry the characters of 送付者.
            vm.createAndAddLabel((sender as CheckBox).IsChecked.Value, "LBL_S_PRIM2", "付", new SenderPNoPreState());
            vm.createAndAddLabel((sender as CheckBox).IsChecked.Value, "LBL_S_PRIM3", "者", new SenderPNoPreState());
            // From here the state switches to SenderPNoPostState. The sample text 郵便番号 is
            // identical to the other postal-code group's SECO labels, so only the LBL_S_ name and
            // the Sender state type set these four calls apart from their counterparts.
            vm.createAndAddLabel((sender as CheckBox).IsChecked.Value, "LBL_S_SECO1", "郵", new SenderPNoPostState());
            vm.createAndAddLabel((sender as CheckBox).IsChecked.Value, "LBL_S_SECO2", "便", new SenderPNoPostState());
            vm.createAndAddLabel((sender as CheckBox).IsChecked.Value, "LBL_S_SECO3", "番", new SenderPNoPostState());
            // This is the last of the seven sender postal-code calls. Adding or removing a label
            // in this group means choosing a new LBL_S_ name and the matching Pre or Post state
            // type. The three-and-four split is set only by which state type each call creates.
            vm.createAndAddLabel((sender as CheckBox).IsChecked.Value, "LBL_S_SECO4", "号", new SenderPNoPostState());
        }

        /// <summary>
        /// checkBoxクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxSenderAddress1_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as ReseiverLayoutViewModel).createAndAddLabel((sender as CheckBox).IsChecked.Value, "LBL_S_ADDR1",
                new StringBuilder("")
                .AppendLine("送")
                .AppendLine("付")
                .AppendLine("者")
                .AppendLine("住")
                .AppendLine("所")
                .AppendLine("１")
                .AppendLine("　")
                .AppendLine("Ａ")
                .AppendLine("Ｂ")
                .AppendLine("Ｃ")
                .AppendLine("Ｄ")
                .AppendLine("Ｅ")
                .AppendLine("六")
                .AppendLine("ノ")
                .AppendLine("八")
                .ToString(), new SenderAddressState());
        }

        /// <summary>
        /// checkBoxクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxSenderAddress2_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as ReseiverLayoutViewModel).createAndAddLabel((sender as CheckBox).IsChecked.Value, "LBL_S_ADDR2",
                new StringBuilder("")
                .AppendLine("送")
                .AppendLine("付")
                .AppendLine("者")
                .AppendLine("住")
                .AppendLine("所")
                .AppendLine("２")
                .ToString(), new SenderAddressState());
        }

        /// <summary>
        /// checkBoxクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxSenderAddress3_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as ReseiverLayoutViewModel).createAndAddLabel((sender as CheckBox).IsChecked.Value, "LBL_S_ADDR3",
                new StringBuilder("")
                .AppendLine("送")
                .AppendLine("付")
                .AppendLine("者")
                .AppendLine("住")
                .AppendLine("所")
                .AppendLine("３")
                .ToString(), new SenderAddressState());
        }

        /// <summary>
        /// checkBoxクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxSenderName1_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as ReseiverLayoutViewModel).createAndAddLabel((sender as CheckBox).IsChecked.Value, "LBL_S_NAME1",
                new StringBuilder("")
                .AppendLine("送")
                .AppendLine("付")
                .AppendLine("者")
                .AppendLine("氏")
                .AppendLine("名")
                .AppendLine("１")
                .AppendLine("Ａ")
                .AppendLine("Ｂ")
                .AppendLine("Ｃ")
                .AppendLine("Ｄ")
                .AppendLine("Ｅ")
                .ToString(), new SenderNameState());
        }

        /// <summary>
        /// checkBoxクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxSenderName2_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as ReseiverLayoutViewModel).createAndAddLabel((sender as CheckBox).IsChecked.Value, "LBL_S_NAME2",
                new StringBuilder("")
                .AppendLine("送")
                .AppendLine("付")
                .AppendLine("者")
                .AppendLine("氏")
                .AppendLine("名")
                .AppendLine("２")
                .ToString(), new SenderNameState());
        }

        /// <summary>
        /// checkBoxクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxSenderName3_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as ReseiverLayoutViewModel).createAndAddLabel((sender as CheckBox).IsChecked.Value, "LBL_S_NAME3",
                new StringBuilder("")
                .AppendLine("送")
                .AppendLine("付")
                .AppendLine("者")
                .AppendLine("氏")
                .AppendLine("名")
                .AppendLine("３")
                .ToString(), new SenderNameState());
        }

        /// <summary>
        /// checkBoxクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxSenderName4_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as ReseiverLayoutViewModel).createAndAddLabel((sender as CheckBox).IsChecked.Value, "LBL_S_NAME4",
                new StringBuilder("")
                .AppendLine("送")
                .AppendLine("付")
                .AppendLine("者")
                .AppendLine("氏")
                .AppendLine("名")
                .AppendLine("４")
                .ToString(), new SenderNameState());
        }

        /// <summary>
        /// checkBoxクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxTel_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as ReseiverLayoutViewModel).createAndAddLabel((sender as CheckBox).IsChecked.Value, "LBL_S_TEL",
                new StringBuilder("")
                .AppendLine("送")
                .AppendLine("付")
                .AppendLine("者")
                .AppendLine("Ｔ")
                .AppendLine("Ｅ")
                .AppendLine("Ｌ")
                .AppendLine("　")
                .AppendLine("一")
                .AppendLine("二")
                .AppendLine("三")
                .AppendLine("四")
                .AppendLine("五")
                .AppendLine("〇")
                .ToString(), new SenderTelState());
        }

        /// <summary>
        /// コンボボックスフォントサイズの値変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxFontSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            (this.DataContext as ReseiverLayoutViewModel).onFontSizeComboBoxSelectionChanged(sender, e);
        }

        /// <summary>
        /// コンボボックスフォント種類の値変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxFontFamily_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            (this.DataContext as ReseiverLayoutViewModel).onFontFamilyComboBoxSelectionChanged(sender, e);
        }

        /// <summary>
        /// コンボボックスフォントカラーの値変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxFontColor_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            (this.DataContext as ReseiverLayoutViewModel).onFontColorComboBoxSelectionChanged(sender, e);
        }

        /// <summary>
        /// The font-family combo box reaches the view model through two handlers: this one on
        /// DropDownOpened, and comboBoxFontFamily_SelectionChanged when the selection changes. WPF
        /// declares DropDownOpened as a plain EventHandler, so e arrives as EventArgs rather than
        /// SelectionChangedEventArgs. onFontFamilyComboBoxOpened therefore receives only the
        /// general type, and the original sender, unchanged.
        /// </summary>
        private void comboBoxFontFamily_DropDownOpened(object sender, EventArgs e)
        {
            (this.DataContext as ReseiverLayoutViewModel).onFontFamilyComboBoxOpened(sender, e);
        }
    }
}
