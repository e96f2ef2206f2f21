/*
 * Edits a barcode print item: setXBase fills the type combo and text checkbox from an existing
 * XBarCode, and saving writes them back, creating a new item when none was given.
 */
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
            saveXBase(lt);
            // Strips the 码 suffix, so "128码" is stored as "128"; setXBase appends it again when
            // the item is reloaded.
            lt.BarType = cbBarType.Text.Replace("码", "");
            lt.WithTextLabel = ckPaintBarText.Checked;
            lt.IsDesignMode = true;
            Close();
        }


        internal override void setXBase(XBase item)
        {
            base.setXBase(item);
            if (item == null) return;
            XBarCode xb = (XBarCode)item;
            cbBarType.Text = xb.BarType + "码";
            ckPaintBarText.Checked = xb.WithTextLabel;

        }

        private void FormNewXCodeBar_Load(object sender, EventArgs e)
        {

        }

        
    }
}
