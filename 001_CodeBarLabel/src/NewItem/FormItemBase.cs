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
            if (item is XCheckBox)
            {
                FormNewXCheckBox f = new FormNewXCheckBox();
                f.setXBase(item);
                form = f;
            }
            else if (item is XLabelCode)
            {
                FormNewXLabelCode f = new FormNewXLabelCode();
                f.setXBase(item);
                form = f;
            }
            else if (item is XLabel)
            {
                FormNewXLabel f = new FormNewXLabel();
                f.setXBase(item);
                form = f;
            }
            else if (item is XBarCode)
            {
                FormNewXCodeBar f = new FormNewXCodeBar();
                f.setXBase(item);
                form = f;
            }
            else if (item is XLine)
            {
                FormNewXLine f = new FormNewXLine();
                f.setXBase(item);
                form = f;
            }
            else if (item is XRectangle)
            {
                FormNewXRectangle f = new FormNewXRectangle();
                f.setXBase(item);
                form = f;
            }
            else if (item is XImage)
            {
                FormNewXImage f = new FormNewXImage();
                f.setXBase(item);
                form = f;
            }
            else
            {
                Canceled = true;
                return;
            }
            form.ShowDialog();
            Canceled = !form.saved;
            if (form.saved) item = form.xbase;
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
