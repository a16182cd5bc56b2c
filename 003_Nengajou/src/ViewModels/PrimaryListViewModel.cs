/*
 * Lets other code fill the primary list area without touching its controls directly. It clears or
 * appends children of a stack panel, sets a list box's items source, and forwards selection
 * changes to a delegate the caller assigns. The stack-panel methods cast View to
 * PrimaryAreaBaseView, and setItemsSource casts it to PrimaryListView, so the attached view must
 * be of the matching type for each call.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Galdelin.Framework.ViewModels;
using Galdelin.Nengajou.Views;
using System.Windows.Controls;
using Galdelin.Nengajou.ObserverPattern.Subjects;
using Galdelin.Nengajou.ObserverPattern.Observers;
using Galdelin.Nengajou.Models.Contents;
using Galdelin.Nengajou.ObserverPattern;

namespace Galdelin.Nengajou.ViewModels
{
    public class PrimaryListViewModel : AViewModel
    {
        /**
         * 汎用要素一覧をクリアする。
         * 
         */
        public void clearStackPanelItems()
        {
            (this.View as PrimaryAreaBaseView).stackPanel1.Children.Clear();
        }

        /**
         * 選択項目が変更されたときに呼び出す処理。
         */
        public Action<object> OnSelectedItemChangedDelegate { get; set; }

        /**
         * 汎用アイテムを要素一覧へ追加する。
         * 
         */
        public void addStackPanelItem(UIElement view)
        {
            (this.View as PrimaryAreaBaseView).stackPanel1.Children.Add(view);
        }

        /**
         * 個人情報一覧を、ViewItemsSourceに挿入する。
         * 
         */
        public void setItemsSource(List<MyPersonalInputView> itemsSource)
        {
            (this.View as PrimaryListView).listBox1.ItemsSource = itemsSource;
        }

        /**
         * 選択項目を、選択項目変更時の処理へ渡す。
         */
        public void onSelectionItemChanged(object selectedItem)
        {
            // Nothing happens when no handler is assigned or when the selection is null, so a null
            // selection never reaches the handler.
            if (this.OnSelectedItemChangedDelegate != null && selectedItem != null) 
            {
                this.OnSelectedItemChangedDelegate(selectedItem);
            }
        }
    }
}
