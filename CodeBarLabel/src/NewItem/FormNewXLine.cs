/*
 * Saves the dialog into an XLine through the inherited saveXBase, creating one if none was set,
 * then marks it for design mode and closes.
 */
using System;
using System.Windows.Forms;
using CodeBarLabel.PrintItem;

namespace CodeBarLabel.NewItem
{
    public partial class FormNewXLine : FormItemBase
    {
        public FormNewXLine()
        {
            InitializeComponent();
        }

        private void btSave_Click_1(object sender, EventArgs e)
        {
            if (xbase == null) xbase = new XLine();
            XLine lt = (XLine)xbase;
            saveXBase(lt);
            lt.IsDesignMode = true;
            Close();
        }
    }
}
