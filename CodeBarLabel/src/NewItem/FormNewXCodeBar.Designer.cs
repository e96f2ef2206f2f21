namespace CodeBarLabel.NewItem
{
    partial class FormNewXCodeBar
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
            this.label8 = new System.Windows.Forms.Label();
            this.cbBarType = new System.Windows.Forms.ComboBox();
            this.ckPaintBarText = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtH)).BeginInit();
            this.SuspendLayout();
            // 
            // btSave
            // 
            this.btSave.Location = new System.Drawing.Point(89, 207);
            this.btSave.Click += new System.EventHandler(this.btSave_Click_1);
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(203, 207);
            // 
            // txtName
            // 
            this.txtName.Text = "Bar_";
            // 
            // txtLabel
            // 
            this.txtLabel.Text = "条码_";
            // 
            // txtH
            // 
            this.txtH.Location = new System.Drawing.Point(678, 93);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(20, 130);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 20);
            this.label8.TabIndex = 40;
            this.label8.Text = "条码种类：";
            // 
            // cbBarType
            // 
            this.cbBarType.FormattingEnabled = true;
            this.cbBarType.Items.AddRange(new object[] {
            "128码",
            "code39码",
            "qrcode码"});
            this.cbBarType.Location = new System.Drawing.Point(89, 131);
            this.cbBarType.Name = "cbBarType";
            this.cbBarType.Size = new System.Drawing.Size(152, 28);
            this.cbBarType.TabIndex = 41;
            this.cbBarType.Text = "128码";
            // 
            // ckPaintBarText
            // 
            this.ckPaintBarText.AutoSize = true;
            this.ckPaintBarText.Location = new System.Drawing.Point(89, 167);
            this.ckPaintBarText.Name = "ckPaintBarText";
            this.ckPaintBarText.Size = new System.Drawing.Size(112, 24);
            this.ckPaintBarText.TabIndex = 42;
            this.ckPaintBarText.Text = "绘出条码文字";
            this.ckPaintBarText.UseVisualStyleBackColor = true;
            // 
            // FormNewXCodeBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.ClientSize = new System.Drawing.Size(794, 307);
            this.Controls.Add(this.ckPaintBarText);
            this.Controls.Add(this.cbBarType);
            this.Controls.Add(this.label8);
            this.Name = "FormNewXCodeBar";
            this.Text = "条码-XBarCode";
            this.Load += new System.EventHandler(this.FormNewXCodeBar_Load);
            this.Controls.SetChildIndex(this.btCols, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.labelTipAnounce, 0);
            this.Controls.SetChildIndex(this.btSave, 0);
            this.Controls.SetChildIndex(this.btClose, 0);
            this.Controls.SetChildIndex(this.txtName, 0);
            this.Controls.SetChildIndex(this.txtLabel, 0);
            this.Controls.SetChildIndex(this.txtValue, 0);
            this.Controls.SetChildIndex(this.txtX, 0);
            this.Controls.SetChildIndex(this.txtY, 0);
            this.Controls.SetChildIndex(this.txtW, 0);
            this.Controls.SetChildIndex(this.txtH, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.cbBarType, 0);
            this.Controls.SetChildIndex(this.ckPaintBarText, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtH)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbBarType;
        private System.Windows.Forms.CheckBox ckPaintBarText;
    }
}
