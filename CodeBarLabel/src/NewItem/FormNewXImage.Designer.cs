namespace CodeBarLabel.NewItem
{
    partial class FormNewXImage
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
            this.txtUrl = new System.Windows.Forms.TextBox();
            this.btBrowse = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.txtX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtH)).BeginInit();
            this.SuspendLayout();
            // 
            // btSave
            // 
            this.btSave.Click += new System.EventHandler(this.btSave_Click_1);
            // 
            // txtName
            // 
            this.txtName.Text = "Image_";
            // 
            // txtLabel
            // 
            this.txtLabel.Text = "图像_";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(20, 140);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(75, 20);
            this.label8.TabIndex = 40;
            this.label8.Text = "图片路径:";
            // 
            // txtUrl
            // 
            this.txtUrl.Location = new System.Drawing.Point(97, 137);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(590, 26);
            this.txtUrl.TabIndex = 41;
            // 
            // btBrowse
            // 
            this.btBrowse.Location = new System.Drawing.Point(696, 134);
            this.btBrowse.Click += new System.EventHandler(this.btBrowse_Click);
            this.btBrowse.Name = "btBrowse";
            this.btBrowse.Size = new System.Drawing.Size(80, 30);
            this.btBrowse.TabIndex = 42;
            this.btBrowse.Text = "浏览...";
            this.btBrowse.UseVisualStyleBackColor = true;
            // 
            // FormNewXImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.ClientSize = new System.Drawing.Size(794, 307);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtUrl);
            this.Controls.Add(this.btBrowse);
            this.Name = "FormNewXImage";
            this.Text = "图像-XImage";
            ((System.ComponentModel.ISupportInitialize)(this.txtX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtH)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtUrl;
        private System.Windows.Forms.Button btBrowse;
    }
}
