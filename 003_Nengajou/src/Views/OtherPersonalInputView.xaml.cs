using System.Windows;
using System.Windows.Controls;
using Galdelin.Nengajou.ViewModels;


namespace Galdelin.Nengajou.Views
{
	public partial class OtherPersonalInputView : UserControl
	{
		// Constructor
		public OtherPersonalInputView()
		{
			// InitializeComponent loads the XAML tree and assigns the named elements, such as
			// textBoxNamePostFix1 to textBoxNamePostFix4, which the click handlers below pass to
			// the view model. It must therefore run before any of those handlers can fire. Every
			// handler here requires DataContext to be an OtherPersonalInputViewModel: the "as"
			// cast yields null for any other object, and the call on it then throws a
			// NullReferenceException. Loaded can fire again each time the control is re-attached
			// to the visual tree, so initView may run more than once over the control's lifetime.
			this.InitializeComponent();
		}

		/// ////////////////////// イベント処理
		/// <summary>
		/// ビュー起動
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			(this.DataContext as OtherPersonalInputViewModel).initView();
		}

		/// <summary>
		/// グループ選択中央開くボタンおされた
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonGroup_Click(object sender, RoutedEventArgs e)
		{
			(this.DataContext as OtherPersonalInputViewModel).onGroupPopUpButtonClicked(sender, e);
		}

		/// <summary>
		/// グループ選択が変更された
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listBoxGroupPopUp_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			(this.DataContext as OtherPersonalInputViewModel).onGroupSelectionItemChanged(sender, e);
		}

		/// <summary>
		/// 敬称選択を開くボタンが押された
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonNamePostFix1_Click(object sender, RoutedEventArgs e)
		{
			(this.DataContext as OtherPersonalInputViewModel).onNPFPopUpButtonClicked(sender, e,this.textBoxNamePostFix1);
		}

		/// <summary>
		/// 敬称選択を開くボタンが押された
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonNamePostFix2_Click(object sender, RoutedEventArgs e)
		{
			(this.DataContext as OtherPersonalInputViewModel).onNPFPopUpButtonClicked(sender, e, this.textBoxNamePostFix2);
		}

		/// <summary>
		/// 敬称選択を開くボタンが押された
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonNamePostFix3_Click(object sender, RoutedEventArgs e)
		{
			(this.DataContext as OtherPersonalInputViewModel).onNPFPopUpButtonClicked(sender, e, this.textBoxNamePostFix3);
		}

		/// <summary>
		/// 敬称選択を開くボタンが押された
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonNamePostFix4_Click(object sender, RoutedEventArgs e)
		{
			(this.DataContext as OtherPersonalInputViewModel).onNPFPopUpButtonClicked(sender, e, this.textBoxNamePostFix4);
		}

		/// <summary>
		/// 敬称選択が変更された
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listBoxNPFInnerPopup_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			(this.DataContext as OtherPersonalInputViewModel).onNPFSelectionItemChanged(sender, e);
		}

		/// <summary>
		/// 差出人選択中央開くボタンおされた
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonSenderInfoAssign_Click(object sender, RoutedEventArgs e)
		{
			(this.DataContext as OtherPersonalInputViewModel).onSenderPopUpButtonClicked(sender, e);
		}

		/// <summary>
		/// 差出人選択が変更された
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listBoxSenderInnerPopup_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			(this.DataContext as OtherPersonalInputViewModel).onSenderSelectionItemChanged(sender, e);
		}

		/// <summary>
		/// 受取人選択中央開くボタンおされた
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonReseiverLayout_Click(object sender, RoutedEventArgs e)
		{
			(this.DataContext as OtherPersonalInputViewModel).onReseiverLayoutPopUpButtonClicked(sender, e);
		}

		/// <summary>
		/// フォーマット選択が変更された
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listBoxReseiverLayoutInnerPopup_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			(this.DataContext as OtherPersonalInputViewModel).onReseiverLayoutSelectionItemChanged(sender, e);
		}



	}
}
