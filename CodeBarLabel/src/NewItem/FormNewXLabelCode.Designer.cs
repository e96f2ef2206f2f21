namespace CodeBarLabel.NewItem
{
    partial class FormNewXLabelCode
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
            this.cbCharWidth = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.txtX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtH)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFontSize)).BeginInit();
            this.SuspendLayout();
            // 
            // btSave
            // 
            this.btSave.Location = new System.Drawing.Point(97, 261);
            this.btSave.Click += new System.EventHandler(this.btSave_Click_1);
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(211, 261);
            this.btClose.Click += new System.EventHandler(this.btClose_Click_1);
            // 
            // labelTipAnounce
            // 
            this.labelTipAnounce.Location = new System.Drawing.Point(587, 25);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(43, 97);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(592, 96);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(13, 24);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(14, 61);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(286, 25);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(97, 22);
            // 
            // txtLabel
            // 
            this.txtLabel.Location = new System.Drawing.Point(369, 22);
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(97, 58);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(234, 96);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(407, 95);
            // 
            // btCols
            // 
            this.btCols.Location = new System.Drawing.Point(696, 55);
            // 
            // txtX
            // 
            this.txtX.Location = new System.Drawing.Point(97, 94);
            // 
            // txtY
            // 
            this.txtY.Location = new System.Drawing.Point(288, 93);
            // 
            // txtW
            // 
            this.txtW.Location = new System.Drawing.Point(496, 93);
            // 
            // txtH
            // 
            this.txtH.Location = new System.Drawing.Point(687, 93);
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
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(396, 102);
            this.groupBox1.TabIndex = 53;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "打印字体";
            // 
            // numFontSize
            // 
            this.numFontSize.Location = new System.Drawing.Point(294, 27);
            this.numFontSize.Maximum = new decimal(new int[] {
            36,
            0,
            0,
            0});
            this.numFontSize.Name = "numFontSize";
            this.numFontSize.Size = new System.Drawing.Size(68, 26);
            this.numFontSize.TabIndex = 49;
            this.numFontSize.Value = new decimal(new int[] {
            9,
            0,
            0,
            0});
            // 
            // ckBold
            // 
            this.ckBold.AutoSize = true;
            this.ckBold.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckBold.Location = new System.Drawing.Point(103, 68);
            this.ckBold.Name = "ckBold";
            this.ckBold.Size = new System.Drawing.Size(56, 23);
            this.ckBold.TabIndex = 44;
            this.ckBold.Text = "加粗";
            this.ckBold.UseVisualStyleBackColor = true;
            // 
            // cbFontName
            // 
            this.cbFontName.FormattingEnabled = true;
            this.cbFontName.Location = new System.Drawing.Point(102, 27);
            this.cbFontName.Name = "cbFontName";
            this.cbFontName.Size = new System.Drawing.Size(114, 28);
            this.cbFontName.TabIndex = 50;
            this.cbFontName.Text = "宋体";
            this.cbFontName.Enter += new System.EventHandler(this.cbFontName_Enter);
            // 
            // ckUnderLine
            // 
            this.ckUnderLine.AutoSize = true;
            this.ckUnderLine.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.ckItalic.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.cbCheckedChar.FormattingEnabled = true;
            this.cbCheckedChar.Items.AddRange(new object[] {
            "RMB",
            "CNY",
            "USD",
            "HKD",
            "¥",
            "€",
            "⊗"});
            this.cbCheckedChar.Location = new System.Drawing.Point(98, 175);
            this.cbCheckedChar.MaxLength = 3;
            this.cbCheckedChar.Name = "cbCheckedChar";
            this.cbCheckedChar.Size = new System.Drawing.Size(114, 28);
            this.cbCheckedChar.TabIndex = 55;
            this.cbCheckedChar.Text = "CNY";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(4, 178);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(96, 20);
            this.label9.TabIndex = 56;
            this.label9.Text = "特殊前置符号:";
            // 
            // cbCharWidth
            // 
            this.cbCharWidth.FormattingEnabled = true;
            this.cbCharWidth.Items.AddRange(new object[] {
            "30",
            "35",
            "40",
            "43",
            "45",
            "50",
            "55",
            "60",
            "65",
            "70",
            "75",
            "80",
            "90",
            "100",
            "110",
            "120",
            "150"});
            this.cbCharWidth.Location = new System.Drawing.Point(98, 136);
            this.cbCharWidth.MaxLength = 3;
            this.cbCharWidth.Name = "cbCharWidth";
            this.cbCharWidth.Size = new System.Drawing.Size(114, 28);
            this.cbCharWidth.TabIndex = 57;
            this.cbCharWidth.Text = "45";
            this.cbCharWidth.SelectedIndexChanged += new System.EventHandler(this.cbCharWidth_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(17, 140);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(82, 20);
            this.label12.TabIndex = 58;
            this.label12.Text = "格子框宽度:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(209, 139);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(103, 20);
            this.label8.TabIndex = 59;
            this.label8.Text = "(十分之一毫米)";
            // 
            // FormNewXLabelCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.ClientSize = new System.Drawing.Size(794, 360);
            this.Controls.Add(this.cbCharWidth);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.cbCheckedChar);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Name = "FormNewXLabelCode";
            this.Text = "邮编类等宽打印项目-XLabelCode";
            this.Load += new System.EventHandler(this.FormNewXCheckBox_Load);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.btCols, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.btSave, 0);
            this.Controls.SetChildIndex(this.btClose, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.txtName, 0);
            this.Controls.SetChildIndex(this.txtLabel, 0);
            this.Controls.SetChildIndex(this.txtValue, 0);
            this.Controls.SetChildIndex(this.txtX, 0);
            this.Controls.SetChildIndex(this.txtY, 0);
            this.Controls.SetChildIndex(this.txtW, 0);
            this.Controls.SetChildIndex(this.txtH, 0);
            this.Controls.SetChildIndex(this.labelTipAnounce, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.cbCheckedChar, 0);
            this.Controls.SetChildIndex(this.label12, 0);
            this.Controls.SetChildIndex(this.cbCharWidth, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtH)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFontSize)).EndInit();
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
        private System.Windows.Forms.ComboBox cbCharWidth;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label8;
    }
}
