/*
 * Base view model that holds a reference to its view, which ViewModelManager.addViewModel assigns.
 */
using System.Windows;

namespace Galdelin.Framework.ViewModels
{
    /// <summary>
    /// ビューモデルの基底クラスです。
    /// </summary>
    public abstract class AViewModel
    {
        private object view_;

        /// <summary>
        /// このビューモデルを表示するビューを取得・設定します。
        /// </summary>
        public FrameworkElement View
        {
            // Returns null if no view has been set.
            get { return view_ as FrameworkElement; }
            set { view_ = value; }
        }
    }
}
