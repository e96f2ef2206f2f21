/*
 * Dialog for an image print item. setXBase shows an existing item's path, and Browse fills the
 * path from a file picker. Saving stores the shared fields and the trimmed path in a new or
 * existing XImage.
 */
using System;
using System.Windows.Forms;
using CodeBarLabel.PrintItem;

namespace CodeBarLabel.NewItem
{
    public partial class FormNewXImage : FormItemBase
    {
        public FormNewXImage()
        {
            InitializeComponent();
        }

        private void btSave_Click_1(object sender, EventArgs e)
        {
            if (xbase == null) xbase = new XImage();
            XImage lt = (XImage)xbase;
            saveXBase(lt);
            lt.Url = txtUrl.Text.Trim();
            // Imagebody is cleared on every save, so any content held for the previous path is
            // dropped.
            lt.Imagebody = null;
            lt.IsDesignMode = true;
            Close();
        }

        internal override void setXBase(XBase item)
        {
            base.setXBase(item);
            if (item == null) return;
            txtUrl.Text = ((XImage)item).Url;
        }

        private void btBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "图片|*.png;*.jpg;*.jpeg;*.bmp;*.gif";
            // Cancelling the picker leaves the current path unchanged.
            if (dlg.ShowDialog() == DialogResult.OK) txtUrl.Text = dlg.FileName;
        }
    }
}
