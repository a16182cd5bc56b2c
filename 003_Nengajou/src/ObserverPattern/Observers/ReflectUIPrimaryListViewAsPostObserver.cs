/*
 * When a subject carries an "infoList" ContentModelList, this observer adds one new, empty
 * PostInfoContentModel to the end of that list. It shows the list in the primary list view's
 * listBox1 using the "PostInfoDataTemplate" template. Two separate dispatcher calls perform the
 * binding, and the list itself is changed on the calling thread.
 */
using System;
using System.Collections.Generic;
using Galdelin.Framework.ObserverPattern.Observers;
using Galdelin.Framework.ObserverPattern.Subjects;
using Galdelin.Nengajou.ObserverPattern.Subjects;
using Galdelin.Nengajou.Models.Contents;
using Galdelin.Nengajou.Views;
using Galdelin.Framework.ViewModels;


namespace Galdelin.Nengajou.ObserverPattern.Observers
{
    /// <summary>
    /// PrimaryListViewをリフレクションするリスナです。
    /// </summary>
    public class ReflectUIPrimaryListViewAsPostObserver : IObserver, IReflectUIObserver
    {
        public void doMyRole(ASubject aSubject)
        {
            try
            {
                Subject sb = (Subject)aSubject;
                ContentModelList postList = (ContentModelList)sb.models["infoList"];

                //Listbox取得
                var primaryInfoListBoxView
                     = (PrimaryListView)ViewModelManager.getInstance()["PrimaryListViewModel"].View;

                // The blank post entry goes in before the list is bound, so it appears as the
                // final row once the source is set.
                postList.addContentModel(new PostInfoContentModel());
                
                Action action = delegate()
                {
                    primaryInfoListBoxView.listBox1.ItemsSource = postList;
                };
                // Invoke is synchronous, so the source is in place on the UI thread before the
                // template is swapped.
                primaryInfoListBoxView.Dispatcher.Invoke(action);

                action = delegate()
                {
                    //ItemTemplate設定
                    primaryInfoListBoxView.listBox1.ItemTemplate =
                        (System.Windows.DataTemplate)primaryInfoListBoxView.FindResource("PostInfoDataTemplate");
                };
                primaryInfoListBoxView.Dispatcher.Invoke(action);
                
                
            }
            catch (Exception e)
            {
                // Errors are printed and not rethrown. A failure after the first Invoke leaves the
                // new source bound with the previous template.
                System.Console.WriteLine(e.ToString());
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
