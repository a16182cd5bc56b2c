/*
 * When notified, appends a new MyPersonalInfoContentModel to the subject's infoList and shows that
 * list in the primary list view's listBox1 using the MyPersonalInfoDataTemplate resource. The view
 * comes from the ViewModelManager singleton under the key PrimaryListViewModel. Both UI
 * assignments go through the view's Dispatcher, so they run on its UI thread even when the subject
 * notifies from another thread. Any exception, including a failed cast or a missing resource, is
 * written to the console and then swallowed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using Galdelin.Framework.ObserverPattern.Subjects;
using Galdelin.Nengajou.ObserverPattern.Subjects;
using Galdelin.Nengajou.Models;
using Galdelin.Nengajou.Views;
using Galdelin.Framework.ViewModels;
using Galdelin.Nengajou.Models.Contents;

namespace Galdelin.Nengajou.ObserverPattern.Observers {
    public class ReflectUIPrimaryListViewAsMyPersonalObserver : Galdelin.Framework.ObserverPattern.Observers.IObserver, IReflectUIObserver {

        public void doMyRole(ASubject aSubject) {
            try {

                Subject subject = (Subject)aSubject;

                ContentModelList myPersonalList = (ContentModelList)subject.models["infoList"];

                PrimaryListView primaryInfoListBoxView = (PrimaryListView)ViewModelManager.getInstance()["PrimaryListViewModel"].View;

                // The new model is added before ItemsSource is set, so the list box already
                // includes the new entry the first time it shows the list.
                myPersonalList.addContentModel(new MyPersonalInfoContentModel());

                primaryInfoListBoxView.Dispatcher.Invoke(new Action(() =>
                        primaryInfoListBoxView.listBox1.ItemsSource = myPersonalList
                    ));

                primaryInfoListBoxView.Dispatcher.Invoke(new Action(() =>
                        primaryInfoListBoxView.listBox1.ItemTemplate = (DataTemplate)primaryInfoListBoxView.FindResource("MyPersonalInfoDataTemplate")
                    ));

            }
            catch (Exception ex) {
                Console.WriteLine(ex.ToString());
            }
        }

        public void setRefViewModel(AViewModel vm) {
        }

        public void reflectUi(List<Action> dispatchActionList) {
        }
    }
}
