using System.IO;
using System.Linq;
using System.Xml.Linq;
using Galdelin.Nengajou.Models.DataBases;
using Galdelin.Nengajou.ViewModels;
using Xunit;

namespace Galdelin.Nengajou.Tests
{
    public class FirstStartTests : DataFolder
    {
        [Fact]
        public void FirstStartCreatesTheDefaultTables()
        {
            new MainWindowViewModel().initAppDataSourceSetting();

            Assert.StartsWith(Root, FilePathDataBase.getGroupFilePath());
            Assert.Equal("ぐるーぷ１", XDocument.Load(FilePathDataBase.getGroupFilePath()).Descendants("NAME").Single().Value);
            Assert.True(File.Exists(FilePathDataBase.getIllustFileFilePath()));
            Assert.True(File.Exists(FilePathDataBase.getReseiverLayoutFilePath()));
        }
    }
}
