/*
 * Runs the WinForms print viewer Form1 end to end, on a virtual X display with a stub printer that
 * Devices starts once for the class and stops afterwards. Run opens the form on its own STA
 * thread, lets a test press buttons, and closes each new window by polling. Preview dialogs are
 * rendered into page images kept in pages; message boxes are recognised by a msgbox_text field and
 * their texts are returned. Tests first write the print layout files through the view models, then
 * check messages, page count, size and pixels.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Galdelin.Nengajou.Models.DataBases;
using Galdelin.Nengajou.Print;
using Galdelin.Nengajou.ViewModels;
using Xunit;

namespace Galdelin.Nengajou.Tests
{
    /// <summary>
    /// Starts what the print viewer needs, as .ci/run's machine has it: Xvfb on a free display
    /// and the stub postcard printer (stubs/postcard-printer.sh); stops what it started.
    /// </summary>
    public class Devices : IDisposable
    {
        private readonly Process xvfb;
        private readonly string cupsd;

        public Devices()
        {
            // -displayfd 1 makes Xvfb pick a free display and write its number to standard output,
            // so reading that line also waits for the server to be ready.
            xvfb = Process.Start(new ProcessStartInfo("Xvfb", "-displayfd 1 -nolisten tcp -screen 0 1024x768x24") { UseShellExecute = false, RedirectStandardOutput = true });
            Environment.SetEnvironmentVariable("DISPLAY", ":" + xvfb.StandardOutput.ReadLine());
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/postcard-printer.sh");
            Process stub = Process.Start(new ProcessStartInfo("sh", script) { UseShellExecute = false, RedirectStandardOutput = true });
            // The script prints the process id of the cupsd it started, or nothing; ReadToEnd
            // waits for the script's output to close.
            cupsd = stub.StandardOutput.ReadToEnd().Trim();
            stub.WaitForExit();
        }

        public void Dispose()
        {
            // Only a printed id leads to a kill; an empty output means no cupsd is stopped.
            if (cupsd != "") Process.GetProcessById(int.Parse(cupsd)).Kill();
            xvfb.Kill();
        }
    }

    public class PrintViewerTests : DataFolder, IClassFixture<Devices>
    {
        /// <summary>
        /// Written on the UI thread by the timer and read after Join, which orders the write before
        /// the test's read.
        /// </summary>
        private PreviewPageInfo[] pages;

        /// <summary>
        /// Taking the fixture as a parameter makes xUnit create a single Devices, shared by all the
        /// tests in this class.
        /// </summary>
        public PrintViewerTests(Devices devices) { }

        // Opens Form1 on a UI thread and runs act on it; a timer closes each dialog the viewer opens,
        // rendering a preview's pages first. Returns the texts of the message boxes shown.
        private List<string> Run(Action<Form1> act)
        {
            var messages = new List<string>();
            var thread = new Thread(() =>
            {
                var form = new Form1();
                // The form is seeded so the timer never closes it. HashSet.Add returns true only
                // for windows not seen yet, so each dialog is handled once.
                var seen = new HashSet<Form> { form };
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    // ToList copies OpenForms first, because closing a form changes that
                    // collection during the loop.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(seen.Add).ToList())
                    {
                        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        // A preview's document is printed again through a PreviewPrintController,
                        // so its pages are captured as images before the dialog closes.
                        if (f is PrintPreviewDialog) pages = Render(((PrintPreviewDialog)f).Document);
                        else if (text != null) messages.Add((string)text.GetValue(f));
                        else continue;
                        f.Close();
                    }
                };
                // The timer starts before act because a click may open a modal dialog that blocks
                // until the timer closes it. Closing the form afterwards ends Application.Run and
                // the thread.
                form.Shown += (s, e) => { timer.Start(); act(form); form.Close(); };
                Application.Run(form);
            });
            // WinForms dialogs and the message loop need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Join blocks until the form has closed, so messages and pages are complete when
            // returned.
            thread.Join();
            return messages;
        }

        private static PreviewPageInfo[] Render(PrintDocument document)
        {
            var controller = new PreviewPrintController();
            // The controller collects each page as an image instead of sending it to a printer,
            // and GetPreviewPageInfo returns those pages after Print.
            document.PrintController = controller;
            document.Print();
            return controller.GetPreviewPageInfo();
        }

        private static void Click(Form1 form, string button)
        {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }

        [Fact]
        public void StartFillsAndPreselectsTheComboBoxes()
        {
            var groups = new List<string>();
            var boxes = new Dictionary<string, object[]>();
            Run(form =>
            {
                groups.AddRange(form.Controls.Cast<Control>().Select(c => c.Text));
                foreach (string name in new[] { "comboBoxReseiverLayoutFontSize", "comboBoxReseiverLayoutMargin", "comboBoxIllustLayoutFontSize", "comboBoxIllustLayoutMargin" })
                {
                    var box = (ComboBox)form.Controls.Find(name, true)[0];
                    // Each array holds the items followed by the preselected one, so the last
                    // value of each expected array is the default choice.
                    boxes[name] = box.Items.Cast<object>().Concat(new[] { box.SelectedItem }).ToArray();
                }
            });

            Assert.Equal(new[] { "イラストレイアウト", "宛名レイアウト" }, groups);
            // The receiver font size starts at 0, while the receiver margin starts at -10 and the
            // illustration boxes start at -4 and -5.
            Assert.Equal(new object[] { 4, 2, 0, -2, -4, 0 }, boxes["comboBoxReseiverLayoutFontSize"]);
            Assert.Equal(new object[] { 10, 5, 0, -5, -10, -10 }, boxes["comboBoxReseiverLayoutMargin"]);
            Assert.Equal(new object[] { 4, 2, 0, -2, -4, -4 }, boxes["comboBoxIllustLayoutFontSize"]);
            Assert.Equal(new object[] { 10, 5, 0, -5, -10, -5 }, boxes["comboBoxIllustLayoutMargin"]);
        }

        [Fact]
        public void AddressSidePreviewsOnePostcardPerRecipient()
        {
            new MainWindowViewModel().initAppDataSourceSetting();
            // The copy keeps the first recipient's other values, including its enable flag, so two
            // pages are expected.
            AddCopyOfFirst(FilePathDataBase.getOtherPersonalFilePath(), "PERSON", "ID", "2");
            new CreatePrintLayoutViewModel().onReseiverLayoutForPrintButtonClicked();

            var messages = Run(form => Click(form, "button1"));

            // The labels are drawn vertically, which libgdiplus leaves blank (see README): only the
            // pages and the absence of the viewer's error message can be checked here.
            Assert.Empty(messages);
            Assert.Equal(2, pages.Length);
            // PhysicalSize is in hundredths of an inch, so each page is 3.93 by 5.83 inches.
            Assert.All(pages, page => Assert.Equal(new Size(393, 583), page.PhysicalSize));
        }

        [Fact]
        public void IllustrationSideDrawsTheImagesAndTextsOfEachLayout()
        {
            new MainWindowViewModel().initAppDataSourceSetting();
            var vm = new CreatePrintLayoutViewModel();
            vm.CreatePrintLayoutInfo.LayoutYear = (DateTime.Today.Year + 1).ToString();
            vm.onIllustLayoutForPrintButtonClicked();

            var messages = Run(form => Click(form, "button2"));

            Assert.Empty(messages);
            var page = (Bitmap)Assert.Single(pages).Image;
            var image = new Bitmap(FilePathDataBase.getIllustFileFilePath());
            var layout = XDocument.Load(FilePathDataBase.getPrintoutIllustLayoutFilePath()).Root.Elements().Single();
            Func<XElement, string, int> at = (e, name) => int.Parse(e.Element(name).Value);
            // The illustration margin box's preselected value, per
            // StartFillsAndPreselectsTheComboBoxes, shifts every drawn position.
            const int margin = -5; // preselected
            foreach (var illust in layout.Elements("ILLUST"))
            {
                // Samples 3 pixels inside two opposite corners against the source image's top-left
                // pixel, and one pixel past the bottom-right corner, which must stay white.
                int x = at(illust, "X") + margin, y = at(illust, "Y") + margin, right = x + at(illust, "WIDTH"), bottom = y + at(illust, "HEIGHT");
                Assert.Equal(image.GetPixel(0, 0), page.GetPixel(x + 3, y + 3));
                Assert.Equal(image.GetPixel(0, 0), page.GetPixel(right - 3, bottom - 3));
                Assert.Equal(Color.White.ToArgb(), page.GetPixel(right + 1, bottom + 1).ToArgb());
            }
            foreach (var label in layout.Elements("LBL"))
            {
                // Substring(1) drops the leading # before the hex parse; only R, G and B are
                // compared below, so the alpha byte doesn't matter.
                var color = Color.FromArgb(Convert.ToInt32(label.Element("F_COLOR").Value.Substring(1), 16));
                var box = from x in Enumerable.Range(at(label, "X") + margin, at(label, "WIDTH"))
                          from y in Enumerable.Range(at(label, "Y") + margin, at(label, "HEIGHT"))
                          select page.GetPixel(x, y);
                // Passes if any pixel in the label's shifted box lies within a summed RGB distance
                // of 60 of the label colour.
                Assert.Contains(box, p => Math.Abs(p.R - color.R) + Math.Abs(p.G - color.G) + Math.Abs(p.B - color.B) < 60);
            }
        }

        [Fact]
        public void WithoutAPrintLayoutFileTheViewerTellsTheErrorAndGoesOn()
        {
            bool open = false;
            // The print layout setup isn't run here, so no layout file exists; Visible is read
            // after the click to show the form stayed open.
            var messages = Run(form => { Click(form, "button1"); open = form.Visible; });

            // Exactly one message box, and its text names the missing file.
            Assert.Contains("PRINT_RESEIVER_LAYOUT.xml", Assert.Single(messages));
            Assert.True(open);
        }
    }
}
