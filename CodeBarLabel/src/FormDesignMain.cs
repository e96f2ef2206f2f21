/*
 * Runs an interactive designer for one label template. The template's items are shown on a canvas
 * panel and in a checked list, and a click in either picks the selection. The selection can then
 * be moved, resized, aligned or restyled in memory. Two dictionaries keyed by item name hold the
 * state: ItemDictOfTemplate mirrors Template.Items after each load, and ItemDictOfSelected is the
 * selection. setItemChecked keeps that selection in step with each item's Checked flag and calls
 * initInputFace to enable panels and fill the font controls. Adding, cloning, deleting, renaming
 * or reordering items saves, reloads and rebuilds both lists; other pending edits are saved when
 * the form closes.
 */
using CodeBarLabel;
using CodeBarLabel.NewItem;
using CodeBarLabel.PrintItem;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RenvaNo.VALVOZOHelper;

namespace CodeBarLabel
{
    public partial class FormDesignMain : Form
    {
        /// <summary>
        /// Set by every in-memory edit and cleared only after a successful save. FormClosing reads
        /// it to decide whether to save.
        /// </summary>
        public bool TemplateChanged { get; private set; }

        /// <summary>
        /// Must be assigned before the form loads, because Load reads it through
        /// LoadTemplate2ShowControls without a null check.
        /// </summary>
        public CodeLabelTemplate Template = null;
        /// <summary>
        /// Keyed by item name and rebuilt on each load with Dictionary.Add, which throws on a
        /// repeated key. This is why every add and clone path rejects a duplicate name before
        /// saving.
        /// </summary>
        public Dictionary<string, XBase> ItemDictOfTemplate = new Dictionary<string, XBase>();
        /// <summary>
        /// Holds the same objects as ItemDictOfTemplate, so a move or style change made through it
        /// edits the template item itself.
        /// </summary>
        public Dictionary<string, XBase> ItemDictOfSelected = new Dictionary<string, XBase>();

        /// <summary>
        /// Graphics of the canvas panel, read only for its DpiX and DpiY in the double-click hit
        /// test and disposed in FormClosing.
        /// </summary>
        private Graphics g = null;
        /// <summary>
        /// Raised while code writes values into the style controls, so their ValueChanged and
        /// CheckedChanged handlers return early instead of writing those values back into every
        /// selected label.
        /// </summary>
        public bool LockedChange = false;
        private System.ComponentModel.IContainer components = null;

        public FormDesignMain()
        {
            InitializeComponent();
        }

        private void FormDesignMain_Load(object sender, EventArgs e)
        {
            // The designer sets trackBarStep.Value to 10 before it attaches ValueChanged, so the
            // step label is filled here, for example as 步长:10.
            LoadTemplate2ShowControls();
            lbStep.Text = $"步长:{trackBarStep.Value}";
        }

        #region 主界面模版输入区
        private void btSaveTemplate_Click(object sender, EventArgs e)
        {
            string sError = string.Empty;

            // The header numerics hold whole decimals in 0 to 3000, so ToString gives an integer
            // string such as "800" that int.Parse accepts.
            Template.Width = int.Parse(this.numWidth.Value.ToString());
            Template.Height = int.Parse(this.numHeight.Value.ToString());

            // Passes false for resetItems, unlike the rename and reorder paths, which pass true.
            if (Template.Save(out sError, false))
            {
                MessageBox.Show($"模版保存成功！");
            }
            else
            {
                // A failed save keeps the unsaved edits instead of reloading the file over them.
                MessageBox.Show($"模版保存失败！{sError}");
                return;
            }
            // After a good save the template is read back from its file, and the lists are rebuilt
            // from the fresh objects, which also clears the selection.
            Template.loadTemplateById(Template.XmlFile, Template.RefID);
            LoadTemplate2ShowControls();
            // Cleared last, so closing the form right after this does not save a second time.
            TemplateChanged = false;
        }

        private void LoadTemplate2ShowControls()
        {
            // This Graphics is created once and kept until the form closes. The double-click hit
            // test reads its DPI.
            if (g == null) g = panelBillBody.CreateGraphics();

            // The NumericUpDown throws if the template's height or width lies outside its 0 to
            // 3000 range.
            numHeight.Value = Template.Height;
            numWidth.Value = Template.Width;
            templateFile.Text = Template.XmlFile;
            templateRefID.Text = Template.RefID;
            panelHead.Text = Template.LabelName;

            // The canvas sits at the top-left of its container and takes the template's Width and
            // Height as its pixel size, so an 800 by 500 template gives an 800 by 500 panel.
            panelBillBody.Left = 0;
            panelBillBody.Top = 0;
            panelBillBody.Width = Template.Width;
            panelBillBody.Height = Template.Height;

            //1.显示模版中各项目
            checkedListBox1.Items.Clear();
            this.ItemDictOfTemplate.Clear();
            // A reload makes new item objects, so the old selection no longer points into the template.
            this.ItemDictOfSelected.Clear();
            // Iterates a snapshot of Template.Items and skips null entries. Each item is put in
            // design mode and linked to Template as its parent; FormClosing turns design mode off
            // again.
            foreach (XBase item in Template.Items.ToArray())
            {
                if (item == null)
                {
                    continue;
                }
                item.IsDesignMode = true;
                item.parent = Template;
                this.ItemDictOfTemplate.Add(item.Name, item);
                this.checkedListBox1.Items.Add(item);
            }
        }
        #endregion

