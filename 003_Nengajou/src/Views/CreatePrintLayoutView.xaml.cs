using System.Windows.Controls;
using Galdelin.Nengajou.ViewModels;
using System.Windows;

namespace Galdelin.Nengajou.Views
{
    /// <summary>
    /// CreatePrintLayoutView.xaml の相互作用ロジック
    /// </summary>
    public partial class CreatePrintLayoutView : UserControl
    {
        /**
         * 【処理概要】
         *  コントロールを初期化する。 
         * 
         * 【入　力】
         * なし
         * 
         * 【出　力】
         * なし
         * 
         * 【補　足】
         * なし
         */
        public CreatePrintLayoutView()
        {
            // InitializeComponent runs first so that the XAML controls exist before the view model
            // is attached.
            InitializeComponent();
            // Each view gets its own new view model. The click handlers cast DataContext back to
            // this type, so replacing it with another type makes their casts null and the calls
            // throw.
            this.DataContext = new CreatePrintLayoutViewModel();
        }

        /**
         * 【処理概要】
         *  宛名レイアウト印刷を実行する。 
         * 
         * 【入　力】
         *  object sender           ・・・入力 ・・・送信元オブジェクト。
         *  RoutedEventArgs e       ・・・入力 ・・・ルーティングイベント引数。
         * 
         * 【出　力】
         *  なし
         * 
         * 【補　足】
         * なし
         */
        private void buttonReseiverLayoutForPrint_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as CreatePrintLayoutViewModel).onReseiverLayoutForPrintButtonClicked();
        }

        /**
         * 【処理概要】
         *  挿絵レイアウト印刷を実行する。 
         * 
         * 【入　力】
         *  object sender           ・・・入力 ・・・送信元オブジェクト。
         *  RoutedEventArgs e       ・・・入力 ・・・ルーティングイベント引数。
         * 
         * 【出　力】
         *  なし
         * 
         * 【補　足】
         * なし
         */
        private void buttonIllustLayoutForPrint_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as CreatePrintLayoutViewModel).onIllustLayoutForPrintButtonClicked();
        }
    }
}
