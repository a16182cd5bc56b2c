/*
 * Code-behind for the main window. When the window loads, it creates a MainWindowViewModel and
 * makes it the DataContext. It then gives the view model a reference back to the window and runs
 * app data source setup before view model initialization.
 */
using System.Windows;
using System.Windows.Controls;
using Galdelin.Framework.ViewModels;
using Galdelin.Nengajou.ViewModels;


namespace Galdelin.Nengajou
{
    public partial class Window1 : Window
    {
        private AViewModel mainWindowViewModel;
        public AViewModel mainWindowViewModel_{
            get { return mainWindowViewModel; }
            set { mainWindowViewModel = value; }
        }

        public Window1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This handler runs on the Loaded event, so the XAML content built by InitializeComponent
        /// already exists when the view model is attached.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            MainWindowViewModel mainWindowVM = new MainWindowViewModel();

            //ViewModelの作成
            this.DataContext = mainWindowVM;
            mainWindowVM.View = this;

            //初期設定
            mainWindowVM.initAppDataSourceSetting();

            //ViewModelの初期化
            mainWindowVM.initViewModel();
        }
    }
}
