/*
 * Exercises a label template engine end to end. The Labels helpers write template XML into
 * temporary folders, load it into CodeLabelTemplate by refid, fill DataSource from comma-split
 * strings, and render each label onto a white 400-pixel-wide bitmap. Tests then check each item's
 * PrintText, count dark pixels in chosen rectangles, or decode barcodes with ZXing. Host params
 * may be added before or after loading. Each print call consumes one data row, and HasMorePage
 * reports whether rows remain. The save tests write to copied files and reload them to prove the
 * changes persisted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Xml;
using CodeBarLabel;
using CodeBarLabel.PrintItem;
using RenvaNo.VALVOZOHelper;
using Xunit;
using ZXing;

namespace RenvaNo.Tests
{
    /// <summary>
    /// Shared by all three test classes, so any change to a helper's geometry or defaults moves the
    /// pixel rectangles and expected texts below.
    /// </summary>
    internal static class Labels
    {
        /// <summary>A copy of the shipped template file in a folder of its own.</summary>
        public static string ShippedCopy()
        {
            // Walks up from the test output directory to the first ancestor holding a CodeBarLabel
            // folder, so the shipped template is found however deep the build output sits.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "CodeBarLabel"))) dir = Path.GetDirectoryName(dir);
            string copy = Path.Combine(Temp.Dir(), "labels.xml");
            // Copying means that SavePrinter and Save in the tests write into the copy and leave
            // the shipped template as it was.
            System.IO.File.Copy(Path.Combine(dir, "CodeBarLabel", "templates", "labels.xml"), copy);
            return copy;
        }

        /// <summary>A template file holding one template with the given attributes and items.</summary>
        public static string File(string attributes, string items, string dir = null)
        {
            // The file is always named t.xml; passing dir puts it beside image files, so relative
            // image names resolve from the template's folder.
            string file = Path.Combine(dir ?? Temp.Dir(), "t.xml");
            // The template gets refid t (the default of Load), a 1000 by 600 size, an empty
            // printer and one param P defaulting to 默认. The attributes are spliced into the
            // template tag and the items go in raw.
            System.IO.File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?><renvano><templates>" +
                "<template refid=\"t\" name=\"测试\" type=\"label\" width=\"1000\" height=\"600\" " + attributes + ">" +
                "<printer type=\"\" x=\"0\" y=\"0\"></printer><params><param name=\"P\">默认</param></params>" +
                "<items>" + items + "</items></template></templates></renvano>");
            return file;
        }

        public static string Label(string name, string value, int x = 0, int y = 0, string def = "")
        {
            return string.Format("<item type=\"XLabel\" name=\"{0}\" label=\"{0}\" value=\"{1}\" x=\"{2}\" y=\"{3}\" w=\"300\" h=\"60\" def=\"{4}\" style=\"font:宋体;size:10;\" />", name, value, x, y, def);
        }

        /// <summary>
        /// Throws for a missing file or an unknown refid, with the messages checked in
        /// TemplateLoadTests.
        /// </summary>
        public static CodeLabelTemplate Load(string file, string refid = "t")
        {
            CodeLabelTemplate t = new CodeLabelTemplate();
            t.loadTemplateById(file, refid);
            return t;
        }

        /// <summary>
        /// The first string names the columns and every later string is one row; both are split on
        /// commas, so no cell can contain one. Calling it with no strings throws on rows[0].
        /// </summary>
        public static DataTable Rows(params string[] rows)
        {
            DataTable table = new DataTable();
            foreach (string col in rows[0].Split(',')) table.Columns.Add(col);
            foreach (string row in rows.Skip(1)) table.Rows.Add(row.Split(','));
            return table;
        }

        /// <summary>
        /// The white clear matters because Ink counts anything darker than mid-grey. Each call
        /// renders the current row and moves the data source forward.
        /// </summary>
        public static Bitmap Print(CodeLabelTemplate t, int height = 260)
        {
            Bitmap bmp = new Bitmap(400, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                t.print(g);
            }
            return bmp;
        }

        public static XBase Item(CodeLabelTemplate t, string name)
        {
            // Single throws when the name is absent or duplicated, which also guards the template
            // against repeated names.
            return t.Items.Single(i => i.Name == name);
        }

        /// <summary>Dark pixels inside the rectangle.</summary>
        public static int Ink(Bitmap bmp, Rectangle r)
        {
            // White has brightness 1.0, so only drawn strokes count. The rectangle must lie inside
            // the bitmap, or GetPixel throws.
            int n = 0;
            for (int x = r.Left; x < r.Right; x++)
                for (int y = r.Top; y < r.Bottom; y++)
                    if (bmp.GetPixel(x, y).GetBrightness() < 0.5) n++;
            return n;
        }

        public static string Decode(Bitmap bmp, BarcodeFormat format)
        {
            // The reader is limited to one format with TryHarder on, so a label carrying both a
            // Code 128 bar and a QR code is read once per format. It returns null when nothing
            // decodes.
            BarcodeReader reader = new BarcodeReader();
            reader.Options.PossibleFormats = new List<BarcodeFormat> { format };
            reader.Options.TryHarder = true;
            Result r = reader.Decode(bmp);
            return r == null ? null : r.Text;
        }
    }

    public class TemplateLoadTests
    {
        [Fact]
        public void TheShippedTemplateLoadsEveryItemTypeWithItsPrinterAndParams()
        {
            CodeLabelTemplate t = Labels.Load(Labels.ShippedCopy(), "express");
            Assert.Equal("快递标签", t.LabelName);
            Assert.Equal(1000, t.Width);
            Assert.Equal(640, t.Height);
            Assert.Equal("任我行快递", t.DictParamValue["Company"]);
            // Distinct keeps first-appearance order, so this also fixes the order in which each
            // item type first occurs in the shipped template.
            Assert.Equal(new[] { typeof(XLabel), typeof(XCheckBox), typeof(XBarCode), typeof(XLabelCode), typeof(XLine), typeof(XRectangle) },
                t.Items.Select(i => i.GetType()).Distinct());
            XBarCode qr = (XBarCode)Labels.Item(t, "orderqr");
            Assert.Equal("qrcode", qr.BarType);
            Assert.True(((XBarCode)Labels.Item(t, "orderbar")).WithTextLabel);
            XLabelCode amount = (XLabelCode)Labels.Item(t, "amount");
            Assert.Equal("¥", amount.SpecChar);
            Assert.Equal(50, amount.FCharWidth);
            Assert.Equal("√", ((XCheckBox)Labels.Item(t, "fragile")).CheckedChar);
            Assert.Equal("边框", Labels.Item(t, "frame").Label);
        }

        [Fact]
        public void AMissingFileAndAnUnknownRefidGiveTheirErrors()
        {
            string missing = Path.Combine(Temp.Dir(), "none.xml");
            // Assert.Throws matches the exact type, so the loader must throw plain Exception and
            // not a subclass.
            Exception e = Assert.Throws<Exception>(() => Labels.Load(missing));
            Assert.Contains("Init Xml数据文件不存在", e.Message);
            e = Assert.Throws<Exception>(() => Labels.Load(Labels.ShippedCopy(), "nope"));
            Assert.Equal("模版不存在(refid=nope)！", e.Message);
        }

        [Fact]
        public void ValuesGivenByTheHostWinOverTheTemplatesParams()
        {
            // P exists only as a template param, Q only as a host value, and R nowhere; an unknown
            // param prints as an empty string.
            string file = Labels.File("", Labels.Label("a", "{$P}|{$Q}|{$R}"));
            CodeLabelTemplate t = new CodeLabelTemplate();
            // Host params given before loading survive the load.
            t.AddSystemParams(new Dictionary<string, string> { { "Q", "host" } });
            t.loadTemplateById(file, "t");
            Labels.Print(t);
            Assert.Equal("默认|host|", Labels.Item(t, "a").PrintText);

            // Adding a host value after loading overrides the template default at the next print,
            // which shows that params are resolved at print time.
            t.AddSystemParams(new Dictionary<string, string> { { "P", "新值" } });
            Labels.Print(t);
            Assert.Equal("新值|host|", Labels.Item(t, "a").PrintText);
        }
    }

    public class TemplatePrintTests
    {
        /// <summary>
        /// Flags uses semicolons because Rows splits on commas; Fresh turns them back into commas.
        /// </summary>
        private static readonly DataTable Data = Labels.Rows(
            "OrderNo,Receiver,Phone,SendDate,Flags,PostCode,Amount",
            "SF1001234567,张三,13812345678,2026-12-14,易碎;加急,100080,128.50",
            "YT2009876543,李四,13987654321,2026-12-15,易碎,518000,36");

        private static DataTable Fresh()
        {
            // Each test works on its own copy, so moving the row position or emptying the source
            // never touches the shared table.
            DataTable t = Data.Copy();
            foreach (DataRow r in t.Rows) r["Flags"] = r["Flags"].ToString().Replace(';', ',');
            return t;
        }

        [Fact]
        public void EachRowPrintsOneLabelWithItsValuesBarcodesMarksAndCells()
        {
            CodeLabelTemplate t = Labels.Load(Labels.ShippedCopy(), "express");
            // Operator exists only as a host value; the company text joins it with the template's
            // Company param.
            t.AddSystemParams(new Dictionary<string, string> { { "Operator", "王五" } });
            t.DataSource = Fresh();

            // The first print uses the first row; HasMorePage stays true because a second row
            // remains.
            Bitmap first = Labels.Print(t);
            Assert.True(t.HasMorePage);
            Assert.Equal("任我行快递 王五", Labels.Item(t, "company").PrintText);
            Assert.Equal("收件人:张三 13812345678", Labels.Item(t, "receiver").PrintText);
            Assert.Equal("2026年12月14日", Labels.Item(t, "sendday").PrintText);
            Assert.Equal("√", Labels.Item(t, "fragile").PrintText);
            Assert.Equal("√", Labels.Item(t, "urgent").PrintText);
            Assert.Equal("SF1001234567", Labels.Decode(first, BarcodeFormat.CODE_128));
            Assert.Equal("SF1001234567", Labels.Decode(first, BarcodeFormat.QR_CODE));
            // postcode: six cells of 50 tenths of a millimetre (19 px) from x=30, nothing in the seventh
            int left = UnitHelper.Change1CentMM2MediaPix(30), top = UnitHelper.Change1CentMM2MediaPix(480), cell = UnitHelper.Change1CentMM2MediaPix(50);
            for (int i = 0; i < 6; i++)
                Assert.True(Labels.Ink(first, new Rectangle(left + cell * i, top, cell, 22)) > 0, "cell " + i);
            Assert.Equal(0, Labels.Ink(first, new Rectangle(left + cell * 6, top, cell, 22)));

            // The second row is the last, so HasMorePage turns false. Its Flags lacks the urgent
            // entry, which leaves that mark empty.
            Bitmap second = Labels.Print(t);
            Assert.False(t.HasMorePage);
            Assert.Equal("收件人:李四 13987654321", Labels.Item(t, "receiver").PrintText);
            Assert.Equal("√", Labels.Item(t, "fragile").PrintText);
            Assert.Equal("", Labels.Item(t, "urgent").PrintText);
            Assert.Equal("YT2009876543", Labels.Decode(second, BarcodeFormat.CODE_128));

            // DataSourceFirst rewinds to the first row, so the next print repeats it and
            // HasMorePage is true again.
            t.DataSourceFirst();
            Labels.Print(t);
            Assert.Equal("收件人:张三 13812345678", Labels.Item(t, "receiver").PrintText);
            Assert.True(t.HasMorePage);

            // Printing with an emptied source still succeeds and reports no further page.
            t.EmptyDataSource();
            Labels.Print(t);
            Assert.False(t.HasMorePage);
        }

        [Fact]
        public void TheFunctionsOfAValueAndAnUnknownOne()
        {
            // Value i becomes item fi, so the expected array below is matched by position. The
            // last two values show an @Fun with a missing argument and a plain mix of param and
            // column.
            string[] values =
            {
                "@Fun(FormatDate,{D},CN_YearMonthDay)", "@Fun(FormatNumber,{N},0:0.0)", "@Fun(FormatMoneyCN,{N})",
                "@Fun(FormatJECut,{N},十,$)", "@Fun(FormatJECutCN,{N},元,×)", "@Fun(StrReplace,{D},-,/)",
                "@Fun(MoneyType,USD)", "@Fun(Money2CNNumChar,{N},1)", "@Fun(Money2NumChar,{N},2)",
                "@Fun(DATETIME,yyyy)", "A@Fun(Nope,1)B", "@Fun(FormatDate)", "{$P}-{D}",
            };
            // Every item sits at 0,0 and overlaps the others; only the texts are checked, not the
            // drawing.
            string file = Labels.File("", string.Concat(values.Select((v, i) => Labels.Label("f" + i, v))));
            CodeLabelTemplate t = Labels.Load(file);
            t.DataSource = Labels.Rows("D,N", "2026-01-10,36.5");
            Labels.Print(t);
            // An unknown function name is printed as its name and arguments without the @Fun
            // wrapper, and FormatDate without arguments yields FunError!.
            Assert.Equal(new[]
            {
                "贰零贰陆零壹零壹拾", "36.5", "叁拾陆元伍角整", "3", "陆", "2026/01/10", "美元", "叁陆伍", "3650",
                DateTime.Now.ToString("yyyy"), "ANope,1B", "FunError!", "默认-2026-01-10",
            }, t.Items.Select(i => i.PrintText));
        }

        [Fact]
        public void ADeletedItemIsSkippedAndTheItemsAfterItStillPrint()
        {
            // Item b is placed 100 units down, so both items have their own place on the label.
            string file = Labels.File("", Labels.Label("a", "{A}") + Labels.Label("b", "{B}", 0, 100));
            CodeLabelTemplate t = Labels.Load(file);
            t.DataSource = Labels.Rows("A,B", "1,2");
            // Marking the first item deleted after loading must not stop the next item from
            // resolving its column.
            t.Items[0].Deleted = true;
            Labels.Print(t);
            Assert.Equal("2", t.Items[1].PrintText);
        }

        [Fact]
        public void TheEmptyListHidesOnlyWholeEntriesAndALabelMadeInCodePrints()
        {
            // The emptystr attribute lists the values, separated by commas, that make the label
            // print nothing.
            string file = Labels.File("", "<item type=\"XLabel\" name=\"g\" label=\"g\" value=\"{G}\" x=\"0\" y=\"0\" w=\"300\" h=\"60\" emptystr=\"N/A,无\" style=\"font:宋体;size:10;\" />");
            CodeLabelTemplate t = Labels.Load(file);
            // The label made in code sits 300 units down, has no emptystr, and reads the same
            // column G.
            t.Items.Add(new XLabel(0, 300, "{G}") { Name = "made" });
            t.DataSource = Labels.Rows("G", "A", "无");
            Bitmap shown = Labels.Print(t);
            // The second strip starts at pixel 113, the label made in code; at the scale of 50
            // units to 19 pixels, 300 units comes to about 113.
            Assert.True(Labels.Ink(shown, new Rectangle(0, 0, 110, 19)) > 0);
            Assert.True(Labels.Ink(shown, new Rectangle(0, 113, 110, 19)) > 0);
            // The second row holds 无, which is in the emptystr list, so the template label prints
            // no ink.
            Bitmap hidden = Labels.Print(t);
            Assert.Equal(0, Labels.Ink(hidden, new Rectangle(0, 0, 110, 19)));
        }

        [Fact]
        public void AWrappedLabelShowsItsLabelInDesignMode()
        {
            // The label is six characters, and wordbreak 2 wraps it into lines; design mode draws
            // the label rather than the value x.
            string file = Labels.File("", "<item type=\"XLabel\" name=\"w\" label=\"一二三四五六\" value=\"x\" x=\"0\" y=\"0\" w=\"1000\" h=\"300\" wordbreak=\"2\" style=\"font:宋体;size:10;\" />");
            CodeLabelTemplate t = Labels.Load(file);
            t.setDesignMode(true);
            Bitmap bmp = Labels.Print(t);
            // ToString joins the type, name, label and the (x,y) position with dashes.
            Assert.Equal("XLabel-w-一二三四五六-(0,0)", t.Items[0].ToString());
            // three lines of two characters each
            Assert.True(Labels.Ink(bmp, new Rectangle(3, 36, 60, 10)) > 0);
        }

        [Fact]
        public void OffsetsMoveAPrintButNotAPreview()
        {
            // The rectangle is 254 units on each side with no fill colour, so only its border
            // strokes add ink.
            string file = Labels.File("", "<item type=\"XRectangle\" name=\"r\" x=\"0\" y=\"0\" w=\"254\" h=\"254\">r</item>");
            CodeLabelTemplate t = Labels.Load(file);
            // With OffsetX 254 the left border leaves the strip x 0 to 2 and appears within x 99
            // to 101.
            t.OffsetX = 254;
            Bitmap printed = Labels.Print(t);
            Assert.Equal(0, Labels.Ink(printed, new Rectangle(0, 5, 3, 10)));
            Assert.True(Labels.Ink(printed, new Rectangle(99, 5, 3, 10)) > 0);
            // A preview ignores the offsets, so the left border is back at x 0.
            t.IsPreview = true;
            Bitmap preview = Labels.Print(t);
            Assert.True(Labels.Ink(preview, new Rectangle(0, 5, 3, 10)) > 0);
        }

        [Fact]
        public void TheBackgroundAndRelativeImagesLoadFromTheTemplatesFolder()
        {
            // Both images go into the template's folder, so the names bg.png and logo.png resolve
            // relative to it.
            string dir = Temp.Dir();
            using (Bitmap red = new Bitmap(50, 50))
            {
                using (Graphics g = Graphics.FromImage(red)) g.Clear(Color.Red);
                red.Save(Path.Combine(dir, "bg.png"), ImageFormat.Png);
            }
            using (Bitmap black = new Bitmap(50, 50))
            {
                using (Graphics g = Graphics.FromImage(black)) g.Clear(Color.Black);
                black.Save(Path.Combine(dir, "logo.png"), ImageFormat.Png);
            }
            string file = Labels.File("backgroundimage=\"bg.png\"",
                "<item type=\"XImage\" name=\"logo\" url=\"logo.png\" x=\"500\" y=\"300\" w=\"254\" h=\"254\" style=\"border:0;\" />", dir);
            CodeLabelTemplate t = Labels.Load(file);
            // The background is drawn only with this flag set. Pixel 50,50 lies outside the
            // 50-pixel source, so red there shows the background covering more than its natural
            // size.
            t.PrintBackGroupImage = true;
            Bitmap bmp = Labels.Print(t);
            Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(50, 50).ToArgb());
            // The sample is taken 20 pixels inside the logo's corner; border:0 keeps a border
            // stroke out of that spot.
            Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(UnitHelper.Change1CentMM2MediaPix(500) + 20, UnitHelper.Change1CentMM2MediaPix(300) + 20).ToArgb());
        }

        [Fact]
        public void ATableListStacksItsRowsDownwardInOnePicture()
        {
            // The orderlist template is marked as a table list, so all rows print into one
            // picture.
            CodeLabelTemplate t = Labels.Load(Labels.ShippedCopy(), "orderlist");
            Assert.True(t.isPrintTableList);
            t.DataSource = Labels.Rows("OrderNo,Receiver,Amount", "A1,张三,1", "A2,李四,2.5", "A3,王五,3");
            Bitmap bmp = Labels.Print(t);
            // One print used every row, so no page remains.
            Assert.False(t.HasMorePage);
            // The height 180 is three rows of 60 units, and orderno's Y1 of 120 is the last row's
            // offset, 2 × 60; amount shows the last row's 3 formatted as 3.00.
            Assert.Equal(180, t.Height);
            Assert.Equal(120, Labels.Item(t, "orderno").Y1);
            Assert.Equal("3.00", Labels.Item(t, "amount").PrintText);
            int rowHeight = UnitHelper.Change1CentMM2MediaPix(60);
            // Row r starts rowHeight * r pixels down, and each band must hold ink.
            for (int r = 0; r < 3; r++)
                Assert.True(Labels.Ink(bmp, new Rectangle(10, rowHeight * r, 100, rowHeight)) > 0, "row " + r);
        }
    }

    public class TemplateSaveTests
    {
        [Fact]
        public void SavePrinterWritesThePrinterAndOffsetsIntoTheXml()
        {
            // Saving writes into this copy, and the reload below reads the same file.
            string file = Labels.ShippedCopy();
            CodeLabelTemplate t = Labels.Load(file, "express");
            string err;
            // Offsets are passed as strings and parsed; success returns true with err set to ok.
            Assert.True(t.SavePrinter("Zebra GK888t", "12", "-5", out err));
            Assert.Equal("ok", err);
            // A fresh load from the file shows that the printer name and both offsets were written
            // to the XML.
            CodeLabelTemplate again = Labels.Load(file, "express");
            Assert.Equal("Zebra GK888t", again.PrintName);
            Assert.Equal(12, again.OffsetX);
            Assert.Equal(-5, again.OffsetY);

            // A non-numeric offset makes SavePrinter return false with an error text other than
            // ok.
            Assert.False(t.SavePrinter("x", "左", "0", out err));
            Assert.NotEqual("ok", err);
        }

        [Fact]
        public void ASaveKeepsImagesLoadableAndWritesNoDeletedItem()
        {
            string picture = DesignerItemTests.Picture();
            // The template is written into the folder of the path Picture returns, so the relative
            // url logo.png is resolved from there.
            string file = Labels.File("", "<item type=\"XImage\" name=\"logo\" url=\"logo.png\" x=\"500\" y=\"300\" w=\"254\" h=\"254\" style=\"border:0;\" />" +
                Labels.Label("a", "x"), Path.GetDirectoryName(picture));
            CodeLabelTemplate t = Labels.Load(file);
            // an image made in code has no url yet
            t.Items.Add(new XImage { Name = "empty" });
            // Items[1] is label a; marking it deleted should leave it out of the saved file.
            t.Items[1].Deleted = true;
            string err;
            // The err text becomes the failure message if Save returns false.
            Assert.True(t.Save(out err, true), err);
            // Reloading gives only logo and the url-less image, in their original order.
            Assert.Equal(new[] { "logo", "empty" }, Labels.Load(file).Items.Select(i => i.Name));
            // the saved item still finds its picture
            Bitmap bmp = Labels.Print(t);
            Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(UnitHelper.Change1CentMM2MediaPix(500) + 20, UnitHelper.Change1CentMM2MediaPix(300) + 20).ToArgb());
        }

        [Fact]
        public void ALabelRoundTripsThroughJson()
        {
            CodeLabelTemplate t = Labels.Load(Labels.ShippedCopy(), "express");
            XLabel label = (XLabel)Labels.Item(t, "company");
            // The item is turned into a JSON string and parsed back into a new item through
            // loadFromJoson.
            string json = label.toJsonNode();
            XLabel back = (XLabel)label.loadFromJoson(json);
            // Name, value, position, size, font name, size and bold are packed into one array, so
            // a single failure reports all of them.
            Assert.Equal(new object[] { "company", "{$Company} {$Operator}", 30, 20, 600, 70, "黑体", 14, 1 },
                new object[] { back.Name, back.Value, back.X1, back.Y1, back.Width, back.Height, back.FName, back.FSize, back.Bold });
        }
    }
}
