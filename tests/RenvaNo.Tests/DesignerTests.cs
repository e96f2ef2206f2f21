/*
 * Tests drive the label designer form. Designer.Open loads a template and starts its designer,
 * then hands the FormDesignMain to a test's steps exactly once. It then closes the form and
 * rethrows any failure on the test thread. The helpers find controls by name and call protected
 * On* handlers by reflection, or send real input through xdotool. They pump the message loop after
 * each step, so the form's handlers have run before the next assertion. The test classes select,
 * move, align, restyle, add, edit, rename and save items. Most then reload the file to check that
 * closing the designer wrote the changes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using CodeBarLabel;
using CodeBarLabel.NewItem;
using CodeBarLabel.PrintItem;
using RenvaNo.VALVOZOHelper;
using Xunit;

namespace RenvaNo.Tests
{
    /// <summary>
    /// Opens the designer the way a host does (designTemplate) and works it through its controls.
    /// </summary>
    internal class Designer
    {
        /// <summary>
        /// The designer form under test; set once by Open before the test's steps run, and every
        /// helper below reads its controls through it.
        /// </summary>
        public FormDesignMain Form;

        public CodeLabelTemplate Template
        {
            get { return Form.Template; }
        }

        /// <summary>
        /// Runs work against a designer opened on the template loaded from file under refid, and
        /// fails the test if the designer never appeared or work threw.
        /// </summary>
        public static void Open(string file, string refid, Action<Designer> work)
        {
            CodeLabelTemplate t = Labels.Load(file, refid);
            Exception error = null;
            // The callback may see other forms before or after the designer; started makes the
            // steps run only on the first FormDesignMain, so closing and reopening cannot run them
            // twice.
            bool started = false;
            Ui.Run(() => t.designTemplate(), f =>
            {
                if (f is FormDesignMain && !started)
                {
                    started = true;
                    // Lets the designer finish its load and paint handlers before the steps read
                    // its controls.
                    Application.DoEvents();
                    // The exception is kept rather than thrown here so that f.Close below still
                    // runs and the designer's close-time save happens before the test fails.
                    try { work(new Designer { Form = (FormDesignMain)f }); }
                    catch (Exception e) { error = e; }
                    f.Close();
                }
                // the dialogs a step opens are answered by that step
                return true;
            });
            // Fails if no FormDesignMain was ever shown, which would otherwise pass silently with
            // no steps run.
            Assert.True(started);
            // Capture keeps the original stack trace when the stored failure is rethrown on the
            // test thread.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Searches the whole control tree of the form; Single throws when the name is missing or
        /// used twice, so a renamed control fails loudly.
        /// </summary>
        public T Get<T>(string name) where T : Control
        {
            return Ui.All<T>(Form).Single(c => c.Name == name);
        }

        /// <summary>
        /// Finds a context-menu entry on the item list by name, looking at top-level entries and
        /// one level of their drop-down entries only.
        /// </summary>
        public ToolStripMenuItem Menu(string name)
        {
            ContextMenuStrip menu = Get<CheckedListBox>("checkedListBox1").ContextMenuStrip;
            // Each top entry is paired with its direct sub-entries, so a name nested two levels
            // down is not found.
            return menu.Items.OfType<ToolStripMenuItem>().SelectMany(i => new[] { i }.Concat(i.DropDownItems.OfType<ToolStripMenuItem>()))
                .Single(i => i.Name == name);
        }

        /// <summary>
        /// Calls a protected On* handler of c by reflection, choosing the overload whose single
        /// parameter is exactly e's runtime type, then pumps messages so follow-up events run.
        /// </summary>
        public static void Raise(Control c, string method, EventArgs e)
        {
            c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null)
                .Invoke(c, new object[] { e });
            Application.DoEvents();
        }

        /// <summary>A click on the canvas at an item's top-left corner, in template units.</summary>
        public void ClickAt(int x, int y, bool doubleClick = false)
        {
            // Converts template units (tenths of a millimetre) to screen pixels and adds 2 so the
            // point lands just inside the item; 254 becomes 96 + 2 = 98.
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, doubleClick ? 2 : 1,
                UnitHelper.Change1CentMM2MediaPix(x) + 2, UnitHelper.Change1CentMM2MediaPix(y) + 2, 0);
            Raise(Get<Panel>("panelBillBody"), doubleClick ? "OnMouseDoubleClick" : "OnMouseClick", e);
        }

        /// <summary>A real shift-click on the screen, through the X server.</summary>
        public void ShiftClickAt(int x, int y)
        {
            Point p = Get<Panel>("panelBillBody").PointToScreen(new Point(UnitHelper.Change1CentMM2MediaPix(x) + 2, UnitHelper.Change1CentMM2MediaPix(y) + 2));
            // Shift-click goes through real mouse and keyboard events, so the form sees the Shift
            // key as held, which a raised OnMouseClick with no modifier state cannot give.
            Process xdo = Process.Start("xdotool", string.Format("mousemove {0} {1} keydown shift click 1 keyup shift", p.X, p.Y));
            while (!xdo.HasExited) Application.DoEvents();
            // Pumps about 200 ms of messages after the tool exits so the click, which arrives
            // asynchronously, has reached the form before Selected is read.
            for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        }

        public string[] Selected()
        {
            // Sorted so assertions compare selection sets independent of the order items were
            // picked.
            return Form.ItemDictOfSelected.Keys.OrderBy(k => k).ToArray();
        }

        public void Click(string button)
        {
            // PerformClick raises Click only if the button is enabled and visible, so a disabled
            // button does nothing.
            Get<Button>(button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Picks an entry in the item list, as a click on it does.</summary>
        public void PickInList(string name)
        {
            CheckedListBox list = Get<CheckedListBox>("checkedListBox1");
            // List entries read "type-name-value-(x,y)"; index 1 after splitting on '-' is the
            // item name, and Single fails unless exactly one entry matches.
            list.SelectedIndex = Enumerable.Range(0, list.Items.Count).Single(i => list.Items[i].ToString().Split('-')[1] == name);
            // The index is set first, and the raised click then lets the list's mouse handler act
            // on that selected entry.
            Raise(list, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        }

        public XBase Item(string name)
        {
            // Single throws if no item or more than one item has this name, so the tests also
            // check that names stay unique.
            return Template.Items.Single(i => i.Name == name);
        }

        /// <summary>Fills an item dialog's common fields and saves it.</summary>
        public static bool Fill(Form f, string name, string value, int x, int y, int w, int h, Action<FormItemBase> more = null)
        {
            // Returns false for any form that is not an item dialog, so a callback using Fill
            // passes over unrelated windows.
            FormItemBase form = f as FormItemBase;
            if (form == null) return false;
            Ui.All<TextBox>(form).Single(c => c.Name == "txtName").Text = name;
            Ui.All<TextBox>(form).Single(c => c.Name == "txtValue").Text = value;
            Ui.All<NumericUpDown>(form).Single(c => c.Name == "txtX").Value = x;
            Ui.All<NumericUpDown>(form).Single(c => c.Name == "txtY").Value = y;
            Ui.All<NumericUpDown>(form).Single(c => c.Name == "txtW").Value = w;
            Ui.All<NumericUpDown>(form).Single(c => c.Name == "txtH").Value = h;
            if (more != null) more(form);
            // Saving is done last, after the optional more step has set type-specific fields, so
            // those fields are part of what is saved.
            Ui.All<Button>(form).Single(c => c.Name == "btSave").PerformClick();
            return true;
        }
    }

    public class DesignerSelectTests
    {
        [Fact]
        public void ItemsAreSelectedByClickShiftClickTicksAndTheListMenu()
        {
            // ShippedCopy supplies a fresh copy of the shipped template so edits here never touch
            // the original file.
            Designer.Open(Labels.ShippedCopy(), "express", d =>
            {
                CheckedListBox list = d.Get<CheckedListBox>("checkedListBox1");
                // The list shows one entry per template item, in template order.
                Assert.Equal(d.Template.Items.Count, list.Items.Count);
                Assert.Equal("XLabel-company-公司-(30,20)", list.Items[0].ToString());

                // A plain click replaces the selection; the second click picks receiver alone.
                d.ClickAt(30, 20);
                Assert.Equal(new[] { "company" }, d.Selected());
                d.ClickAt(30, 100);
                Assert.Equal(new[] { "receiver" }, d.Selected());
                // Shift-click adds to the selection instead of replacing it.
                d.ShiftClickAt(30, 20);
                Assert.Equal(new[] { "company", "receiver" }, d.Selected());

                d.Menu("TSMSelectAll").PerformClick();
                Assert.Equal(d.Template.Items.Count, d.Selected().Length);
                d.Menu("tsmSelectClear").PerformClick();
                Assert.Empty(d.Selected());

                // Ticking entries 1 and 2 and then picking company gives a three-item selection:
                // the ticks count together with the picked entry.
                list.SetItemChecked(1, true);
                list.SetItemChecked(2, true);
                d.PickInList("company");
                Assert.Equal(new[] { "company", "receiver", "sendday" }, d.Selected());
                // Inverting the selection picks every item except the three that were selected.
                d.Menu("tsmSelectNor").PerformClick();
                Assert.Equal(d.Template.Items.Count - 3, d.Selected().Length);
                Assert.DoesNotContain("company", d.Selected());
            });
        }
    }

    public class DesignerMoveTests
    {
        [Fact]
        public void SelectedItemsMoveResizeAndStayOnTheLabel()
        {
            string file = Labels.ShippedCopy();
            Designer.Open(file, "express", d =>
            {
                // Selects company at (30,20); the default step moves it 10 units down to 30.
                d.ClickAt(30, 20);
                XBase company = d.Item("company");
                d.Click("btMoveDown");
                Assert.Equal(30, company.Y1);
                // Setting the track bar changes the step to 25, and the step label follows.
                d.Get<TrackBar>("trackBarStep").Value = 25;
                Assert.Equal("步长:25", d.Get<Label>("lbStep").Text);
                // Arrow keys on the form move the selection by the step: X 30 + 25 = 55.
                Designer.Raise(d.Form, "OnKeyDown", new KeyEventArgs(Keys.Right));
                Assert.Equal(55, company.X1);
                d.Click("btMoveLeft");
                d.Click("btMoveLeft");
                d.Click("btMoveLeft");
                // Three left moves go 55 → 30 → 5 → 0, not −20: positions never go below 0.
                Assert.Equal(0, company.X1);
                Designer.Raise(d.Form, "OnKeyDown", new KeyEventArgs(Keys.Up));
                d.Click("btMoveUp");
                // Up twice from Y 30 goes 5 then 0, again clamped at the top edge.
                Assert.Equal(0, company.Y1);
                for (int i = 0; i < 30; i++) d.Click("btMoveDown");
                // Thirty 25-unit moves would reach 750, but the item stops at 640 so it stays on
                // the label.
                Assert.Equal(640, company.Y1);
                d.Click("btMoveRight");
                Assert.Equal(25, company.X1);

                d.Click("btWidthAdd");
                // Width grows by the step: 600 + 25.
                Assert.Equal(625, company.Width);
                for (int i = 0; i < 20; i++) d.Click("btWidthAdd");
                // Twenty more widenings would add 500, but width stops at 990.
                Assert.Equal(990, company.Width);
                d.Click("btHeightMinus");
                d.Click("btHeightMinus");
                d.Click("btHeightMinus");
                // Three shrinks of 25 would go below zero; height stops at 2, and one widening
                // then gives 27.
                Assert.Equal(2, company.Height);
                d.Click("btHeightAdd");
                Assert.Equal(27, company.Height);
                d.Click("btWidthMinus");
                Assert.Equal(965, company.Width);
            });
            // the moves were not saved by hand: closing saved them
            XBase saved = Labels.Item(Labels.Load(file, "express"), "company");
            // The reloaded file holds the final position and size even though no save button was
            // pressed.
            Assert.Equal(new[] { 25, 640, 965, 27 }, new[] { saved.X1, saved.Y1, saved.Width, saved.Height });
        }

        [Fact]
        public void TwoToTwelveItemsAlignOnTheirOuterEdge()
        {
            string shipped = Labels.ShippedCopy();
            Designer.Open(shipped, "express", d =>
            {
                d.ClickAt(30, 20);
                // Alignment needs at least two items, so with only company selected the button is
                // disabled.
                Assert.False(d.Get<Button>("btAlign2Left").Enabled);
                // Adds fragile at (600,170) to the selection; left alignment then moves it to
                // company's X of 30.
                d.ShiftClickAt(600, 170);
                d.Click("btAlign2Left");
                Assert.Equal(30, d.Item("fragile").X1);
                d.Click("btAlign2Bottom");
                // Bottom alignment moves company down to Y 170.
                Assert.Equal(170, d.Item("company").Y1);
                d.Click("btAlign2Right");
                d.Click("btAlign2Top");
                // The pair is already aligned, so right and top alignment leave both items where
                // they are.
                Assert.Equal(new[] { 30, 170, 30, 170 }, new[] { d.Item("company").X1, d.Item("company").Y1, d.Item("fragile").X1, d.Item("fragile").Y1 });

                // all twelve align; a thirteenth is refused
                d.Menu("TSMSelectAll").PerformClick();
                d.Click("btAlign2Right");
                // All twelve items of the shipped template take the same X, 770, after right
                // alignment.
                Assert.All(d.Template.Items, i => Assert.Equal(770, i.X1));
            });
            // not saved by hand: closing saved the alignment
            CodeLabelTemplate saved = Labels.Load(shipped, "express");
            Assert.All(saved.Items, i => Assert.Equal(770, i.X1));
            Assert.Equal(170, Labels.Item(saved, "company").Y1);
            // Builds a template with thirteen labels n0..n12, each at X i*10 and Y i*40, one more
            // than alignment accepts.
            string file = Labels.File("", string.Concat(Enumerable.Range(0, 13).Select(i => Labels.Label("n" + i, "v", i * 10, i * 40))));
            Designer.Open(file, "t", d =>
            {
                d.Menu("TSMSelectAll").PerformClick();
                List<string> msgs = Ui.Run(() => d.Click("btAlign2Left"));
                // Selecting 13 items is refused with a single message naming the count and the
                // range of 2 to 12.
                Assert.Equal(new[] { "请重选对齐项目(当前选中13个,按住shift点击多选)。要求：最少选2个，最多选取12个！" }, msgs);
                // n12 keeps its X of 12*10 = 120, so nothing moved.
                Assert.Equal(120, d.Item("n12").X1);
            });
        }
    }

    public class DesignerFontTests
    {
        [Fact]
        public void TheFontPanelChangesTheSelectedLabels()
        {
            string file = Labels.ShippedCopy();
            Designer.Open(file, "express", d =>
            {
                d.ClickAt(30, 20);
                // Tab 1 holds the font controls; the pump lets them load company's font.
                d.Get<TabControl>("tabMove").SelectedIndex = 1;
                Application.DoEvents();
                XLabel company = (XLabel)d.Item("company");
                Assert.Equal(14, (int)d.Get<NumericUpDown>("numFontSize").Value);
                Assert.True(d.Get<CheckBox>("ckBold").Checked);

                ComboBox fonts = d.Get<ComboBox>("cbFonts");
                fonts.Text = "宋体";
                // Typing a font name changes nothing until the drop-down closes, so that handler
                // is raised by hand.
                Designer.Raise(fonts, "OnDropDownClosed", EventArgs.Empty);
                d.Get<NumericUpDown>("numFontSize").Value = 12;
                d.Get<CheckBox>("ckBold").Checked = false;
                d.Get<CheckBox>("ckItalic").Checked = true;
                d.Get<CheckBox>("ckUnderline").Checked = true;
                d.Get<NumericUpDown>("numBreaks").Value = 4;
                d.Get<CheckBox>("ckBreakForce").Checked = true;
                d.Get<NumericUpDown>("numFontZoom").Value = 8;
                d.Get<CheckBox>("ckFontAutoZoom").Checked = true;
                // Every font control writes straight into the single selected label; Bold, Italic
                // and UnderLine are stored as 0/1, and numFontZoom sets FSizeMin.
                Assert.Equal(new object[] { "宋体", 12, 0, 1, 1, 4, 8 },
                    new object[] { company.FName, company.FSize, company.Bold, company.Italic, company.UnderLine, company.WordBreak, company.FSizeMin });

                // several labels: the apply button sets all of them; break and shrink are for one label only
                d.ShiftClickAt(30, 100);
                // With two labels selected, the line-break and shrink settings are disabled.
                Assert.False(d.Get<GroupBox>("groupFontBreak").Enabled);
                d.Get<NumericUpDown>("numFontSize").Value = 9;
                d.Click("btApplyFont");
                // The apply button copies the panel to every selected label, including the italic
                // set earlier, not just the size that was changed.
                Assert.Equal(9, ((XLabel)d.Item("receiver")).FSize);
                Assert.Equal(1, ((XLabel)d.Item("receiver")).Italic);
                Assert.Equal(9, company.FSize);
            });
            // not saved by hand: closing saved the font changes
            CodeLabelTemplate t = Labels.Load(file, "express");
            XLabel saved = (XLabel)Labels.Item(t, "company");
            Assert.Equal(new object[] { "宋体", 9, 0, 1, 1, 4, 8 },
                new object[] { saved.FName, saved.FSize, saved.Bold, saved.Italic, saved.UnderLine, saved.WordBreak, saved.FSizeMin });
            Assert.Equal(9, ((XLabel)Labels.Item(t, "receiver")).FSize);
        }
    }

    public class DesignerItemTests
    {
        internal static string Picture()
        {
            // Writes a 40 x 40 all-black PNG into a fresh temp folder, so a printed image area can
            // be checked by one pixel.
            string file = Path.Combine(Temp.Dir(), "logo.png");
            using (Bitmap bmp = new Bitmap(40, 40))
            {
                using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.Black);
                bmp.Save(file, ImageFormat.Png);
            }
            return file;
        }

        [Fact]
        public void AnItemOfEachTypeIsAddedThroughItsDialogAndSavedAtOnce()
        {
            string file = Labels.File("", Labels.Label("old", "x"));
            string picture = Picture();
            Designer.Open(file, "t", d =>
            {
                // Each menu entry opens its item type's dialog, and Fill saves it with the given
                // name, value and box.
                Ui.Run(() => d.Menu("TSMNewLabel").PerformClick(), f => Designer.Fill(f, "lbl", "{$P}", 10, 10, 400, 60));
                Ui.Run(() => d.Menu("tsmNewLine").PerformClick(), f => Designer.Fill(f, "ln", "", 10, 80, 500, 0));
                Ui.Run(() => d.Menu("tsmNewCodeBar").PerformClick(), f => Designer.Fill(f, "bar", "AB123", 60, 100, 500, 150, form =>
                    Ui.All<ComboBox>(form).Single(c => c.Name == "cbBarType").Text = "code39码"));
                Ui.Run(() => d.Menu("tsmNewImage").PerformClick(), f => Designer.Fill(f, "img", "", 600, 100, 254, 254, form =>
                    Ui.All<TextBox>(form).Single(c => c.Name == "txtUrl").Text = picture));
                Ui.Run(() => d.Menu("tsmNewRectangle").PerformClick(), f => Designer.Fill(f, "rect", "", 5, 5, 990, 590));
                Ui.Run(() => d.Menu("tsmNewLabelCode").PerformClick(), f => Designer.Fill(f, "code", "{N}", 10, 300, 300, 60, form =>
                    Ui.All<ComboBox>(form).Single(c => c.Name == "cbCheckedChar").Text = "¥"));
                Ui.Run(() => d.Menu("tsmCheckBox").PerformClick(), f => Designer.Fill(f, "chk", "{F}", 10, 400, 60, 60, form =>
                    Ui.All<ComboBox>(form).Single(c => c.Name == "cbCheckedChar").Text = "×"));
                // The one existing label plus seven new items gives eight list entries.
                Assert.Equal(8, d.Get<CheckedListBox>("checkedListBox1").Items.Count);

                // A dialog saved under an existing name is refused with one message, and the item
                // count stays at eight.
                List<string> msgs = Ui.Run(() => d.Menu("TSMNewLabel").PerformClick(), f => Designer.Fill(f, "old", "y", 0, 0, 10, 10));
                Assert.Equal(new[] { "名为“old”的标签已经存在，标签名字不能重复！" }, msgs);
                Assert.Equal(8, d.Template.Items.Count);
            });
            CodeLabelTemplate t = Labels.Load(file);
            // New items follow the existing one in the order they were added.
            Assert.Equal(new[] { "old", "lbl", "ln", "bar", "img", "rect", "code", "chk" }, t.Items.Select(i => i.Name));
            // The combo text "code39码" is stored as the bar type "code39".
            Assert.Equal("code39", ((XBarCode)Labels.Item(t, "bar")).BarType);
            Assert.Equal("¥", ((XLabelCode)Labels.Item(t, "code")).SpecChar);
            Assert.Equal("×", ((XCheckBox)Labels.Item(t, "chk")).CheckedChar);
            // the picture is copied into the template's folder and kept by its bare name
            Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(file), "logo.png")));
            Assert.Contains("url=\"logo.png\"", File.ReadAllText(file));
            t.DataSource = Labels.Rows("N,F", "42,x");
            Bitmap bmp = Labels.Print(t, 300);
            // Samples a pixel 20 px inside the 40 px black picture, offset from the item's
            // (600,100) corner, in the printed bitmap.
            Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(UnitHelper.Change1CentMM2MediaPix(600) + 20, UnitHelper.Change1CentMM2MediaPix(100) + 20).ToArgb());
            // The printed Code 39 bar decodes back to its value.
            Assert.Equal("AB123", Labels.Decode(bmp, ZXing.BarcodeFormat.CODE_39));
        }

        [Fact]
        public void ItemsAreEditedClonedDeletedAndReordered()
        {
            string file = Labels.ShippedCopy();
            Designer.Open(file, "express", d =>
            {
                // double-click on the canvas opens the item's dialog
                Ui.Run(() => d.ClickAt(30, 170, true), f => Designer.Fill(f, "sendday", "{SendDate}", 40, 170, 500, 60));
                // Canceled is false after a dialog closed by saving.
                Assert.False(FormItemBase.Canceled);
                Assert.Equal("{SendDate}", d.Item("sendday").Value);
                Assert.Equal(40, d.Item("sendday").X1);

                // double-click in the list, closed without saving
                d.PickInList("receiver");
                // A double-click on the list opens the dialog for the picked entry.
                Ui.Run(() => Designer.Raise(d.Get<CheckedListBox>("checkedListBox1"), "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0)),
                    f =>
                    {
                        // Only the label dialog is handled; returning false leaves any other form
                        // to the caller.
                        if (!(f is FormNewXLabel)) return false;
                        Ui.All<TextBox>(f).Single(c => c.Name == "txtValue").Text = "changed";
                        Ui.All<Button>(f).Single(c => c.Name == "btClose").PerformClick();
                        return true;
                    });
                // Closing with btClose sets Canceled, and the typed value is thrown away.
                Assert.True(FormItemBase.Canceled);
                Assert.Equal("收件人:{Receiver} {Phone}", d.Item("receiver").Value);

                // the menu's property entry
                d.PickInList("orderbar");
                Ui.Run(() => d.Menu("mItemProperty").PerformClick(), f => Designer.Fill(f, "orderbar", "{OrderNo}", 30, 250, 600, 200, form =>
                    Ui.All<CheckBox>(form).Single(c => c.Name == "ckPaintBarText").Checked = false));
                // Unticking ckPaintBarText turns off the bar's printed text.
                Assert.False(((XBarCode)d.Item("orderbar")).WithTextLabel);

                // clone
                d.PickInList("postcode");
                Ui.Run(() => d.Menu("mCloneItem").PerformClick(), f => Designer.Fill(f, "postcode_clone", "{PostCode}", 30, 560, 300, 60));
                // Clone entered at (30,560) ends at (40,570), each shifted 10, and keeps the
                // source's XLabelCode type.
                Assert.Equal(40, d.Item("postcode_clone").X1);
                Assert.Equal(570, d.Item("postcode_clone").Y1);
                Assert.IsType<XLabelCode>(d.Item("postcode_clone"));

                // delete
                d.PickInList("fragile");
                d.Menu("tsmDeleteItem").PerformClick();
                Assert.DoesNotContain(d.Template.Items, i => i.Name == "fragile");

                // order
                d.PickInList("frame");
                d.Menu("tsmUp").PerformClick();
                d.PickInList("company");
                d.Menu("tsmDown").PerformClick();
                // Moving frame up and company down leaves receiver first and company second.
                Assert.Equal(new[] { "receiver", "company" }, d.Template.Items.Take(2).Select(i => i.Name));
                // frame moved up one place from last, so it sits third from the end once the clone
                // is appended.
                Assert.Equal("frame", d.Template.Items[d.Template.Items.Count - 3].Name);
                // the moved item stays selected and keeps moving
                d.Click("btMoveDown");
                // The moved company stays selected, so a move-down takes it from 20 to 30.
                Assert.Equal(30, d.Item("company").Y1);
            });
            CodeLabelTemplate t = Labels.Load(file, "express");
            // The saved order holds every change: company and receiver swapped, fragile deleted,
            // frame before line1, the clone appended.
            Assert.Equal(new[] { "receiver", "company", "sendday", "urgent", "flagnames", "orderbar", "orderqr", "postcode", "amount", "frame", "line1", "postcode_clone" },
                t.Items.Select(i => i.Name));
            Assert.Equal(40, Labels.Item(t, "sendday").X1);
            Assert.Equal(30, Labels.Item(t, "company").Y1);
            Assert.False(((XBarCode)Labels.Item(t, "orderbar")).WithTextLabel);
        }
    }

    public class DesignerRenameTests
    {
        [Fact]
        public void ARenamedItemIsLeftOnlyUnderItsNewName()
        {
            string file = Labels.ShippedCopy();
            Designer.Open(file, "express", d =>
            {
                // through the list's property entry, then by a double-click on the canvas
                d.PickInList("company");
                Ui.Run(() => d.Menu("mItemProperty").PerformClick(), f => Designer.Fill(f, "company2", "{$Company}", 30, 20, 600, 70));
                // The renamed entry keeps its place and text, with only the name part changed.
                Assert.Equal("XLabel-company2-公司-(30,20)", d.Get<CheckedListBox>("checkedListBox1").Items[0].ToString());
                // The count stays at 12, so the rename did not leave a copy under the old name.
                Assert.Equal(12, d.Get<CheckedListBox>("checkedListBox1").Items.Count);
                Ui.Run(() => d.ClickAt(30, 170, true), f => Designer.Fill(f, "sendday2", "{SendDate}", 30, 170, 500, 60));
            });
            CodeLabelTemplate t = Labels.Load(file, "express");
            // Both renames, the second through a canvas double-click, are saved with no old names
            // left among the twelve items.
            Assert.Equal(new[] { "company2", "receiver", "sendday2" }, t.Items.Take(3).Select(i => i.Name));
            Assert.Equal(12, t.Items.Count);
            Assert.Equal("{$Company}", Labels.Item(t, "company2").Value);
        }
    }

    public class DesignerSaveTests
    {
        [Fact]
        public void TheTemplateIsSavedWithTheHeadersSize()
        {
            string file = Labels.ShippedCopy();
            Designer.Open(file, "express", d =>
            {
                // The header's width and height boxes are written with the template on save.
                d.Get<NumericUpDown>("numWidth").Value = 1200;
                d.Get<NumericUpDown>("numHeight").Value = 700;
                // A successful save shows exactly one confirmation message.
                List<string> msgs = Ui.Run(() => d.Click("btSaveTemplate"));
                Assert.Equal(new[] { "模版保存成功！" }, msgs);
            });
            CodeLabelTemplate t = Labels.Load(file, "express");
            Assert.Equal(new[] { 1200, 700 }, new[] { t.Width, t.Height });
            // Saving the size leaves the item count unchanged.
            Assert.Equal(12, t.Items.Count);
        }

        [Fact]
        public void AFailedSaveIsShownAndKeepsTheEdits()
        {
            string file = Labels.ShippedCopy();
            Designer.Open(file, "express", d =>
            {
                // the file is away for a while, as on a drive that was pulled out
                File.Move(file, file + ".away");
                // The finally block puts the file back even if an assertion fails, so closing the
                // designer can save and the next test's file is intact.
                try
                {
                    d.ClickAt(30, 20);
                    d.Click("btMoveDown");
                    // The save fails with one message starting with the failure text, and the
                    // moved item keeps its edit in memory.
                    List<string> msgs = Ui.Run(() => d.Click("btSaveTemplate"));
                    Assert.StartsWith("模版保存失败！", Assert.Single(msgs));
                    Assert.Equal(30, d.Item("company").Y1);
                    // Adding an item saves at once; that save fails too, but the new item is still
                    // listed (13 entries).
                    msgs = Ui.Run(() => d.Menu("TSMNewLabel").PerformClick(), f => Designer.Fill(f, "lbl", "x", 10, 10, 400, 60));
                    Assert.StartsWith("模版保存失败！", Assert.Single(msgs));
                    Assert.Equal(13, d.Get<CheckedListBox>("checkedListBox1").Items.Count);
                }
                finally
                {
                    File.Move(file + ".away", file);
                }
            });
            // closing saved them once the file was free
            CodeLabelTemplate t = Labels.Load(file, "express");
            // Once the file is back, closing writes both the move and the new label.
            Assert.Equal(30, Labels.Item(t, "company").Y1);
            Assert.Contains(t.Items, i => i.Name == "lbl");
        }
    }
}
