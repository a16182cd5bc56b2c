/*
 * Switches the main area between five editing screens and keeps the clicked menu item highlighted.
 * Each menu handler follows the same path. It clears the primary area and stacks an input view
 * above the shared list view. It rewires the list's selection delegate to copy the chosen row into
 * that input view's model. It then loads rows on a labelled thread through a subject with one
 * observer attached. All view models are found by string key in the dictionary from
 * ViewModelManager.getInstance(). The single PrimaryListViewModel and its
 * OnSelectedItemChangedDelegate are shared state, owned by whichever handler ran last.
 */
using Galdelin.Framework.ObserverPattern.Subjects;
using Galdelin.Framework.Thread;
using Galdelin.Framework.ViewModels;
using Galdelin.Nengajou.Models.Contents;
using Galdelin.Nengajou.ObserverPattern.Observers;
using Galdelin.Nengajou.ObserverPattern.Subjects;
using Galdelin.Nengajou.Properties;
using Galdelin.Nengajou.Views;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media;

namespace Galdelin.Nengajou.ViewModels
{
    /// <summary>
    /// Keeps no state of its own. Collaborators are looked up at call time, so the handlers work
    /// only after those view models are registered under the exact keys used here.
    /// </summary>
    public class PrimaryMenuViewModel : AViewModel
    {
        #region デリゲート群
        /// <summary>
        /// Pairs MyPersonalInputViewModel with the list and loads its rows through
        /// GetMyPersonalInfoSubject.
        /// </summary>
        public void onMyPersonalInfoMenuClicked()
        {
            try
            {
                // An absent key throws KeyNotFoundException, and a wrong type makes an as-cast
                // null so the next call throws. Both end in the catch below, leaving the area as
                // far as it got, for example cleared but empty.
                Dictionary<string, AViewModel> viewModels = ViewModelManager.getInstance();

                //　PrimaryAreaBaseViewModel取得
                PrimaryAreaBaseViewModel primaryAreaBaseViewModel = viewModels["PrimaryAreaBaseViewModel"] as PrimaryAreaBaseViewModel;
                // 既に表示中のコンポーネントを除去
                primaryAreaBaseViewModel.clearStackPanelItems();
                // MyPersonalInputViewModelビュー表示
                primaryAreaBaseViewModel.addStackPanelItem(viewModels["MyPersonalInputViewModel"].View);
                // PrimaryListViewModelビュー表示
                primaryAreaBaseViewModel.addStackPanelItem(viewModels["PrimaryListViewModel"].View);

                // ListView上のLine選択時の処理をセット
                PrimaryListViewModel primaryListViewModel = viewModels["PrimaryListViewModel"] as PrimaryListViewModel;
                // The list view model serves all five menus, so its delegate is replaced on every
                // click. The lambda runs later, on each selection change, outside this try block,
                // so exceptions it throws are not caught here.
                primaryListViewModel.OnSelectedItemChangedDelegate = (selectedItem) =>
                {
                    // The input view model is fetched again at selection time rather than
                    // captured, so it is whatever is registered under that key when the row is
                    // picked.
                    MyPersonalInputViewModel myPersonalInputViewModel = ViewModelManager.getInstance()["MyPersonalInputViewModel"] as MyPersonalInputViewModel;
                    // Fields are copied one by one into the existing MyPersonalContentInfo object
                    // instead of replacing it. selectedItem must be a MyPersonalInfoContentModel:
                    // any other type, or a null selection, makes the as-cast null and the first
                    // read throws NullReferenceException.
                    myPersonalInputViewModel.MyPersonalContentInfo.Id = (selectedItem as MyPersonalInfoContentModel).Id;
                    myPersonalInputViewModel.MyPersonalContentInfo.Enable = (selectedItem as MyPersonalInfoContentModel).Enable;

                    // Group, postal parts, names, addresses and phone follow. A property added to
                    // the model reaches the form only if a matching line is added here.
                    myPersonalInputViewModel.MyPersonalContentInfo.GroupKey = (selectedItem as MyPersonalInfoContentModel).GroupKey;
                    myPersonalInputViewModel.MyPersonalContentInfo.GroupName = (selectedItem as MyPersonalInfoContentModel).GroupName;
                    myPersonalInputViewModel.MyPersonalContentInfo.PNoPre1 = (selectedItem as MyPersonalInfoContentModel).PNoPre1;
                    myPersonalInputViewModel.MyPersonalContentInfo.PNoPre2 = (selectedItem as MyPersonalInfoContentModel).PNoPre2;
                    myPersonalInputViewModel.MyPersonalContentInfo.PNoPre3 = (selectedItem as MyPersonalInfoContentModel).PNoPre3;
                    myPersonalInputViewModel.MyPersonalContentInfo.PNoPost1 = (selectedItem as MyPersonalInfoContentModel).PNoPost1;
                    myPersonalInputViewModel.MyPersonalContentInfo.PNoPost2 = (selectedItem as MyPersonalInfoContentModel).PNoPost2;
                    myPersonalInputViewModel.MyPersonalContentInfo.PNoPost3 = (selectedItem as MyPersonalInfoContentModel).PNoPost3;
                    myPersonalInputViewModel.MyPersonalContentInfo.PNoPost4 = (selectedItem as MyPersonalInfoContentModel).PNoPost4;
                    myPersonalInputViewModel.MyPersonalContentInfo.Name1 = (selectedItem as MyPersonalInfoContentModel).Name1;
                    myPersonalInputViewModel.MyPersonalContentInfo.Name2 = (selectedItem as MyPersonalInfoContentModel).Name2;
                    myPersonalInputViewModel.MyPersonalContentInfo.Name3 = (selectedItem as MyPersonalInfoContentModel).Name3;
                    myPersonalInputViewModel.MyPersonalContentInfo.Name4 = (selectedItem as MyPersonalInfoContentModel).Name4;
                    myPersonalInputViewModel.MyPersonalContentInfo.Address1 = (selectedItem as MyPersonalInfoContentModel).Address1;
                    myPersonalInputViewModel.MyPersonalContentInfo.Address2 = (selectedItem as MyPersonalInfoContentModel).Address2;
                    myPersonalInputViewModel.MyPersonalContentInfo.Address3 = (selectedItem as MyPersonalInfoContentModel).Address3;
                    myPersonalInputViewModel.MyPersonalContentInfo.Tel = (selectedItem as MyPersonalInfoContentModel).Tel;
                };

                // 別途スレッド起動
                using (var pt = new PrepareThreadUtil())
                {
                    // A new subject and observer are created per click, so nothing from an earlier
                    // click's pair is reused.
                    GetMyPersonalInfoSubject getMyPersonalInfoSubject = new GetMyPersonalInfoSubject();
                    ReflectUIPrimaryListViewAsMyPersonalObserver myPersonalObserver = new ReflectUIPrimaryListViewAsMyPersonalObserver();
                    // The observer is attached before the thread starts, so it is registered
                    // before doMyRole can run.
                    getMyPersonalInfoSubject.addObserver(myPersonalObserver);
                    // prepare takes a thread label and the doMyRole method group, and threadStart
                    // launches it. Both run inside the using block, so pt is disposed only after
                    // the start request.
                    pt.prepare("Thread:GetMyPersonalInfos", getMyPersonalInfoSubject.doMyRole);
                    pt.threadStart();
                }
            }
            catch (Exception ex)
            {
                // Failures are only written to the console; the user gets no message and the
                // handler returns normally.
                Console.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// Same flow for OtherPersonalInputViewModel, whose selection handler copies more fields
        /// and also runs a group load.
        /// </summary>
        public void onOtherPersonalMenuClicked()
        {
            try
            {
                Dictionary<string, AViewModel> viewModels = ViewModelManager.getInstance();

                //　PrimaryAreaBaseViewModel取得
                PrimaryAreaBaseViewModel primaryAreaBaseViewModel = viewModels["PrimaryAreaBaseViewModel"] as PrimaryAreaBaseViewModel;
                // 既に表示中のコンポーネントを除去
                primaryAreaBaseViewModel.clearStackPanelItems();
                // OtherPersonalInputViewModel追加
                primaryAreaBaseViewModel.addStackPanelItem(viewModels["OtherPersonalInputViewModel"].View);
                // PrimaryListViewModel追加
                primaryAreaBaseViewModel.addStackPanelItem(viewModels["PrimaryListViewModel"].View);

                // ListView上のLine選択時の処理をセット
                PrimaryListViewModel primaryListViewModel = viewModels["PrimaryListViewModel"] as PrimaryListViewModel;
                // Replaces the previous selection handler. Rows must now be
                // OtherPersonalInfoContentModel instances, or the casts give null and the first
                // read throws.
                primaryListViewModel.OnSelectedItemChangedDelegate = (selectedItem) =>
                {
                    OtherPersonalInputViewModel otherPersonalInputViewModel = ViewModelManager.getInstance()["OtherPersonalInputViewModel"] as OtherPersonalInputViewModel;
                    // Id and Enable come first, then group, postal, address and name parts,
                    // mirroring the MyPersonal handler plus NPF and layout fields.
                    otherPersonalInputViewModel.OtherPersonalContentInfo.Id = (selectedItem as OtherPersonalInfoContentModel).Id;
                    otherPersonalInputViewModel.OtherPersonalContentInfo.Enable = (selectedItem as OtherPersonalInfoContentModel).Enable;
                    otherPersonalInputViewModel.OtherPersonalContentInfo.GroupKey = (selectedItem as OtherPersonalInfoContentModel).GroupKey;
                    otherPersonalInputViewModel.OtherPersonalContentInfo.GroupName = (selectedItem as OtherPersonalInfoContentModel).GroupName;
                    otherPersonalInputViewModel.OtherPersonalContentInfo.PNoPre1 = (selectedItem as OtherPersonalInfoContentModel).PNoPre1;
                    otherPersonalInputViewModel.OtherPersonalContentInfo.PNoPre2 = (selectedItem as OtherPersonalInfoContentModel).PNoPre2;
                    otherPersonalInputViewModel.OtherPersonalContentInfo.PNoPre3 = (selectedItem as OtherPersonalInfoContentModel).PNoPre3;
                    otherPersonalInputViewModel.OtherPersonalContentInfo.PNoPost1 = (selectedItem as OtherPersonalInfoContentModel).PNoPost1;
                    otherPersonalInputViewModel.OtherPersonalContentInfo.PNoPost2 = (selectedItem as OtherPersonalInfoContentModel).PNoPost2;
                    otherPersonalInputViewModel.OtherPersonalContentInfo.PNoPost3 = (selectedItem as OtherPersonalInfoContentModel).PNoPost3;
                    otherPersonalInputViewModel.OtherPersonalContentInfo.PNoPost4 = (selectedItem as OtherPersonalInfoContentModel).PNoPost4;
                    otherPersonalInputViewModel.OtherPersonalContentInfo.Address1 = (selectedItem as OtherPersonalInfoContentModel).Address1;
                    otherPersonalInputViewModel.OtherPersonalContentInfo.Address2 = (selectedItem as OtherPersonalInfoContentModel).Address2;
                    otherPersonalInputViewModel.OtherPersonalContentInfo.Address3 = (selectedItem as OtherPersonalInfoContentModel).Address3;
                    otherPersonalInputViewModel.OtherPersonalContentInfo.Name1 = (selectedItem as OtherPersonalInfoContentModel).Name1;
                    otherPersonalInputViewModel.OtherPersonalContentInfo.Name2 = (selectedItem as OtherPersonalInfoContentModel).Name2;
                    otherPersonalInputViewModel.OtherPersonalContentInfo.Name3 = (selectedItem as OtherPersonalInfoContentModel).Name3;
                    otherPersonalInputViewModel.OtherPersonalContentInfo.Name4 = (selectedItem as OtherPersonalInfoContentModel).Name4;
                    otherPersonalInputViewModel.OtherPersonalContentInfo.NPF1 = (selectedItem as OtherPersonalInfoContentModel).NPF1;
                    otherPersonalInputViewModel.OtherPersonalContentInfo.NPF2 = (selectedItem as OtherPersonalInfoContentModel).NPF2;
                    otherPersonalInputViewModel.OtherPersonalContentInfo.NPF3 = (selectedItem as OtherPersonalInfoContentModel).NPF3;
                    otherPersonalInputViewModel.OtherPersonalContentInfo.NPF4 = (selectedItem as OtherPersonalInfoContentModel).NPF4;
                    // SenderKey and the ReseiverLayout key and name are copied along with the
                    // personal fields, so all three follow the selected row.
                    otherPersonalInputViewModel.OtherPersonalContentInfo.SenderKey = (selectedItem as OtherPersonalInfoContentModel).SenderKey;
                    otherPersonalInputViewModel.OtherPersonalContentInfo.ReseiverLayoutKey = (selectedItem as OtherPersonalInfoContentModel).ReseiverLayoutKey;
                    otherPersonalInputViewModel.OtherPersonalContentInfo.ReseiverLayoutName = (selectedItem as OtherPersonalInfoContentModel).ReseiverLayoutName;

                    // 例外としてこの画面だけスレッドを使わない形に変更。
                    // スレッドで取得したかったが方法が見つからなかったため。
                    GetGroupInfoSubject getGroupInfoSubject = new GetGroupInfoSubject();
                    // A fresh subject is built on every selection and, unlike the menu handlers,
                    // gets no observer before doMyRole is called directly. The call therefore
                    // finishes before the lambda returns.
                    getGroupInfoSubject.doMyRole();
                };

                // 別途スレッド起動
                using (var pt = new PrepareThreadUtil())
                {
                    // Loading mirrors the other menus: subject, matching observer, then a labelled
                    // thread.
                    GetOtherPersonalInfoSubject getOtherPersonalInfoSubject = new GetOtherPersonalInfoSubject();
                    ReflectUIPrimaryListViewAsOtherPersonalObserver otherPersonalObserver = new ReflectUIPrimaryListViewAsOtherPersonalObserver();
                    getOtherPersonalInfoSubject.addObserver(otherPersonalObserver);
                    pt.prepare("Thread:GetOtherPersonalInfos", getOtherPersonalInfoSubject.doMyRole);
                    pt.threadStart();
                }
            }
            catch (Exception ex)
            {
                // Same console-only handling as the other menu handlers.
                Console.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// Group screen; its selection handler copies only Id, Enable and Name.
        /// </summary>
        public void onGroupMenuClicked()
        {
            try
            {
                Dictionary<string, AViewModel> viewModels = ViewModelManager.getInstance();

                //　PrimaryAreaBaseViewModel取得
                PrimaryAreaBaseViewModel primaryAreaBaseViewModel = viewModels["PrimaryAreaBaseViewModel"] as PrimaryAreaBaseViewModel;
                // 既に表示中のコンポーネントを除去
                primaryAreaBaseViewModel.clearStackPanelItems();
                // GroupInputViewModelビュー表示
                primaryAreaBaseViewModel.addStackPanelItem(viewModels["GroupInputViewModel"].View);
                // PrimaryListViewModelビュー表示
                primaryAreaBaseViewModel.addStackPanelItem(viewModels["PrimaryListViewModel"].View);

                // ListView上のLine選択時の処理をセット
                PrimaryListViewModel primaryListViewModel = viewModels["PrimaryListViewModel"] as PrimaryListViewModel;
                // GroupContentInfo is cast to GroupInfoContentModel on every assignment. If it
                // holds another type the cast gives null and the assignment throws, as it does for
                // a selected row of the wrong type.
                primaryListViewModel.OnSelectedItemChangedDelegate = (selectedItem) =>
                {
                    GroupInputViewModel groupInputViewModel = ViewModelManager.getInstance()["GroupInputViewModel"] as GroupInputViewModel;
                    (groupInputViewModel.GroupContentInfo as GroupInfoContentModel).Id = (selectedItem as GroupInfoContentModel).Id;
                    (groupInputViewModel.GroupContentInfo as GroupInfoContentModel).Enable = (selectedItem as GroupInfoContentModel).Enable;
                    (groupInputViewModel.GroupContentInfo as GroupInfoContentModel).Name = (selectedItem as GroupInfoContentModel).Name;
                };

                // 別途スレッド起動
                using (var pt = new PrepareThreadUtil())
                {
                    // Group rows load through their own subject and observer pair. This is
                    // separate from the observer-less group load in the other-personal selection
                    // handler.
                    GetGroupInfoSubject getGroupInfoSubject = new GetGroupInfoSubject();
                    ReflectUIPrimaryListViewAsGroupObserver groupObserver = new ReflectUIPrimaryListViewAsGroupObserver();
                    getGroupInfoSubject.addObserver(groupObserver);
                    pt.prepare("Thread:GetGroupInfos", getGroupInfoSubject.doMyRole);
                    pt.threadStart();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// Year screen; same flow with YearInputViewModel, copying Id, Enable and Value.
        /// </summary>
        public void onYearMenuClicked()
        {
            try
            {
                Dictionary<string, AViewModel> viewModels = ViewModelManager.getInstance();

                //　PrimaryAreaBaseViewModel取得
                PrimaryAreaBaseViewModel primaryAreaBaseViewModel = viewModels["PrimaryAreaBaseViewModel"] as PrimaryAreaBaseViewModel;
                // 既に表示中のコンポーネントを除去
                primaryAreaBaseViewModel.clearStackPanelItems();
                // YearInputViewModelビュー表示
                primaryAreaBaseViewModel.addStackPanelItem(viewModels["YearInputViewModel"].View);
                // PrimaryListViewModelビュー表示
                primaryAreaBaseViewModel.addStackPanelItem(viewModels["PrimaryListViewModel"].View);

                // ListView上のLine選択時の処理をセット
                PrimaryListViewModel primaryListViewModel = viewModels["PrimaryListViewModel"] as PrimaryListViewModel;
                // Both sides are as-cast, to YearInfoContentModel, so the input model and the
                // selected row must both be of that type.
                primaryListViewModel.OnSelectedItemChangedDelegate = (selectedItem) =>
                {
                    YearInputViewModel yearInputViewModel = ViewModelManager.getInstance()["YearInputViewModel"] as YearInputViewModel;
                    (yearInputViewModel.YearContentInfo as YearInfoContentModel).Id = (selectedItem as YearInfoContentModel).Id;
                    (yearInputViewModel.YearContentInfo as YearInfoContentModel).Enable = (selectedItem as YearInfoContentModel).Enable;
                    (yearInputViewModel.YearContentInfo as YearInfoContentModel).Value = (selectedItem as YearInfoContentModel).Value;
                };

                // 別途スレッド起動
                using (var pt = new PrepareThreadUtil())
                {
                    // Year rows are fetched on a thread labelled for years, through the same
                    // subject-observer pattern.
                    GetYearInfoSubject getYearInfoSubject = new GetYearInfoSubject();
                    ReflectUIPrimaryListViewAsYearObserver yearObserver = new ReflectUIPrimaryListViewAsYearObserver();
                    getYearInfoSubject.addObserver(yearObserver);
                    pt.prepare("Thread:GetYearInfos", getYearInfoSubject.doMyRole);
                    pt.threadStart();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// Font family screen; same flow with FontFamilyInputViewModel, copying Id, Enable and
        /// FontFamilyName.
        /// </summary>
        public void onFontFamilyMenuClicked()
        {
            try
            {
                Dictionary<string, AViewModel> viewModels = ViewModelManager.getInstance();

                //　PrimaryAreaBaseViewModel取得
                PrimaryAreaBaseViewModel primaryAreaBaseViewModel = viewModels["PrimaryAreaBaseViewModel"] as PrimaryAreaBaseViewModel;
                // 既に表示中のコンポーネントを除去
                primaryAreaBaseViewModel.clearStackPanelItems();
                // FontFamilyInputViewModelビュー表示
                primaryAreaBaseViewModel.addStackPanelItem(viewModels["FontFamilyInputViewModel"].View);
                // PrimaryListViewModelビュー表示
                primaryAreaBaseViewModel.addStackPanelItem(viewModels["PrimaryListViewModel"].View);

                // ListView上のLine選択時の処理をセット
                PrimaryListViewModel primaryListViewModel = viewModels["PrimaryListViewModel"] as PrimaryListViewModel;
                primaryListViewModel.OnSelectedItemChangedDelegate = (selectedItem) =>
                {
                    FontFamilyInputViewModel fontFamilyInputViewModel = ViewModelManager.getInstance()["FontFamilyInputViewModel"] as FontFamilyInputViewModel;
                    // FontFamilyInfo is used through its declared type without a cast, so only the
                    // selected row's type is tested at run time.
                    fontFamilyInputViewModel.FontFamilyInfo.Id = (selectedItem as FontFamilyInfoContentModel).Id;
                    fontFamilyInputViewModel.FontFamilyInfo.Enable = (selectedItem as FontFamilyInfoContentModel).Enable;
                    fontFamilyInputViewModel.FontFamilyInfo.FontFamilyName = (selectedItem as FontFamilyInfoContentModel).FontFamilyName;
                };

                // 別途スレッド起動
                using (var pt = new PrepareThreadUtil())
                {
                    // Font family rows load through their own subject with one observer attached
                    // before start.
                    GetFontFamilyInfoSubject getFontFamilyInfoSubject = new GetFontFamilyInfoSubject();
                    ReflectUIPrimaryListViewAsFontFamilyObserver fontFamilyObserver = new ReflectUIPrimaryListViewAsFontFamilyObserver();
                    getFontFamilyInfoSubject.addObserver(fontFamilyObserver);
                    pt.prepare("Thread:GetFontFamilyInfos", getFontFamilyInfoSubject.doMyRole);
                    pt.threadStart();
                }
            }
            catch (Exception ex)
            {
                // Same console-only handling as the other menu handlers.
                Console.WriteLine(ex.ToString());
            }
        }
        #endregion

        // Click処理実行されたメニューを変更色をする。
        public void setMenuItemsBackgroundBrush(MenuItem sender)
        {
            // The foreach casts every entry in menu1.Items to MenuItem, so a non-MenuItem entry
            // throws InvalidCastException. View must also be a PrimaryMenuView, or the as-cast
            // gives null.
            foreach (MenuItem menuItem in ((base.View as PrimaryMenuView).menu1.Items))
            {
                // All items are reset first so that at most one highlight remains.
                menuItem.Background = Brushes.Silver;
            }

            // The sender is painted last so the reset loop cannot overwrite it. With four items
            // and the third clicked, all four turn Silver, then the third turns SlateGray. A
            // sender outside menu1 is still painted, leaving no menu1 item highlighted.
            sender.Background = Brushes.SlateGray;
        }
    }
}
