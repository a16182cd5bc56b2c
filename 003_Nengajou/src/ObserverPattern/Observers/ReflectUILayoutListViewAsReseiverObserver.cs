/*
 * On notification from a GetReseiverLayoutInfoSubject, rebuilds the receiver layout list shown in
 * the registered LayoutListView. Each layout XML element becomes a ReseiverLayoutItemView backed
 * by a LayoutItemViewModel, and one extra item with no view model follows them. The other two
 * interface methods do nothing, so all the UI work happens inside doMyRole.
 */
using System;
using System.Collections.Generic;
using Galdelin.Framework.ObserverPattern.Observers;
using Galdelin.Nengajou.ObserverPattern.Subjects;
using Galdelin.Framework.ObserverPattern.Subjects;
using Galdelin.Nengajou.Views;
using Galdelin.Nengajou.Views.LayoutListViewItems;
using Galdelin.Nengajou.ViewModels.LayoutListViewItems;
using Galdelin.Nengajou.ViewModels;
using Galdelin.Framework.ViewModels;
using System.Xml.Linq;
using System.Windows.Controls;

namespace Galdelin.Nengajou.ObserverPattern.Observers
{
	public class ReflectUILayoutListViewAsReseiverObserver : IObserver, IReflectUIObserver
	{
		public void doMyRole(ASubject aSubject)
		{
			try {
				GetReseiverLayoutInfoSubject subObj = (GetReseiverLayoutInfoSubject)aSubject;
				
				Dictionary<String, AViewModel> dic = ViewModelManager.getInstance ();
				LayoutListViewModel layoutListViewModel = (dic ["LayoutListViewModel"] as LayoutListViewModel);
				LayoutListView layoutListView = (layoutListViewModel.View as LayoutListView);
				List<ReseiverLayoutItemView> list = new List<ReseiverLayoutItemView>();

				foreach(XElement element in subObj.LayoutElements){
					ReseiverLayoutItemView layoutItem = new ReseiverLayoutItemView();
					LayoutItemViewModel vm = new LayoutItemViewModel();
					layoutItem.DataContext = vm;
					vm.Id = element.Element("ID").Value;
					vm.LayoutName = element.Element("NAME").Value;
					vm.LayoutElement = element;
					list.Add(layoutItem);
				}
				// This trailing item gets no DataContext, so it carries no Id or layout element.
				ReseiverLayoutItemView layoutItemNoRes = new ReseiverLayoutItemView();
				list.Add(layoutItemNoRes);

				// ItemsSource is cleared before Items.Clear because WPF forbids editing Items
				// while ItemsSource is set. The new list is assigned last, so a failure earlier
				// leaves the old items showing.
				layoutListView.listBox1.ItemsSource = null;
				layoutListView.listBox1.Items.Clear();
				layoutListView.listBox1.ItemsSource = list;
			} catch (Exception err) {
				Console.WriteLine (err.ToString());
			}
		}

		public void setRefViewModel (Galdelin.Framework.ViewModels.AViewModel vm)
		{
		}

		#region IReflectUIObserver implementation
		public void reflectUi (System.Collections.Generic.List<System.Action> dispatchActionList)
		{
		}
		#endregion
	}
}
