/*
 * Command-line host for a label template: "design" loads a template by id from an XML file and
 * calls its designer, while "print" loads the same template, binds a CSV table as its data and
 * renders it page by page to PNG files. Name=Value arguments become system parameters, which are
 * added before the template is loaded. Each page is drawn on a fresh white bitmap sized from the
 * template's dimensions, and drawing repeats while the template reports more pages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Microsoft.VisualBasic.FileIO;
using RenvaNo.VALVOZOHelper;

namespace CodeBarLabel.Example
{
    /// <summary>
    /// 示例宿主程序:
    ///   design &lt;template.xml&gt; &lt;refid&gt;
    ///   print  &lt;template.xml&gt; &lt;refid&gt; &lt;data.csv&gt; &lt;outdir&gt; [Name=Value ...]
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length >= 3 && args[0] == "design")
            {
                CodeLabelTemplate template = new CodeLabelTemplate();
                template.loadTemplateById(Path.GetFullPath(args[1]), args[2]);
                template.designTemplate();
                return 0;
            }
            if (args.Length >= 5 && args[0] == "print")
            {
                CodeLabelTemplate template = new CodeLabelTemplate();
                Dictionary<string, string> sysParams = new Dictionary<string, string>();
                // Arguments after the fifth are split at the first '=', so Lot=A=B gives key Lot
                // and value A=B. Entries with no '=' or with a leading '=' are ignored, and a
                // repeated name keeps its last value.
                for (int i = 5; i < args.Length; i++)
                {
                    int eq = args[i].IndexOf('=');
                    if (eq > 0) sysParams[args[i].Substring(0, eq)] = args[i].Substring(eq + 1);
                }
                template.AddSystemParams(sysParams);
                template.loadTemplateById(Path.GetFullPath(args[1]), args[2]);
                template.DataSource = ReadCsv(args[3]);
                Directory.CreateDirectory(args[4]);
                int page = 0;
                // The do-while draws at least one page even when the CSV has no rows. HasMorePage
                // is read after each print call.
                do
                {
                    page++;
                    int rows = template.DataSource.Rows.Count;
                    // In list mode the page height grows to fit one first-item height per row.
                    // With Height 3000, item height 500 and 10 rows, the height is Max(3000, 5000)
                    // = 5000; otherwise Height is used.
                    int height = template.isPrintTableList && template.Items.Count > 0
                        ? Math.Max(template.Height, template.Items[0].Height * rows) : template.Height;
                    // Size plus offset is converted to pixels by UnitHelper, and one pixel is
                    // added to each dimension.
                    using (Bitmap bmp = new Bitmap(UnitHelper.Change1CentMM2MediaPix(template.Width + template.OffsetX) + 1,
                                                   UnitHelper.Change1CentMM2MediaPix(height + template.OffsetY) + 1))
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.Clear(Color.White);
                        template.print(g);
                        // Pages are numbered from 1, as in <RefID>_1.png, and an existing file
                        // with the same name is overwritten.
                        string file = Path.Combine(args[4], string.Format("{0}_{1}.png", template.RefID, page));
                        bmp.Save(file, ImageFormat.Png);
                        Console.WriteLine(file);
                    }
                } while (template.HasMorePage);
                return 0;
            }
            Console.WriteLine("usage: design <template.xml> <refid>");
            Console.WriteLine("       print <template.xml> <refid> <data.csv> <outdir> [Name=Value ...]");
            // Exit code 2 means an unknown command or too few arguments.
            return 2;
        }

        /// <summary>
        /// 第一行为列名
        /// </summary>
        static DataTable ReadCsv(string file)
        {
            // The first record gives the trimmed column names, and each later record is added as a
            // row of strings. Quoted fields may contain commas, and a record with more fields than
            // columns makes Rows.Add throw.
            DataTable table = new DataTable();
            using (TextFieldParser parser = new TextFieldParser(file, System.Text.Encoding.UTF8))
            {
                parser.SetDelimiters(",");
                parser.HasFieldsEnclosedInQuotes = true;
                foreach (string col in parser.ReadFields()) table.Columns.Add(col.Trim());
                while (!parser.EndOfData) table.Rows.Add(parser.ReadFields());
            }
            return table;
        }
    }
}
