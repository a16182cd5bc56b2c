/*
 * Builds a font family content model from the factory and points its can-execute and execute
 * delegates at this view model's own methods. Registration stays disabled until a family name is
 * entered. On execute, the model is stored in a new subject under its type name, and an update
 * observer is attached before the subject runs. Control then passes to the primary menu view model
 * to open the font family menu, and any exception is only written to the console.
 */
using Galdelin.Nengajou.Models;
using Galdelin.Nengajou.Models.Contents;
using Galdelin.Nengajou.ObserverPattern.Observers;
using Galdelin.Nengajou.ObserverPattern.Subjects;
using Galdelin.Nengajou.Views;
using System;
using Galdelin.Framework.ViewModels;
using Galdelin.Framework.Commands;

namespace Galdelin.Nengajou.ViewModels
{
    public class FontFamilyInputViewModel : AViewModel
    {
        /// <summary>
        /// フォントファミリー情報を保持するコンテンツモデル。
        /// </summary>
        private FontFamilyInfoContentModel fontFamilyInfo_;

        /// <summary>
        /// フォントファミリー情報を保持するコンテンツモデルを取得・設定する。
        /// </summary>
        public FontFamilyInfoContentModel FontFamilyInfo
        {
            get
            {
                return this.fontFamilyInfo_;
            }

            set
            {
                this.fontFamilyInfo_ = value;
            }
        }

        /// <summary>
        /// コンテンツモデル作成ファクトリでコンテンツモデルを生成し、
        /// 各デリゲートをセットします。
        /// </summary>
        public FontFamilyInputViewModel()
        {
            // The model has to exist before the two delegates below can be stored on it.
            this.FontFamilyInfo =
                    ContentModelFactory.createFontFamilyContentModel();

            this.FontFamilyInfo.canExeDelegate_ =
                new CanExecuteDelegate(this.canExecuteMethod);

            this.FontFamilyInfo.exeDelegate_ =
                new executeDelegate(this.executeMethod);
        }

        /// <summary>
        /// 登録実行可否状態を確認します。
        /// </summary>
        /// <returns>フォントファミリー名が入力されている場合はtrue</returns>
        protected bool canExecuteMethod()
        {
            // Null and empty names both return false, but a name made only of spaces is accepted.
            return !string.IsNullOrEmpty(this.FontFamilyInfo.FontFamilyName);
        }

        /// <summary>
        /// フォントファミリー情報を登録し、メニュー画面を開きます。
        /// </summary>
        protected void executeMethod()
        {
            try
            {
                GetFontFamilyInfoSubject subject =
                    new GetFontFamilyInfoSubject();

                UpdateFontFamilyDataSourceObserver observer =
                    new UpdateFontFamilyDataSourceObserver();

                // The key is the model's runtime type name, so the subject receives it as
                // "FontFamilyInfoContentModel".
                subject.models.Add(this.FontFamilyInfo.GetType().Name, this.FontFamilyInfo);

                // The observer has to be attached before doMyRole runs, or it is not notified of
                // that run.
                subject.addObserver(observer);
                subject.doMyRole();

                //// メニュー画面を開く
                ////====================
                PrimaryMenuViewModel vm =
                    ViewModelManager.getInstance()["PrimaryMenuViewModel"]
                    as PrimaryMenuViewModel;
                // If the manager's entry is not a PrimaryMenuViewModel, the as cast gives null,
                // and this call throws into the catch below.
                vm.onFontFamilyMenuClicked();
                ////====================
            }
            catch (Exception e)
            {
                // The exception is only logged, so the caller and the user see no failure.
                Console.WriteLine(e.ToString());
            }
        }
    }
}
