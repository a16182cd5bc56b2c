/*
 * Unit tests for shared framework helpers that need no data folder: Base64 file and image
 * conversion, image resizing, content-model Id and Enable handling, value parsing with fallbacks,
 * the eto cycle and ThreadRunner. Drawn builds a red bitmap with one blue pixel at (1, 2), so an
 * image round trip can be checked by its size and two sample pixels.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Galdelin.Framework.DataClient.Model;
using Galdelin.Framework.Thread;
using Galdelin.Framework.Utils;
using Xunit;

namespace Galdelin.Nengajou.Tests
{
    public class FrameworkUtilsTests
    {
        private static Bitmap Drawn(int width, int height)
        {
            var bitmap = new Bitmap(width, height);
            using (var g = Graphics.FromImage(bitmap))
                g.Clear(Color.Red);
            bitmap.SetPixel(1, 2, Color.Blue);
            return bitmap;
        }

        [Fact]
        public void FileRoundTripsThroughBase64()
        {
            string source = Path.GetTempFileName(), copy = Path.GetTempFileName();
            try
            {
                // The bytes include 0 and 255, so the round trip must carry the full byte range
                // unchanged.
                File.WriteAllBytes(source, new byte[] { 0, 1, 2, 250, 255 });
                Base64ConvertUtil.convertFileFromBase64(Base64ConvertUtil.convertToBase64(source), copy);

                Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(copy));
                Assert.Equal(Base64ConvertUtil.convertToBase64(source), Base64ConvertUtil.filepathToBlob(source));
                // A missing file is expected to give an empty string rather than an exception.
                Assert.Equal("", Base64ConvertUtil.filepathToBlob(source + ".missing"));
            }
            finally
            {
                File.Delete(source);
                File.Delete(copy);
            }
        }

        [Fact]
        public void ImageRoundTripsThroughBase64()
        {
            string blob = Base64ConvertUtil.imageToBlob(Drawn(5, 4));

            // Both decoding helpers must give the same picture from one blob; (4, 3) is the far
            // corner, which must still be red.
            foreach (var image in new[] { Base64ConvertUtil.streamToImage(blob), Base64ConvertUtil.convertImageFromBase64(blob) })
            {
                // Copying into a new Bitmap allows GetPixel whatever Image subclass the helper
                // returned.
                var bitmap = new Bitmap(image);
                Assert.Equal(new Size(5, 4), bitmap.Size);
                Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(1, 2).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(4, 3).ToArgb());
            }
        }

        [Fact]
        public void ImageIsResized()
        {
            var image = Drawn(40, 20);

            // An explicit width and height ignore the 2:1 aspect ratio of the 40×20 source.
            Assert.Equal(new Size(7, 9), ReSizeImageUtil.reSizeImage(image, 7, 9).Size);
            // 0.25 scales each side: 40×20 becomes 10×5.
            Assert.Equal(new Size(10, 5), ReSizeImageUtil.reSizeImage(image, 0.25).Size);
            // With a 30×30 bound, reSizeImageMinLengthLimited fits the long side (scale 0.75,
            // giving 30×15). reSizeImageMaxLengthLimited fits the short side (scale 1.5, giving
            // 60×30). Both keep the aspect ratio.
            Assert.Equal(new Size(30, 15), ReSizeImageUtil.reSizeImageMinLengthLimited(image, 30, 30).Size);
            Assert.Equal(new Size(60, 30), ReSizeImageUtil.reSizeImageMaxLengthLimited(image, 30, 30).Size);
        }

        /// <summary>
        /// A minimal concrete BaseContentModel, so only the base class's Id and Enable handling is
        /// exercised.
        /// </summary>
        private class Content : BaseContentModel
        {
            protected override void onBasePropertyChanged(string propertyName, object oldValue, object newValue) { }
            public override List<AbsoluteDataResult> IsAbsoluteData() { return null; }
            public override IContentModel DeepCopy() { return this; }
        }

        [Fact]
        public void ContentModelReadsIdAndEnableInUpperCaseAndUnsetAsNull()
        {
            var model = new Content();
            Assert.Null(model.Id);
            Assert.Null(model.Enable);

            model.Id = "a1";
            model.Enable = "true";
            // Unset values read as null, and set ones read back upper-cased: a1 becomes A1, and
            // true becomes TRUE.
            Assert.Equal("A1 TRUE", model.Id + " " + model.Enable);
        }

        [Fact]
        public void ValuesAreReadOrFallBack()
        {
            Assert.Equal("12", ValueUtil.tryGetString(12));
            Assert.Equal("none", ValueUtil.tryGetString(null, "none"));
            // Index 2 of abc is c. Index 3 is past the end, and DBNull counts as no value, so both
            // fall back to an empty string.
            Assert.Equal("c", ValueUtil.getAsStringIndexOf("abc", 2));
            Assert.Equal("", ValueUtil.getAsStringIndexOf("abc", 3));
            Assert.Equal("", ValueUtil.getAsStringIndexOf(DBNull.Value, 0));
            Assert.True(ValueUtil.tryGetBool("True"));
            // yes is not a boolean literal, so the supplied default true comes back.
            Assert.True(ValueUtil.tryGetBool("yes", true));
            Assert.Equal(2.5, ValueUtil.tryGetNum("2.5"));
            // Unparseable input gives -1 when no default is passed, while null with default 0
            // gives 0.
            Assert.Equal(-1, ValueUtil.tryGetNum("x"));
            Assert.Equal(0, ValueUtil.tryGetNum(null, 0));
        }

        [Fact]
        public void EtoFollowsTheTwelveYearCycle()
        {
            // Counting from ね in 2020, +4 is たつ, +7 is ひつじ and +8 is さる, and +12 returns to ね.
            // Non-numeric input and 0 both give an empty string.
            Assert.Equal("ね", DateUtil.GetEto("2020"));
            Assert.Equal("たつ", DateUtil.GetEto("2024"));
            Assert.Equal("さる", DateUtil.GetEto("2028"));
            Assert.Equal("ひつじ", DateUtil.GetEto("2027"));
            Assert.Equal("ね", DateUtil.GetEto("2032"));
            Assert.Equal("", DateUtil.GetEto("x"));
            Assert.Equal("", DateUtil.GetEto("0"));
        }

        [Fact]
        public void ThreadRunnerRunsSyncInTheCallerAndAsyncOnANamedBackgroundThread()
        {
            var parameters = new Hashtable { { "key", 1 } };
            object seen = null;
            var caller = System.Threading.Thread.CurrentThread;
            // The lambda records the parameters only when it runs on the calling thread, so Same
            // proves that sync mode called it in place with the same Hashtable.
            ThreadRunner.doProcess(parameters, p => seen = System.Threading.Thread.CurrentThread == caller ? p : null, "sync", false);
            Assert.Same(parameters, seen);

            string name = null;
            using (var done = new System.Threading.ManualResetEvent(false))
            {
                ThreadRunner.doProcess(parameters, p =>
                {
                    var worker = System.Threading.Thread.CurrentThread;
                    // The name is captured only on a background thread that received the same
                    // parameters, so the last assertion covers name, IsBackground and parameter
                    // passing together.
                    name = worker.IsBackground && p == parameters ? worker.Name : null;
                    done.Set();
                }, "runner", true);
                // Waits at most five seconds, so a runner that never starts fails instead of
                // hanging the run.
                Assert.True(done.WaitOne(5000));
            }
            Assert.Equal("runner", name);
        }
    }
}
