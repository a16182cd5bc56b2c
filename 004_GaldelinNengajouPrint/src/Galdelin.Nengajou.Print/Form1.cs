/*
 * Window with two groups, one per layout, each holding a preview button and combo boxes for
 * font-size and margin offsets. The constructor creates one controller per layout, Form1_Load
 * gives each controller its own combo boxes, and each button starts that controller's preview.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using Galdelin.Nengajou.Models.DataBases;

using Font = System.Drawing.Font;
using Rectangle = System.Drawing.Rectangle;
using Galdelin.Nengajou.Print.Models.ContentModels;
using Galdelin.Nengajou.Print.Controls;

namespace Galdelin.Nengajou.Print
{
    public partial class Form1 : Form
    {
        private PrintReseiverLayoutControlClass PrintReseiverLayoutControl = null;
        private PrintIllustLayoutControlClass PrintIllustLayoutControl = null;
        public Form1()
        {
            InitializeComponent();
            PrintReseiverLayoutControl = new PrintReseiverLayoutControlClass();
            PrintIllustLayoutControl = new PrintIllustLayoutControlClass();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Must run before any button click, because the previews parse the Text of these boxes
            // for every item drawn.
            PrintReseiverLayoutControl.initComboBoxFontSizeItems(this.comboBoxReseiverLayoutFontSize);
            PrintReseiverLayoutControl.initComboBoxMargineItems(this.comboBoxReseiverLayoutMargin);

            PrintIllustLayoutControl.initComboBoxFontSizeItems(this.comboBoxIllustLayoutFontSize);
            PrintIllustLayoutControl.initComboBoxMargineItems(this.comboBoxIllustLayoutMargin);
        }
        
        /// <summary>
        /// button1 sits in the address-layout group and button2 in the illustration-layout group.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            PrintReseiverLayoutControl.readAndPreviewReseiverLayout(sender, e);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            PrintIllustLayoutControl.readAndPreviewIllustLayout(sender, e);
        }

    }
}
