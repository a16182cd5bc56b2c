/*
 * Drives the group input form. The constructor gets a group model from ContentModelFactory and
 * stores this view model's canExecute and execute in the model's delegate fields. canExecute
 * allows the action only when the group Name is non-empty. execute registers the model with a
 * subject that has an update observer, runs it, and then asks the primary menu view model to redo
 * its group-menu action.
 */
using System;
using Galdelin.Framework.ViewModels;
using Galdelin.Nengajou.Models.DataBases;
using System.Windows.Controls;
using Galdelin.Nengajou.Models.Contents;
using Galdelin.Nengajou.ObserverPattern.Subjects;
using Galdelin.Nengajou.ObserverPattern.Observers;

namespace Galdelin.Nengajou.ViewModels
{
    public class GroupInputViewModel : AViewModel
    {
        private IContentModel GroupContentInfo_;
        public IContentModel GroupContentInfo
        {
            get
            {
                return GroupContentInfo_;
            }
            set
            {
                GroupContentInfo_ = value;
            }
        }

        public GroupInputViewModel()
        {
            // The model comes from the factory, so it already has its command set up before the
            // two delegates are assigned to it.
            GroupContentInfo_ = ContentModelFactory.createGroupContentModel();
            (GroupContentInfo_ as GroupInfoContentModel).canExeDelegate_    = this.canExecute;
            (GroupContentInfo_ as GroupInfoContentModel).exeDelegate_       = this.execute;
        }

        public bool canExecute()
        {
            return !string.IsNullOrEmpty((GroupContentInfo as GroupInfoContentModel).Name);
        }

        protected void execute()
        {
            try
            {
                GetGroupInfoSubject groupInfoSubject = new GetGroupInfoSubject();
                UpdateGroupDataSourceObserver groupDataSourceObserver = new UpdateGroupDataSourceObserver();

                // The key is the model's runtime type name, for example "GroupInfoContentModel".
                // Adding a second model of the same type to the same subject would throw on the
                // duplicate key.
                groupInfoSubject.models.Add(this.GroupContentInfo.GetType().Name, this.GroupContentInfo);
                groupInfoSubject.addObserver(groupDataSourceObserver);
                // The observer is added before doMyRole runs, so it is in place for that call.
                groupInfoSubject.doMyRole();

                // This lookup is inside the try block. If the primary menu view model is missing,
                // the error is written to the console instead of being thrown to the caller.
                PrimaryMenuViewModel vm = ViewModelManager.getInstance()["PrimaryMenuViewModel"] as PrimaryMenuViewModel;
                vm.onGroupMenuClicked();
            }
            catch (Exception e)
            { System.Console.WriteLine(e.ToString()); }
        }
    }
}
