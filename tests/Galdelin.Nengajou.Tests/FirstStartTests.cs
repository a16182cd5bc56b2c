/*
 * Runs the first-start setup on an empty data folder and reads the default data back through the
 * same subject classes the program uses. It checks one group, a next-year entry with its eto, two
 * fonts, one own entry, one recipient and one layout of each kind. Read is shared with other test
 * classes through a static import.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Galdelin.Framework.Utils;
using Galdelin.Nengajou.Models.Contents;
using Galdelin.Nengajou.Models.DataBases;
using Galdelin.Nengajou.ObserverPattern.Subjects;
using Galdelin.Nengajou.ViewModels;
using Xunit;

namespace Galdelin.Nengajou.Tests
{
    public class FirstStartTests : DataFolder
    {
        [Fact]
        public void FirstStartCreatesTheDefaultsThatTheSubjectsReadBack()
        {
            new MainWindowViewModel().initAppDataSourceSetting();

            // Proves that the data paths resolve under this test's temporary folder rather than a
            // real data folder.
            Assert.StartsWith(Root, FilePathDataBase.getGroupFilePath());
            Assert.True(File.Exists(FilePathDataBase.getIllustFileFilePath()));
            Assert.Equal("ぐるーぷ１", Read<GroupInfoContentModel>(new GetGroupInfoSubject()).Single().Name);
            // The default year is the calendar year after today, so the expected value is computed
            // rather than fixed.
            string nextYear = (DateTime.Today.Year + 1).ToString();
            YearInfoContentModel year = Read<YearInfoContentModel>(new GetYearInfoSubject()).Single();
            Assert.Equal(nextYear, year.Value);
            Assert.Equal(DateUtil.GetEto(nextYear), year.Eto);
            Assert.Equal(new[] { "ＭＳ Ｐ明朝", "ＭＳ Ｐゴシック" }, Read<FontFamilyInfoContentModel>(new GetFontFamilyInfoSubject()).Select(f => f.FontFamilyName));
            Assert.Equal("ぐるーぷ１", Read<MyPersonalInfoContentModel>(new GetMyPersonalInfoSubject()).Single().GroupName);
            Assert.Equal("1", Read<OtherPersonalInfoContentModel>(new GetOtherPersonalInfoSubject()).Single().SenderKey);

            var reseiverLayouts = new GetReseiverLayoutInfoSubject();
            reseiverLayouts.doMyRole();
            Assert.Equal("宛名レイアウト１", reseiverLayouts.LayoutElements.Single().Element("NAME").Value);
            var illustLayouts = new GetIllustLayoutInfoSubject();
            illustLayouts.doMyRole();
            Assert.Equal(nextYear, illustLayouts.LayoutElements.Single().Element("YEAR").Value);
        }

        /// <summary>Runs a Get*InfoSubject as the program does and returns its list.</summary>
        internal static List<T> Read<T>(Subject subject)
        {
            // Looks up doMyRole on the runtime type by its empty signature, so only the
            // parameterless overload can match; invoking it fills models["infoList"].
            subject.GetType().GetMethod("doMyRole", Type.EmptyTypes).Invoke(subject, null);
            // Cast<T> throws if an entry isn't a T, so pairing a subject with the wrong model type
            // fails loudly.
            return ((List<IContentModel>)subject.models["infoList"]).Cast<T>().ToList();
        }
    }
}
