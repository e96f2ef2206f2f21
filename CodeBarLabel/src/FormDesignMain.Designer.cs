namespace CodeBarLabel
{
    partial class FormDesignMain
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelTemplate = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelBillBody = new System.Windows.Forms.Panel();
            this.panelleft = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TSMSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSelectNor = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSelectClear = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAddItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMNewLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmNewLine = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmNewCodeBar = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmNewImage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmNewRectangle = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmNewLabelCode = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCheckBox = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.mCloneItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDeleteItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmUp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDown = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsmLabelSeleted = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsmMsg = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelHead = new System.Windows.Forms.GroupBox();
            this.templateFile = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.numWidth = new System.Windows.Forms.NumericUpDown();
            this.templateRefID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numHeight = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.btSaveTemplate = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.tabMove = new System.Windows.Forms.TabControl();
            this.tabMoveXY = new System.Windows.Forms.TabPage();
            this.lbStep = new System.Windows.Forms.Label();
            this.btAlign2Bottom = new System.Windows.Forms.Button();
            this.btAlign2Top = new System.Windows.Forms.Button();
            this.btAlign2Right = new System.Windows.Forms.Button();
            this.btAlign2Left = new System.Windows.Forms.Button();
            this.btHeightMinus = new System.Windows.Forms.Button();
            this.btHeightAdd = new System.Windows.Forms.Button();
            this.btWidthMinus = new System.Windows.Forms.Button();
            this.btWidthAdd = new System.Windows.Forms.Button();
            this.btMoveDown = new System.Windows.Forms.Button();
            this.btMoveLeft = new System.Windows.Forms.Button();
            this.btMoveUp = new System.Windows.Forms.Button();
            this.trackBarStep = new System.Windows.Forms.TrackBar();
            this.btMoveRight = new System.Windows.Forms.Button();
            this.tabFont = new System.Windows.Forms.TabPage();
            this.groupFont = new System.Windows.Forms.GroupBox();
            this.numFontSize = new System.Windows.Forms.NumericUpDown();
            this.ckUnderline = new System.Windows.Forms.CheckBox();
            this.ckItalic = new System.Windows.Forms.CheckBox();
            this.ckBold = new System.Windows.Forms.CheckBox();
            this.cbFonts = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupFontZoom = new System.Windows.Forms.GroupBox();
            this.ckFontAutoZoom = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.numFontZoom = new System.Windows.Forms.NumericUpDown();
            this.groupFontBreak = new System.Windows.Forms.GroupBox();
            this.ckBreakForce = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.numBreaks = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.btApplyFont = new System.Windows.Forms.Button();
            this.panelTemplate.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelleft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panelHead.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).BeginInit();
            this.tabMove.SuspendLayout();
            this.tabMoveXY.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarStep)).BeginInit();
            this.tabFont.SuspendLayout();
            this.groupFont.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFontSize)).BeginInit();
            this.groupFontZoom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFontZoom)).BeginInit();
            this.groupFontBreak.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBreaks)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTemplate
            // 
            this.panelTemplate.Controls.Add(this.panel2);
            this.panelTemplate.Controls.Add(this.panelleft);
            this.panelTemplate.Controls.Add(this.statusStrip1);
            this.panelTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTemplate.Location = new System.Drawing.Point(0, 172);
            this.panelTemplate.Name = "panelTemplate";
            this.panelTemplate.Size = new System.Drawing.Size(1155, 454);
            this.panelTemplate.TabIndex = 0;
            this.panelTemplate.TabStop = false;
            this.panelTemplate.Text = "模版项目设计";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panelBillBody);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(254, 17);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(898, 412);
            this.panel2.TabIndex = 1;
            // 
            // panelBillBody
            // 
            this.panelBillBody.BackColor = System.Drawing.Color.White;
            this.panelBillBody.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelBillBody.Location = new System.Drawing.Point(1, 2);
            this.panelBillBody.Name = "panelBillBody";
            this.panelBillBody.Size = new System.Drawing.Size(893, 489);
            this.panelBillBody.TabIndex = 0;
            this.panelBillBody.Paint += new System.Windows.Forms.PaintEventHandler(this.panelBillBody_Paint);
            this.panelBillBody.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelBillBody_MouseClick);
            this.panelBillBody.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panelBillBody_MouseDoubleClick);
            this.panelBillBody.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelBillBody_MouseMove);
            // 
            // panelleft
            // 
            this.panelleft.Controls.Add(this.splitContainer1);
            this.panelleft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelleft.Location = new System.Drawing.Point(3, 17);
            this.panelleft.Name = "panelleft";
            this.panelleft.Size = new System.Drawing.Size(251, 412);
            this.panelleft.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.checkedListBox1);
            this.splitContainer1.Panel1MinSize = 30;
            this.splitContainer1.Size = new System.Drawing.Size(251, 412);
            this.splitContainer1.SplitterDistance = 383;
            this.splitContainer1.TabIndex = 1;
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.checkedListBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new System.Drawing.Point(0, 0);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(251, 383);
            this.checkedListBox1.TabIndex = 3;
            this.checkedListBox1.TabStop = false;
            this.checkedListBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkedListBox1_MouseClick);
            this.checkedListBox1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.checkedListBox1_MouseDoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMSelectAll,
            this.tsmSelectNor,
            this.tsmSelectClear,
            this.tsmAddItem,
            this.mItemProperty,
            this.mCloneItem,
            this.tsmDeleteItem,
            this.toolStripSeparator1,
            this.tsmUp,
            this.tsmDown});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(200, 208);
            // 
            // TSMSelectAll
            // 
            this.TSMSelectAll.Name = "TSMSelectAll";
            this.TSMSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.TSMSelectAll.Size = new System.Drawing.Size(199, 22);
            this.TSMSelectAll.Text = "全选";
            this.TSMSelectAll.Click += new System.EventHandler(this.tsmSelectAll_Click);
            // 
            // tsmSelectNor
            // 
            this.tsmSelectNor.Name = "tsmSelectNor";
            this.tsmSelectNor.Size = new System.Drawing.Size(199, 22);
            this.tsmSelectNor.Text = "反选";
            this.tsmSelectNor.Click += new System.EventHandler(this.tsmSelectNor_Click);
            // 
            // tsmSelectClear
            // 
            this.tsmSelectClear.Name = "tsmSelectClear";
            this.tsmSelectClear.Size = new System.Drawing.Size(199, 22);
            this.tsmSelectClear.Text = "全不选";
            this.tsmSelectClear.Click += new System.EventHandler(this.tsmSelectAll_Click);
            // 
            // tsmAddItem
            // 
            this.tsmAddItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMNewLabel,
            this.tsmNewLine,
            this.tsmNewCodeBar,
            this.tsmNewImage,
            this.tsmNewRectangle,
            this.tsmNewLabelCode,
            this.tsmCheckBox});
            this.tsmAddItem.Name = "tsmAddItem";
            this.tsmAddItem.Size = new System.Drawing.Size(199, 22);
            this.tsmAddItem.Text = "增加打印项目";
            // 
            // TSMNewLabel
            // 
            this.TSMNewLabel.Name = "TSMNewLabel";
            this.TSMNewLabel.Size = new System.Drawing.Size(172, 22);
            this.TSMNewLabel.Text = "新标签-文字";
            this.TSMNewLabel.Click += new System.EventHandler(this.TSMNewLabel_Click);
            // 
            // tsmNewLine
            // 
            this.tsmNewLine.Name = "tsmNewLine";
            this.tsmNewLine.Size = new System.Drawing.Size(172, 22);
            this.tsmNewLine.Text = "新线条";
            this.tsmNewLine.Click += new System.EventHandler(this.tsmNewLine_Click);
            // 
            // tsmNewCodeBar
            // 
            this.tsmNewCodeBar.Name = "tsmNewCodeBar";
            this.tsmNewCodeBar.Size = new System.Drawing.Size(172, 22);
            this.tsmNewCodeBar.Text = "新条码";
            this.tsmNewCodeBar.Click += new System.EventHandler(this.tsmNewCodeBar_Click);
            // 
            // tsmNewImage
            // 
            this.tsmNewImage.Name = "tsmNewImage";
            this.tsmNewImage.Size = new System.Drawing.Size(172, 22);
            this.tsmNewImage.Text = "新图像-png/jpg";
            this.tsmNewImage.Click += new System.EventHandler(this.tsmNewImage_Click);
            // 
            // tsmNewRectangle
            // 
            this.tsmNewRectangle.Name = "tsmNewRectangle";
            this.tsmNewRectangle.Size = new System.Drawing.Size(172, 22);
            this.tsmNewRectangle.Text = "新矩形";
            this.tsmNewRectangle.Click += new System.EventHandler(this.tsmNewRectangle_Click);
            // 
            // tsmNewLabelCode
            // 
            this.tsmNewLabelCode.Name = "tsmNewLabelCode";
            this.tsmNewLabelCode.Size = new System.Drawing.Size(172, 22);
            this.tsmNewLabelCode.Text = "新邮编类标签文字";
            this.tsmNewLabelCode.Click += new System.EventHandler(this.tsmNewLabelCode_Click);
            // 
            // tsmCheckBox
            // 
            this.tsmCheckBox.Name = "tsmCheckBox";
            this.tsmCheckBox.Size = new System.Drawing.Size(172, 22);
            this.tsmCheckBox.Text = "新勾选项";
            this.tsmCheckBox.Click += new System.EventHandler(this.tsmCheckBox_Click);
            // 
            // mItemProperty
            // 
            this.mItemProperty.Name = "mItemProperty";
            this.mItemProperty.Size = new System.Drawing.Size(199, 22);
            this.mItemProperty.Text = "项目属性";
            this.mItemProperty.Click += new System.EventHandler(this.mItemProperty_Click);
            // 
            // mCloneItem
            // 
            this.mCloneItem.Name = "mCloneItem";
            this.mCloneItem.Size = new System.Drawing.Size(199, 22);
            this.mCloneItem.Text = "克隆项目";
            this.mCloneItem.Click += new System.EventHandler(this.mCloneItem_Click);
            // 
            // tsmDeleteItem
            // 
            this.tsmDeleteItem.Name = "tsmDeleteItem";
            this.tsmDeleteItem.Size = new System.Drawing.Size(199, 22);
            this.tsmDeleteItem.Text = "删除项目";
            this.tsmDeleteItem.Click += new System.EventHandler(this.tsmDeleteItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(196, 6);
            // 
            // tsmUp
            // 
            this.tsmUp.Name = "tsmUp";
            this.tsmUp.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Up)));
            this.tsmUp.Size = new System.Drawing.Size(199, 22);
            this.tsmUp.Text = "上移-顺序";
            this.tsmUp.Click += new System.EventHandler(this.tsmUp_Click);
            // 
            // tsmDown
            // 
            this.tsmDown.Name = "tsmDown";
            this.tsmDown.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down)));
            this.tsmDown.Size = new System.Drawing.Size(199, 22);
            this.tsmDown.Text = "下移-顺序";
            this.tsmDown.Click += new System.EventHandler(this.tsmDown_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmLabelSeleted,
            this.tsmMsg});
            this.statusStrip1.Location = new System.Drawing.Point(3, 429);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1149, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsmLabelSeleted
            // 
            this.tsmLabelSeleted.Name = "tsmLabelSeleted";
            this.tsmLabelSeleted.Size = new System.Drawing.Size(131, 17);
            this.tsmLabelSeleted.Text = "toolStripStatusLabel1";
            // 
            // tsmMsg
            // 
            this.tsmMsg.Name = "tsmMsg";
            this.tsmMsg.Size = new System.Drawing.Size(69, 17);
            this.tsmMsg.Text = "mousepos";
            // 
            // panelHead
            // 
            this.panelHead.Controls.Add(this.templateFile);
            this.panelHead.Controls.Add(this.label1);
            this.panelHead.Controls.Add(this.panel1);
            this.panelHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHead.Location = new System.Drawing.Point(0, 0);
            this.panelHead.Name = "panelHead";
            this.panelHead.Size = new System.Drawing.Size(1155, 56);
            this.panelHead.TabIndex = 1;
            this.panelHead.TabStop = false;
            this.panelHead.Text = "模版属性";
            // 
            // templateFile
            // 
            this.templateFile.Location = new System.Drawing.Point(64, 26);
            this.templateFile.Name = "templateFile";
            this.templateFile.ReadOnly = true;
            this.templateFile.Size = new System.Drawing.Size(384, 21);
            this.templateFile.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "模版路径:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.numWidth);
            this.panel1.Controls.Add(this.templateRefID);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.numHeight);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.btSaveTemplate);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 17);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1149, 36);
            this.panel1.TabIndex = 3;
            // 
            // numWidth
            // 
            this.numWidth.Location = new System.Drawing.Point(713, 9);
            this.numWidth.Maximum = new decimal(new int[] { 3000, 0, 0, 0 });
            this.numWidth.Name = "numWidth";
            this.numWidth.Size = new System.Drawing.Size(60, 21);
            this.numWidth.TabIndex = 4;
            this.numWidth.TabStop = false;
            // 
            // templateRefID
            // 
            this.templateRefID.Location = new System.Drawing.Point(493, 9);
            this.templateRefID.Name = "templateRefID";
            this.templateRefID.ReadOnly = true;
            this.templateRefID.Size = new System.Drawing.Size(165, 21);
            this.templateRefID.TabIndex = 31;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(448, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 12);
            this.label4.TabIndex = 30;
            this.label4.Text = "模版ID:";
            // 
            // numHeight
            // 
            this.numHeight.Location = new System.Drawing.Point(806, 9);
            this.numHeight.Maximum = new decimal(new int[] { 3000, 0, 0, 0 });
            this.numHeight.Name = "numHeight";
            this.numHeight.Size = new System.Drawing.Size(57, 21);
            this.numHeight.TabIndex = 5;
            this.numHeight.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(664, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "宽0.1mm:";
            // 
            // btSaveTemplate
            // 
            this.btSaveTemplate.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.btSaveTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btSaveTemplate.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btSaveTemplate.Location = new System.Drawing.Point(873, 4);
            this.btSaveTemplate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btSaveTemplate.Name = "btSaveTemplate";
            this.btSaveTemplate.Size = new System.Drawing.Size(90, 28);
            this.btSaveTemplate.TabIndex = 29;
            this.btSaveTemplate.Text = "保存模版";
            this.btSaveTemplate.UseVisualStyleBackColor = false;
            this.btSaveTemplate.Click += new System.EventHandler(this.btSaveTemplate_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(782, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "高:";
            // 
            // tabMove
            // 
            this.tabMove.Controls.Add(this.tabMoveXY);
            this.tabMove.Controls.Add(this.tabFont);
            this.tabMove.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabMove.Location = new System.Drawing.Point(0, 56);
            this.tabMove.Name = "tabMove";
            this.tabMove.SelectedIndex = 0;
            this.tabMove.Size = new System.Drawing.Size(1155, 116);
            this.tabMove.TabIndex = 43;
            // 
            // tabMoveXY
            // 
            this.tabMoveXY.Controls.Add(this.lbStep);
            this.tabMoveXY.Controls.Add(this.btAlign2Bottom);
            this.tabMoveXY.Controls.Add(this.btAlign2Top);
            this.tabMoveXY.Controls.Add(this.btAlign2Right);
            this.tabMoveXY.Controls.Add(this.btAlign2Left);
            this.tabMoveXY.Controls.Add(this.btHeightMinus);
            this.tabMoveXY.Controls.Add(this.btHeightAdd);
            this.tabMoveXY.Controls.Add(this.btWidthMinus);
            this.tabMoveXY.Controls.Add(this.btWidthAdd);
            this.tabMoveXY.Controls.Add(this.btMoveDown);
            this.tabMoveXY.Controls.Add(this.btMoveLeft);
            this.tabMoveXY.Controls.Add(this.btMoveUp);
            this.tabMoveXY.Controls.Add(this.trackBarStep);
            this.tabMoveXY.Controls.Add(this.btMoveRight);
            this.tabMoveXY.Location = new System.Drawing.Point(4, 22);
            this.tabMoveXY.Name = "tabMoveXY";
            this.tabMoveXY.Padding = new System.Windows.Forms.Padding(3);
            this.tabMoveXY.Size = new System.Drawing.Size(1147, 90);
            this.tabMoveXY.TabIndex = 0;
            this.tabMoveXY.Text = " 【位置大小】";
            this.tabMoveXY.UseVisualStyleBackColor = true;
            // 
            // lbStep
            // 
            this.lbStep.AutoSize = true;
            this.lbStep.Location = new System.Drawing.Point(6, 7);
            this.lbStep.Name = "lbStep";
            this.lbStep.Size = new System.Drawing.Size(35, 12);
            this.lbStep.TabIndex = 51;
            this.lbStep.Text = "步长:";
            // 
            // btAlign2Bottom
            // 
            this.btAlign2Bottom.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.btAlign2Bottom.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btAlign2Bottom.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btAlign2Bottom.Location = new System.Drawing.Point(794, 43);
            this.btAlign2Bottom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btAlign2Bottom.Name = "btAlign2Bottom";
            this.btAlign2Bottom.Size = new System.Drawing.Size(70, 28);
            this.btAlign2Bottom.TabIndex = 50;
            this.btAlign2Bottom.Text = "下对齐";
            this.btAlign2Bottom.UseVisualStyleBackColor = false;
            this.btAlign2Bottom.Click += new System.EventHandler(this.btAlign2Bottom_Click);
            // 
            // btAlign2Top
            // 
            this.btAlign2Top.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.btAlign2Top.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btAlign2Top.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btAlign2Top.Location = new System.Drawing.Point(794, 9);
            this.btAlign2Top.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btAlign2Top.Name = "btAlign2Top";
            this.btAlign2Top.Size = new System.Drawing.Size(70, 28);
            this.btAlign2Top.TabIndex = 49;
            this.btAlign2Top.Text = "上对齐";
            this.btAlign2Top.UseVisualStyleBackColor = false;
            this.btAlign2Top.Click += new System.EventHandler(this.btAlign2Top_Click);
            // 
            // btAlign2Right
            // 
            this.btAlign2Right.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.btAlign2Right.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btAlign2Right.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btAlign2Right.Location = new System.Drawing.Point(871, 28);
            this.btAlign2Right.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btAlign2Right.Name = "btAlign2Right";
            this.btAlign2Right.Size = new System.Drawing.Size(70, 28);
            this.btAlign2Right.TabIndex = 48;
            this.btAlign2Right.Text = "右对齐";
            this.btAlign2Right.UseVisualStyleBackColor = false;
            this.btAlign2Right.Click += new System.EventHandler(this.btAlign2Right_Click);
            // 
            // btAlign2Left
            // 
            this.btAlign2Left.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.btAlign2Left.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btAlign2Left.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btAlign2Left.Location = new System.Drawing.Point(716, 28);
            this.btAlign2Left.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btAlign2Left.Name = "btAlign2Left";
            this.btAlign2Left.Size = new System.Drawing.Size(70, 28);
            this.btAlign2Left.TabIndex = 47;
            this.btAlign2Left.Text = "左对齐";
            this.btAlign2Left.UseVisualStyleBackColor = false;
            this.btAlign2Left.Click += new System.EventHandler(this.btAlign2Left_Click);
            // 
            // btHeightMinus
            // 
            this.btHeightMinus.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.btHeightMinus.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btHeightMinus.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btHeightMinus.Location = new System.Drawing.Point(630, 11);
            this.btHeightMinus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btHeightMinus.Name = "btHeightMinus";
            this.btHeightMinus.Size = new System.Drawing.Size(49, 45);
            this.btHeightMinus.TabIndex = 46;
            this.btHeightMinus.Text = "- 高度";
            this.btHeightMinus.UseVisualStyleBackColor = false;
            this.btHeightMinus.Click += new System.EventHandler(this.btHeightMinus_Click);
            // 
            // btHeightAdd
            // 
            this.btHeightAdd.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.btHeightAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btHeightAdd.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btHeightAdd.Location = new System.Drawing.Point(574, 11);
            this.btHeightAdd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btHeightAdd.Name = "btHeightAdd";
            this.btHeightAdd.Size = new System.Drawing.Size(50, 45);
            this.btHeightAdd.TabIndex = 45;
            this.btHeightAdd.Text = "+ 高度";
            this.btHeightAdd.UseVisualStyleBackColor = false;
            this.btHeightAdd.Click += new System.EventHandler(this.btHeightAdd_Click);
            // 
            // btWidthMinus
            // 
            this.btWidthMinus.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.btWidthMinus.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btWidthMinus.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btWidthMinus.Location = new System.Drawing.Point(501, 28);
            this.btWidthMinus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btWidthMinus.Name = "btWidthMinus";
            this.btWidthMinus.Size = new System.Drawing.Size(67, 28);
            this.btWidthMinus.TabIndex = 44;
            this.btWidthMinus.Text = "- 宽度";
            this.btWidthMinus.UseVisualStyleBackColor = false;
            this.btWidthMinus.Click += new System.EventHandler(this.btWidthMinus_Click);
            // 
            // btWidthAdd
            // 
            this.btWidthAdd.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.btWidthAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btWidthAdd.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btWidthAdd.Location = new System.Drawing.Point(426, 28);
            this.btWidthAdd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btWidthAdd.Name = "btWidthAdd";
            this.btWidthAdd.Size = new System.Drawing.Size(69, 28);
            this.btWidthAdd.TabIndex = 43;
            this.btWidthAdd.Text = "+ 宽度";
            this.btWidthAdd.UseVisualStyleBackColor = false;
            this.btWidthAdd.Click += new System.EventHandler(this.btWidthAdd_Click);
            // 
            // btMoveDown
            // 
            this.btMoveDown.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.btMoveDown.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btMoveDown.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btMoveDown.Location = new System.Drawing.Point(245, 43);
            this.btMoveDown.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btMoveDown.Name = "btMoveDown";
            this.btMoveDown.Size = new System.Drawing.Size(69, 28);
            this.btMoveDown.TabIndex = 39;
            this.btMoveDown.Text = "下移";
            this.btMoveDown.UseVisualStyleBackColor = false;
            this.btMoveDown.Click += new System.EventHandler(this.btMoveDown_Click);
            // 
            // btMoveLeft
            // 
            this.btMoveLeft.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.btMoveLeft.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btMoveLeft.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btMoveLeft.Location = new System.Drawing.Point(170, 28);
            this.btMoveLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btMoveLeft.Name = "btMoveLeft";
            this.btMoveLeft.Size = new System.Drawing.Size(69, 28);
            this.btMoveLeft.TabIndex = 36;
            this.btMoveLeft.Text = "左移";
            this.btMoveLeft.UseVisualStyleBackColor = false;
            this.btMoveLeft.Click += new System.EventHandler(this.btMoveLeft_Click);
            // 
            // btMoveUp
            // 
            this.btMoveUp.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.btMoveUp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btMoveUp.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btMoveUp.Location = new System.Drawing.Point(245, 8);
            this.btMoveUp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btMoveUp.Name = "btMoveUp";
            this.btMoveUp.Size = new System.Drawing.Size(69, 28);
            this.btMoveUp.TabIndex = 38;
            this.btMoveUp.Text = "上移";
            this.btMoveUp.UseVisualStyleBackColor = false;
            this.btMoveUp.Click += new System.EventHandler(this.btMoveUp_Click);
            // 
            // trackBarStep
            // 
            this.trackBarStep.LargeChange = 20;
            this.trackBarStep.Location = new System.Drawing.Point(8, 22);
            this.trackBarStep.Maximum = 50;
            this.trackBarStep.Minimum = 5;
            this.trackBarStep.Name = "trackBarStep";
            this.trackBarStep.Size = new System.Drawing.Size(133, 45);
            this.trackBarStep.SmallChange = 2;
            this.trackBarStep.TabIndex = 42;
            this.trackBarStep.TabStop = false;
            this.trackBarStep.TickFrequency = 2;
            this.trackBarStep.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBarStep.Value = 10;
            this.trackBarStep.ValueChanged += new System.EventHandler(this.trackBarStep_ValueChanged);
            this.trackBarStep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.trackBarStep_KeyDown);
            this.trackBarStep.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.trackBarStep_KeyPress);
            // 
            // btMoveRight
            // 
            this.btMoveRight.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.btMoveRight.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btMoveRight.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btMoveRight.Location = new System.Drawing.Point(320, 28);
            this.btMoveRight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btMoveRight.Name = "btMoveRight";
            this.btMoveRight.Size = new System.Drawing.Size(69, 28);
            this.btMoveRight.TabIndex = 37;
            this.btMoveRight.Text = "右移";
            this.btMoveRight.UseVisualStyleBackColor = false;
            this.btMoveRight.Click += new System.EventHandler(this.btMoveRight_Click);
            // 
            // tabFont
            // 
            this.tabFont.Controls.Add(this.groupFont);
            this.tabFont.Controls.Add(this.groupFontZoom);
            this.tabFont.Controls.Add(this.groupFontBreak);
            this.tabFont.Controls.Add(this.btApplyFont);
            this.tabFont.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabFont.Location = new System.Drawing.Point(4, 22);
            this.tabFont.Name = "tabFont";
            this.tabFont.Padding = new System.Windows.Forms.Padding(3);
            this.tabFont.Size = new System.Drawing.Size(1147, 90);
            this.tabFont.TabIndex = 1;
            this.tabFont.Text = "【字体样式】";
            this.tabFont.UseVisualStyleBackColor = true;
            this.tabFont.Enter += new System.EventHandler(this.tabFont_Enter);
            // 
            // groupFont
            // 
            this.groupFont.Controls.Add(this.numFontSize);
            this.groupFont.Controls.Add(this.ckUnderline);
            this.groupFont.Controls.Add(this.ckItalic);
            this.groupFont.Controls.Add(this.ckBold);
            this.groupFont.Controls.Add(this.cbFonts);
            this.groupFont.Controls.Add(this.label5);
            this.groupFont.Controls.Add(this.label6);
            this.groupFont.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupFont.Enabled = false;
            this.groupFont.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupFont.Location = new System.Drawing.Point(3, 3);
            this.groupFont.Name = "groupFont";
            this.groupFont.Size = new System.Drawing.Size(290, 84);
            this.groupFont.TabIndex = 40;
            this.groupFont.TabStop = false;
            this.groupFont.Text = "字体调整";
            // 
            // numFontSize
            // 
            this.numFontSize.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numFontSize.Location = new System.Drawing.Point(212, 17);
            this.numFontSize.Maximum = new decimal(new int[] { 72, 0, 0, 0 });
            this.numFontSize.Minimum = new decimal(new int[] { 6, 0, 0, 0 });
            this.numFontSize.Name = "numFontSize";
            this.numFontSize.Size = new System.Drawing.Size(70, 25);
            this.numFontSize.TabIndex = 40;
            this.numFontSize.Value = new decimal(new int[] { 6, 0, 0, 0 });
            this.numFontSize.ValueChanged += new System.EventHandler(this.numFontSize_ValueChanged);
            // 
            // ckUnderline
            // 
            this.ckUnderline.AutoSize = true;
            this.ckUnderline.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckUnderline.Location = new System.Drawing.Point(169, 46);
            this.ckUnderline.Name = "ckUnderline";
            this.ckUnderline.Size = new System.Drawing.Size(63, 21);
            this.ckUnderline.TabIndex = 39;
            this.ckUnderline.Text = "下划线";
            this.ckUnderline.UseVisualStyleBackColor = true;
            this.ckUnderline.CheckedChanged += new System.EventHandler(this.ckUnderline_CheckedChanged);
            // 
            // ckItalic
            // 
            this.ckItalic.AutoSize = true;
            this.ckItalic.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckItalic.Location = new System.Drawing.Point(108, 46);
            this.ckItalic.Name = "ckItalic";
            this.ckItalic.Size = new System.Drawing.Size(51, 21);
            this.ckItalic.TabIndex = 38;
            this.ckItalic.Text = "倾斜";
            this.ckItalic.UseVisualStyleBackColor = true;
            this.ckItalic.CheckedChanged += new System.EventHandler(this.ckItalic_CheckedChanged);
            // 
            // ckBold
            // 
            this.ckBold.AutoSize = true;
            this.ckBold.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckBold.Location = new System.Drawing.Point(46, 47);
            this.ckBold.Name = "ckBold";
            this.ckBold.Size = new System.Drawing.Size(51, 21);
            this.ckBold.TabIndex = 37;
            this.ckBold.Text = "加粗";
            this.ckBold.UseVisualStyleBackColor = true;
            this.ckBold.CheckedChanged += new System.EventHandler(this.ckBold_CheckedChanged);
            // 
            // cbFonts
            // 
            this.cbFonts.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbFonts.FormattingEnabled = true;
            this.cbFonts.Location = new System.Drawing.Point(47, 17);
            this.cbFonts.Name = "cbFonts";
            this.cbFonts.Size = new System.Drawing.Size(121, 25);
            this.cbFonts.TabIndex = 34;
            this.cbFonts.DropDownClosed += new System.EventHandler(this.cbFonts_DropDownClosed);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(6, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 20);
            this.label5.TabIndex = 35;
            this.label5.Text = "字体:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(174, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 20);
            this.label6.TabIndex = 36;
            this.label6.Text = "字号:";
            // 
            // groupFontZoom
            // 
            this.groupFontZoom.Controls.Add(this.ckFontAutoZoom);
            this.groupFontZoom.Controls.Add(this.label10);
            this.groupFontZoom.Controls.Add(this.numFontZoom);
            this.groupFontZoom.Enabled = false;
            this.groupFontZoom.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupFontZoom.Location = new System.Drawing.Point(480, 3);
            this.groupFontZoom.Name = "groupFontZoom";
            this.groupFontZoom.Size = new System.Drawing.Size(200, 84);
            this.groupFontZoom.TabIndex = 38;
            this.groupFontZoom.TabStop = false;
            this.groupFontZoom.Text = "自动缩放字号";
            // 
            // ckFontAutoZoom
            // 
            this.ckFontAutoZoom.AutoSize = true;
            this.ckFontAutoZoom.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckFontAutoZoom.Location = new System.Drawing.Point(11, 15);
            this.ckFontAutoZoom.Name = "ckFontAutoZoom";
            this.ckFontAutoZoom.Size = new System.Drawing.Size(75, 21);
            this.ckFontAutoZoom.TabIndex = 7;
            this.ckFontAutoZoom.Text = "自动缩放";
            this.ckFontAutoZoom.UseVisualStyleBackColor = true;
            this.ckFontAutoZoom.CheckedChanged += new System.EventHandler(this.ckNoFontZoom_CheckedChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(6, 40);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(96, 20);
            this.label10.TabIndex = 34;
            this.label10.Text = "缩放最小字号:";
            // 
            // numFontZoom
            // 
            this.numFontZoom.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numFontZoom.Location = new System.Drawing.Point(102, 39);
            this.numFontZoom.Minimum = new decimal(new int[] { 6, 0, 0, 0 });
            this.numFontZoom.Name = "numFontZoom";
            this.numFontZoom.Size = new System.Drawing.Size(51, 25);
            this.numFontZoom.TabIndex = 35;
            this.numFontZoom.Value = new decimal(new int[] { 6, 0, 0, 0 });
            // 
            // groupFontBreak
            // 
            this.groupFontBreak.Controls.Add(this.ckBreakForce);
            this.groupFontBreak.Controls.Add(this.label7);
            this.groupFontBreak.Controls.Add(this.numBreaks);
            this.groupFontBreak.Controls.Add(this.label8);
            this.groupFontBreak.Enabled = false;
            this.groupFontBreak.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupFontBreak.Location = new System.Drawing.Point(296, 3);
            this.groupFontBreak.Name = "groupFontBreak";
            this.groupFontBreak.Size = new System.Drawing.Size(182, 84);
            this.groupFontBreak.TabIndex = 37;
            this.groupFontBreak.TabStop = false;
            this.groupFontBreak.Text = "强制换行";
            // 
            // ckBreakForce
            // 
            this.ckBreakForce.AutoSize = true;
            this.ckBreakForce.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckBreakForce.Location = new System.Drawing.Point(12, 16);
            this.ckBreakForce.Name = "ckBreakForce";
            this.ckBreakForce.Size = new System.Drawing.Size(75, 21);
            this.ckBreakForce.TabIndex = 7;
            this.ckBreakForce.Text = "强制换行";
            this.ckBreakForce.UseVisualStyleBackColor = true;
            this.ckBreakForce.CheckedChanged += new System.EventHandler(this.ckNOWordBreak_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(6, 39);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 20);
            this.label7.TabIndex = 34;
            this.label7.Text = "超过:";
            // 
            // numBreaks
            // 
            this.numBreaks.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numBreaks.Location = new System.Drawing.Point(47, 38);
            this.numBreaks.Name = "numBreaks";
            this.numBreaks.Size = new System.Drawing.Size(51, 25);
            this.numBreaks.TabIndex = 35;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(98, 40);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 20);
            this.label8.TabIndex = 36;
            this.label8.Text = "字强制换行";
            // 
            // btApplyFont
            // 
            this.btApplyFont.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.btApplyFont.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btApplyFont.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btApplyFont.Location = new System.Drawing.Point(712, 35);
            this.btApplyFont.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btApplyFont.Name = "btApplyFont";
            this.btApplyFont.Size = new System.Drawing.Size(90, 28);
            this.btApplyFont.TabIndex = 32;
            this.btApplyFont.Text = "应用";
            this.btApplyFont.UseVisualStyleBackColor = false;
            this.btApplyFont.Click += new System.EventHandler(this.btApplyFont_Click);
            // 
            // FormDesignMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1155, 626);
            this.Controls.Add(this.panelTemplate);
            this.Controls.Add(this.tabMove);
            this.Controls.Add(this.panelHead);
            this.KeyPreview = true;
            this.Name = "FormDesignMain";
            this.Text = "模版打印细节调整[示例软件]";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDesignMain_FormClosing);
            this.Load += new System.EventHandler(this.FormDesignMain_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormDesignMain_KeyDown);
            this.panelTemplate.ResumeLayout(false);
            this.panelTemplate.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panelleft.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panelHead.ResumeLayout(false);
            this.panelHead.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).EndInit();
            this.tabMove.ResumeLayout(false);
            this.tabMoveXY.ResumeLayout(false);
            this.tabMoveXY.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarStep)).EndInit();
            this.tabFont.ResumeLayout(false);
            this.groupFont.ResumeLayout(false);
            this.groupFont.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFontSize)).EndInit();
            this.groupFontZoom.ResumeLayout(false);
            this.groupFontZoom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFontZoom)).EndInit();
            this.groupFontBreak.ResumeLayout(false);
            this.groupFontBreak.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBreaks)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox panelTemplate;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panelleft;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox panelHead;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelBillBody;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.NumericUpDown numHeight;
        private System.Windows.Forms.NumericUpDown numWidth;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox templateFile;
        private System.Windows.Forms.Button btSaveTemplate;
        private System.Windows.Forms.TextBox templateRefID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ToolStripStatusLabel tsmLabelSeleted;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TrackBar trackBarStep;
        private System.Windows.Forms.Button btMoveDown;
        private System.Windows.Forms.Button btMoveUp;
        private System.Windows.Forms.Button btMoveRight;
        private System.Windows.Forms.Button btMoveLeft;
        private System.Windows.Forms.TabControl tabMove;
        private System.Windows.Forms.TabPage tabMoveXY;
        private System.Windows.Forms.TabPage tabFont;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem TSMSelectAll;
        private System.Windows.Forms.ToolStripMenuItem tsmSelectNor;
        private System.Windows.Forms.ToolStripMenuItem tsmSelectClear;
        private System.Windows.Forms.Button btApplyFont;
        private System.Windows.Forms.Button btHeightMinus;
        private System.Windows.Forms.Button btHeightAdd;
        private System.Windows.Forms.Button btWidthMinus;
        private System.Windows.Forms.Button btWidthAdd;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numBreaks;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btAlign2Bottom;
        private System.Windows.Forms.Button btAlign2Top;
        private System.Windows.Forms.Button btAlign2Right;
        private System.Windows.Forms.Button btAlign2Left;
        private System.Windows.Forms.GroupBox groupFontZoom;
        private System.Windows.Forms.CheckBox ckFontAutoZoom;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown numFontZoom;
        private System.Windows.Forms.GroupBox groupFontBreak;
        private System.Windows.Forms.CheckBox ckBreakForce;
        private System.Windows.Forms.GroupBox groupFont;
        private System.Windows.Forms.NumericUpDown numFontSize;
        private System.Windows.Forms.CheckBox ckUnderline;
        private System.Windows.Forms.CheckBox ckItalic;
        private System.Windows.Forms.CheckBox ckBold;
        private System.Windows.Forms.ComboBox cbFonts;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbStep;
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private System.Windows.Forms.ToolStripMenuItem tsmAddItem;
        private System.Windows.Forms.ToolStripMenuItem TSMNewLabel;
        private System.Windows.Forms.ToolStripMenuItem tsmNewLine;
        private System.Windows.Forms.ToolStripMenuItem tsmNewCodeBar;
        private System.Windows.Forms.ToolStripMenuItem tsmNewImage;
        private System.Windows.Forms.ToolStripMenuItem tsmNewRectangle;
        private System.Windows.Forms.ToolStripMenuItem tsmDeleteItem;
        private System.Windows.Forms.ToolStripMenuItem mItemProperty;
        private System.Windows.Forms.ToolStripMenuItem mCloneItem;
        private System.Windows.Forms.ToolStripMenuItem tsmCheckBox;
        private System.Windows.Forms.ToolStripMenuItem tsmUp;
        private System.Windows.Forms.ToolStripMenuItem tsmNewLabelCode;
        private System.Windows.Forms.ToolStripStatusLabel tsmMsg;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmDown;
    }
}
