/*
 * Dialog that creates or edits a check-box print item. setXBase copies an existing item's font
 * settings and checked symbol into the controls. Saving writes shared fields through saveXBase,
 * then the check-box fields, and creates a new XCheckBox when none was given.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CodeBarLabel.PrintItem;

namespace CodeBarLabel.NewItem
{
    public partial class FormNewXCheckBox : FormItemBase
    {
        public FormNewXCheckBox()
        {
            InitializeComponent();
        }

        private void btSave_Click_1(object sender, EventArgs e)
        {
            if (xbase == null) xbase = new XCheckBox();
            XCheckBox lt = (XCheckBox)xbase;
            saveXBase(lt);
            // An empty font name falls back to 黑体, and a size of 5 or less becomes 10: for example
            // 4 becomes 10, while 6 is kept.
            lt.FName = cbFontName.Text.Length > 0 ? cbFontName.Text : "黑体";
            lt.FSize = numFontSize.Value > 5 ? (int)numFontSize.Value : 10;
            // Style flags are stored as 1 or 0, and setXBase treats any value above 0 as checked.
            lt.Italic = ckItalic.Checked ? 1 : 0;
            lt.Bold = ckBold.Checked ? 1 : 0;
            lt.UnderLine = ckUnderLine.Checked ? 1 : 0;
            lt.CheckedChar = cbCheckedChar.Text.Trim();
            lt.IsDesignMode = true;
            Close();
        }

        internal override void setXBase(XBase item)
        {
            base.setXBase(item);
            if (item == null) return;
            checkBox = (XCheckBox)item;
            cbFontName.Text = checkBox.FName;
            // The stored size must fall in the control's 0–72 range, or NumericUpDown throws.
            numFontSize.Value = checkBox.FSize;
            ckItalic.Checked = checkBox.Italic > 0;
            ckUnderLine.Checked = checkBox.UnderLine > 0;
            ckBold.Checked = checkBox.Bold > 0;
            // A stored symbol that is not one of the preset choices is added to the list, so it
            // can be shown and picked again.
            if (!cbCheckedChar.Items.Contains(checkBox.CheckedChar))
                cbCheckedChar.Items.Add(checkBox.CheckedChar);
            cbCheckedChar.Text = checkBox.CheckedChar;
        }

        XCheckBox checkBox = null;

        private void FormNewXCheckBox_Load(object sender, EventArgs e)
        {
            // New items have no checkBox, so nothing is done for them.
            if (checkBox == null) return;
            if (cbCheckedChar.Items.IndexOf(checkBox.CheckedChar) < 0)
            {
                cbCheckedChar.Items.Add(checkBox.CheckedChar);
            }
        }

        private void cbFontName_Enter(object sender, EventArgs e)
        {
            // Installed fonts are listed only the first time the box gets focus, while its list is
            // still empty.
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