        #region 模版区控制 右键弹出菜单
        private void panelBillBody_Paint(object sender, PaintEventArgs e)
        {
            // Runs on every Refresh and has Template draw all of its items with the Graphics of
            // the paint event.
            Graphics templateG = e.Graphics;
            Console.WriteLine($"{DateTime.Now}:panelBillBodyPainted");
            //增加模版设计的标注
            Template.IsDesignMode = true;
            Template.print(templateG);
        }
        private void checkedListBox1_MouseUp(object sender, MouseEventArgs e)
        {
        }
        private void checkedListBox1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            string txtValue = checkedListBox1.Items[e.Index].ToString();
            tsmLabelSeleted.Text = txtValue;
        }
        /// <summary>
        /// Wired to both the select-all and the clear-all menu entries and tells them apart by the
        /// sender's Name. Select-all checks every item and clear-all unchecks every item. The list
        /// is then rebuilt from the Checked flags and the canvas repainted.
        /// </summary>
        private void tsmSelectAll_Click(object sender, EventArgs e)
        {
            bool bIsAll = false;
            if (((ToolStripMenuItem)sender).Name == TSMSelectAll.Name)
            {
                bIsAll = true;
            }
            foreach (var item in ItemDictOfTemplate.Values)
            {
                this.setItemChecked(item, bIsAll);
            }
            ReloadControlsListFromDict();
            this.panelBillBody.Refresh();
        }
        /// <summary>
        /// Flips each item's Checked flag. setItemChecked adds or drops that item in the selection
        /// to match.
        /// </summary>
        private void tsmSelectNor_Click(object sender, EventArgs e)
        {
            foreach (var item in ItemDictOfTemplate.Values)
            {
                this.setItemChecked(item, !item.Checked);
            }
            ReloadControlsListFromDict();
            this.panelBillBody.Refresh();
        }

        #endregion

        #region 字体样式调整面板

        /// <summary>
        ///  加载所有字体清单
        /// </summary>
        private void tabFont_Enter(object sender, EventArgs e)
        {
            // The font list is filled only on the first entry into the tab; later entries find
            // Count above 0 and skip the enumeration of installed families.
            if (cbFonts.Items.Count == 0)
            {
                ///遍历所有字体
                System.Drawing.Text.InstalledFontCollection MyFont = new System.Drawing.Text.InstalledFontCollection();
                FontFamily[] MyFamilies = MyFont.Families;
                for (int i = 0; i < MyFamilies.Length; i++)
                {
                    string sFontFamily = MyFamilies[i].Name;
                    // The lock around each Add keeps any font handler triggered during filling
                    // from applying a font.
                    LockedChange = true;
                    this.cbFonts.Items.Add(sFontFamily);
                    LockedChange = false;
                }
            }
        }

        /// <summary>
        /// Each move button refuses to act with an empty selection and passes a direction code to
        /// selectedMove: 1 up, 2 left, 3 down, 4 right. The arrow keys in FormDesignMain_KeyDown
        /// use the same codes.
        /// </summary>
        private void btMoveDown_Click(object sender, EventArgs e)
        {
            if (this.LockedChange) return;
            if (this.ItemDictOfSelected.Count == 0)
            {
                MessageBox.Show("模版区或模版列表先点中控件！");
            }
            else
            {
                selectedMove(3); //下移
            }
        }

        private void btMoveUp_Click(object sender, EventArgs e)
        {
            if (this.LockedChange) return;
            if (this.ItemDictOfSelected.Count == 0)
            {
                MessageBox.Show("模版区或模版列表先点中控件！");
            }
            else
            {
                selectedMove(1);//上移
            }
        }

        private void btMoveLeft_Click(object sender, EventArgs e)
        {
            if (this.LockedChange) return;
            if (this.ItemDictOfSelected.Count == 0)
            {
                MessageBox.Show("模版区或模版列表先点中控件！");
            }
            else
            {
                selectedMove(2);//左移
            }
        }

        private void btMoveRight_Click(object sender, EventArgs e)
        {
            if (this.LockedChange) return;
            if (this.ItemDictOfSelected.Count == 0)
            {
                MessageBox.Show("模版区或模版列表先点中控件！");
            }
            else
            {
                selectedMove(4);//右移
            }
        }

        private void btApplyFont_Click(object sender, EventArgs e)
        {
            // Action 0 applies every font, style, break and zoom setting to the selected labels at
            // once.
            ApplyFontProperty(0);
        }

        /// <summary>
        /// Action codes: 0 all, 1 font name, 2 size, 3 bold, 4 italic, 5 underline, 6 forced break,
        /// 8 minimum zoom size. Any other code, such as 9, passes no branch and only repaints and
        /// marks the template changed. The method returns early when groupFont is disabled, when
        /// LockedChange is raised, or when nothing is selected.
        /// </summary>
        private void ApplyFontProperty(int iAction)
        {
            if (!this.groupFont.Enabled) return;
            if (LockedChange)
            {
                return;
            }
            if (this.ItemDictOfSelected.Count == 0)
            {
                MessageBox.Show("模版区或模版列表先点中控件！");
                return;
            }

            // Only XLabel items are taken from the selection, which lets the foreach cast each one
            // to XLabel; lines, images and rectangles keep their values.
            List<XBase> items = getSelectedItemsOfLabel();
            foreach (XLabel item in items)
            {

                if (iAction == 0 || iAction == 1)
                {
                    // An empty font box leaves FName as it was.
                    if (cbFonts.Text.Length > 0)
                    {
                        item.FName = cbFonts.Text;
                    }
                }

                if (iAction == 0 || iAction == 2)
                {
                    if (this.numFontSize.Value > 0)
                    {
                        // The size is rounded to 0 decimals before parsing, so 12 becomes "12".
                        // The control limits it to 6 to 72.
                        item.FSize = int.Parse(Math.Round(this.numFontSize.Value, 0).ToString());
                    }
                }

                // Style flags are stored as 1 or 0, and initInputFace reads them back by comparing
                // with 1.
                if (iAction == 0 || iAction == 3) item.Bold = ckBold.Checked ? 1 : 0;

                if (iAction == 0 || iAction == 4) item.Italic = ckItalic.Checked ? 1 : 0;

                if (iAction == 0 || iAction == 5) item.UnderLine = ckUnderline.Checked ? 1 : 0;

                if (iAction == 0 || iAction == 6)
                {
                    // A WordBreak of 0 means no forced break. With the box checked and numBreaks
                    // at 10, WordBreak becomes 10; initInputFace shows 0 as unchecked.
                    if (this.ckBreakForce.Checked)
                        item.WordBreak = int.Parse(numBreaks.Value.ToString());
                    else
                        item.WordBreak = 0;
                }

                if (iAction == 0 || iAction == 8)
                {
                    // This branch runs after the size branch, so under action 0 an unchecked box
                    // copies the newly applied size. For example, FSize 12 gives FSizeMin 12,
                    // which initInputFace reads as zoom off. Checked with numFontZoom at 8,
                    // FSizeMin becomes 8.
                    if (ckFontAutoZoom.Checked)
                        item.FSizeMin = int.Parse(numFontZoom.Value.ToString());
                    else
                        item.FSizeMin = item.FSize;
                }

            }
            panelBillBody.Refresh();
            TemplateChanged = true;
        }

