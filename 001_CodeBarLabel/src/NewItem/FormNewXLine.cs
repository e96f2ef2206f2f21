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
            lt.X1 = int.Parse(txtX.Text);
            lt.Y1 = int.Parse(txtY.Text);
            lt.Width = int.Parse(txtW.Text);
            lt.Height = int.Parse(txtH.Text);
            lt.Name = txtName.Text;
            lt.Label = txtLabel.Text;
            lt.Value = txtValue.Text;
            lt.IsDesignMode = true;
            xbase = lt;
            Close();
        }
    }
}
