namespace Galdelin.Nengajou.Print
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBoxReseiverLayoutFontSize = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboBoxIllustLayoutFontSize = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxReseiverLayoutMargin = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxIllustLayoutMargin = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(55, 18);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(213, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "プレビュー";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(55, 18);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(213, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "プレビュー";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBoxReseiverLayoutMargin);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.comboBoxReseiverLayoutFontSize);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Location = new System.Drawing.Point(12, 30);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(274, 98);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "宛名レイアウト";
            // 
            // comboBoxReseiverLayoutFontSize
            // 
            this.comboBoxReseiverLayoutFontSize.FormattingEnabled = true;
            this.comboBoxReseiverLayoutFontSize.Location = new System.Drawing.Point(203, 72);
            this.comboBoxReseiverLayoutFontSize.Name = "comboBoxReseiverLayoutFontSize";
            this.comboBoxReseiverLayoutFontSize.Size = new System.Drawing.Size(65, 20);
            this.comboBoxReseiverLayoutFontSize.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(97, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 1;
            this.label1.Text = "フォントサイズ調整";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comboBoxIllustLayoutMargin);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.comboBoxIllustLayoutFontSize);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.button2);
            this.groupBox2.Location = new System.Drawing.Point(12, 138);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(274, 98);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "イラストレイアウト";
            // 
            // comboBoxIllustLayoutFontSize
            // 
            this.comboBoxIllustLayoutFontSize.FormattingEnabled = true;
            this.comboBoxIllustLayoutFontSize.Location = new System.Drawing.Point(203, 72);
            this.comboBoxIllustLayoutFontSize.Name = "comboBoxIllustLayoutFontSize";
            this.comboBoxIllustLayoutFontSize.Size = new System.Drawing.Size(65, 20);
            this.comboBoxIllustLayoutFontSize.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(97, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "フォントサイズ調整";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxReseiverLayoutMargin
            // 
            this.comboBoxReseiverLayoutMargin.FormattingEnabled = true;
            this.comboBoxReseiverLayoutMargin.Location = new System.Drawing.Point(203, 46);
            this.comboBoxReseiverLayoutMargin.Name = "comboBoxReseiverLayoutMargin";
            this.comboBoxReseiverLayoutMargin.Size = new System.Drawing.Size(65, 20);
            this.comboBoxReseiverLayoutMargin.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(97, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 23);
            this.label3.TabIndex = 3;
            this.label3.Text = "余白調整";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxIllustLayoutMargin
            // 
            this.comboBoxIllustLayoutMargin.FormattingEnabled = true;
            this.comboBoxIllustLayoutMargin.Location = new System.Drawing.Point(203, 46);
            this.comboBoxIllustLayoutMargin.Name = "comboBoxIllustLayoutMargin";
            this.comboBoxIllustLayoutMargin.Size = new System.Drawing.Size(65, 20);
            this.comboBoxIllustLayoutMargin.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(97, 44);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 23);
            this.label4.TabIndex = 5;
            this.label4.Text = "余白調整";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(298, 248);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "Form1";
            this.Text = "年賀状ひつじ（印刷ビューア）";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox comboBoxReseiverLayoutFontSize;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxIllustLayoutFontSize;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxReseiverLayoutMargin;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxIllustLayoutMargin;
        private System.Windows.Forms.Label label4;
    }
}
