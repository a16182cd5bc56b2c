/*
 * Backs the print layout screen. The constructor gets a content model from ContentModelFactory and
 * gives it canExecuteMethod and executeMethod as delegates. canExecuteMethod allows execution only
 * when LayoutYear is non-empty, and executeMethod does nothing. Two button handlers each create a
 * subject, attach the matching observer and run doMyRole. One handles receiver layouts, and the
 * other handles illust layouts and also passes the layout year.
 */
using System;
using Galdelin.Framework.ViewModels;
using Galdelin.Nengajou.Models.Contents;
using Galdelin.Nengajou.Models.DataBases;
using Galdelin.Framework.Commands;
using Galdelin.Nengajou.ObserverPattern.Subjects;
using Galdelin.Nengajou.ObserverPattern.Observers;

namespace Galdelin.Nengajou.ViewModels
{
    public class CreatePrintLayoutViewModel : AViewModel
    {
        private CreatePrintLayoutInfoContentModel createPrintLayoutInfo;
        public CreatePrintLayoutInfoContentModel CreatePrintLayoutInfo{
            get { return this.createPrintLayoutInfo; }
            set { this.createPrintLayoutInfo = value; }
        }

        public CreatePrintLayoutViewModel()
        {
            CreatePrintLayoutInfo = ContentModelFactory.createPrintLayoutContentModel();
            CreatePrintLayoutInfo.canExeDelegate_ = canExecuteMethod;
            CreatePrintLayoutInfo.exeDelegate_ = executeMethod;
        }

        public void onReseiverLayoutForPrintButtonClicked()
        { 
            try
            {
                //作りたい提供データを元に、
                //作りかけのレイアウト情報(XDocument)を作成する。
                GetReseiverLayoutInfoForPrintoutSubject subj =
                    new GetReseiverLayoutInfoForPrintoutSubject();
                CreateReseiverLayoutForPrintObserver observ = new CreateReseiverLayoutForPrintObserver();
                subj.addObserver(observ);
                // The subject runs the attached observer, which writes the print layout file as
                // part of this call.
                subj.doMyRole();
            }
            catch(Exception e){
                // Exceptions from the subject or the observer stop here, including the one the
                // receiver observer rethrows. They are only printed to the console, so a failed
                // layout write does not reach the UI.
                Console.WriteLine(e.ToString());
            }
        }

        public void onIllustLayoutForPrintButtonClicked()
        {
            try
            {
                //作りたい提供データを元に、
                //作りかけのレイアウト情報(XDocument)を作成する。
                GetIllustLayoutInfoSubject subj =
                    new GetIllustLayoutInfoSubject();
                CreateIllustLayoutForPrintObserver observ = new CreateIllustLayoutForPrintObserver();
                // The year is set before doMyRole runs. This handler does not consult
                // canExecuteMethod, so an empty year is passed on as it is.
                subj.yearParam = CreatePrintLayoutInfo.LayoutYear;
                subj.addObserver(observ);
                subj.doMyRole();
            }
            catch (Exception e)
            {
                
                Console.WriteLine(e.ToString());
            }
        }

        public bool canExecuteMethod()
        {
            return (!string.IsNullOrEmpty(CreatePrintLayoutInfo.LayoutYear));
        }

        public void executeMethod()
        { 
        }
    }
}
