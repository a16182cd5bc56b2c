/*
 * Backs the personal-information input screen. The constructor hands the content model the save
 * check and the save action, and the save registers an update observer on a subject carrying the
 * model, runs it, then returns to the primary menu. A group popup lists group names loaded fresh
 * on each open. Picking a name stores that group's Id in the model and shows the name in the text
 * box. Every handler logs exceptions to the console rather than letting them escape.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using Galdelin.Framework.ViewModels;
using Galdelin.Framework.Commands;
using Galdelin.Nengajou.Models.Contents;
using Galdelin.Nengajou.ObserverPattern.Subjects;
using Galdelin.Nengajou.ObserverPattern.Observers;
using Galdelin.Nengajou.Views;
using System.Collections.Generic;

namespace Galdelin.Nengajou.ViewModels
{
    public class MyPersonalInputViewModel : AViewModel
    {
        private MyPersonalInfoContentModel MyPersonalContentInfo_;

        public MyPersonalInputViewModel() {
            // Wiring the delegates here lets the model's command ask this view model whether
            // saving is allowed and run the save.
            this.MyPersonalContentInfo_ = ContentModelFactory.createMyPersonalContentModel();
            this.MyPersonalContentInfo_.canExeDelegate_ = this.canExecuteMethod;
            this.MyPersonalContentInfo_.exeDelegate_ = this.executeMethod;
        }

        public MyPersonalInfoContentModel MyPersonalContentInfo {
            get {
                return MyPersonalContentInfo_;
            }
            set {
                MyPersonalContentInfo_ = value;
            }
        }


        /// <summary>
        /// Saving is allowed only when at least one address field and at least one name field hold
        /// text. For example, Address2 and Name3 set is true, while all four names empty is false
        /// whatever the addresses are.
        /// </summary>
        protected bool canExecuteMethod() {
            MyPersonalInfoContentModel m = MyPersonalContentInfo_;
            if ( string.IsNullOrEmpty(m.Address1) && string.IsNullOrEmpty(m.Address2) && string.IsNullOrEmpty(m.Address3) ) return false; 
            else if ( string.IsNullOrEmpty(m.Name1) && string.IsNullOrEmpty(m.Name2) && string.IsNullOrEmpty(m.Name3) && string.IsNullOrEmpty(m.Name4) ) return false;
            else return true;
        }

        protected void executeMethod() {
            try {
                //ObserverPatternによる処理
                GetMyPersonalInfoSubject subject = new GetMyPersonalInfoSubject();
                UpdateMyPersonalDataSourceObserver observer = new UpdateMyPersonalDataSourceObserver();

                // The model is keyed by its runtime type name, so observers can find it by that
                // key.
                subject.models.Add(this.MyPersonalContentInfo_.GetType().Name, this.MyPersonalContentInfo_);
                // The observer must be added before doMyRole, because doMyRole sends the
                // notification that makes it act.
                subject.addObserver(observer);
                subject.doMyRole();

                //PrimaryMenuViewに戻る処理
                PrimaryMenuViewModel pmvm = ViewModelManager.getInstance()["PrimaryMenuViewModel"] as PrimaryMenuViewModel;
                pmvm.onMyPersonalInfoMenuClicked();
            } catch (Exception e) {
                //エラー時はログ出力
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Works as a toggle: a click while the popup is open only closes it. Otherwise the group
        /// list is reloaded, the popup is sized to 200 by 200 and anchored to the clicked element.
        /// </summary>
        public void onGroupPopUpButtonClicked(object sender, EventArgs e) {
            try {
                Popup popup = (this.View as MyPersonalInputView).GroupPopUp;
                if (popup.IsOpen) {
                    popup.IsOpen = false;
                    return;
                }

                GetGroupInfoSubject sub  = new GetGroupInfoSubject();
                ListBox box = (this.View as MyPersonalInputView).listBoxGroupPopUp;

                sub.doMyRole();
                box.Items.Clear();
                // The "infoList" entry is cast to GroupInfoContentModel item by item, so any other
                // model type there would throw and be logged.
                foreach (GroupInfoContentModel m in sub.models["infoList"] as List<IContentModel>) {
                    box.Items.Add(m.Name);
                }

                popup.Width = 200;
                popup.Height = 200;
                popup.PlacementTarget = sender as UIElement;
                popup.IsOpen = true;
                
            } catch (Exception ee) {
                //エラー時はログ出力
                Console.WriteLine(ee.ToString());
            }
        }

        public void onGroupSelectionItemChanged(object sender, SelectionChangedEventArgs e) {
            try {
                // Returns when the selection is empty, so nothing below reads a null item.
                if ((e.Source as System.Windows.Controls.Primitives.Selector).SelectedItem == null) return;

                var v = this.View as MyPersonalInputView;
                
                GetGroupInfoSubject sub  = new GetGroupInfoSubject();
                sub.doMyRole();
                List<IContentModel> g = sub.models["infoList"] as List<IContentModel>;
                // Groups are matched by display name and the first match wins. With two groups of
                // the same name, the earlier one's Id is stored. If no name matches, GroupKey
                // keeps its old value, but the text box still shows the chosen name.
                foreach (GroupInfoContentModel m in g) {
                    if ((e.Source as System.Windows.Controls.Primitives.Selector).SelectedItem.ToString().Equals(m.Name)) {
                        MyPersonalContentInfo.GroupKey = m.Id;
                        break;
                    }
                }

                v.textBoxGroup.Text = (e.Source as System.Windows.Controls.Primitives.Selector).SelectedItem.ToString();
                v.GroupPopUp.IsOpen = false;
                
            } catch (Exception ee) {
                //エラー時はログ出力
                Console.WriteLine(ee.ToString());
            }
        }

    }
}
