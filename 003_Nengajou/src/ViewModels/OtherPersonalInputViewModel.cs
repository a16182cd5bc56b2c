/*
 * Backs the input form for another person's record. It owns an OtherPersonalInfoContentModel,
 * wires that model's command delegates to a validity check and a save routine, and drives four
 * popups on OtherPersonalInputView. Each popup button toggles its popup; the group, sender and
 * receiver-layout lists are reloaded from a fresh subject on opening. The matching selection
 * handler reruns the subject and maps the chosen display string back to a key on the model. The
 * name-suffix popup instead writes its choice into whichever TextBox last opened it. Saving hands
 * the model to a subject with an update observer, then returns to the primary menu.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Galdelin.Framework.ViewModels;
using Galdelin.Framework.Commands;
using Galdelin.Framework.ObserverPattern.Subjects;
using Galdelin.Nengajou.Models.Contents;
using Galdelin.Nengajou.Views;
using Galdelin.Nengajou.ObserverPattern.Subjects;
using Galdelin.Nengajou.ObserverPattern.Observers;
using System.Windows.Controls;
using Galdelin.Nengajou.Models.DataBases;
using System.Xml.Linq;
using System.Windows.Controls.Primitives;
using System.Diagnostics.Contracts;

namespace Galdelin.Nengajou.ViewModels
{
    public class OtherPersonalInputViewModel :
        AViewModel
    {
        private object targetNPFTextBox; // TextBox: object so that the class loads where WPF is absent (tests under Mono)

        /// <summary>
        /// Points the bound model's canExecute and execute delegates at this instance, so the
        /// command's enabled state and action come from canExecuteMethod and executeMethod below.
        /// </summary>
        public OtherPersonalInputViewModel()
        {
            this.OtherPersonalContentInfo = ContentModelFactory.createOtherPersonalContentModel();
            this.OtherPersonalContentInfo.canExeDelegate_ = new CanExecuteDelegate(this.canExecuteMethod);
            this.OtherPersonalContentInfo.exeDelegate_ = new executeDelegate(this.executeMethod);
        }

        /// <summary>
        /// Expects View to already be an OtherPersonalInputView; the suffix list is filled only
        /// while empty, so calling initView again adds no duplicates.
        /// </summary>
        public void initView()
        {
            var myView = 
                this.View as OtherPersonalInputView;
            // NPFポップアップのセットアップ
            if (0 == myView.listBoxNPFInnerPopup.Items.Count)
            {
                // The first entry is an empty string, so picking it clears the target TextBox.
                var namePostfixes = new List<string>();
                namePostfixes.AddRange(new string[]{
                    "",
                    "様",
                    "様方",
                    "殿",
                    "さん",
                    "さんへ",
                    "君",
                    "君へ",
                    "ちゃん",
                    "ちゃんへ",
                    "へ"
                });
                 
                foreach (var i in namePostfixes){
                    myView.listBoxNPFInnerPopup.Items.Add(i);
                }
            }
        }

        #region data-binded contents

        private OtherPersonalInfoContentModel otherPersonalContentInfo_;
        public OtherPersonalInfoContentModel OtherPersonalContentInfo
        {
            get { return this.otherPersonalContentInfo_; }
            set { this.otherPersonalContentInfo_ = value; }
        }

        #endregion

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, this is false when all three address lines are
        /// empty, or all four names are empty, or SenderKey or ReseiverLayoutKey is empty; e.g.
        /// only Address2 and Name1 filled with both keys set gives true.
        /// </summary>
        protected bool canExecuteMethod()
        {
            if (
                string.IsNullOrEmpty(this.OtherPersonalContentInfo.Address1) &&
                string.IsNullOrEmpty(this.OtherPersonalContentInfo.Address2) &&
                string.IsNullOrEmpty(this.OtherPersonalContentInfo.Address3)
                ||
                string.IsNullOrEmpty(this.OtherPersonalContentInfo.Name1) &&
                string.IsNullOrEmpty(this.OtherPersonalContentInfo.Name2) &&
                string.IsNullOrEmpty(this.OtherPersonalContentInfo.Name3) &&
                string.IsNullOrEmpty(this.OtherPersonalContentInfo.Name4)
                ||
                string.IsNullOrEmpty(this.OtherPersonalContentInfo.SenderKey)
                ||
                string.IsNullOrEmpty(this.OtherPersonalContentInfo.ReseiverLayoutKey)

                ){ 
                return false;
            }

            return true;
        }

        protected void executeMethod()
        {
            try
            {
                var s = new GetOtherPersonalInfoSubject();
                var o = new UpdateOtherPersonalDataSourceObserver();
                // The model is registered under its runtime type name, and the observer is
                // attached before doMyRole so it receives the subject's notification.
                s.models.Add(this.OtherPersonalContentInfo.GetType().Name, this.OtherPersonalContentInfo);
                s.addObserver(o);
                s.doMyRole();

                // After saving, control passes back to the primary menu through the registered
                // PrimaryMenuViewModel; an exception anywhere in this method is only written to
                // the console.
                var primaryMenuViewModel = ViewModelManager.getInstance()["PrimaryMenuViewModel"]
                    as PrimaryMenuViewModel;
                primaryMenuViewModel.onOtherPersonalMenuClicked();
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Clicking while the popup is open just closes it; otherwise the group names are reloaded
        /// from a fresh subject on every opening.
        /// </summary>
        public void onGroupPopUpButtonClicked(object sender, EventArgs e)
        {
            try
            {
                var popup = (this.View as OtherPersonalInputView).GroupPopUp;
                if (popup.IsOpen)
                {
                    popup.IsOpen = false;
                    return;
                }

                var s = new GetGroupInfoSubject();
                var lb = (this.View as OtherPersonalInputView).listBoxGroupPopUp;
                s.doMyRole();
                // Clearing first keeps entries from accumulating across openings.
                lb.Items.Clear();
                var list = s.models["infoList"] as List<IContentModel>;
                foreach (var i in list)
                {
                    var model = i as GroupInfoContentModel;
                    lb.Items.Add(model.Name);
                }

                popup.Width = 200;
                popup.Height = 200;
                popup.PlacementTarget = sender as System.Windows.UIElement;
                popup.IsOpen = true;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Maps the chosen group name back to its Id by scanning a freshly loaded list; with
        /// duplicate names the first match wins, and with no match GroupKey keeps its old value
        /// while the text box still shows the name.
        /// </summary>
        public void onGroupSelectionItemChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                var m = e.Source as Selector;
                if (null == m.SelectedItem)
                {
                    return;
                }

                var myView = this.View as OtherPersonalInputView;
                var s = new GetGroupInfoSubject();
                s.doMyRole();
                var list = s.models["infoList"] as List<IContentModel>;
                foreach (var i in list)
                {
                    var model = i as GroupInfoContentModel;
                    if (m.SelectedItem.ToString().Equals(model.Name))
                    {
                        this.OtherPersonalContentInfo.GroupKey = model.Id;
                        break;
                    }
                }

                myView.textBoxGroup.Text = m.SelectedItem.ToString();
                myView.GroupPopUp.IsOpen = false;

            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// This popup is shared by several name fields, so the TextBox passed by the caller is
        /// remembered for the selection handler.
        /// </summary>
        public void onNPFPopUpButtonClicked(object sender, EventArgs e, System.Windows.Controls.TextBox targetTextBox)
        {
            try
            {
                var popup = (this.View as OtherPersonalInputView).popupNPF;
                if (popup.IsOpen)
                {
                    popup.IsOpen = false;
                    return;
                }

                this.targetNPFTextBox = targetTextBox;

                popup.Width = 150;
                popup.Height = 200;
                // Anchors the popup to the target TextBox rather than to the clicked button.
                popup.PlacementTarget = this.targetNPFTextBox as System.Windows.UIElement;
                popup.IsOpen = true;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Has no try/catch and relies on onNPFPopUpButtonClicked having stored targetNPFTextBox
        /// first.
        /// </summary>
        public void onNPFSelectionItemChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            var m = e.Source as Selector;
            if (null == m.SelectedItem)
            {
                return;
            }

            var myView = this.View as OtherPersonalInputView;
            (this.targetNPFTextBox as TextBox).Text = m.SelectedItem.ToString();
            myView.popupNPF.IsOpen = false;
            // Resetting the selection raises SelectionChanged again, which exits at the null check
            // above, and lets the same suffix raise a change when picked next time.
            m.SelectedItem = null;
            (this.targetNPFTextBox as TextBox).Focus();
        }

        /// <summary>
        /// Toggles the sender popup; on opening it lists every record from a fresh
        /// GetMyPersonalInfoSubject in a 300x200 popup anchored to the button.
        /// </summary>
        public void onSenderPopUpButtonClicked(object sender, EventArgs e)
        {
            try
            {
                var popup = (this.View as OtherPersonalInputView).popupSender;
                if (popup.IsOpen)
                {
                    popup.IsOpen = false;
                    return;
                }

                var s = new GetMyPersonalInfoSubject();
                var lb = (this.View as OtherPersonalInputView).listBoxSenderInnerPopup;
                s.doMyRole();
                lb.Items.Clear();
                var list = s.models["infoList"] as List<IContentModel>;
                foreach (var i in list)
                {
                    var model = i as MyPersonalInfoContentModel;
                    // Entry format is Id, ":", Name1, ".. (", GroupName, ")", so Id 3, Name1 A and
                    // GroupName B give "3:A.. (B)"; onSenderSelectionItemChanged rebuilds this
                    // exact string to find the record, so both must change together.
                    lb.Items.Add(model.Id + ":" + model.Name1 + ".. (" + model.GroupName + ")");
                }

                popup.Width = 300;
                popup.Height = 200;
                popup.PlacementTarget = sender as System.Windows.UIElement;
                popup.IsOpen = true;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Compares the selected text with the rebuilt entry for each freshly loaded record and
        /// stores the first match's Id as SenderKey; the popup closes even when nothing matched.
        /// </summary>
        public void onSenderSelectionItemChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                var m = e.Source as Selector;
                if (null == m.SelectedItem)
                {
                    return;
                }

                var myView = this.View as OtherPersonalInputView;
                var s = new GetMyPersonalInfoSubject();
                s.doMyRole();
                var list = s.models["infoList"] as List<IContentModel>;
                foreach (var i in list)
                {
                    var model = i as MyPersonalInfoContentModel;
                    if (m.SelectedItem.ToString().Equals(model.Id + ":" + model.Name1 + ".. (" + model.GroupName + ")"))
                    {
                        this.OtherPersonalContentInfo.SenderKey = model.Id;
                        break;
                    }
                }
                myView.popupSender.IsOpen = false;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
            }
        }

        public void onReseiverLayoutPopUpButtonClicked(object sender, EventArgs e)
        {
            try
            {
                var popup = (this.View as OtherPersonalInputView).popupReseiverLayout;
                if (popup.IsOpen)
                {
                    popup.IsOpen = false;
                    return;
                }

                var s = new GetReseiverLayoutInfoSubject();
                var lb = (this.View as OtherPersonalInputView).listBoxReseiverLayoutInnerPopup;
                s.doMyRole();
                lb.Items.Clear();
                // Entries join the ID and NAME child elements with a full-width colon; the
                // selection handler compares against the same concatenation, so the separator must
                // stay identical in both places.
                foreach (XElement node in s.LayoutElements)
                {
                    lb.Items.Add(
                        node.Element("ID").Value +
                        "：" +
                        node.Element("NAME").Value);
                }

                popup.Width = 300;
                popup.Height = 200;
                popup.PlacementTarget = sender as System.Windows.UIElement;
                popup.IsOpen = true;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Stores the ID of the first layout element whose ID and NAME reproduce the selected text
        /// as ReseiverLayoutKey; an element lacking either child makes Element return null, and the
        /// resulting exception is only logged.
        /// </summary>
        public void onReseiverLayoutSelectionItemChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                var m = e.Source as Selector;
                if (null == m.SelectedItem)
                {
                    return;
                }

                var myView = this.View as OtherPersonalInputView;
                var s = new GetReseiverLayoutInfoSubject();
                s.doMyRole();
                foreach (XElement node in s.LayoutElements)
                {
                    if (
                        (m.SelectedItem.ToString().Equals(
                            node.Element("ID").Value + 
                            "：" +
                            node.Element("NAME").Value)))
                    {
                        this.OtherPersonalContentInfo.ReseiverLayoutKey = node.Element("ID").Value;
                        break;
                    }
                }
                myView.popupReseiverLayout.IsOpen = false;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
            }
        }
    }
}