        private void cbFonts_DropDownClosed(object sender, EventArgs e)
        {
            // Each style control applies only its own action code, so changing one property leaves
            // the others on the selected labels untouched.
            ApplyFontProperty(1);
        }

        private void numFontSize_ValueChanged(object sender, EventArgs e)
        {
            ApplyFontProperty(2);
        }

        private void ckBold_CheckedChanged(object sender, EventArgs e)
        {
            ApplyFontProperty(3);
        }

        private void ckItalic_CheckedChanged(object sender, EventArgs e)
        {
            ApplyFontProperty(4);
        }

        private void ckUnderline_CheckedChanged(object sender, EventArgs e)
        {
            ApplyFontProperty(5);
        }

        /// <summary>
        /// numBreaks and numFontZoom have no change handlers, so a new number takes effect only
        /// when its checkbox toggles or Apply is clicked.
        /// </summary>
        private void ckNOWordBreak_CheckedChanged(object sender, EventArgs e)
        {
            ApplyFontProperty(6);
        }

        private void ckNoFontZoom_CheckedChanged(object sender, EventArgs e)
        {
            ApplyFontProperty(8);
        }

        private void ckNOFontWidthJusty_CheckedChanged(object sender, EventArgs e)
        {
            ApplyFontProperty(9);
        }


        #endregion

        #region 位置调整面板

        private void btWidthAdd_Click(object sender, EventArgs e)
        {
            // The resize buttons pass +1 or -1, and the change is that direction times the current
            // step.
            ApplyWidthJustify(1);
        }

        private void btWidthMinus_Click(object sender, EventArgs e)
        {
            ApplyWidthJustify(-1);
        }

        private void btHeightMinus_Click(object sender, EventArgs e)
        {
            ApplyHeightJustify(-1);
        }

        private void btHeightAdd_Click(object sender, EventArgs e)
        {
            ApplyHeightJustify(1);
        }
        #endregion

        #region 改变大小
        /// <summary>
        /// Each selected item's width changes by step times direct. A width above the template
        /// width becomes Template.Width - 10; for an 800-wide template, 795 + 10 = 805 becomes 790.
        /// A width below 1 becomes 0 for an XLine and 2 otherwise; for example, 5 - 10 = -5 becomes
        /// 2.
        /// </summary>
        private void ApplyWidthJustify(int direct)
        {
            if (this.LockedChange) return;
            if (this.ItemDictOfSelected.Count == 0)
            {
                MessageBox.Show("模版区或模版列表先点中控件！");
                return;
            }

            List<XBase> items = getSelectedItems();
            foreach (XBase item in items)
            {
                item.Width += trackBarStep.Value * direct;
                if (item.Width > Template.Width) item.Width = Template.Width - 10;
                if (item.Width < 1)
                {
                    item.Width = item is XLine ? 0 : 2;
                }
            }
            this.panelBillBody.Refresh();

            TemplateChanged = true;
        }
        /// <summary>
        /// Height follows the same rules as width. With a 500-high template, 495 + 10 = 505 becomes
        /// 490, and a result below 1 becomes 0 for an XLine and 2 for any other item.
        /// </summary>
        private void ApplyHeightJustify(int direct)
        {
            if (this.LockedChange) return;
            if (this.ItemDictOfSelected.Count == 0)
            {
                MessageBox.Show("模版区或模版列表先点中控件！");
                return;
            }

            List<XBase> items = getSelectedItems();

            foreach (XBase item in items)
            {
                item.Height += trackBarStep.Value * direct;
                if (item.Height > Template.Height) item.Height = Template.Height - 10;
                if (item.Height < 1)
                {
                    item.Height = item is XLine ? 0 : 2;
                }
            }
            this.panelBillBody.Refresh();
            TemplateChanged = true;
        }

        #endregion
        
        #region 控件面板和模版面板交互

        /// <summary>
        /// Rebuilds the list in Template.Items order, which is also the order the up and down menu
        /// entries change. Each row's check mark comes from the item's Checked flag. The
        /// highlighted row is not kept.
        /// </summary>
        private void ReloadControlsListFromDict()
        {
            Console.WriteLine("Reload CheckboxList Controls!");
            this.checkedListBox1.Items.Clear();
            foreach (var item in this.Template.Items)
            {
                checkedListBox1.Items.Add(item, item.Checked);
            }
        }
        private void panelBillBody_MouseMove(object sender, MouseEventArgs e)
        {
            // Shows the raw pixel position of the pointer over the canvas.
            this.tsmMsg.Text = $"MousePos({e.X},{e.Y})";
        }

