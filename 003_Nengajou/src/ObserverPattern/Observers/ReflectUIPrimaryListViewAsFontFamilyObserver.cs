/*
 * Switches the primary list view to show font family entries. It takes the content list stored
 * under "infoList" in the subject and appends a newly constructed font family model. Then, on the
 * view's UI thread, it binds the list as the ListBox source and applies the
 * FontFamilyInfoDataTemplate resource.
 */
using Galdelin.Framework.ObserverPattern.Observers;
using Galdelin.Framework.ObserverPattern.Subjects;
using Galdelin.Framework.ViewModels;
using Galdelin.Nengajou.Models.Contents;
using Galdelin.Nengajou.Models.DataBases;
using Galdelin.Nengajou.ObserverPattern.Subjects;
using Galdelin.Nengajou.Views;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Galdelin.Nengajou.ObserverPattern.Observers {
    public class ReflectUIPrimaryListViewAsFontFamilyObserver : IObserver, IReflectUIObserver {

        public void doMyRole(ASubject aSubject) {
            try {
                Subject mySubject = (Subject)aSubject;
                ContentModelList list = (ContentModelList)mySubject.models["infoList"];
                PrimaryListView primaryInfoListBoxView = (PrimaryListView)ViewModelManager.getInstance()["PrimaryListViewModel"].View;
                // Each call appends another model, so calling this repeatedly on the same list
                // grows it by one each time.
                list.addContentModel(new FontFamilyInfoContentModel());
                System.Action a1 = new System.Action(() =>{
                    primaryInfoListBoxView.listBox1.ItemsSource = list;
                });
                System.Action a2 = new System.Action(() => {
                    primaryInfoListBoxView.listBox1.ItemTemplate = (DataTemplate)primaryInfoListBoxView.FindResource("FontFamilyInfoDataTemplate");
                });

                // Dispatcher.Invoke runs each action synchronously on the thread that owns the
                // view, so the source is set before the template.
                primaryInfoListBoxView.Dispatcher.Invoke(a1);
                primaryInfoListBoxView.Dispatcher.Invoke(a2);
            } catch (Exception ex) {
                Console.WriteLine(ex.ToString());
            }
        }

        public void setRefViewModel(AViewModel vm) {
        }

        public void reflectUi(List<Action> dispatchActionList) {
        }
    }
}
