using System;
using System.Windows.Forms;
using CodeBarLabel.PrintItem;

namespace CodeBarLabel.NewItem
{
    /// <summary>
    /// 打印项目属性窗口基类: name, label, value, position and size; each item type's dialog adds its
    /// own fields and builds its item on save.
    /// </summary>
    public partial class FormItemBase : Form
    {
        /// <summary>
        /// 编辑中的打印项目(新建时为空)
        /// </summary>
        public XBase xbase = null;

        /// <summary>
        /// 上一次属性窗口是否未保存就关闭
        /// </summary>
        public static bool Canceled { get; private set; }

        private bool saved = false;

        public FormItemBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 打开与项目类型相符的属性窗口,保存后交回编辑后的项目
        /// </summary>
        public static void ShowProperty(ref XBase item)
        {
            FormItemBase form;
            if (item is XCheckBox) form = new FormNewXCheckBox();
            else if (item is XLabelCode) form = new FormNewXLabelCode();
            else if (item is XLabel) form = new FormNewXLabel();
            else if (item is XBarCode) form = new FormNewXCodeBar();
            else if (item is XLine) form = new FormNewXLine();
            else if (item is XRectangle) form = new FormNewXRectangle();
            else if (item is XImage) form = new FormNewXImage();
            else
            {
                Canceled = true;
                return;
            }
            form.setXBase(item);
            form.ShowDialog();
            Canceled = !form.saved;
            if (form.saved) item = form.xbase;
        }

        /// <summary>
        /// 以项目的名称、标签、值、位置和大小填充窗口
        /// </summary>
        internal virtual void setXBase(XBase item)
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
        }

        /// <summary>
        /// 把窗口中的名称、标签、值、位置和大小写回项目。int.Parse throws FormatException on
        /// non-numeric text, which leaves the item partly updated.
        /// </summary>
        protected void saveXBase(XBase item)
        {
            item.X1 = int.Parse(txtX.Text);
            item.Y1 = int.Parse(txtY.Text);
            item.Width = int.Parse(txtW.Text);
            item.Height = int.Parse(txtH.Text);
            item.Name = txtName.Text;
            item.Label = txtLabel.Text;
            item.Value = txtValue.Text;
        }

        private void FormItemBase_Load(object sender, EventArgs e)
        {
            // Added at load, after the dialog's own save handler, so it runs only when that
            // handler has built the item without an error.
            btSave.Click += new EventHandler(btSave_Saved);
        }

        private void btSave_Saved(object sender, EventArgs e)
        {
            saved = true;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btCols_Click(object sender, EventArgs e)
        {
            labelTipAnounce.Visible = !labelTipAnounce.Visible;
        }
    }
}