        /// <summary>
        /// The click point is converted by UnitHelper at a fixed 96 DPI and compared with each
        /// item's X1..X2 and Y1..Y2 box; rectangles are never hit here. Without Shift, the first
        /// hit in enumeration order clears the whole selection, becomes the only selected item and
        /// ends the loop. If nothing is hit, every item is unselected. With Shift, every hit item
        /// is toggled and misses keep their state.
        /// </summary>
        private void panelBillBody_MouseClick(object sender, MouseEventArgs e)
        {
            int x1, x2, y1, y2;
            XBase lastItem = null;
            foreach (XBase item in ItemDictOfTemplate.Values)
            {
                if (item is XRectangle)
                {
                    lastItem = item;
                    continue;
                }
                x1 = item.X1;
                x2 = item.X2;
                y1 = item.Y1;
                y2 = item.Y2;
                int x = UnitHelper.Change1MediaPix2CentMM(e.X, 96f);
                int y = UnitHelper.Change1MediaPix2CentMM(e.Y, 96f);
                if (x >= x1 && x <= x2 && y >= y1 && y <= y2)
                {
                    if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Shift) == System.Windows.Forms.Keys.Shift)
                    {
                        this.setItemChecked(item, !item.Checked);
                    }
                    else
                    {
                        this.setItemCheckedAll(false);
                        this.setItemChecked(item, true);
                        break;
                    }
                }
                else
                {
                    if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Shift) != System.Windows.Forms.Keys.Shift) this.setItemChecked(item, false);
                }
            }
            ReloadControlsListFromDict();
            this.panelBillBody.Refresh();
        }

        //双击项目调出项目参数设置面板
        private void panelBillBody_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Works the other way from MouseClick: each item's box is converted into canvas pixels
            // with the DPI of g, and the box is compared with the raw click point.
            int x1, x2, y1, y2;
            XBase dbSelectedItem = null;
            bool badded = false;

            XBase lastRectangleItem = null;
            foreach (XBase item in ItemDictOfTemplate.Values)
            {
                x1 = UnitHelper.Change1CentMM2MediaPix(item.X1, this.g.DpiX);
                x2 = UnitHelper.Change1CentMM2MediaPix(item.X2, this.g.DpiX);
                y1 = UnitHelper.Change1CentMM2MediaPix(item.Y1, this.g.DpiY);
                y2 = UnitHelper.Change1CentMM2MediaPix(item.Y2, this.g.DpiY);

                // A hit rectangle is only remembered, and the last one found wins. Every other hit
                // item is selected and every miss unselected. When several items overlap, the
                // first hit is the dialog target, and a later hit replaces it only while the
                // clock's current second is even. So with hits A, B and C, second 14 opens C and
                // second 15 opens A.
                if (e.X >= x1 && e.X <= x2 && e.Y >= y1 && e.Y <= y2)
                {
                    if(item is XRectangle)
                    {
                        lastRectangleItem = item;
                        continue;
                    }
                    this.setItemChecked(item, true);
                    if (dbSelectedItem != null)
                    {
                        if (DateTime.Now.Second % 2 == 0) dbSelectedItem = item;   //2次弹出命中下一个
                    }
                    else
                    {
                        dbSelectedItem = item;
                    }
                    badded = true;
                }
                else
                {
                    this.setItemChecked(item, false);
                }
            }

            // A rectangle is opened only when no other item lay under the click, so text or a
            // barcode inside a box is preferred over the box.
            if(!badded && lastRectangleItem!=null)
            {
                this.setItemChecked(lastRectangleItem, true);
                dbSelectedItem = lastRectangleItem;
            }
            if (dbSelectedItem != null)
            {
                // The name is taken before the dialog, because ShowProperty gets the item by ref
                // and may change its Name.
                string itemName = dbSelectedItem.Name;
                FormItemBase.ShowProperty(ref dbSelectedItem);
                // The template is marked changed even if the property dialog made no edit, so
                // closing the form will save it. A renamed item is saved at once, as from the list.
                TemplateChanged = true;
                if (dbSelectedItem.Name != itemName) this.saveAndRefreshTemplate(true);
            }
            ReloadControlsListFromDict();
            this.panelBillBody.Refresh();
        }

        /// <summary>
        /// Keeps an item's Checked flag and the selection dictionary in step; each call also
        /// refreshes the panels through initInputFace.
        /// </summary>
        private void setItemChecked(XBase item, bool isChecked)
        {
            item.Checked = isChecked;
            if (isChecked)
            {
                CheckItemsAdd(item);
            }
            else
            {
                CheckItemsRemove(item);
            }
        }

        /// <summary>
        /// Overload used after a reorder reload, when only the name survives. A name missing from
        /// ItemDictOfTemplate throws KeyNotFoundException.
        /// </summary>
        private void setItemChecked(string name, bool isChecked)
        {
            var item = ItemDictOfTemplate[name];
            item.Checked = isChecked;
            if (isChecked)
            {
                CheckItemsAdd(item);
            }
            else
            {
                CheckItemsRemove(item);
            }
        }
        /// <summary>
        /// 选中模版中的全部对象
        /// </summary>
        /// <param name="isChecked"></param>
        private void setItemCheckedAll(bool isChecked)
        {
            // Rebuilds the selection directly from Template.Items and calls initInputFace once
            // rather than once per item. Add throws if two items share a name.
            this.ItemDictOfSelected.Clear();
            foreach (var item in Template.Items)
            {
                item.Checked = isChecked;
                if (isChecked) this.ItemDictOfSelected.Add(item.Name, item);
            }
            this.initInputFace();
        }

        private void CheckItemsAdd(XBase item)
        {
            //防止重复增加
            if (this.ItemDictOfSelected.Keys.Contains(item.Name)) return;
            this.ItemDictOfSelected.Add(item.Name, item);
            // The panels and style controls are refreshed after each single change, so bulk loops
            // run this once per item.
            initInputFace();
        }

        /// <summary>
        /// 去掉某个勾选的模版项目
        /// </summary>
        /// <param name="item"></param>
        private void CheckItemsRemove(XBase item)
        {
            // Removing a name that is not selected does nothing, because Dictionary.Remove then
            // simply returns false.
            this.ItemDictOfSelected.Remove(item.Name);
            initInputFace();
        }


        /// <summary>
        /// 初始化控制按钮和面板
        /// </summary>
        private void initInputFace()
        {
            // The align buttons are enabled only with two or more items selected. No selection
            // disables all three font groups. One selected item enables all three. Two or more
            // enable only groupFont, the group with name, size and style.
            bool isMultiSelected = this.ItemDictOfSelected.Count > 1;
            btAlign2Left.Enabled = isMultiSelected;
            btAlign2Top.Enabled = isMultiSelected;
            btAlign2Bottom.Enabled = isMultiSelected;
            btAlign2Right.Enabled = isMultiSelected;
            if (this.ItemDictOfSelected.Count == 0)
            {
                groupFont.Enabled = false;
                groupFontBreak.Enabled = false;
                groupFontZoom.Enabled = false;
            }
            else if (this.ItemDictOfSelected.Count == 1)
            {
                groupFont.Enabled = true;
                groupFontBreak.Enabled = true;
                groupFontZoom.Enabled = true;
            }
            else
            {
                groupFont.Enabled = true;
                groupFontBreak.Enabled = false;
                groupFontZoom.Enabled = false;
            }

            if (groupFont.Enabled)
            {
                // The controls are filled from the first XLabel found in the selection; if none is
                // a label, they keep their previous values. Each value must lie in its control's
                // range, for example 6 to 72 for numFontSize, or the assignment throws.
                foreach (XBase item in this.ItemDictOfSelected.Values)
                {
                    if (item is XLabel label)
                    {
                        int currentValue = 0;

                        this.LockedChange = true;
                        
                        this.numFontSize.Value = label.FSize;
                        this.cbFonts.Text = label.FName;
                        this.ckBold.Checked = label.Bold == 1;
                        this.ckUnderline.Checked = label.UnderLine == 1;
                        this.ckItalic.Checked = label.Italic == 1;

                        currentValue = label.WordBreak;
                        if (currentValue == 0)
                        {
                            this.ckBreakForce.Checked = false;
                            this.numBreaks.Value = 0;
                        }
                        else
                        {
                            this.ckBreakForce.Checked = true;
                            this.numBreaks.Value = currentValue;
                        }

                        currentValue = label.FSizeMin;
                        // Zoom counts as on only when the minimum is positive and below the size.
                        // FSize 12 with FSizeMin 8 shows checked with 8. FSizeMin 0 or 12 shows
                        // unchecked at numFontZoom's minimum of 6.
                        if (currentValue > 0 && currentValue < label.FSize)
                        {
                            this.ckFontAutoZoom.Checked = true;
                            this.numFontZoom.Value = currentValue;
                        }
                        else
                        {
                            this.ckFontAutoZoom.Checked = false;
                            this.numFontZoom.Value = this.numFontZoom.Minimum;
                        }
                       
                        this.LockedChange = false;
                        //排他策略 找到即停，标签只找第一个
                        break;
                    }
                }
            }

        }

        private List<XBase> getSelectedItems()
        {
            // Returns a new list, so callers may loop over it while setItemChecked changes the
            // dictionary.
            return this.ItemDictOfSelected.Values.ToList();
        }
        private List<XBase> getSelectedItemsOfLabel()
        {
            List<XBase> retItems = new List<XBase>();
            foreach (var item in getSelectedItems())
            {
                if (item is XLabel)
                {
                    retItems.Add(item);
                }
            }
            return retItems;
        }

        /// <summary>
        /// Needs 2 to 12 selected items. It moves every X1 to the smallest X1 among them, so 120,
        /// 80 and 150 all become 80; widths are unchanged.
        /// </summary>
        private void btAlign2Left_Click(object sender, EventArgs e)
        {
            List<XBase> items = this.getSelectedItems();
            if (items.Count < 2 || items.Count > 12)
            {
                MessageBox.Show($"请重选对齐项目(当前选中{items.Count}个,按住shift点击多选)。要求：最少选2个，最多选取12个！");
                return;
            }
            int wJustify = items[0].X1;
            foreach (var item in items)
            {
                if (item.X1 < wJustify) wJustify = item.X1;  //最左对齐
            }
            foreach (var item in items)
            {
                item.X1 = wJustify; //左右看齐
            }
            this.panelBillBody.Refresh();
            TemplateChanged = true;
        }
        /// <summary>
        /// Needs 2 to 12 selected items. It moves every X1 to the largest X1 among them, so 120, 80
        /// and 150 all become 150; widths and X2 are not read.
        /// </summary>
        private void btAlign2Right_Click(object sender, EventArgs e)
        {
            List<XBase> items = this.getSelectedItems();
            if (items.Count < 2 || items.Count > 12)
            {
                MessageBox.Show($"请重选对齐项目(当前选中{items.Count}个,按住shift点击多选)。要求：最少选2个，最多选取12个！");
                return;
            }
            int wJustify = items[0].X1;
            foreach (var item in items)
            {
                if (item.X1 > wJustify) wJustify = item.X1; //最右对齐
            }
            foreach (var item in items)
            {
                item.X1 = wJustify;
            }
            this.panelBillBody.Refresh();
            TemplateChanged = true;
        }

        /// <summary>
        /// Needs 2 to 12 selected items. It moves every Y1 to the smallest Y1, so 40, 25 and 60 all
        /// become 25.
        /// </summary>
        private void btAlign2Top_Click(object sender, EventArgs e)
        {
            List<XBase> items = this.getSelectedItems();
            if (items.Count < 2 || items.Count > 12)
            {
                MessageBox.Show($"请重选对齐项目(当前选中{items.Count}个,按住shift点击多选)。要求：最少选2个，最多选取12个！");
                return;
            }
            int hJustify = items[0].Y1;
            foreach (var item in items)
            {
                if (item.Y1 < hJustify) hJustify = item.Y1; //最上对齐
            }
            foreach (var item in items)
            {
                item.Y1 = hJustify;
            }
            this.panelBillBody.Refresh();
            TemplateChanged = true;
        }

        /// <summary>
        /// Needs 2 to 12 selected items. It moves every Y1 to the largest Y1, so 40, 25 and 60 all
        /// become 60; heights and Y2 are not read.
        /// </summary>
        private void btAlign2Bottom_Click(object sender, EventArgs e)
        {
            List<XBase> items = getSelectedItems();
            if (items.Count < 2 || items.Count > 12)
            {
                MessageBox.Show($"请重选对齐项目(当前选中{items.Count}个,按住shift点击多选)。要求：最少选2个，最多选取12个！");
                return;
            }
            int hJustify = items[0].Y1;
            foreach (var item in items)
            {
                if (item.Y1 > hJustify) hJustify = item.Y1; //最下对齐
            }
            foreach (var item in items)
            {
                item.Y1 = hJustify;
            }
            this.panelBillBody.Refresh();
            TemplateChanged = true;
        }

        #endregion

        #region closing清理资源
        private void FormDesignMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Items leave design mode before the closing save runs.
            if (Template != null)
            {
                foreach (var item in Template.Items)
                {
                    item.IsDesignMode = false;
                }
            }
            // Unsaved moves, alignments, resizes, font and property edits are saved without asking
            // when the form closes.
            if (this.TemplateChanged)
            {
                this.saveAndRefreshTemplate();
            }
            // Releases the Graphics that LoadTemplate2ShowControls created on first load.
            if (g != null) g.Dispose();
        }
        #endregion

        private void trackBarStep_ValueChanged(object sender, EventArgs e)
        {
            // The step runs from 5 to 50 and is used by moves and resizes.
            lbStep.Text = $"步长:{trackBarStep.Value}";
        }

        private void rdLeft_MouseClick(object sender, MouseEventArgs e)
        {
            ApplyFontProperty(9);
        }

        #region 新增项目
        /// <summary>
        /// The dialog leaves xbase null on cancel. A name already in the template is refused,
        /// because the reload after saving would fail on the duplicate dictionary key. A new item
        /// is saved at once and the lists are rebuilt.
        /// </summary>
        private void TSMNewLabel_Click(object sender, EventArgs e)
        {
            FormNewXLabel form = new FormNewXLabel();
            form.ShowDialog();
            if (form.xbase == null) return;
            XLabel item = (XLabel)form.xbase;
            foreach (var ele in Template.Items)
            {
                if (item != null && ele.Name == item.Name)
                {
                    System.Windows.Forms.MessageBox.Show($"名为“{ele.Name}”的标签已经存在，标签名字不能重复！");
                    return;
                }
            }
            Template.Items.Add(item);
            TemplateChanged = true;
            this.saveAndRefreshTemplate();

        }

        /// <summary>
        /// A new line follows the same rules as a new label: cancel does nothing, a duplicate name
        /// is refused, and a new line is saved and reloaded at once.
        /// </summary>
        private void tsmNewLine_Click(object sender, EventArgs e)
        {
            FormNewXLine form = new FormNewXLine();
            form.ShowDialog();
            if (form.xbase == null) return;
            XLine item = (XLine)form.xbase;
            foreach (var ele in Template.Items)
            {
                if (ele.Name == item.Name)
                {
                    System.Windows.Forms.MessageBox.Show($"名为“{ele.Name}”的直线已经存在，直线名字不能重复！");
                    return;
                }
            }
            Template.Items.Add(item);

            TemplateChanged = true;
            this.saveAndRefreshTemplate();
        }

        /// <summary>
        /// The item is found from the highlighted row's text, using the part after the first '-' as
        /// the key, so text "A-B" looks up "B". That item alone is selected and shown before its
        /// property dialog opens. A changed name forces a save with every item node rewritten.
        /// </summary>
        private void mItemProperty_Click(object sender, EventArgs e)
        {
            if (checkedListBox1.SelectedIndex == -1) return;
            string itemText = checkedListBox1.Items[checkedListBox1.SelectedIndex].ToString();
            Console.WriteLine("CheckListBoxs Current:" + itemText);
            string[] arrItems = itemText.Split('-');
            if (arrItems.Length < 2) return;
            string itemName = arrItems[1];
            var tag = ItemDictOfTemplate[itemName];
            if (tag == null) return;
            //选中该项目
            foreach (var item in ItemDictOfTemplate.Values)
            {
                setItemChecked(item, false);
            }
            setItemChecked(tag, true);
            this.panelBillBody.Refresh();
            ReloadControlsListFromDict();
            FormItemBase.ShowProperty(ref tag);
            // Set before the cancel check, so even a cancelled dialog leaves the template marked
            // for the closing save.
            TemplateChanged = true;
            if (FormItemBase.Canceled) return;

            //检查并更新模版
            if (tag.Name != itemName)
            {
                this.saveAndRefreshTemplate(true);
            }
        }

        /// <summary>
        /// A new rectangle follows the same pattern: cancel does nothing, a duplicate name is
        /// refused, and a new rectangle is saved and reloaded at once.
        /// </summary>
        private void tsmNewRectangle_Click(object sender, EventArgs e)
        {
            FormNewXRectangle form = new FormNewXRectangle();
            form.ShowDialog();
            if (form.xbase == null) return;
            XRectangle item = (XRectangle)form.xbase;
            foreach (var ele in Template.Items)
            {
                if (item != null && ele.Name == item.Name)
                {
                    System.Windows.Forms.MessageBox.Show($"名为“{ele.Name}”的矩形已经存在，矩形名字不能重复！");
                    return;
                }
            }
            Template.Items.Add(item);
            TemplateChanged = true;
            this.saveAndRefreshTemplate();

        }

        /// <summary>
        /// A new image follows the same pattern: cancel does nothing, a duplicate name is refused,
        /// and a new image is saved and reloaded at once.
        /// </summary>
        private void tsmNewImage_Click(object sender, EventArgs e)
        {
            FormNewXImage form = new FormNewXImage();
            form.ShowDialog();
            if (form.xbase == null) return;
            XImage item = (XImage)form.xbase;
            foreach (var ele in Template.Items)
            {
                if (item != null && ele.Name == item.Name)
                {
                    System.Windows.Forms.MessageBox.Show($"名为“{ele.Name}”的图像已经存在，图像名字不能重复！");
                    return;
                }
            }
            Template.Items.Add(item);
            TemplateChanged = true;
            this.saveAndRefreshTemplate();
        }

        /// <summary>
        /// A new barcode follows the same pattern: cancel does nothing, a duplicate name is
        /// refused, and a new barcode is saved and reloaded at once.
        /// </summary>
        private void tsmNewCodeBar_Click(object sender, EventArgs e)
        {
            FormNewXCodeBar form = new FormNewXCodeBar();
            form.ShowDialog();
            if (form.xbase == null) return;
            XBarCode item = (XBarCode)form.xbase;
            foreach (var ele in Template.Items)
            {
                if (item != null && ele.Name == item.Name)
                {
                    System.Windows.Forms.MessageBox.Show($"名为“{ele.Name}”的条码已经存在，条码名字不能重复！");
                    return;
                }
            }
            Template.Items.Add(item);
            TemplateChanged = true;
            this.saveAndRefreshTemplate();
        }

        /// <summary>
        /// A new checkbox item follows the same pattern: cancel does nothing, a duplicate name is
        /// refused, and a new one is saved and reloaded at once.
        /// </summary>
        private void tsmCheckBox_Click(object sender, EventArgs e)
        {
            FormNewXCheckBox form = new FormNewXCheckBox();
            form.ShowDialog();
            if (form.xbase == null) return;
            XCheckBox item = (XCheckBox)form.xbase;
            foreach (var ele in Template.Items)
            {
                if (item != null && ele.Name == item.Name)
                {
                    System.Windows.Forms.MessageBox.Show($"名为“{ele.Name}”的勾选已经存在，勾选名字不能重复！");
                    return;
                }
            }
            Template.Items.Add(item);
            TemplateChanged = true;
            this.saveAndRefreshTemplate();
        }


        private void mCloneItem_Click(object sender, EventArgs e)
        {
            if (checkedListBox1.SelectedIndex == -1) return;
            string itemText = checkedListBox1.Items[checkedListBox1.SelectedIndex].ToString();
            Console.WriteLine("CheckListBoxs Current:" + itemText);
            string[] arrItems = itemText.Split('-');
            if (arrItems.Length < 2) return;
            var sourceTag = ItemDictOfTemplate[arrItems[1]];
            if (sourceTag == null) return;

            // The copy is edited in the property dialog before it joins the template, so a cancel
            // drops it. A copy that keeps the source's name is refused by the duplicate check.
            var tag = sourceTag.Clone();
            FormItemBase.ShowProperty(ref tag);
            if (FormItemBase.Canceled) return;

            foreach (var ele in Template.Items)
            {
                if (tag != null && ele.Name == tag.Name)
                {
                    System.Windows.Forms.MessageBox.Show($"名为“{ele.Name}”的打印项目已经存在，打印项目名字不能重复！");
                    return;
                }
            }
            // The copy is offset by 10 in X1 and Y1 so it does not sit over its source; a source
            // at (100, 40) gives (110, 50).
            tag.X1 += 10;
            tag.Y1 += 10;
            Template.Items.Add(tag);
            TemplateChanged = true;
            this.saveAndRefreshTemplate();

        }

        private void tsmDeleteItem_Click(object sender, EventArgs e)
        {
            if (checkedListBox1.SelectedIndex == -1) return;
            string itemText = checkedListBox1.Items[checkedListBox1.SelectedIndex].ToString();
            Console.WriteLine("CheckListBoxs Current:" + itemText);
            string[] arrItems = itemText.Split('-');
            if (arrItems.Length < 2) return;
            var tag = ItemDictOfTemplate[arrItems[1]];
            if (tag == null) return;
            // The item is only flagged Deleted, not removed from Template.Items. The save and
            // reload that follow rebuild the lists from the template file.
            tag.Deleted = true;
            TemplateChanged = true;
            this.saveAndRefreshTemplate();
        }

        private void saveAndRefreshTemplate(bool resetItems = false)
        {
            string sError = null;
            // After a good save the template is reloaded from its file and the lists are rebuilt
            // from it. A failed save is shown, and the change stays in the designer, still marked
            // unsaved. resetItems rewrites every item node, so a renamed item leaves no node under
            // its old name.
            if (Template.Save(out sError, resetItems))
            {
                TemplateChanged = false;
                Template.loadTemplateById(Template.XmlFile, Template.RefID);
            }
            else
            {
                MessageBox.Show($"模版保存失败！{sError}");
            }
            // This runs after a failed save too, and the lists are then rebuilt from the in-memory
            // template. Either way the selection is cleared.
            LoadTemplate2ShowControls();
            // The canvas is drawn again at once, so an added, cloned or deleted item shows.
            this.panelBillBody.Refresh();
        }

        private void tsmNewLabelCode_Click(object sender, EventArgs e)
        {
            FormNewXLabelCode form = new FormNewXLabelCode();
            form.ShowDialog();
            if (form.xbase == null) return;
            XLabelCode item = (XLabelCode)form.xbase;
            foreach (var ele in Template.Items)
            {
                if (item != null && ele.Name == item.Name)
                {
                    System.Windows.Forms.MessageBox.Show($"名为“{ele.Name}”的邮编格已经存在，邮编格的名字不能重复！");
                    return;
                }
            }
            Template.Items.Add(item);
            TemplateChanged = true;
            this.saveAndRefreshTemplate();

        }
        #endregion

        #region 排列顺序
        private void tsmUp_Click(object sender, EventArgs e)
        {
            if (checkedListBox1.SelectedIndex == -1) return;
            string itemText = checkedListBox1.Items[checkedListBox1.SelectedIndex].ToString();
            Console.WriteLine("CheckListBoxs Current:" + itemText);
            string[] arrItems = itemText.Split('-');
            if (arrItems.Length < 2) return;
            var tag = ItemDictOfTemplate[arrItems[1]];
            // The item swaps places with its predecessor, so an item at index 3 is removed and
            // reinserted at 2. Index 0 or a name not found (-1) leaves the order alone.
            int sPos = this.Template.IndexByName(tag.Name);
            if (sPos <= 0) return;

            this.Template.Items.RemoveAt(sPos);
            this.Template.Items.Insert(sPos-1,tag);
            string selectedName = tag.Name;
            tag = null;

            string sError = null;
            // Every node is rewritten so that the stored order follows the list. The result is
            // only logged, and the reload proceeds either way.
            bool brt = Template.Save(out sError, true);
            Console.WriteLine($"上移顺序:{brt},{sError}");
            Template.loadTemplateById(Template.XmlFile, Template.RefID);
            LoadTemplate2ShowControls();
            // The reload made new objects, so the moved item is selected again by name.
            this.setItemChecked(selectedName, true);


        }

        private void tsmDown_Click(object sender, EventArgs e)
        {
            if (checkedListBox1.SelectedIndex == -1) return;
            string itemText = checkedListBox1.Items[checkedListBox1.SelectedIndex].ToString();
            Console.WriteLine("CheckListBoxs Current:" + itemText);
            string[] arrItems = itemText.Split('-');
            if (arrItems.Length < 2) return;
            var tag = ItemDictOfTemplate[arrItems[1]];
            int sPos = this.Template.IndexByName(tag.Name);
            // The item swaps with its successor; a name not found, or an item already last,
            // returns without change.
            if ((sPos == -1) || (sPos== this.Template.Items.Count-1))return;

            this.Template.Items.RemoveAt(sPos);
            this.Template.Items.Insert(sPos + 1, tag);

            string selectedName = tag.Name;
            tag = null;

            string sError = null;
            bool brt = Template.Save(out sError, true);
            Console.WriteLine($"下移顺序:{brt},{sError}");
            Template.loadTemplateById(Template.XmlFile, Template.RefID);
            LoadTemplate2ShowControls();
            this.setItemChecked(selectedName, true);

        }
        #endregion

        //checklistbox 点击
        private void checkedListBox1_MouseClick(object sender, MouseEventArgs e)
        {
            //1.设置所有非当前条目设置为非选中
            string sCurrentText = string.Empty;
            XBase currentItem = null;
            string itemName = string.Empty;
            string[] arrValue = null;
            // The selection is rebuilt from the list. A row counts as selected when it is
            // highlighted or its box is checked, and every other item is unselected. Rows with
            // empty text, or names missing from the dictionary, are skipped.
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
            {
                sCurrentText = checkedListBox1.GetItemText(checkedListBox1.Items[i]);
                if (sCurrentText.Length == 0)
                {
                    continue;
                }
                arrValue = sCurrentText.Split('-');
                itemName = arrValue[1];
                currentItem = ItemDictOfTemplate.Keys.Contains(itemName) ? ItemDictOfTemplate[itemName] : null;
                if (currentItem == null) continue;

                if (checkedListBox1.SelectedIndex == i || checkedListBox1.GetItemChecked(i))
                {
                    setItemChecked(currentItem, true);
                }
                else
                {
                    setItemChecked(currentItem, false);
                }
            }
            this.panelBillBody.Refresh();
        }

        //checklistbox 双击
        private void checkedListBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {

            // A double-click on a row opens the property dialog for the highlighted row, through
            // the same path as the menu entry.
            this.mItemProperty_Click(null, null);
            this.panelBillBody.Refresh();
        }

        //方向键精确移动
        private void FormDesignMain_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so arrow keys reach this handler before the focused control. The
            // move has no LockedChange or empty-selection check; with nothing selected the loop
            // moves nothing and the canvas repaints.
            if (e.KeyCode == Keys.Up)
            {
                selectedMove(1);
            }else if (e.KeyCode == Keys.Down)
            {
                selectedMove(3);
            }
            else if (e.KeyCode == Keys.Left)
            {
                selectedMove(2);
            }
            else if (e.KeyCode == Keys.Right)
            {
                selectedMove(4);
            }
        }

        /// <summary>
        /// Moves each selected item's X1 or Y1 by the step. Up and left stop at 0, so a Y1 of 5
        /// with step 10 becomes 0. Down and right stop at the header's numHeight and numWidth
        /// values rather than the template fields, so a size typed but not yet saved already limits
        /// moves.
        /// </summary>
        private void selectedMove(int iDirect)
        {
            foreach (var item in ItemDictOfSelected.Values)
            {
                switch (iDirect)
                {
                    case 1:
                        item.Y1 -= trackBarStep.Value;
                        if (item.Y1 < 0) item.Y1 = 0;
                        break;
                    case 2:
                        item.X1 -= trackBarStep.Value;
                        if (item.X1 < 0) item.X1 = 0;
                        break;
                    case 3:
                        item.Y1 += trackBarStep.Value;
                        if (item.Y1 > this.numHeight.Value) item.Y1 = (int)numHeight.Value;
                        break;
                    case 4:
                        item.X1 += trackBarStep.Value;
                        if (item.X1 > this.numWidth.Value) item.X1 = (int)numWidth.Value;
                        break;
                    default:
                        break;
                }
            }
            this.panelBillBody.Refresh();
            TemplateChanged = true;
        }

        //禁用方向移动bar事件
        private void trackBarStep_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The track bar swallows its own keys so arrow presses only move items, through the
            // form's preview, and never change the step.
            e.Handled = true;
        }

        private void trackBarStep_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }
    }
}
