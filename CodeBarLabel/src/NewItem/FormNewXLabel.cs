/*
 * Edits the font settings of an XLabel print item. setXBase runs the inherited setXBase, then
 * copies an existing item's font into the controls. The save button passes the item to the
 * inherited saveXBase, or a new XLabel when none was set, then writes the controls back into it,
 * marks it for design mode and closes the form. The font list is filled from the installed fonts
 * the first time the box gets focus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CodeBarLabel.PrintItem;

namespace CodeBarLabel.NewItem
{
    public partial class FormNewXLabel : FormItemBase
    {
        public FormNewXLabel()
        {
            InitializeComponent();
        }

        private void btSave_Click_1(object sender, EventArgs e)
        {
            if (xbase == null) xbase = new XLabel();
            XLabel lt = (XLabel)xbase;
            saveXBase(lt);
            // An empty font name falls back to 黑体, and a size of 5 or less falls back to 10. A
            // size of 7.5 is cut to 7 by the cast.
            lt.FName = cbFontName.Text.Length > 0 ? cbFontName.Text : "黑体";
            lt.FSize = numFontSize.Value > 5 ? (int)numFontSize.Value : 10;
            lt.Italic = ckItalic.Checked ? 1 : 0;
            lt.Bold = ckBold.Checked ? 1 : 0;
            lt.UnderLine = ckUnderLine.Checked ? 1 : 0;
            lt.IsDesignMode = true;
            Close();
        }

        internal override void setXBase(XBase item)
        {
            base.setXBase(item);
            if (item == null) return;
            XLabel lt = (XLabel)item;
            cbFontName.Text = lt.FName;
            numFontSize.Value = lt.FSize;
            ckItalic.Checked = lt.Italic > 0;
            ckUnderLine.Checked = lt.UnderLine > 0;
            ckBold.Checked = lt.Bold > 0;
        }

        private void cbFontName_Enter(object sender, EventArgs e)
        {
            // The list is filled only while it is empty, so focusing the box again does not add
            // the fonts a second time.
            if (cbFontName.Items.Count == 0)
            {
                System.Drawing.Text.InstalledFontCollection ifc = new System.Drawing.Text.InstalledFontCollection();
                foreach (FontFamily fml in ifc.Families)
                {
                    cbFontName.Items.Add(fml.Name);
                }
            }
        }
    }
}
