namespace CodeBarLabel.NewItem
{
    partial class FormItemBase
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
            this.btSave = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            this.btCols = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.labelTipAnounce = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtLabel = new System.Windows.Forms.TextBox();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.txtX = new System.Windows.Forms.NumericUpDown();
            this.txtY = new System.Windows.Forms.NumericUpDown();
            this.txtW = new System.Windows.Forms.NumericUpDown();
            this.txtH = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.txtX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtH)).BeginInit();
            this.SuspendLayout();
            // 
            // btSave
            // 
            this.btSave.Location = new System.Drawing.Point(97, 261);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(90, 30);
            this.btSave.TabIndex = 20;
            this.btSave.Text = "保存";
            this.btSave.UseVisualStyleBackColor = true;
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(211, 261);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(90, 30);
            this.btClose.TabIndex = 21;
            this.btClose.Text = "关闭";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // btCols
            // 
            this.btCols.Location = new System.Drawing.Point(696, 55);
            this.btCols.Name = "btCols";
            this.btCols.Size = new System.Drawing.Size(80, 30);
            this.btCols.TabIndex = 22;
            this.btCols.Text = "列/参数";
            this.btCols.UseVisualStyleBackColor = true;
            this.btCols.Click += new System.EventHandler(this.btCols_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(43, 97);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 20);
            this.label1.TabIndex = 30;
            this.label1.Text = "X:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(234, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 20);
            this.label2.TabIndex = 31;
            this.label2.Text = "Y:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(592, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 20);
            this.label3.TabIndex = 32;
            this.label3.Text = "高度:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(407, 95);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 20);
            this.label4.TabIndex = 33;
            this.label4.Text = "宽度:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 61);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 20);
            this.label5.TabIndex = 34;
            this.label5.Text = "绑定值:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(13, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 20);
            this.label6.TabIndex = 35;
            this.label6.Text = "名称:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(286, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 20);
            this.label7.TabIndex = 36;
            this.label7.Text = "标签:";
            // 
            // labelTipAnounce
            // 
            this.labelTipAnounce.AutoSize = true;
            this.labelTipAnounce.Location = new System.Drawing.Point(587, 25);
            this.labelTipAnounce.Name = "labelTipAnounce";
            this.labelTipAnounce.Size = new System.Drawing.Size(200, 20);
            this.labelTipAnounce.TabIndex = 37;
            this.labelTipAnounce.Text = "{列名} {$参数} @Fun()";
            this.labelTipAnounce.ForeColor = System.Drawing.Color.Gray;
            this.labelTipAnounce.Visible = false;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(97, 22);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(170, 26);
            this.txtName.TabIndex = 1;
            // 
            // txtLabel
            // 
            this.txtLabel.Location = new System.Drawing.Point(369, 22);
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new System.Drawing.Size(200, 26);
            this.txtLabel.TabIndex = 2;
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(97, 58);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(590, 26);
            this.txtValue.TabIndex = 3;
            // 
            // txtX
            // 
            this.txtX.Location = new System.Drawing.Point(97, 94);
            this.txtX.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.txtX.Minimum = new decimal(new int[] {
            99999,
            0,
            0,
            -2147483648});
            this.txtX.Name = "txtX";
            this.txtX.Size = new System.Drawing.Size(90, 26);
            this.txtX.TabIndex = 4;
            // 
            // txtY
            // 
            this.txtY.Location = new System.Drawing.Point(288, 93);
            this.txtY.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.txtY.Minimum = new decimal(new int[] {
            99999,
            0,
            0,
            -2147483648});
            this.txtY.Name = "txtY";
            this.txtY.Size = new System.Drawing.Size(90, 26);
            this.txtY.TabIndex = 5;
            // 
            // txtW
            // 
            this.txtW.Location = new System.Drawing.Point(496, 93);
            this.txtW.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.txtW.Minimum = new decimal(new int[] {
            99999,
            0,
            0,
            -2147483648});
            this.txtW.Name = "txtW";
            this.txtW.Size = new System.Drawing.Size(90, 26);
            this.txtW.TabIndex = 6;
            // 
            // txtH
            // 
            this.txtH.Location = new System.Drawing.Point(687, 93);
            this.txtH.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.txtH.Minimum = new decimal(new int[] {
            99999,
            0,
            0,
            -2147483648});
            this.txtH.Name = "txtH";
            this.txtH.Size = new System.Drawing.Size(90, 26);
            this.txtH.TabIndex = 7;
            // 
            // FormItemBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(794, 307);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btCols);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.labelTipAnounce);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtLabel);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.txtX);
            this.Controls.Add(this.txtY);
            this.Controls.Add(this.txtW);
            this.Controls.Add(this.txtH);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormItemBase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "打印项目";
            this.Load += new System.EventHandler(this.FormItemBase_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtH)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.Button btSave;
        protected System.Windows.Forms.Button btClose;
        protected System.Windows.Forms.Button btCols;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.Label label3;
        protected System.Windows.Forms.Label label4;
        protected System.Windows.Forms.Label label5;
        protected System.Windows.Forms.Label label6;
        protected System.Windows.Forms.Label label7;
        protected System.Windows.Forms.Label labelTipAnounce;
        protected System.Windows.Forms.TextBox txtName;
        protected System.Windows.Forms.TextBox txtLabel;
        protected System.Windows.Forms.TextBox txtValue;
        protected System.Windows.Forms.NumericUpDown txtX;
        protected System.Windows.Forms.NumericUpDown txtY;
        protected System.Windows.Forms.NumericUpDown txtW;
        protected System.Windows.Forms.NumericUpDown txtH;
    }
}
