/*
 * Process-wide static registry of view models keyed by their runtime class name. addViewModel
 * links view and view model in both directions.
 */
using System.Collections.Generic;
using System.Windows;

namespace Galdelin.Framework.ViewModels
{
    /// <summary>
    /// ビューモデルをクラス名で管理します。
    /// </summary>
    public class ViewModelManager
    {
        private static readonly Dictionary<string, AViewModel> viewModels_ = new Dictionary<string, AViewModel>();

        /// <summary>
        /// 登録済みのビューモデルを取得します。
        /// </summary>
        public static Dictionary<string, AViewModel> getInstance()
        {
            // Returns the live dictionary, so changes made by callers change the registry.
            return viewModels_;
        }

        /// <summary>
        /// ビューとビューモデルを結び付け、ビューモデルをクラス名で登録します。
        /// </summary>
        public static void addViewModel(FrameworkElement view, AViewModel viewModel)
        {
            viewModel.View = view;
            view.DataContext = viewModel;
            // A view model with an existing class name replaces the earlier one, even if the two
            // come from different namespaces.
            viewModels_[viewModel.GetType().Name] = viewModel;
        }
    }
}
