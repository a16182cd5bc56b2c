/*
 * Handles the main menu's commands by rearranging the main area and loading data through subject
 * and observer pairs. Each layout handler looks up shared view models by name in ViewModelManager
 * and puts a layout editor view followed by the layout list view in the main area. It then
 * installs a selection callback on the list that copies the chosen item's ID, NAME and XML element
 * into the editor. The print-layout handler instead toggles a popup whose year combo box it fills
 * from year records.
 */
using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;

using Galdelin.Nengajou.ObserverPattern.Observers;
using Galdelin.Nengajou.ObserverPattern.Subjects;
using Galdelin.Nengajou.Models.Contents;
using Galdelin.Nengajou.Views;
using Galdelin.Framework.ViewModels;
using Galdelin.Nengajou.Views.LayoutListViewItems;
using Galdelin.Nengajou.ViewModels.LayoutListViewItems;
using System.Windows.Media;
using Microsoft.Win32;
using Galdelin.Framework.Utils;

namespace Galdelin.Nengajou.ViewModels
{
    public class MainMenuViewModel : AViewModel
    {
        /// <summary>
        /// Shows the receiver layout editor and loads the layout list. Any exception, including a
        /// missing view model key, is only written to the console.
        /// </summary>
        public void onReseiverLayoutMenuClicked()
        {
            try
            {
                Dictionary<string, AViewModel> vmDic = ViewModelManager.getInstance();

                MainAreaBaseViewModel mainAreaVM = vmDic["MainAreaBaseViewModel"] as MainAreaBaseViewModel;

                //レイアウト用のビューモデルとビューを取得
                ReseiverLayoutViewModel reseiverLayoutVM =
                    vmDic["ReseiverLayoutViewModel"] as ReseiverLayoutViewModel;

                //レイアウトリスト用のビューモデルとビューを取得
                LayoutListViewModel layoutListViewModel =
                    vmDic["LayoutListViewModel"] as LayoutListViewModel;

                // Clearing first removes views left by a previous menu choice and puts the editor
                // ahead of the list. The ItemsPanel is then set to null and back to the
                // LayoutItemsPanelTemplate resource, so the list uses that panel even if it was
                // changed elsewhere.
                mainAreaVM.clearStackPanelItems();
                mainAreaVM.addStackPanelItem(reseiverLayoutVM.View);
                mainAreaVM.addStackPanelItem(layoutListViewModel.View);

                (layoutListViewModel.View as LayoutListView).listBox1.ItemsPanel = null;
                (layoutListViewModel.View as LayoutListView).listBox1.ItemsPanel = (layoutListViewModel.View as LayoutListView).FindResource("LayoutItemsPanelTemplate") as ItemsPanelTemplate;

                // Replacing the delegate means only the editor from the latest menu choice reacts
                // to list selection. A selected item with no LayoutItemViewModel or no element,
                // such as the blank entry the list observers add last, clears the editor's id and
                // name and rebuilds it from null.
                layoutListViewModel.OnSelectedItemChangedDelegate = (object selectedItem) =>
                {
                    try
                    {
                        ReseiverLayoutItemView listviewitem = selectedItem as ReseiverLayoutItemView;
                        LayoutItemViewModel itemvm = listviewitem?.DataContext as LayoutItemViewModel;

                        if(itemvm == null || null == itemvm.LayoutElement  )
                        {
                            reseiverLayoutVM.ReseiverLayoutInfo.Id = "";
                            reseiverLayoutVM.ReseiverLayoutInfo.LayoutName = "";
                            reseiverLayoutVM.deSerializeXElemAndBuildContents(null);
                            return;
                        }
                            
                        XElement xelem = itemvm.LayoutElement;
                        // A missing ID or NAME child throws inside this try and is only logged, so
                        // the editor is not rebuilt for that item.
                        reseiverLayoutVM.ReseiverLayoutInfo.Id = xelem.Element("ID").Value;
                        reseiverLayoutVM.ReseiverLayoutInfo.LayoutName = xelem.Element("NAME").Value;

                        reseiverLayoutVM.deSerializeXElemAndBuildContents(xelem);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.ToString());
                    }

                };


                // The observer is attached before doMyRole so the subject has it to notify when it
                // runs and the list can be filled.
                GetReseiverLayoutInfoSubject subject = new GetReseiverLayoutInfoSubject();
                ReflectUILayoutListViewAsReseiverObserver observer = new ReflectUILayoutListViewAsReseiverObserver();
                subject.addObserver(observer);

                subject.doMyRole();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Shows the illustration layout editor the same way as the receiver handler, but loads no
        /// layouts: the list is emptied and the year selection cleared, so the list stays blank
        /// after this handler.
        /// </summary>
        public void onIllustLayoutMenuClicked()
        {
            try
            {
                Dictionary<string, AViewModel> vmDic = ViewModelManager.getInstance();

                MainAreaBaseViewModel mainAreaVM = vmDic["MainAreaBaseViewModel"] as MainAreaBaseViewModel;

                //レイアウト用のビューモデルとビューを取得
                IllustLayoutViewModel illustLayoutVM =
                    vmDic["IllustLayoutViewModel"] as IllustLayoutViewModel;

                //レイアウトリスト用のビューモデルとビューを取得
                LayoutListViewModel layoutListViewModel =
                    vmDic["LayoutListViewModel"] as LayoutListViewModel;

                mainAreaVM.clearStackPanelItems();
                mainAreaVM.addStackPanelItem(illustLayoutVM.View);
                mainAreaVM.addStackPanelItem(layoutListViewModel.View);

                (layoutListViewModel.View as LayoutListView).listBox1.ItemsPanel = null;
                (layoutListViewModel.View as LayoutListView).listBox1.ItemsPanel = (layoutListViewModel.View as LayoutListView).FindResource("LayoutItemsPanelTemplate") as ItemsPanelTemplate;

                layoutListViewModel.OnSelectedItemChangedDelegate = (object selectedItem) =>
                {
                    try
                    {
                        ReseiverLayoutItemView listviewitem = selectedItem as ReseiverLayoutItemView;
                        LayoutItemViewModel itemvm = listviewitem?.DataContext as LayoutItemViewModel;

                        if (itemvm == null || null == itemvm.LayoutElement)
                        {
                            illustLayoutVM.IllustLayoutInfo.Id = "";
                            illustLayoutVM.IllustLayoutInfo.LayoutName = "";
                            illustLayoutVM.deSerializeXElemAndBuildContents(null);
                            return;
                        }

                        XElement xelem = itemvm.LayoutElement;
                        illustLayoutVM.IllustLayoutInfo.Id = xelem.Element("ID").Value;
                        illustLayoutVM.IllustLayoutInfo.LayoutName = xelem.Element("NAME").Value;

                        illustLayoutVM.deSerializeXElemAndBuildContents(xelem);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.ToString());
                    }

                };

                (layoutListViewModel.View as LayoutListView).listBox1.ItemsSource = null;
                (layoutListViewModel.View as LayoutListView).listBox1.Items.Clear();

                (illustLayoutVM.View as IllustLayoutView).comboBoxYearSelection.Text = "";
                // ItemsSource is nulled above before Items.Clear because clearing Items throws
                // while a source is bound. The combo text and LayoutYear are both reset, so the
                // view and the model agree on an empty year.
                illustLayoutVM.IllustLayoutInfo.LayoutYear = "";
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Acts as a toggle. A click while the popup is open closes it and returns; otherwise the
        /// popup is anchored to the assign menu item, sized 310 by 130, filled with years and
        /// opened.
        /// </summary>
        public void onLayoutAssignMenuClicked()
        {
            try
            {
                MainMenuView mainMenuView = ViewModelManager.getInstance()["MainMenuViewModel"].View as MainMenuView;

                if (mainMenuView.popupCreatePrintLayout.IsOpen)
                {
                    mainMenuView.popupCreatePrintLayout.IsOpen = false;
                    return;
                }

                mainMenuView.popupCreatePrintLayout.PlacementTarget = mainMenuView.menuItemAssign;
                mainMenuView.popupCreatePrintLayout.Width = 310;
                mainMenuView.popupCreatePrintLayout.Height = 130;

                // doMyRole is called with no observer attached, and the results are read back from
                // subject.models afterward, so the load must complete before the call returns.
                GetYearInfoSubject subject = new GetYearInfoSubject();
                subject.doMyRole();

                // The combo is cleared first so that repeated openings do not stack duplicate
                // years. If infoList is not a List<IContentModel>, the as cast yields null and the
                // foreach throws; that is logged and the popup stays closed.
                mainMenuView.CreatePrintLayoutV.comboBoxYearInnerCreateLayoutV.Items.Clear();

                foreach (IContentModel item in subject.models["infoList"] as List<IContentModel>)
                {
                    mainMenuView.CreatePrintLayoutV.comboBoxYearInnerCreateLayoutV.Items.Add((item as YearInfoContentModel).Value);
                }

                mainMenuView.popupCreatePrintLayout.IsOpen = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }


        /// <summary>
        /// Paints every item of menu3 silver and then the sender slate grey; the sender is painted
        /// last so it stays highlighted when it is one of those items.
        /// </summary>
        public void setMenuItemsBackgroundBrush(MenuItem sender)
        {
            foreach (MenuItem item in (this.View as MainMenuView).menu3.Items)
            {
                item.Background = Brushes.Silver;
            }
            sender.Background = Brushes.SlateGray;
        }
    }
}
