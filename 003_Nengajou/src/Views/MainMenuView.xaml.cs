using System.Windows;
using System.Windows.Controls;
using Galdelin.Nengajou.ViewModels;
using Galdelin.Clock.ToyoOn;


namespace Galdelin.Nengajou.Views
{
    /// <summary>
    /// MainMenuView.xaml の相互作用ロジック
    /// </summary>
    public partial class MainMenuView : UserControl
    {
        /// <summary>
        /// No DataContext is set here. The menu handlers need a MainMenuViewModel supplied from
        /// outside, or their casts give null. Each handler updates the menu item backgrounds first
        /// and then reports the click.
        /// </summary>
        public MainMenuView()
        {
            InitializeComponent();
        }

        /**
         * 【処理概要】
         *  クリックされた宛名レイアウトメニュー項目の背景色を更新し、
         *  宛名レイアウトメニューのクリックを通知する。
         * 【入　力】
         *  object sender ・・・　入力 ・・・送信元オブジェクト。
         *  RoutedEventArgs e     ・・・ 入力　・・・ルーティングイベント。
         * 
         * 【出　力】
         *  なし
         * 
         * 【補　足】
         *  なし
         */ 
        private void menuItemReseiverLayout_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as MainMenuViewModel).setMenuItemsBackgroundBrush(sender as MenuItem);
            (this.DataContext as MainMenuViewModel).onReseiverLayoutMenuClicked();
        }

        /**
         * 【処理概要】
         *   クリックされた挿絵レイアウトメニュー項目の背景色を更新し、
         *   挿絵レイアウトメニューのクリックを通知する。
         * 【入　力】
         *  object sender ・・・　入力 ・・・送信元オブジェクト。
         *  RoutedEventArgs e     ・・・ 入力　・・・ルーティングイベント。
         * 【出　力】
         *  なし
         * 【補　足】
         *  なし
         */ 
        private void menuItemIllustLayout_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as MainMenuViewModel).setMenuItemsBackgroundBrush(sender as MenuItem);
            (this.DataContext as MainMenuViewModel).onIllustLayoutMenuClicked();
        }

        /**
         * 【処理概要】
         *  クリックされたレイアウト割り当てメニュー項目の背景色を更新し、
         *  レイアウト割り当てメニューのクリックを通知する。
         * 【入　力】
         *  object sender ・・・　入力 ・・・送信元オブジェクト。
         *  RoutedEventArgs e     ・・・ 入力　・・・ルーティングイベント。
         * 【出　力】
         *  なし
         * 【補　足】
         *  なし
         */ 
        private void menuItemLayoutAssign_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as MainMenuViewModel).setMenuItemsBackgroundBrush(sender as MenuItem);
            (this.DataContext as MainMenuViewModel).onLayoutAssignMenuClicked();
        }

        /**
         * 【処理概要】
         *  トヨオンクロックの表示・非表示を切り替える。
         *  
         * 【入　力】
         *  object sender ・・・　入力 ・・・送信元オブジェクト。
         *  RoutedEventArgs e     ・・・ 入力　・・・ルーティングイベント。
         * 【出　力】
         *  なし
         * 【補　足】
         *  なし
         */
        private void menuItemClock_Click(object sender, RoutedEventArgs e)
        {
            // The anchor is set on every click, before opening, so the popup is always placed
            // against the clock menu item.
            this.popupClock.PlacementTarget = this.menuItemClock;
            // Acts as a toggle: a click while the popup is open closes it.
            this.popupClock.IsOpen = !popupClock.IsOpen;
        }
    }
}
