/*
 * Saves the dialog into an XRectangle through the inherited saveXBase, creating one if none was
 * set, then marks it for design mode and closes.
 */
using System;
using System.Windows.Forms;
using CodeBarLabel.PrintItem;

namespace CodeBarLabel.NewItem
{
    public partial class FormNewXRectangle : FormItemBase
    {
        public FormNewXRectangle()
        {
            InitializeComponent();
        }

        private void btSave_Click_1(object sender, EventArgs e)
        {
            if (xbase == null) xbase = new XRectangle();
            XRectangle lt = (XRectangle)xbase;
            saveXBase(lt);
            lt.IsDesignMode = true;
            Close();
        }
    }
}
