/*
 * Observer that appends a newly constructed year model to the subject's "infoList" and shows that
 * list in the primary list view, which it gets from the "PrimaryListViewModel" entry in
 * ViewModelManager. Both UI changes run on the view's dispatcher. Failures are written to the
 * console and are not rethrown.
 */
using System;

using Galdelin.Framework.ObserverPattern.Observers;
using Galdelin.Framework.ObserverPattern.Subjects;
using Galdelin.Framework.ViewModels;

using System.Windows.Threading;
using Galdelin.Nengajou.Models.Contents;
using Galdelin.Nengajou.Views;
using Galdelin.Nengajou.ObserverPattern.Subjects;

namespace Galdelin.Nengajou.ObserverPattern.Observers
{
  internal class ReflectUIPrimaryListViewAsYearObserver : IObserver,IReflectUIObserver
  {
    public void doMyRole( ASubject aSubject )
    {
      try
      {
        Subject subject = aSubject as Subject;
        ContentModelList yearList = (
           ContentModelList )subject.models["infoList"];
        PrimaryListView primaryInfoListBoxView = (
           PrimaryListView ) ViewModelManager.getInstance()["PrimaryListViewModel"].View;

        // The append happens before the list is bound, so each call adds one more entry to the
        // displayed list.
        yearList.addContentModel( new YearInfoContentModel() );

        Action dispatchAction1 = delegate
                                      {
                                        primaryInfoListBoxView.listBox1.ItemsSource = yearList;
                                      };
        Action dispatchAction2 = delegate
                                     {
                                       primaryInfoListBoxView.listBox1.ItemTemplate = ( System.Windows.DataTemplate ) primaryInfoListBoxView.FindResource( "YearInfoDataTemplate" );
                                     };
          // Dispatcher.Invoke blocks until the action has run on the UI thread. This means
          // ItemsSource is set before ItemTemplate, and the ListBox is only touched from the
          // thread that owns it.
          primaryInfoListBoxView.Dispatcher.Invoke(
            dispatchAction1
          );
          primaryInfoListBoxView.Dispatcher.Invoke(
            dispatchAction2
          );
      }
      catch( Exception a_e )
      {
        Console.WriteLine( a_e.ToString() );
      }
    }

    /// <summary>
    /// Both interface members have empty bodies, so passing a view model or a list of dispatch
    /// actions has no effect here.
    /// </summary>
    public void setRefViewModel( AViewModel vm ) { }
    public void reflectUi( System.Collections.Generic.List<Action> dispatchActionList ) { }
  }
}
