namespace CodeBarLabel.NewItem
{
    partial class FormNewXCheckBox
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.numFontSize = new System.Windows.Forms.NumericUpDown();
            this.ckBold = new System.Windows.Forms.CheckBox();
            this.cbFontName = new System.Windows.Forms.ComboBox();
            this.ckUnderLine = new System.Windows.Forms.CheckBox();
            this.ckItalic = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cbCheckedChar = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.txtX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFontSize)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btSave
            // 
            this.btSave.Click += new System.EventHandler(this.btSave_Click_1);
            // 
            // txtName
            // 
            this.txtName.Text = "Check_";
            // 
            // txtLabel
            // 
            this.txtLabel.Text = "勾选_";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.numFontSize);
            this.groupBox1.Controls.Add(this.ckBold);
            this.groupBox1.Controls.Add(this.cbFontName);
            this.groupBox1.Controls.Add(this.ckUnderLine);
            this.groupBox1.Controls.Add(this.ckItalic);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Location = new System.Drawing.Point(329, 130);
            this.groupBox1.TabStop = false;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(396, 102);
            this.groupBox1.TabIndex = 53;
            this.groupBox1.Text = "打印字体";
            // 
            // numFontSize
            // 
            this.numFontSize.Location = new System.Drawing.Point(294, 27);
            this.numFontSize.Maximum = new decimal(new int[] {
            72,
            0,
            0,
            0});
            this.numFontSize.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numFontSize.Name = "numFontSize";
            this.numFontSize.Size = new System.Drawing.Size(68, 26);
            this.numFontSize.TabIndex = 49;
            // 
            // ckBold
            // 
            this.ckBold.AutoSize = true;
            this.ckBold.Location = new System.Drawing.Point(103, 68);
            this.ckBold.Name = "ckBold";
            this.ckBold.Size = new System.Drawing.Size(56, 23);
            this.ckBold.TabIndex = 44;
            this.ckBold.Text = "加粗";
            this.ckBold.UseVisualStyleBackColor = true;
            // 
            // cbFontName
            // 
            this.cbFontName.Location = new System.Drawing.Point(102, 27);
            this.cbFontName.FormattingEnabled = true;
            this.cbFontName.Enter += new System.EventHandler(this.cbFontName_Enter);
            this.cbFontName.Name = "cbFontName";
            this.cbFontName.Size = new System.Drawing.Size(114, 28);
            this.cbFontName.TabIndex = 50;
            this.cbFontName.Text = "黑体";
            // 
            // ckUnderLine
            // 
            this.ckUnderLine.AutoSize = true;
            this.ckUnderLine.Location = new System.Drawing.Point(295, 68);
            this.ckUnderLine.Name = "ckUnderLine";
            this.ckUnderLine.Size = new System.Drawing.Size(70, 24);
            this.ckUnderLine.TabIndex = 45;
            this.ckUnderLine.Text = "下划线";
            this.ckUnderLine.UseVisualStyleBackColor = true;
            // 
            // ckItalic
            // 
            this.ckItalic.AutoSize = true;
            this.ckItalic.Location = new System.Drawing.Point(204, 68);
            this.ckItalic.Name = "ckItalic";
            this.ckItalic.Size = new System.Drawing.Size(56, 24);
            this.ckItalic.TabIndex = 46;
            this.ckItalic.Text = "倾斜";
            this.ckItalic.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(223, 31);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 20);
            this.label11.TabIndex = 48;
            this.label11.Text = "字体大小:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(34, 32);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 20);
            this.label10.TabIndex = 47;
            this.label10.Text = "字体名称:";
            // 
            // cbCheckedChar
            // 
            this.cbCheckedChar.Location = new System.Drawing.Point(98, 175);
            this.cbCheckedChar.FormattingEnabled = true;
            this.cbCheckedChar.Items.AddRange(new object[] {
            "√",
            "×",
            "✔",
            "■",
            "●"});
            this.cbCheckedChar.MaxLength = 3;
            this.cbCheckedChar.Name = "cbCheckedChar";
            this.cbCheckedChar.Size = new System.Drawing.Size(114, 28);
            this.cbCheckedChar.TabIndex = 55;
            this.cbCheckedChar.Text = "√";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(20, 178);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(75, 20);
            this.label9.TabIndex = 56;
            this.label9.Text = "选中符号:";
            // 
            // FormNewXCheckBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.ClientSize = new System.Drawing.Size(794, 307);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cbCheckedChar);
            this.Controls.Add(this.label9);
            this.Name = "FormNewXCheckBox";
            this.Text = "勾选项目-XCheckBox";
            this.Load += new System.EventHandler(this.FormNewXCheckBox_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFontSize)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown numFontSize;
        private System.Windows.Forms.CheckBox ckBold;
        private System.Windows.Forms.ComboBox cbFontName;
        private System.Windows.Forms.CheckBox ckUnderLine;
        private System.Windows.Forms.CheckBox ckItalic;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cbCheckedChar;
        private System.Windows.Forms.Label label9;
    }
}
