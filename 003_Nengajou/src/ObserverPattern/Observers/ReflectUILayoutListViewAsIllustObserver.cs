/*
 * Fills the layout list with one item per layout element carried by a GetIllustLayoutInfoSubject
 * when that subject notifies it. Each item view gets a fresh LayoutItemViewModel as DataContext
 * holding the element's ID and NAME text and the element itself, which the selection handler set
 * up in MainMenuViewModel reads back. A bare item with no view model is appended last as a blank
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

using Galdelin.Nengajou.Models;
using Galdelin.Nengajou.Views;
using Galdelin.Nengajou.ViewModels;
using Galdelin.Nengajou.ObserverPattern.Subjects;
using Galdelin.Nengajou.Models.Contents;
using Galdelin.Framework.ViewModels;
using Galdelin.Framework.ObserverPattern.Subjects;
using Galdelin.Nengajou.Models.DataBases;
using Galdelin.Nengajou.Views.LayoutListViewItems;
using Galdelin.Nengajou.ViewModels.LayoutListViewItems;

namespace Galdelin.Nengajou.ObserverPattern.Observers
{
    public class ReflectUILayoutListViewAsIllustObserver :
        Framework.ObserverPattern.Observers.IObserver, IReflectUIObserver
    {
        public void doMyRole(ASubject aSubject)
        {
            try
            {
                // The cast throws for any other subject type; the catch below only logs it, and
                // the list keeps its old contents.
                GetIllustLayoutInfoSubject subject = (GetIllustLayoutInfoSubject)aSubject;

                Dictionary<string, AViewModel> vmDic = ViewModelManager.getInstance();

                LayoutListViewModel layoutListViewModel =
                    vmDic["LayoutListViewModel"] as LayoutListViewModel;

                LayoutListView layoutListView =
                    (layoutListViewModel.View as LayoutListView);

                List<ReseiverLayoutItemView> illustItemViewList = new List<ReseiverLayoutItemView>();

                foreach (XElement xelem in subject.LayoutElements)
                {
                    ReseiverLayoutItemView illustItemView = new ReseiverLayoutItemView();

                    LayoutItemViewModel layoutItemVM = new LayoutItemViewModel();
                    illustItemView.DataContext = layoutItemVM;

                    // A layout element lacking an ID or NAME child throws here, which ends the
                    // whole refresh before the list box is touched.
                    layoutItemVM.Id = xelem.Element("ID").Value;
                    layoutItemVM.LayoutName = xelem.Element("NAME").Value;
                    layoutItemVM.LayoutElement = xelem;

                    illustItemViewList.Add(illustItemView);
                }

                //一番最後に空白を挿入する
                illustItemViewList.Add(new ReseiverLayoutItemView());

                //ListBoxにレイアウト情報を反映
                layoutListView.listBox1.ItemsSource = null;
                // Items.Clear is only allowed while ItemsSource is null, so ItemsSource is reset
                // first. The list box is accessed directly here with no dispatcher, so this method
                // must run on the UI thread.
                layoutListView.listBox1.Items.Clear();

                layoutListView.listBox1.ItemsSource = illustItemViewList;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        public void setRefViewModel(AViewModel vm)
        {
        }

        public void reflectUi(List<Action> dispatchActionList)
        {
        }
    }
}
