using System;
using System.Windows.Forms;
using CodeBarLabel.PrintItem;

namespace CodeBarLabel.NewItem
{
    public partial class FormNewXCodeBar : FormItemBase
    {
        public FormNewXCodeBar()
        {
            InitializeComponent();
        }


        private void btSave_Click_1(object sender, EventArgs e)
        {
            if (xbase == null) xbase = new XBarCode();
            XBarCode lt = (XBarCode)xbase;
            lt.X1 = int.Parse(txtX.Text);
            lt.Y1 = int.Parse(txtY.Text);
            lt.Width = int.Parse(txtW.Text);
            lt.Height = int.Parse(txtH.Text);
            lt.Name = txtName.Text;
            lt.Label = txtLabel.Text;
            lt.Value = txtValue.Text;
            // The "码" suffix shown in the list is stripped before storing, so "128码" is stored as
            // "128". setXBase appends it again.
            lt.BarType = cbBarType.Text.Replace("码", "");
            lt.WithTextLabel = ckPaintBarText.Checked;
            lt.IsDesignMode = true;
            xbase = lt;
            Close();
        }


        /// <summary>
        /// item must be an XBarCode. The cast below throws otherwise, after the common fields have
        /// already been filled.
        /// </summary>
        internal override void setXBase(XBase item)
        {
            if (item == null) return;
            xbase = item;

            txtX.Value = item.X1;
            txtY.Value = item.Y1;
            txtW.Value = item.Width;
            txtH.Value = item.Height;
            txtName.Text = item.Name;
            txtLabel.Text = item.Label;
            txtValue.Text = item.Value;
            XBarCode xb = (XBarCode)item;
            cbBarType.Text = xb.BarType + "码";
            ckPaintBarText.Checked = xb.WithTextLabel;

        }

        private void FormNewXCodeBar_Load(object sender, EventArgs e)
        {

        }

        
    }
}
