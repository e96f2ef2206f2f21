/*
 * Edits a fixed-width label-code print item. setXBase copies the item's special prefix, cell width
 * and font settings into the controls and keeps a reference to the item. Saving reads the controls
 * back into that item, or into a new XLabelCode, and then closes the form. The font list is filled
 * from the installed fonts only when the font combo is first entered.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CodeBarLabel.PrintItem;

namespace CodeBarLabel.NewItem
{
    public partial class FormNewXLabelCode : FormItemBase
    {
        public FormNewXLabelCode()
        {
            InitializeComponent();
        }

        internal override void setXBase(XBase item)
        {
            base.setXBase(item);
            if (item == null) return;

            labelCode = (XLabelCode)item;

            // Adds a stored prefix that is not in the preset list, so the combo can still show it.
            if (!cbCheckedChar.Items.Contains(labelCode.SpecChar))
                cbCheckedChar.Items.Add(labelCode.SpecChar);
            cbCheckedChar.Text = labelCode.SpecChar;

            if (!cbCharWidth.Items.Contains(labelCode.FCharWidth))
                cbCharWidth.Items.Add(labelCode.FCharWidth);
            cbCharWidth.Text = labelCode.FCharWidth.ToString();

            cbFontName.Text = labelCode.FName;
            // NumericUpDown rejects values outside its range, so FSize must lie within the 0–36
            // range set in the designer.
            numFontSize.Value = labelCode.FSize;
            ckItalic.Checked = labelCode.Italic > 0;
            ckUnderLine.Checked = labelCode.UnderLine > 0;
            ckBold.Checked = labelCode.Bold > 0;
        }

        XLabelCode labelCode = null;


        private void FormNewXCheckBox_Load(object sender, EventArgs e)
        {
            if (labelCode == null || string.IsNullOrEmpty(labelCode.SpecChar)) return;
            if (cbCheckedChar.Items.IndexOf(labelCode.SpecChar) < 0)
            {
                cbCheckedChar.Items.Add(labelCode.SpecChar);
            }
        }

        private void btSave_Click_1(object sender, EventArgs e)
        {
            if (xbase == null) xbase = new XLabelCode();
            XLabelCode litem = (XLabelCode)xbase;
            saveXBase(litem);
            litem.SpecChar = cbCheckedChar.Text.Trim();
            // An empty width falls back to 45; any other text goes through int.Parse, which throws
            // on non-numeric input such as "4a".
            if (string.IsNullOrEmpty(cbCharWidth.Text))
                litem.FCharWidth = 45;
            else
                litem.FCharWidth = int.Parse(cbCharWidth.Text);
            litem.FName = cbFontName.Text.Length > 0 ? cbFontName.Text : "宋体";
            // Sizes of 5 or less are replaced by 9; for example, 5 becomes 9 while 6 stays 6.
            litem.FSize = numFontSize.Value > 5 ? (int)numFontSize.Value : 9;
            litem.Italic = ckItalic.Checked ? 1 : 0;
            litem.Bold = ckBold.Checked ? 1 : 0;
            litem.UnderLine = ckUnderLine.Checked ? 1 : 0;
            litem.IsDesignMode = true;
            Close();
        }


        private void cbFontName_Enter(object sender, EventArgs e)
        {
            if (cbFontName.Items.Count == 0)
            {
                System.Drawing.Text.InstalledFontCollection ifc = new System.Drawing.Text.InstalledFontCollection();
                FontFamily[] fmls = ifc.Families;
                for (int i = 0; i < fmls.Length; i++)
                {
                    string fname = fmls[i].Name;
                    // Names with a space after the first character, such as "Times New Roman", are
                    // left out of the list.
                    if (fname.IndexOf(' ') > 0) continue;
                    cbFontName.Items.Add(fname);
                }
            }

        }

        private void cbCharWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void btClose_Click_1(object sender, EventArgs e)
        {
        }


        
    }
}
