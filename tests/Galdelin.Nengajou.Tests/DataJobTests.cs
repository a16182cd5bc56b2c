/*
 * Drives each data-entry view model's command the way a bound button would, then reads the saved
 * XML back through the Get*InfoSubject classes with the shared Read helper. The constructor runs
 * the first-start setup, so every test begins from the default data. That is why new ids continue
 * from 2, or from 3 for fonts after the two default ones. Press checks CanExecute before Execute,
 * so incomplete inputs fail the test at the press.
 */
using System.IO;
using System.Linq;
using System.Windows.Input;
using System.Xml.Linq;
using Galdelin.Framework.Utils;
using Galdelin.Nengajou.Models.Contents;
using Galdelin.Nengajou.Models.DataBases;
using Galdelin.Nengajou.ObserverPattern.Subjects;
using Galdelin.Nengajou.ViewModels;
using Xunit;
using static Galdelin.Nengajou.Tests.FirstStartTests;

namespace Galdelin.Nengajou.Tests
{
    /// <summary>
    /// The update buttons of the primary screens, run through each view model's command as a
    /// button bound to it does. The list refresh after saving needs the screens and only logs here.
    /// </summary>
    public class DataJobTests : DataFolder
    {
        public DataJobTests()
        {
            // Runs after DataFolder's constructor has pointed the data folder at a fresh temporary
            // one. Each test therefore starts from one default group, year, own entry and
            // recipient, and two fonts.
            new MainWindowViewModel().initAppDataSourceSetting();
        }

        private static void Press(ICommand command)
        {
            // Failing here gives a clear failure at the press, instead of a confusing mismatch
            // later at the read-back when the inputs never enabled the command.
            Assert.True(command.CanExecute(null));
            command.Execute(null);
        }

        [Fact]
        public void NewGroupGetsTheNextIdAndAnExistingOneIsRenamedInPlace()
        {
            // With no Id set, the model counts as new, and the expected ids show it is given 2,
            // one past the default group 1.
            var model = (GroupInfoContentModel)new GroupInputViewModel().GroupContentInfo;
            model.Name = "しんせき";
            Press(model.Command);

            var renamed = (GroupInfoContentModel)new GroupInputViewModel().GroupContentInfo;
            // Id 1 with Enable true targets the default group; the assertion expects it renamed in
            // place, leaving two groups rather than three.
            renamed.Id = "1";
            renamed.Enable = true;
            renamed.Name = "ともだち";
            Press(renamed.Command);

            var groups = Read<GroupInfoContentModel>(new GetGroupInfoSubject());
            Assert.Equal(new[] { "1:ともだち", "2:しんせき" }, groups.Select(g => g.Id + ":" + g.Name));
        }

        [Fact]
        public void GroupCommandWaitsForAName()
        {
            var model = (GroupInfoContentModel)new GroupInputViewModel().GroupContentInfo;
            bool changed = false;
            // Records CanExecuteChanged to prove that the command announces the change, which a
            // bound button needs in order to enable itself.
            model.Command.CanExecuteChanged += (sender, e) => changed = true;
            Assert.False(model.Command.CanExecute(null));

            model.Name = "x";
            Assert.True(changed);
            Assert.True(model.Command.CanExecute(null));
        }

        [Fact]
        public void YearIsSavedWithItsEto()
        {
            var model = (YearInfoContentModel)new YearInputViewModel().YearContentInfo;
            model.Value = "2030";
            Press(model.Command);

            // Last() takes the year just added after the default next-year entry; its eto must
            // match what DateUtil.GetEto gives for 2030.
            var saved = Read<YearInfoContentModel>(new GetYearInfoSubject()).Last();
            Assert.Equal("2", saved.Id);
            Assert.Equal(DateUtil.GetEto("2030"), saved.Eto);
        }

        /// <summary>
        /// Covers both ends just outside the accepted range, a non-numeric value and an empty one;
        /// none may enable the command.
        /// </summary>
        [Theory]
        [InlineData("2000")]
        [InlineData("3000")]
        [InlineData("二千年")]
        [InlineData("")]
        public void YearOutside2001To2999CannotBeSaved(string value)
        {
            var model = (YearInfoContentModel)new YearInputViewModel().YearContentInfo;
            model.Value = value;
            Assert.False(model.Command.CanExecute(null));
        }

        [Fact]
        public void FontFamilyIsSaved()
        {
            var model = new FontFamilyInputViewModel().FontFamilyInfo;
            // With no font name set, the command stays disabled.
            Assert.False(model.Command.CanExecute(null));
            model.FontFamilyName = "IPAex明朝";
            Press(model.Command);

            var saved = Read<FontFamilyInfoContentModel>(new GetFontFamilyInfoSubject()).Last();
            // Id 3 follows the two default fonts.
            Assert.Equal("3:IPAex明朝", saved.Id + ":" + saved.FontFamilyName);
        }

        [Fact]
        public void MyInfoIsSavedAndReadBackWithItsGroupName()
        {
            var model = new MyPersonalInputViewModel().MyPersonalContentInfo;
            model.GroupKey = "1";
            model.Address1 = "東京都";
            // Group and address alone leave the command disabled; it becomes enabled once Name2
            // and Tel are also set.
            Assert.False(model.Command.CanExecute(null));
            model.Name2 = "山田";
            model.Tel = "03-0000-0000";
            Press(model.Command);

            var saved = Read<MyPersonalInfoContentModel>(new GetMyPersonalInfoSubject()).Last();
            // GroupName is never set on the model. The expected value is the default group 1's
            // name, so reading back resolves GroupKey to it.
            Assert.Equal("2 ぐるーぷ１ 東京都 山田 03-0000-0000", string.Join(" ", saved.Id, saved.GroupName, saved.Address1, saved.Name2, saved.Tel));
        }

        [Fact]
        public void RecipientIsSavedWithItsPostfixesSenderAndLayout()
        {
            var model = new OtherPersonalInputViewModel().OtherPersonalContentInfo;
            model.Enable = true;
            model.GroupKey = "1";
            model.Address1 = "大阪府";
            model.Name1 = "田中";
            model.NPF1 = "様";
            model.NPF4 = "殿";
            model.SenderKey = "1";
            // The receiver layout key is still unset here, which keeps the command disabled.
            Assert.False(model.Command.CanExecute(null));
            model.ReseiverLayoutKey = "1";
            Press(model.Command);

            var saved = Read<OtherPersonalInfoContentModel>(new GetOtherPersonalInfoSubject()).Last();
            Assert.Equal("2 大阪府 田中 様 殿 1 1", string.Join(" ", saved.Id, saved.Address1, saved.Name1, saved.NPF1, saved.NPF4, saved.SenderKey, saved.ReseiverLayoutKey));
            // Checks the file directly as well: the default recipient plus the new one make two
            // PERSON elements.
            Assert.Equal(2, XDocument.Load(FilePathDataBase.getOtherPersonalFilePath()).Descendants("PERSON").Count());
        }
    }
}
