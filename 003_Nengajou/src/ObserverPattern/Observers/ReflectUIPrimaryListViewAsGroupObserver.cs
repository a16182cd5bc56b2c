/*
 * Shows a subject's group list in the primary list box. It takes the ContentModelList stored under
 * infoList and appends an empty GroupInfoContentModel as a trailing blank row. Then, on the view's
 * dispatcher, it binds that list as ItemsSource and switches the item template to
 * GroupInfoDataTemplate.
 */
using System;
using System.Windows;

using Galdelin.Nengajou.Models;
using Galdelin.Nengajou.Views;
using Galdelin.Nengajou.ViewModels;
using Galdelin.Nengajou.ObserverPattern.Subjects;
using Galdelin.Nengajou.Models.Contents;
using Galdelin.Framework.ViewModels;
using Galdelin.Framework.ObserverPattern.Subjects;
using Galdelin.Nengajou.Models.DataBases;

namespace Galdelin.Nengajou.ObserverPattern.Observers
{
    public class ReflectUIPrimaryListViewAsGroupObserver :
        Framework.ObserverPattern.Observers.IObserver, IReflectUIObserver
    {
        public void doMyRole(ASubject aSubject)
        {
            try
            {

                Subject subject = (Subject)aSubject;
                // These casts throw if the subject is not a Subject, or if infoList is missing or
                // of another type; the catch only logs the error.
                ContentModelList groupList = (ContentModelList)subject.models["infoList"];
                PrimaryListView primaryInfoListBoxView =
                    (ViewModelManager.getInstance()["PrimaryListViewModel"].View as PrimaryListView);

                //一番最後に空白を挿入する
                groupList.addContentModel(new GroupInfoContentModel());


                // The blank row goes into the subject's own list, so that data holds one extra
                // empty model afterward. Dispatcher.Invoke runs each action synchronously on the
                // UI thread, so this can be called from a worker thread; the source is set before
                // the template.
                Action action1 = () => {
                    primaryInfoListBoxView.listBox1.ItemsSource = groupList;
                };

                Action action2 = () => {
                    primaryInfoListBoxView.listBox1.ItemTemplate =
                        primaryInfoListBoxView.FindResource("GroupInfoDataTemplate") as DataTemplate;
                };

                primaryInfoListBoxView.Dispatcher.Invoke(action1);
                primaryInfoListBoxView.Dispatcher.Invoke(action2);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        public void setRefViewModel(AViewModel vm)
        {
        }

        public void reflectUi(System.Collections.Generic.List<Action> dispatchActionList)
        {
        }
    }
}
