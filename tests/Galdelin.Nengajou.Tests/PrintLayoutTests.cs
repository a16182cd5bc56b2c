/*
 * Presses the two buttons of the print-layout popup and reads the print files they write. The
 * receiver button is expected to write one page per enabled recipient, with a value in each LBL.
 * The illustration button copies only the layout whose year matches the chosen one. Each test
 * first adds a decoy entry, so that the filtering shows.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Galdelin.Nengajou.Models.DataBases;
using Galdelin.Nengajou.ViewModels;
using Xunit;

namespace Galdelin.Nengajou.Tests
{
    /// <summary>The two buttons of the print-layout popup (レイアウト割り当て).</summary>
    public class PrintLayoutTests : DataFolder
    {
        /// <summary>
        /// Field initializers run before the base constructor, so the popup is created before
        /// DataFolder sets up the folder and before the defaults are written.
        /// </summary>
        private readonly CreatePrintLayoutViewModel popup = new CreatePrintLayoutViewModel();

        public PrintLayoutTests()
        {
            new MainWindowViewModel().initAppDataSourceSetting();
        }

        private static XElement Label(XElement layout, string name)
        {
            // Single throws when the name is missing or repeated, so each lookup also asserts
            // exactly one label of that name.
            return layout.Elements("LBL").Single(l => l.Element("NAME").Value == name);
        }

        [Fact]
        public void ReseiverLayoutForPrintValuesEachEnabledRecipientsLabels()
        {
            // A disabled second recipient must get no page, which is why a single
            // PRINT_RESEIVER_LAYOUT is expected below.
            AddCopyOfFirst(FilePathDataBase.getOtherPersonalFilePath(), "PERSON", "ID", "2", "ENABLE", "False");
            XDocument layouts = XDocument.Load(FilePathDataBase.getReseiverLayoutFilePath());
            // A label with a name the program has no value for; it must come out carrying the
            // error text rather than be dropped.
            layouts.Root.Element("RESEIVER_LAYOUT").Add(new XElement("LBL", new XElement("NAME", "LBL_UNKNOWN"), new XElement("X", "1")));
            layouts.Save(FilePathDataBase.getReseiverLayoutFilePath());

            popup.onReseiverLayoutForPrintButtonClicked();

            XElement page = XDocument.Load(FilePathDataBase.getPrintoutReseiverLayoutFilePath()).Root.Elements("PRINT_RESEIVER_LAYOUT").Single();
            Assert.Equal("1", page.Element("PID").Value);
            Assert.Equal("1", page.Element("RLID").Value);
            Assert.Equal(8, page.Elements("LBL").Count());
            XElement address = Label(page, "LBL_R_ADDR1");
            Assert.Equal("あどれすーーーーーーーーーーーーーーーーーーーー１", address.Element("VALUE").Value);
            Assert.Equal("334", address.Element("X").Value);
            Assert.Equal("様", Label(page, "LBL_R_NPF1").Element("VALUE").Value);
            Assert.Equal("なまえ１", Label(page, "LBL_S_NAME1").Element("VALUE").Value);
            Assert.Equal("データに異常があります！", Label(page, "LBL_UNKNOWN").Element("VALUE").Value);
        }

        [Fact]
        public void IllustLayoutForPrintTakesTheChosenYearOnly()
        {
            // Adds a 2001 layout next to the default next-year one; choosing next year must leave
            // only layout 1.
            AddCopyOfFirst(FilePathDataBase.getIllustLayoutFilePath(), "ILLUST_LAYOUT", "ID", "2", "YEAR", "2001");

            popup.CreatePrintLayoutInfo.LayoutYear = (DateTime.Today.Year + 1).ToString();
            // The chosen year alone enables the command.
            Assert.True(popup.CreatePrintLayoutInfo.Command.CanExecute(null));
            popup.onIllustLayoutForPrintButtonClicked();

            XElement page = XDocument.Load(FilePathDataBase.getPrintoutIllustLayoutFilePath()).Root.Elements("PRINT_ILLUST_LAYOUT").Single();
            Assert.Equal("1", page.Element("ID").Value);
            Assert.Equal(3, page.Elements("ILLUST").Count());
            Assert.Equal("DEFAULT_IMAGE.jpg", page.Element("ILLUST").Element("IMG").Value);
            Assert.Equal("あいうえおめでとう！！", Label(page, "LBL_MULTI1").Element("VALUE").Value);
        }
    }
}
