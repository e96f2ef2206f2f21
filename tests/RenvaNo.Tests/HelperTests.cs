/*
 * Tests the helper library one area at a time against fixed expected strings and values. Barcode
 * images are decoded back with ZXing, and Chinese money, date and pinyin wording is compared to
 * literal text. Filter conditions, JSON, logging, files, XML settings, HTTP, Excel/CSV export,
 * grid reading, SMS sending and unit conversion each run against a temp folder, a loopback
 * HttpListener or a local gateway. Temp.Dir gives each test its own new folder, so files from one
 * test never count in another. ExcelHelper and LogHelper hold static settings, which tests set
 * first and reset afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using RenvaNo.VALVOZOHelper;
using Xunit;
using ZXing;

namespace RenvaNo.Tests
{
    internal static class Temp
    {
        public static string Dir()
        {
            // A GUID without hyphens makes the folder name unique, so folder-content counts in
            // tests see only their own files.
            string dir = Path.Combine(Path.GetTempPath(), "renvano-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }

    public class BarCodeTests
    {
        /// <summary>
        /// Restricts the reader to one format with TryHarder on, so the test checks that exact
        /// symbology; returns null when nothing decodes.
        /// </summary>
        private static string Decode(Bitmap bmp, BarcodeFormat format)
        {
            BarcodeReader reader = new BarcodeReader();
            reader.Options.PossibleFormats = new List<BarcodeFormat> { format };
            reader.Options.TryHarder = true;
            Result r = reader.Decode(bmp);
            return r == null ? null : r.Text;
        }

        [Fact]
        public void Code128AndQrDecodeBackToTheirText()
        {
            string err;
            // Spaces around the text are not part of the decoded value, so the builder trims its
            // input.
            Bitmap bar = BarCodeHelper.BuildBar128CodeImage(" SF1234567890 ", 300, 80, out err);
            Assert.Equal("SF1234567890", Decode(bar, BarcodeFormat.CODE_128));
            Bitmap qr = BarCodeHelper.BuildQRCodeImage("https://example.com/t?no=SF1234", 200, 200, out err);
            Assert.Equal("https://example.com/t?no=SF1234", Decode(qr, BarcodeFormat.QR_CODE));
            // err is checked only after the QR call; both builds are expected to succeed with an
            // empty message.
            Assert.Equal(string.Empty, err);
        }

        [Fact]
        public void EmptyTextGivesNoPictureAndAnEncoderFailureGivesItsMessage()
        {
            string err;
            // Empty text gives a null image with no error, while text the Code 128 encoder rejects
            // gives null with a message.
            Assert.Null(BarCodeHelper.BuildBar128CodeImage("", 300, 80, out err));
            Assert.Equal(string.Empty, err);
            Assert.Null(BarCodeHelper.BuildBar128CodeImage("条码", 300, 80, out err));
            Assert.NotEqual(string.Empty, err);
        }
    }

    public class MoneyAndDateWordingTests
    {
        [Fact]
        public void MoneyIsWrittenInChineseCapitals()
        {
            Assert.Equal("壹仟贰佰叁拾肆元伍角整", StringHelper.TranslateCNMoney(1234.5));
            // Zeros inside the amount become a single 零, and the zero jiao before 5 fen is written
            // too.
            Assert.Equal("壹万零叁元零伍分", StringHelper.TranslateCNMoney(10003.05));
            // MoneyHelper omits the trailing 整 that StringHelper adds for 1234.5.
            Assert.Equal("壹仟贰佰叁拾肆元伍角", MoneyHelper.ConvertToChinese(1234.5m));
            // Currency sign and thousands separator are dropped; with 2 decimals the digits 123456
            // become capital numerals.
            Assert.Equal("壹贰叁肆伍陆", StringHelper.Money2CNNumChar("￥1,234.56", 2));
            Assert.Equal("123456", StringHelper.Money2NumChar(" 1234.56 ", 2));
            // A zero amount gives an empty string.
            Assert.Equal("", StringHelper.Money2NumChar("0", 2));
        }

        [Fact]
        public void AmountIsCutIntoItsPlacesWithTheSymbolBeforeTheFirstDigit()
        {
            // 1234.56 has no 万 digit, so that place takes the currency sign, standing just before
            // the first digit at 千.
            Assert.Equal("￥", StringHelper.FormatJECut("1234.56", "万"));
            Assert.Equal("1", StringHelper.FormatJECut("1234.56", "千"));
            Assert.Equal("2", StringHelper.FormatJECut("1234.56", "百"));
            Assert.Equal("6", StringHelper.FormatJECut("1234.56", "分"));
            // Places beyond the sign or smaller than 分 give an empty string.
            Assert.Equal("", StringHelper.FormatJECut("1234.56", "十万"));
            Assert.Equal("", StringHelper.FormatJECut("1234.56", "毫"));
            Assert.Equal("壹", StringHelper.FormatJECutCN("1234.56", "千"));
            // The Chinese variant marks the empty place just before the first digit with × instead
            // of the sign.
            Assert.Equal("×", StringHelper.FormatJECutCN("1234.56", "万"));
            Assert.Equal("", StringHelper.FormatJECutCN("1234.56", "十万"));
        }

        [Fact]
        public void DatesAndNumbersAreFormatted()
        {
            Assert.Equal("贰零贰陆", StringHelper.FormateDate("2026-12-14", "CN_Year"));
            Assert.Equal("壹拾贰", StringHelper.FormateDate("2026-12-14", "CN_Month"));
            Assert.Equal("壹拾肆", StringHelper.FormateDate("2026-12-14", "CN_Day"));
            // Year, month and day are written digit by digit: 01 becomes 零壹, and day 10 becomes
            // 零壹拾.
            Assert.Equal("贰零贰陆零壹零壹拾", StringHelper.FormateDate("2026-01-10", "CN_YearMonthDay"));
            Assert.Equal("2026/12/14", StringHelper.FormateDate("2026-12-14", "yyyy/MM/dd"));
            Assert.Equal("零壹拾", StringHelper.MonthCN(10));
            // Months outside 1..12 and two-digit years give an empty string.
            Assert.Equal("", StringHelper.MonthCN(13));
            Assert.Equal("贰拾壹", StringHelper.DayCN(21));
            Assert.Equal("", StringHelper.YearCN(99));
            Assert.Equal("3.14", StringHelper.FormatNumber("3.14159", "0:0.00"));
            // Text that is not a number is returned unchanged.
            Assert.Equal("abc", StringHelper.FormatNumber("abc", "0:0.00"));
        }

        [Fact]
        public void MoneyTypesTranslateBothWays()
        {
            Assert.Equal("￥", StringHelper.TranslateMoneyType("人民币"));
            Assert.Equal("美元", StringHelper.TranslateMoneyType("USD"));
            // A name with no translation comes back as given; euro translates both ways.
            Assert.Equal("卢布", StringHelper.TranslateMoneyType("卢布"));
            Assert.Equal("EUR", StringHelper.TranslateMoneyType("欧元"));
            Assert.Equal("欧元", StringHelper.TranslateMoneyType("EUR"));
        }
    }

    public class TextHelperTests
    {
        [Fact]
        public void TextHelpersCutFilterAndJoin()
        {
            Assert.Equal("ab", StringHelper.Left("abcd", 2));
            Assert.Equal("cd", StringHelper.Right("abcd", 2));
            // Asking for more characters than the string has gives an empty string, not the whole
            // string.
            Assert.Equal("", StringHelper.Right("abcd", 5));
            // Punctuation is stripped by default; a second argument names the characters to remove
            // instead.
            Assert.Equal("张三收", StringHelper.FilterDirtyChar("张-三，收!"));
            Assert.Equal("ac", StringHelper.FilterDirtyChar("abc", "b"));
            Assert.True(StringHelper.ContainChineseChar("abc中"));
            Assert.False(StringHelper.ContainChineseChar("abc"));
            Assert.Equal("a,b", StringHelper.Array2String(new[] { "a", "b" }));
            Assert.Equal("'a','b'", StringHelper.Array2StringChar(new[] { "a", "b" }));
            // Blank entries are skipped, so the quoted list has no empty field.
            Assert.Equal("'a','c'", StringHelper.Array2StringCharSkipEmpty(new[] { "a", " ", "c" }));
            Assert.Equal("", StringHelper.Array2String(null));
            // Each pair is followed by a comma, including the last.
            Assert.Equal("k=v,x=y,", StringHelper.Dictionary2String(new Dictionary<string, string> { { "k", "v" }, { "x", "y" } }));
            Assert.Equal(new[] { "12", "345" }, StringHelper.RegexMatch("a12b345", "[0-9]+"));
            Assert.True(StringHelper.isNumeric("-1.5"));
            Assert.False(StringHelper.isNumeric("1a"));
        }

        [Fact]
        public void MobileNumbersAreCheckedWithOrWithoutTheCountryCode()
        {
            Assert.True(StringHelper.IsMobilePhone("13812345678"));
            Assert.True(StringHelper.IsMobilePhone("+8613812345678"));
            // The second digit must be in the mobile range; 12… fails, and null gives false rather
            // than throwing.
            Assert.False(StringHelper.IsMobilePhone("12812345678"));
            Assert.False(StringHelper.IsMobilePhone("138"));
            Assert.False(StringHelper.IsMobilePhone(null));
        }
    }

    public class FilterParamTests
    {
        [Fact]
        public void ConditionsJoinForEachFieldType()
        {
            Assert.Equal(FilterParam.SQLOperator.OUpAndEqual, FilterParam.TransOperator("大于等于"));
            // Unknown operator words fall back to equality.
            Assert.Equal(FilterParam.SQLOperator.OEqual, FilterParam.TransOperator("随便"));

            FilterParam s = new FilterParam(new[] { "name", "tel" }, "O'Neil", FilterParam.FieldType.FString, FilterParam.TransOperator("包含有"));
            // A string condition ORs a LIKE over every field and doubles the single quote in the
            // value.
            Assert.Equal("( name like '%O''Neil%' or tel like '%O''Neil%' )", s.JoinCondition(""));

            FilterParam n = new FilterParam("qty", "5", FilterParam.FieldType.FNumber, FilterParam.SQLOperator.OLike);
            // Number fields ignore the LIKE operator and use '='; the existing condition is
            // wrapped in parentheses and joined with "or".
            Assert.Equal("(a=1) or  qty=5 ", n.JoinCondition("a=1", "or", "sqlserver"));

            FilterParam d = new FilterParam("day", "2026-12-14", FilterParam.FieldType.FDate, FilterParam.SQLOperator.OLower);
            // Dates are wrapped per database: convert for the default, a bare literal for mysql,
            // cdate for access.
            Assert.Equal(" day< convert(datetime,'2026-12-14') ", d.JoinCondition(""));
            Assert.Equal(" day<'2026-12-14' ", d.JoinCondition("", "and", "mysql"));
            Assert.Equal("(x) and  day< cdate('2026-12-14') ", d.JoinCondition("x", "access"));
        }

        [Fact]
        public void ANumberConditionRefusesText()
        {
            FilterParam n = new FilterParam("qty", "5 or 1=1", FilterParam.FieldType.FNumber, FilterParam.SQLOperator.OEqual);
            // A numeric value that does not parse as a number throws, so text cannot enter a
            // numeric condition.
            Assert.Throws<System.FormatException>(() => n.JoinCondition(""));
        }
    }

    public class JsonTests
    {
        [Fact]
        public void ObjectsRoundTripAndPairsAreCut()
        {
            string json = JsonHelper.ObjectToJson(new KeyValue { Key = "k", Value = "中" });
            Assert.Contains("\"Key\":\"k\"", json);
            KeyValue back = (KeyValue)JsonHelper.JsonToObject(json, new KeyValue());
            Assert.Equal("中", back.Value);
            // Dict2JsonPair keeps only the first 20 characters of each value; "…XYZ" is cut.
            Assert.Equal("{\"a\":\"12345678901234567890\",\"b\":\"\"}",
                JsonHelper.Dict2JsonPair(new Dictionary<string, string> { { "a", "12345678901234567890XYZ" }, { "b", "" } }));
            Assert.Equal("{}", JsonHelper.Dict2JsonPair(new Dictionary<string, string>()));
        }
    }

    public class LogTests
    {
        [Fact]
        public void LinesGoToTheDaysFileAndDebugOnlyWhenDebugging()
        {
            // LogHelper settings are static, so the test sets its own folder and prefix before
            // writing.
            LogHelper.LogPath = Temp.Dir() + "/";
            LogHelper.LogFieldPrefix = "T";
            string day = DateTime.Now.ToString("yyyyMMdd");
            LogHelper.WriteLog("first");
            // Debug lines are written only while IsDebug is true, so "hidden" never reaches the
            // file.
            LogHelper.WriteLog("hidden", LogHelper.LogOutType.Debug);
            LogHelper.IsDebug = true;
            LogHelper.WriteLog("shown", LogHelper.LogOutType.Debug);
            LogHelper.IsDebug = false;
            string[] files = Directory.GetFiles(LogHelper.LogPath);
            Assert.Single(files);
            // Files are named prefix + yyyyMMdd + "_" + a suffix, one set per day.
            Assert.StartsWith("T" + day + "_", Path.GetFileName(files[0]));
            string text = File.ReadAllText(files[0]);
            Assert.Contains("[Info]", text);
            Assert.Contains("first", text);
            Assert.Contains("[Debug]", text);
            Assert.Contains("shown", text);
            Assert.DoesNotContain("hidden", text);

            // a full file (1 MB) sends the next line to the next file
            File.AppendAllText(files[0], new string('x', 1048576));
            LogHelper.WriteLog("next", LogHelper.LogOutType.Error);
            string newest = Directory.GetFiles(LogHelper.LogPath).Single(f => f != files[0]);
            Assert.Contains("[Error]", File.ReadAllText(newest));
        }
    }

    public class FileTests
    {
        [Fact]
        public void FilesAreListedReadAndPickedByExtension()
        {
            string dir = Temp.Dir();
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllText(Path.Combine(dir, "a.txt"), "中文 text");
            File.WriteAllText(Path.Combine(dir, "b.csv"), "1,2");
            File.WriteAllText(Path.Combine(dir, "sub", "c.txt"), "c");

            // Lists files recursively and keys them by full path, so the one in sub is counted: 3
            // in all.
            var all = FileHelper.GetAllFies(dir);
            Assert.Equal(3, all.Count);
            Assert.True(all.ContainsKey(Path.Combine(dir, "sub", "c.txt")));
            Assert.Equal("中文 text", FileHelper.OpenForTextFromTxt(Path.Combine(dir, "a.txt")));
            // Several patterns are joined with "||"; an empty pattern gives null.
            Assert.Equal(new[] { "a.txt", "b.csv" }, FileHelper.GetFilesByExts(dir, "*.txt||*.csv").Select(f => f.Name));
            Assert.Null(FileHelper.GetFilesByExts(dir, ""));
        }

        [Fact]
        public void AMissingFolderIsReported()
        {
            string missing = Path.Combine(Temp.Dir(), "none");
            // A missing folder throws from GetAllFies but gives null from GetFilesByExts.
            Assert.Throws<FileNotFoundException>(() => FileHelper.GetAllFies(missing));
            Assert.Null(FileHelper.GetFilesByExts(missing, "*.txt"));
        }
    }

    public class IniXmlTests
    {
        [Fact]
        public void ValuesAreWrittenAndReadBackBySectionAndKey()
        {
            string file = Path.Combine(Temp.Dir(), "user.xml");
            IniXmlHelper ini = new IniXmlHelper(file);
            Assert.Equal("def", ini.IniReadValue("db", "host", "def"));
            // Reading a missing key returns the default without creating the file.
            Assert.False(File.Exists(file));
            ini.IniWrite("db", "host", "127.0.0.1");
            ini.IniWrite("db", "port", "1433");
            ini.IniWrite("ui", "lang", "zh");
            // Writing an existing key replaces its value rather than adding a second entry.
            ini.IniWrite("db", "host", "localhost");

            IniXmlHelper again = new IniXmlHelper(file);
            Assert.Equal("localhost", again.IniReadValue("db", "host"));
            Assert.Equal("1433", again.IniReadValue("db", "port"));
            Assert.Equal("zh", again.IniReadValue("ui", "lang"));
            Assert.Equal("x", again.IniReadValue("ui", "none", "x"));
        }

        [Fact]
        public void ABrokenFileIsReported()
        {
            string file = Path.Combine(Temp.Dir(), "bad.xml");
            File.WriteAllText(file, "<renvano>");
            // A file that does not parse throws a plain Exception whose message begins with the
            // parse-failure text.
            Exception e = Assert.Throws<Exception>(() => new IniXmlHelper(file).IniReadValue("a", "b"));
            Assert.StartsWith("用户XML配置文件解析失败", e.Message);
        }
    }

    public class HttpTests : IDisposable
    {
        /// <summary>
        /// One loopback listener per test instance; xUnit creates the class per test and calls
        /// Dispose after it.
        /// </summary>
        private readonly HttpListener listener = new HttpListener();
        private readonly string root;
        /// <summary>
        /// Request log "METHOD path body", written from the server thread and read by tests, so
        /// both sides lock on it.
        /// </summary>
        private readonly List<string> seen = new List<string>();

        public HttpTests()
        {
            // The listener takes a port reported free by the OS, so parallel test runs do not
            // clash.
            int port = FreePort();
            root = string.Format("http://127.0.0.1:{0}/", port);
            listener.Prefixes.Add(root);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    // Stop makes GetContext throw, which ends the background thread.
                    try { ctx = listener.GetContext(); } catch (Exception) { return; }
                    try
                    {
                        string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                        lock (seen) seen.Add(ctx.Request.HttpMethod + " " + ctx.Request.Url.PathAndQuery + " " + body);
                        // /missing answers 404, still with a body, to test error handling.
                        if (ctx.Request.Url.AbsolutePath == "/missing") ctx.Response.StatusCode = 404;
                        // The reply echoes the method and body, so a test can see what the helper
                        // sent.
                        byte[] data = Encoding.UTF8.GetBytes("回复:" + ctx.Request.HttpMethod + ":" + body);
                        ctx.Response.OutputStream.Write(data, 0, data.Length);
                        ctx.Response.Close();
                    }
                    catch (Exception) { }
                }
            }) { IsBackground = true }.Start();
        }

        internal static int FreePort()
        {
            // Binding to port 0 lets the OS pick a free port, read back before the socket is
            // released.
            var l = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Dispose()
        {
            listener.Stop();
        }

        [Fact]
        public void PostsGetsAndDownloadsAgainstALoopbackServer()
        {
            var form = new Dictionary<string, string> { { "a", "1" }, { "b", "中" } };
            Assert.Equal("回复:POST:a=1&b=中", HttpHelper.GetResponseString(HttpHelper.DoPost(root + "p", form)));
            Assert.Equal("回复:GET:", HttpHelper.GetResponseString(HttpHelper.DoGet(root + "g?x=1")));
            // DoGet with a form puts the pairs into the query string; the body stays empty.
            Assert.Equal("回复:GET:", HttpHelper.GetResponseString(HttpHelper.DoGet(root + "q", form)));
            lock (seen) Assert.Contains(seen, s => s.StartsWith("GET /q?a=1&b="));

            string dir = Temp.Dir();
            Assert.True(HttpHelper.GetHttpTxtFile(root + "t", Path.Combine(dir, "t.txt")));
            byte[] txt = File.ReadAllBytes(Path.Combine(dir, "t.txt"));
            // The text download starts with the UTF-8 byte-order mark EF BB BF, while the binary
            // download is written as received.
            Assert.Equal(new byte[] { 0xEF, 0xBB, 0xBF }, txt.Take(3));
            Assert.True(HttpHelper.GetHttpDatFile(root + "d", Path.Combine(dir, "d.dat")));
            Assert.Equal("回复:GET:", File.ReadAllText(Path.Combine(dir, "d.dat")));
            Assert.NotEqual(0xEF, File.ReadAllBytes(Path.Combine(dir, "d.dat"))[0]);
        }

        [Fact]
        public void AnErrorStatusIsAFailedDownload()
        {
            string file = Path.Combine(Temp.Dir(), "m.txt");
            // A 404 makes the download return false and leaves no file; DoPost throws WebException
            // instead.
            Assert.False(HttpHelper.GetHttpTxtFile(root + "missing", file));
            Assert.False(File.Exists(file));
            Assert.Throws<WebException>(() => HttpHelper.DoPost(root + "missing", null));
        }
    }

    public class ExcelExportTests
    {
        private static DataTable Table()
        {
            DataTable t = new DataTable("orders");
            t.Columns.Add("单号");
            t.Columns.Add("名称");
            t.Columns.Add("数量");
            t.Rows.Add("0012345678901", "苹果", "5");
            t.Rows.Add("0012345678902", "梨", "");
            return t;
        }

        private static Form GridForm(out DataGridView grid)
        {
            Form form = new Form();
            grid = new DataGridView { Name = "dgvOrders", Dock = DockStyle.Fill, AllowUserToAddRows = false };
            form.Controls.Add(grid);
            grid.DataSource = Table();
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void TableExportsToCsvAndThroughExcel()
        {
            string dir = Temp.Dir();
            // The dot-column list is static, so it is cleared before the export reads it.
            ExcelHelper.ResetDotColumnsList();
            string csv = ExcelHelper.ExportTable2CSVFile(Table(), Path.Combine(dir, "a.xlsx"));
            // The CSV export writes a .csv beside the given name, swapping the extension.
            Assert.Equal(Path.Combine(dir, "a.csv"), csv);
            string[] lines = File.ReadAllLines(csv);
            Assert.Equal("\"单号\",\"名称\",\"数量\",", lines[0].TrimStart('\uFEFF'));
            // Long digit codes get a leading apostrophe and are quoted, so spreadsheets keep them
            // as text; short numbers like 5 stay bare.
            Assert.Equal("\"'0012345678901\",\"苹果\",5,", lines[1]);
            Assert.Equal("\"'0012345678902\",梨,,", lines[2]);
            // a comma or quote stays inside its field
            DataTable odd = Table();
            odd.Rows.Add("SF1,SF2", "12\"屏", ",");
            // A comma stays inside the quotes, and an embedded quote is doubled.
            Assert.Equal("\"'SF1,SF2\",\"12\"\"屏\",\",\",", File.ReadAllLines(ExcelHelper.ExportTable2CSVFile(odd, Path.Combine(dir, "odd.csv")))[3]);

            string xls = Path.Combine(dir, "b.xls");
            List<string> msgs = Ui.Run(() => Assert.Equal(xls, ExcelHelper.TableExport2ExcelFile(Table(), xls)));
            Assert.Contains(msgs, m => m.Contains("资料导出Excel成功"));
            // The .xls export writes tab-separated text with apostrophe-prefixed codes and reports
            // success in a message box.
            Assert.Equal("单号\t名称\t数量\n'0012345678901\t苹果\t5\n'0012345678902\t梨\t\n", File.ReadAllText(xls));

            string ws = Path.Combine(dir, "c.xls");
            Assert.True(ExcelHelper.DataSetToExcel(Table(), ws, false));
            // DataSetToExcel writes codes without the apostrophe and returns false for a table
            // with no columns.
            Assert.Equal("单号\t名称\t数量\n0012345678901\t苹果\t5\n0012345678902\t梨\t\n", File.ReadAllText(ws));
            Assert.False(ExcelHelper.DataSetToExcel(new DataTable(), ws, false));
        }

        [Fact]
        public void GridExportsThroughTheSaveDialogWithHiddenAndTextColumns()
        {
            string dir = Temp.Dir();
            DataGridView grid;
            using (Form form = GridForm(out grid))
            {
                // Columns named in the dot list get an apostrophe (5 becomes '5), and hidden
                // columns are left out.
                ExcelHelper.setDotColumnName(new[] { "数量" });
                ExcelHelper.setHiddenColumnList(new List<string> { "名称" });
                string xls = Path.Combine(dir, "grid.xls");
                Ui.Run(() => ExcelHelper.Export2Excel(grid, "订单", true, false), f => Ui.SaveAs(f, "订单", xls));
                // Export2Excel with the row-number flag adds a 序列 column counting from 1.
                Assert.Equal("序列\t单号\t数量\n1\t0012345678901\t'5\n2\t0012345678902\t'\n", File.ReadAllText(xls));

                string csv = Path.Combine(dir, "grid.csv");
                Ui.Run(() => ExcelHelper.Export2CSV(grid, "订单"), f => Ui.SaveAs(f, "订单", csv));
                Assert.Equal(new[] { "\"单号\",\"数量\",", "\"0012345678901\",5,", "\"0012345678902\",,", "" },
                    File.ReadAllLines(csv).Select(l => l.TrimStart('\uFEFF')));

                string all = Path.Combine(dir, "all.xlsx");
                // With both flags on, every column is written, the hidden one too, under the .csv
                // name.
                Ui.Run(() => ExcelHelper.Export2CSVWithFileName(grid, all, true, true));
                Assert.StartsWith("\"序列\",\"单号\",\"名称\",\"数量\",", File.ReadAllText(Path.Combine(dir, "all.csv")).TrimStart('\uFEFF'));

                // a cancelled dialog writes nothing
                Ui.Run(() => ExcelHelper.Export2CSV(grid, "订单"), f => { f.Close(); return true; });
                // The cancelled export added nothing: only grid.xls, grid.csv and all.csv exist.
                Assert.Equal(3, Directory.GetFiles(dir).Length);
                // The static lists are reset so later exports in other tests see no hidden or dot
                // columns.
                ExcelHelper.setHiddenColumnList(null);
                ExcelHelper.ResetDotColumnsList();
            }
        }
    }

    public class GridHelperTests
    {
        [Fact]
        public void HeaderTextsAndSelectedValuesAreRead()
        {
            using (Form form = new Form())
            {
                DataGridView grid = new DataGridView { AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
                form.Controls.Add(grid);
                grid.Columns.Add("code", "编号");
                grid.Columns.Add("name", "名称");
                grid.Columns["name"].Visible = false;
                grid.Rows.Add("A1", "x");
                grid.Rows.Add("A2", "y");
                grid.Rows.Add(null, "z");
                form.Show();
                Application.DoEvents();
                Assert.Equal(new[] { "编号", "名称" }, new DataGridViewHelper(grid).ColumnHeadTexts());
                // Passing true lists only visible columns, dropping the hidden 名称.
                Assert.Equal(new[] { "编号" }, new DataGridViewHelper(grid).ColumnHeadTexts(true));
                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                grid.Rows[2].Selected = true;
                // Selected rows whose cell is null are skipped, so only A2 is returned; a null
                // grid gives an empty list.
                Assert.Equal(new[] { "A2" }, DataGridViewHelper.getSelectedFieldValueList(grid, "code"));
                Assert.Empty(DataGridViewHelper.getSelectedFieldValueList(null, "code"));
            }
        }
    }

    public class PinYinTests
    {
        [Fact]
        public void ChineseGivesItsPinyinAndInitials()
        {
            Assert.Equal("ZGYHAB1", PinYinHelper.ChineseToPinYinFirster("中国银河ab1"));
            Assert.Equal("ZHONG GUO A", PinYinHelper.ChineseToPinYin("中国a"));
            // Characters with no pinyin become "?"; each syllable is followed by a space.
            Assert.Equal("ZHONG ?GUO ", PinYinHelper.ChineseToPinYin("中，国"));
            Assert.Equal("LV ", PinYinHelper.ChineseToPinYin("绿"));
            Assert.Equal("?A", PinYinHelper.ChineseToPinYinFirster("○a"));
            // Whitespace-only input gives an empty initials string.
            Assert.Equal(string.Empty, PinYinHelper.ChineseToPinYinFirster("  "));
        }
    }

    public class SmsTests
    {
        [Fact]
        public void AMessageIsSentThroughTheGatewayAndAnEmptyNumberIsRefused()
        {
            SmsGateway.Gateway gateway = new SmsGateway.Gateway(0, 10);
            IWebProxy before = WebRequest.DefaultWebProxy;
            // The default proxy is pointed at the local gateway so the helper's request never
            // leaves the machine; the finally block restores it.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + gateway.Port);
            try
            {
                VALVOZOMessageTest msg = new VALVOZOMessageTest { PhoneNumbers = "13812345678,13912345678", Content = "您的快件已到 & 请取件" };
                string err;
                Assert.True(SMSYiTongDaoTest.SendMessage(msg, out err));
                // Success is reported in err as well as the return value, and the message record
                // gets result 1, its platform and the reply.
                Assert.Equal("发送成功[8]", err);
                Assert.Equal(1, msg.SendResult);
                Assert.Equal("YITongDao", msg.SendPlat);
                Assert.Equal("ok", msg.SendRet);

                VALVOZOMessageTest empty = new VALVOZOMessageTest { PhoneNumbers = "", Content = "x" };
                Assert.False(SMSYiTongDaoTest.SendMessage(empty, out err));
                // An empty number list fails with the gateway's reason and leaves SendResult at 0.
                Assert.Equal("发送失败[8]:mobile is empty", err);
                Assert.Equal(0, empty.SendResult);
            }
            finally
            {
                WebRequest.DefaultWebProxy = before;
                gateway.Stop();
            }
        }
    }

    public class UnitTests
    {
        [Fact]
        public void TenthsOfAMillimetreConvertToInchesAndPixels()
        {
            // 254 tenths of a millimetre make one inch: 96 px at the default 96 dpi, or 300 at 300
            // dpi.
            Assert.Equal(1F, UnitHelper.Change1CentMM2Inch(254));
            Assert.Equal(96, UnitHelper.Change1CentMM2MediaPix(254));
            Assert.Equal(300, UnitHelper.Change1CentMM2MediaPix(254, 300F));
            Assert.Equal(254, UnitHelper.Change1MediaPix2CentMM(96));
            // 100 px back to tenths of a millimetre is 100 * 254 / 96 ≈ 264.6, which gives 265.
            Assert.Equal(265, UnitHelper.Change1MediaPix2CentMM(100));
        }
    }
}
