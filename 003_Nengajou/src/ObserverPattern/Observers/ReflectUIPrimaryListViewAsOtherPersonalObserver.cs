/*
 * When a subject carries an "infoList" ContentModelList, this observer adds one new, empty
 * OtherPersonalInfoContentModel to the end of that list. It then binds the list to the primary
 * list view's listBox1 and selects the "OtherPersonalInfoDataTemplate" template. The list changes
 * on the calling thread. Both control updates run on the view's dispatcher.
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
    public class ReflectUIPrimaryListViewAsOtherPersonalObserver : IObserver, IReflectUIObserver
    {
        public void doMyRole(ASubject aSubject)
        {
            try
            {
                Subject sb = (Subject)aSubject;
                ContentModelList otherPersonalList = (ContentModelList)sb.models["infoList"];

                //Listbox取得
                var primaryInfoListBoxView
                     = (PrimaryListView)ViewModelManager.getInstance()["PrimaryListViewModel"].View;

                // The blank entry is added before binding, so the bound list already holds it as
                // its last row.
                otherPersonalList.addContentModel(new OtherPersonalInfoContentModel());
                
                Action action = delegate()
                {
                    primaryInfoListBoxView.listBox1.ItemsSource = otherPersonalList;
                };
                // Dispatcher.Invoke blocks until the delegate has run on the UI thread, so
                // ItemsSource is set before the template assignment below.
                primaryInfoListBoxView.Dispatcher.Invoke(action);

                action = delegate()
                {
                    //ItemTemplate設定
                    primaryInfoListBoxView.listBox1.ItemTemplate =
                        (System.Windows.DataTemplate)primaryInfoListBoxView.FindResource("OtherPersonalInfoDataTemplate");
                };
                primaryInfoListBoxView.Dispatcher.Invoke(action);
                
                
            }
            catch (Exception e)
            {
                // A missing "infoList" key, a failed cast or a missing template resource ends up
                // here. The error is printed and swallowed, so the remaining steps are skipped
                // silently.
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
