/*
 * Exports the rows of a DataGridView or DataTable to an Excel workbook through Excel COM
 * automation, or to a CSV text file, and reads sheet names and sheet data back through the ACE OLE
 * DB provider. The grid exports ask for a path in a save dialog, write a header row and then one
 * line or sheet row per grid row, and fall back to the CSV writer when Excel automation fails. Two
 * static lists steer the output. Headers that exactly match dotColumnsList get a leading
 * apostrophe on their values so that they stay text. When hidden columns are not exported, the
 * grid exports leave out any column named in fieldHiddenList. On success, both CSV writers end by
 * rewriting the file as UTF-8 through SaveCSV2UTF8.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using System.IO;
using DataTable = System.Data.DataTable;
using Label = System.Windows.Forms.Label;

namespace RenvaNo.VALVOZOHelper
{
    /// <summary>
    /// Static helper with no instance state. The two lists in the private region are shared by
    /// every caller, so a change made through setHiddenColumnList, setDotColumnName or
    /// ResetDotColumnsList stays in effect for all later exports in the process.
    /// </summary>
    public class ExcelHelper
    {
        #region public

        //设置导出到excel时不需要包含的列
        public static void setHiddenColumnList(List<string> lstHidden)
        {
            // Stores the caller's list itself, not a copy, so later changes to it also change what
            // later grid exports skip. Names are matched exactly against each column's
            // DataPropertyName and HeaderText. Passing null turns the filter off.
            fieldHiddenList = lstHidden;
        }

        public static void setDotColumnName(string[] arrCols)
        {
            // Replaces the whole list rather than adding to it. Afterwards only the given header
            // texts get the apostrophe, and headers from the old list no longer do.
            dotColumnsList = new List<string>();
            dotColumnsList.AddRange(arrCols);
        }

        public static void ResetDotColumnsList()
        {
            // Builds a fresh list rather than restoring the field's starting list. This one also
            // holds "OrderNO", "订单号" and "收件电话", so after a reset three more headers are exported
            // as text.
            dotColumnsList = new List<string>() {
                "单号",
                "包裹号",
                "手机",
                "手机号码",
                "Phone",
                "OrderNO",
                "订单号",
                "收件电话",
                "旅客电话",
                "电话",
                "编号",
                "NO"
            };
        }

        public static void Export2Excel(DataGridView dataGridView1, string sHeadFileName, bool exportHiddenColumn = false)
        {
            // Forwards with no serial column; the dialog's default name is taken from
            // sHeadFileName.
            Export2Excel(dataGridView1, sHeadFileName, false, exportHiddenColumn);
        }

        public static void Export2Excel(DataGridView dataGridView1, bool exportHiddenColumn = false)
        {
            // A null head name makes the main overload name the file after the grid's Name.
            Export2Excel(dataGridView1, null, exportHiddenColumn);
        }

        /// <summary> 
        /// 将DataGridView数据导出到Excel文件
        /// </summary>
        /// <param name="dataGridView1">DataGridView</param>
        /// <param name="sHeadFileName">要保存的数据表名称</param>
        /// <param name="firstColForAutoIncreaseID">是否首列自动添加序列ID</param>
        /// <param name="exportHiddenColumn">是否导出数据表中的隐藏列</param>
        public static void Export2Excel(DataGridView dataGridView1, string sHeadFileName, bool firstColForAutoIncreaseID = false, bool exportHiddenColumn = false)
        {
            // Holds grid column indices, not Excel column numbers, so later lookups compare
            // against j or lstShowCol[j].
            List<int> lstNumberColIndex = new List<int>();//看当前列是否数字列
            string sTemp = string.Empty;
            string sFileName;
            // The default file name is the head name, or the grid's Name when it is empty,
            // followed by a 14-digit yyyyMMddHHmmss timestamp, so exports made in different
            // seconds propose different names.
            if (string.IsNullOrEmpty(sHeadFileName))
                sFileName = dataGridView1.Name.Trim() + DateTime.Now.ToString("yyyyMMddHHmmss");
            else
                sFileName = sHeadFileName.Trim() + DateTime.Now.ToString("yyyyMMddHHmmss");
            string saveFileFullName = "";
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.DefaultExt = "xls";
            // Whichever extension the chosen name ends with decides the path below: .csv goes
            // straight to the CSV writer, and any other rooted name goes to Excel.
            saveFileDialog.Filter = "Excel2003|*.xls;|Excel2007|*.xlsx|Excel表格文件|*.xls;*.xlsx;|CSV文本表格|*.csv";
            saveFileDialog.FileName = sFileName;

            //搜索文件
            saveFileDialog.ShowDialog();

            // The result of ShowDialog is not read; a cancel is inferred from the returned name
            // instead.
            saveFileFullName = saveFileDialog.FileName;

            // A .csv choice is handed to the CSV writer before the cancel check. Any other name
            // reaches Excel only if it is a full path.
            if (saveFileFullName.ToLower().EndsWith(".csv"))
            {
                Export2CSVWithFileName(dataGridView1, saveFileFullName, firstColForAutoIncreaseID, exportHiddenColumn);

                return;
            }
            // A cancelled dialog leaves the bare file name with no path, so a name that is not
            // rooted is taken as cancel.
            if (!Path.IsPathRooted(saveFileFullName)) return; //被点了取消


            // Declared outside the try so that the finally block can quit Excel when an exception
            // leaves it running.
            Microsoft.Office.Interop.Excel.Application m_xlApp = null;

            try
            {
                // Starts an Excel instance through COM. If Excel cannot be started, the exception
                // reaches the outer catch, which retries as CSV at the same path.
                m_xlApp = new Microsoft.Office.Interop.Excel.Application();
                if (m_xlApp == null)
                {
                    System.Windows.Forms.MessageBox.Show("无法创建Excel对象，您的电脑可能未正确安装Excel");

                    throw new Exception("无法创建Excel对象!");
                }

                Workbooks workbooks = m_xlApp.Workbooks;
                // A new workbook with a single worksheet. Worksheets and Cells are 1-based, so row
                // 1 holds the headers and grid row i goes to Excel row i + 2.
                Workbook workbook = workbooks.Add(XlWBATemplate.xlWBATWorksheet);

                Worksheet worksheet = (Worksheet)workbook.Worksheets[1];//取得sheet1

                if (exportHiddenColumn)//导出隐藏列
                {
                    // 标题部分
                    for (int i = 0; i < dataGridView1.ColumnCount; i++)
                    {
                        sTemp = dataGridView1.Columns[i].HeaderText;
                        if (firstColForAutoIncreaseID)
                        {
                            // With a serial column, the header "序列" goes in column 1 and every
                            // grid column shifts right by one, so grid column 0 lands in column 2.
                            if (i == 0)
                                worksheet.Cells[1, i + 1] = "序列";
                            worksheet.Cells[1, i + 2] = sTemp;
                        }
                        else
                        {
                            worksheet.Cells[1, i + 1] = sTemp;
                        }

                        // Remembers the columns whose header exactly matches dotColumnsList, so
                        // that their values are written with a leading apostrophe.
                        if (ContainKeyNeedDot(sTemp))
                        {
                            lstNumberColIndex.Add(i);
                        }

                    }

                    int colIndex = 0;
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        for (int j = 0; j < dataGridView1.ColumnCount; j++)
                        {
                            if (firstColForAutoIncreaseID)
                            {
                                // Example with the serial column: grid row 0, column 0 goes to
                                // cell (2, 2), and the serial number 1 goes to cell (2, 1).
                                colIndex = j + 2;
                                if (j == 0)
                                {
                                    worksheet.Cells[i + 2, colIndex - 1] = i + 1;
                                }
                            }
                            else
                            {
                                colIndex = j + 1;
                            }

                            // A leading apostrophe makes Excel keep the entry as text, so long
                            // digit strings such as order or phone numbers are not turned into
                            // numbers. Other cells pass their Value object, and Excel decides its
                            // type.
                            if (lstNumberColIndex.Contains(j))
                                worksheet.Cells[i + 2, colIndex] = @"'" + dataGridView1.Rows[i].Cells[j].Value;
                            else
                                worksheet.Cells[i + 2, colIndex] = dataGridView1.Rows[i].Cells[j].Value;
                        }
                        // Lets the message loop run after each row so the form keeps repainting
                        // during a long export. It also means other UI events can run while the
                        // export is still in progress.
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                else//不包含隐藏列
                {
                    // Lists the exported columns in grid order. A column is skipped when its
                    // DataPropertyName or HeaderText is in fieldHiddenList; otherwise it is kept
                    // only if it is Visible.
                    List<int> lstShowCol = new List<int>();
                    for (int col = 0; col < dataGridView1.ColumnCount;col++ )//标题部分
                    {
                        if (fieldHiddenList != null && 
                            (fieldHiddenList.Contains(dataGridView1.Columns[col].DataPropertyName)||
                            fieldHiddenList.Contains(dataGridView1.Columns[col].HeaderText)))//忽略掉不出现在excel的列
                            continue;
                        if (dataGridView1.Columns[col].Visible)
                        {
                            lstShowCol.Add(col);
                        }
                        // This also runs for invisible columns. That does no harm, because
                        // lstNumberColIndex is only checked for columns that are in lstShowCol.
                        if (ContainKeyNeedDot(dataGridView1.Columns[col].HeaderText))
                        {
                            lstNumberColIndex.Add(col);
                        }
                    }

                    // Excel column numbers follow positions in lstShowCol, not grid indices, so
                    // skipped columns leave no gaps. Grid columns 0, 2 and 5 become Excel columns
                    // 1, 2 and 3, or 2, 3 and 4 with the serial column.
                    for (int col = 0; col < lstShowCol.Count; col++)
                    {
                        sTemp = dataGridView1.Columns[lstShowCol[col]].HeaderText;
                        if (firstColForAutoIncreaseID)
                        {
                            if (col == 0)
                                worksheet.Cells[1, col + 1] = "序列";
                            worksheet.Cells[1, col + 2] = sTemp;
                        }
                        else
                        {
                            worksheet.Cells[1, col + 1] = sTemp;
                        }
                        
                    }

                    int colIndex = 0;
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        for (int j = 0; j < lstShowCol.Count; j++)
                        {
                            if (firstColForAutoIncreaseID)
                            {
                                colIndex = j + 2;
                                if (j == 0)
                                    worksheet.Cells[i + 2, colIndex - 1] = i + 1;
                            }
                            else
                            {
                                colIndex = j + 1;
                            }

                            // lstNumberColIndex holds grid indices, which is why the lookup uses
                            // lstShowCol[j] rather than j.
                            if (lstNumberColIndex.Contains(lstShowCol[j]))
                                worksheet.Cells[i + 2, colIndex] = @"'" + dataGridView1.Rows[i].Cells[lstShowCol[j]].Value;
                            else
                                worksheet.Cells[i + 2, colIndex] = dataGridView1.Rows[i].Cells[lstShowCol[j]].Value;
                        }
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                // Sizes every column to its contents once all values are in.
                worksheet.Columns.EntireColumn.AutoFit();//列宽自适应。


                if (saveFileFullName != "")
                {
                    try
                    {
                        // Marking the workbook as saved keeps Quit from asking about unsaved
                        // changes, and SaveCopyAs writes the file to the chosen path. A save
                        // error, such as a file held open elsewhere, is shown here and does not
                        // fall back to CSV.
                        workbook.Saved = true;
                        workbook.SaveCopyAs(saveFileFullName);
                        System.Windows.Forms.MessageBox.Show(saveFileFullName + "\n资料导出Excel成功!", "提示", System.Windows.Forms.MessageBoxButtons.OK);
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show("导出文件时出错,文件可能正被打开！\n" + ex.Message);
                    }
                }
                // m_xlApp is cleared after Quit so that the finally block does not call Quit a
                // second time.
                m_xlApp.Quit();
                m_xlApp = null;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("启动导出Excel因意外错误而失败:" + ex.Message);
                // A failure before or while filling the sheet retries as CSV with the same path.
                // The CSV writer swaps an .xls or .xlsx extension for .csv and shows its own
                // messages.
                Export2CSVWithFileName(dataGridView1, saveFileFullName, firstColForAutoIncreaseID, exportHiddenColumn);
                
            }
            finally
            {

                // Quits the Excel instance when an exception skipped the Quit above.
                if (m_xlApp != null) m_xlApp.Quit();
                m_xlApp = null;
            }
        }


        public static void Export2CSV(DataGridView dataGridView1, bool exportHiddenColumn = false)
        {
            // With a null head name, the dialog proposes the grid's Name plus a timestamp.
            Export2CSV(dataGridView1,null,exportHiddenColumn);
        }

        /// <summary>
        /// DataGridView转出到csv表格
        /// </summary>
        /// <param name="dataGridView1"></param>
        /// <param name="headFileName"></param>
        /// <param name="exportHiddenColumn">是否导出用户隐藏的列</param>
        public static void Export2CSV(DataGridView dataGridView1, string headFileName, bool exportHiddenColumn = false)
        {
            string fileSaveName;
            if (string.IsNullOrEmpty(headFileName))
                fileSaveName = dataGridView1.Name.Trim() + DateTime.Now.ToString("yyyyMMddHHmmss");
            else
                fileSaveName = headFileName.Trim() + DateTime.Now.ToString("yyyyMMddHHmmss");
            string saveFileFullName = "";
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // Only .csv is offered, so the CSV writer keeps the chosen name unless one was typed
            // with an .xls or .xlsx extension.
            saveFileDialog.DefaultExt = "csv";
            saveFileDialog.Filter = "csv表格文本|*.csv;";
            saveFileDialog.FileName = fileSaveName;

            //搜索文件
            saveFileDialog.ShowDialog();

            saveFileFullName = saveFileDialog.FileName;

            // Same cancel test as in the Excel export: a cancelled dialog returns a name that is
            // not rooted.
            if (!Path.IsPathRooted(saveFileFullName)) return; //被点了取消

            // Goes through the three-argument overload, which adds no serial column.
            Export2CSVWithFileName(dataGridView1,saveFileFullName, exportHiddenColumn);
        }

        public static void Export2CSVWithFileName(DataGridView dataGridView1, string saveFileFullName, bool exportHiddenColumn = false)
        {
            // Forwards with the serial column turned off.
            Export2CSVWithFileName(dataGridView1, saveFileFullName, false,exportHiddenColumn);
        }

        /// <summary>
        /// DataGridView转出到csv表格
        /// </summary>
        /// <param name="dataGridView1"></param>
        /// <param name="saveFileFullName"></param>
        /// <param name="firstColAutoIncreaseID">第1列显示自动增加的序列</param>
        /// <param name="exportHiddenColumn"></param>
        public static void Export2CSVWithFileName(DataGridView dataGridView1, string saveFileFullName, bool firstColAutoIncreaseID, bool exportHiddenColumn = false)
        {
            List<int> lstNumberColIndex = new List<int>();
            string sTemp = string.Empty;
            StreamWriter sw = null;

            try
            {
                //扩展名要转换下，不然就不是csv
                string ext = Path.GetExtension(saveFileFullName).ToLower();
                // Path.GetExtension returns the extension with its dot, lower-cased here. Replace
                // acts on every occurrence in the whole path, lower case first and then upper
                // case, so C:\out\a.XLS becomes C:\out\a.csv.
                if (ext == ".xls" || ext == "xls")
                {
                    saveFileFullName = saveFileFullName.Replace(".xls", ".csv");
                    saveFileFullName = saveFileFullName.Replace(".XLS", ".csv");
                }
                else if (ext == ".xlsx" || ext == "xlsx")
                {
                    saveFileFullName = saveFileFullName.Replace(".xlsx", ".csv");
                    saveFileFullName = saveFileFullName.Replace(".XLSX", ".csv");
                }


                // Creating and closing the file leaves it empty, truncating any old content, so
                // the append writer below starts from nothing and the export overwrites the file.
                FileStream fs = File.Create(saveFileFullName);//注意File.Create(saveFileFullName)的用法,oneFilePath是路径,返回FileStream对象
                fs.Close();


                // File.AppendText writes UTF-8 text, which SaveCSV2UTF8 rewrites once all rows are
                // written.
                sw = File.AppendText(saveFileFullName);//将文件流置于执行行数后，否则若有警告提示不好处理，又会出现IO被另一个进程占用
                string str = string.Empty;
                string strKeepHeadStr = string.Empty;

                // With exportHiddenColumn set, every grid column is written, visible or not, and
                // fieldHiddenList is ignored.
                if (exportHiddenColumn)
                {
                    //取标题
                    for (int i = 0; i < dataGridView1.ColumnCount; i++)
                    {
                        sTemp = dataGridView1.Columns[i].HeaderText;
                        // Each CsvField adds its own trailing comma, so the header line ends with
                        // a comma: headers A and B give "A","B",.
                        strKeepHeadStr += CsvField(sTemp);

                        if (ContainKeyNeedDot(sTemp))
                        {
                            lstNumberColIndex.Add(i);
                        }

                    }
                    // The serial header is prepended as its own quoted field, ahead of the grid
                    // headers.
                    if (firstColAutoIncreaseID)
                    {
                        sw.WriteLine("\"序列\","+strKeepHeadStr);
                    }
                    else
                    {
                        sw.WriteLine(strKeepHeadStr);
                    }

                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        str = string.Empty;
                        for (int j = 0; j < dataGridView1.ColumnCount; j++)
                        {
                            sTemp = Convert.ToString(dataGridView1.Rows[i].Cells[j].Value);
                            // An empty cell, including a null Value that Convert.ToString turns
                            // into an empty string, is written as a bare comma so that later
                            // fields stay in their columns.
                            if (sTemp.Length == 0)
                            {
                                str += ",";
                                continue;
                            }
                            // In CSV the text marker is the apostrophe itself, inside the quoted
                            // field, so the apostrophe stays part of the value.
                            if (lstNumberColIndex.Contains(j))
                                str += CsvField("'" + sTemp);
                            else
                                str += CsvField(sTemp);
                        }
                        if (firstColAutoIncreaseID)
                        {
                            // Row serial numbers are 1-based and quoted, so grid row 0 starts with
                            // "1",.
                            sw.WriteLine("\""+(i+1) +"\"," + str);
                        }
                        else
                        {
                            sw.WriteLine(str);
                        }
                        
                        // Flushes at rows 0, 50, 100 and so on, so a long export reaches the disk
                        // in steps rather than only at the end.
                        if (i % 50 == 0)
                            sw.Flush();

                        System.Windows.Forms.Application.DoEvents();//若销毁用此代码可加快速度
                    }

                    // Closed here so that SaveCSV2UTF8 can reopen the same file for reading.
                    sw.Flush();
                    sw.Close();
                }
                else //不包含隐藏列
                {
                    // Chooses columns as the Excel export does: names in fieldHiddenList are
                    // skipped, and only Visible columns are kept.
                    List<int> lstShowCol = new List<int>();
                    for (int col = 0; col < dataGridView1.ColumnCount; col++)//标题部分
                    {
                        if (fieldHiddenList != null &&
                            (fieldHiddenList.Contains(dataGridView1.Columns[col].DataPropertyName) ||
                            fieldHiddenList.Contains(dataGridView1.Columns[col].HeaderText)))//忽略掉不出现在excel的列
                            continue;
                        if (dataGridView1.Columns[col].Visible)
                        {
                            lstShowCol.Add(col);
                        }
                        if (ContainKeyNeedDot(dataGridView1.Columns[col].HeaderText))
                        {
                            lstNumberColIndex.Add(col);
                        }
                    }


                    for (int col = 0; col < lstShowCol.Count; col++)
                    {
                        strKeepHeadStr += CsvField(dataGridView1.Columns[lstShowCol[col]].HeaderText);
                    }
                    if (firstColAutoIncreaseID)
                    {
                        sw.WriteLine("\"序列\"," + strKeepHeadStr);
                    }
                    else
                    {
                        sw.WriteLine(strKeepHeadStr);
                    }

                    //取每一行数值
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        str = string.Empty;
                        for (int j = 0; j < lstShowCol.Count; j++)
                        {
                            sTemp = Convert.ToString(dataGridView1.Rows[i].Cells[lstShowCol[j]].Value);
                            if (sTemp.Length == 0)
                            {
                                str += ",";
                                continue;
                            }
                            else if (sTemp.Length == 1 && sTemp != "," && sTemp != "\"")
                            {
                                str += sTemp + ",";
                                continue;
                            }
                            if (lstNumberColIndex.Contains(lstShowCol[j]))
                                str += CsvField("'" + sTemp);
                            else
                                str += CsvField(sTemp);
                        }
                        if (firstColAutoIncreaseID)
                        {
                            sw.WriteLine("\"" + (i + 1) + "\"," + str);
                        }
                        else
                        {
                            sw.WriteLine(str);
                        }

                        if (i % 50 == 0)
                            sw.Flush();

                        System.Windows.Forms.Application.DoEvents();//若销毁用此代码可加快速度
                    }

                    sw.Flush();
                    sw.Close();
                }

                // sError is empty on success and holds the message on failure; it is logged at
                // Info either way.
                string sError;
                // Converts the finished file, using the path after the extension swap.
                SaveCSV2UTF8(saveFileFullName, out sError);
                LogHelper.WriteLog(sError, LogHelper.LogOutType.Info);


                // Reports the final .csv path, which can differ from the name chosen in the
                // dialog.
                System.Windows.Forms.MessageBox.Show(saveFileFullName + "\n资料导出CSV文本成功!", "提示", System.Windows.Forms.MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                // Every failure ends here with a message box. Nothing is rethrown, and the method
                // returns no result.
                System.Windows.Forms.MessageBox.Show("导出CSV文本表格因意外错误而失败:" + ex.Message);
            }
            finally
            {
                // On success the writer was already closed; after an error it is closed here.
                if (sw != null)
                    sw.Close();
            }
        }

        /// <summary>
        /// 到出标准DataTable到csv表格，默认在导出时，如果列数据名称中包含“单号”、“编号”、“手机”、“电话”，某些电子表格因精度问题丢数据
        /// </summary>
        /// <param name="table">标准DataTable</param>
        /// <param name="fileName">导出文件名</param>
        /// <param name="lbInfo"></param>
        public static string ExportTable2CSVFile(DataTable table, string fileName,Label lbInfo=null)
        {
            // A null selection exports every column of the table.
            return  ExportTable2CSVFile(table, fileName, null, lbInfo);
        }

        /// <summary>
        /// 指定导出的DataTable中的某些列导出到csv表格，默认在导出时，列数据名称中包含“单号”、“编号”、“手机”、“电话”，某些电子表格因精度问题丢数据
        /// </summary>
        /// <param name="table"></param>
        /// <param name="fileName"></param>
        /// <param name="selectedColNames"></param>
        public static string ExportTable2CSVFile(DataTable table, string fileName, List<string> selectedColNames,Label lbCallBackInfo=null)
        {
            // lstCols holds the table column indices to write, in table order; lstNumberColIndex
            // holds the indices of text-kept columns.
            List<int> lstNumberColIndex = new List<int>();
            List<int> lstCols = new List<int>();
            string sTemp = string.Empty;

            //扩展名要转换下，不然就不是csv
            sTemp = Path.GetExtension(fileName).ToLower();
            // Here the dotted forms alone are checked. The .xlsx replaces run first, so "a.xlsx"
            // becomes "a.csv".
            if (sTemp == ".xls" || sTemp== ".xlsx")
            {
                fileName = fileName.Replace(".xlsx", ".csv");
                fileName = fileName.Replace(".XLSX", ".csv");
                fileName = fileName.Replace(".xls", ".csv");
                fileName = fileName.Replace(".XLS", ".csv");
            }
            
            StreamWriter sw = null;
            int lineCount = 0;
            try
            {
                // Same create-then-append pattern as the grid CSV writer: the file is emptied
                // first and then written.
                FileStream fs = File.Create(fileName);//注意File.Create(saveFileFullName)的用法,oneFilePath是路径,返回FileStream对象
                fs.Close();


                sw = File.AppendText(fileName);//将文件流置于执行行数后，否则若有警告提示不好处理，又会出现IO被另一个进程占用
                string str = string.Empty;
                string strKeepHeadStr = string.Empty;

                // Matching is by exact ColumnName, and columns come out in the table's order, not
                // the list's. Names not in the table are ignored. An empty list writes no fields
                // at all, leaving an empty header line and an empty line per row.
                if (selectedColNames != null)//取用户选择的列
                {
                    for (int col = 0; col < table.Columns.Count; col++)
                    {
                        if (selectedColNames.Contains(table.Columns[col].ColumnName))
                        {
                            lstCols.Add(col);
                        }
                    }
                }
                else//取所有列
                {
                    for (int col = 0; col < table.Columns.Count; col++)
                    {
                        lstCols.Add(col);
                    }
                }

                for (int col = 0; col < lstCols.Count; col++)
                {
                    sTemp = table.Columns[lstCols[col]].ColumnName;
                    strKeepHeadStr += CsvField(sTemp);
                }
                // Checks every table column, selected or not. The lookup below uses lstCols[j], so
                // only selected columns take effect.
                for (int col = 0; col < table.Columns.Count; col++)
                {
                    sTemp = table.Columns[col].ColumnName;
                    if (ContainKeyNeedDot(sTemp))
                    {
                        lstNumberColIndex.Add(col);
                    }
                }
                sw.WriteLine(strKeepHeadStr);
                // Set to -1 after the header and raised at the start of each row, so it equals i
                // and the error message shows the 0-based row that failed: an error on the third
                // row shows 2.
                lineCount = -1;
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    lineCount++;
                    str = string.Empty;
                    for (int j = 0; j < lstCols.Count; j++)
                    {
                        sTemp = table.Rows[i][lstCols[j]].ToString();
                        if (sTemp.Length == 0)
                        {
                            str += ",";
                            continue;
                        }
                        else if (sTemp.Length == 1 && sTemp != "," && sTemp != "\"")
                        {
                            str += sTemp + ",";
                            continue;
                        }
                        if (lstNumberColIndex.Contains(lstCols[j]))//以下的列采当前用文本存储防止精度问题
                            str += CsvField("'" + sTemp);
                        else
                            str += CsvField(sTemp);
                    }
                    sw.WriteLine(str);

                    // The label shows the 0-based row index, and it is only touched when a label
                    // was passed.
                    if (lbCallBackInfo != null)
                        lbCallBackInfo.Text = string.Format("表格到文件，写入第{0}行...", i);
                    // Flushes every 250 rows (0, 250, 500, ...).
                    if (i % 250 == 0)
                        sw.Flush();
                    System.Windows.Forms.Application.DoEvents();//若销毁用此代码可加快速度
                }

                sw.Flush();
                sw.Close();


                // The success message box appears only when a label was passed; without one, a
                // successful export shows nothing.
                if (lbCallBackInfo != null)
                {
                    System.Windows.Forms.MessageBox.Show("\n表格导出CSV文本成功-"+fileName, "提示", System.Windows.Forms.MessageBoxButtons.OK);
                    lbCallBackInfo.Text = string.Format("表格导出CSV结束！{0}",fileName);
                }
                //转换格式
                SaveCSV2UTF8(fileName, out sTemp);
                // Returns the path actually written, with .xls or .xlsx changed to .csv.
                return (fileName);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(string.Format("导出CSV文本表格因意外错误而失败{0}:",lineCount) + ex.Message);
            }
            finally
            {
                if (sw != null)
                    sw.Close();
            }
            // Reached only after an error: no file name, since the file is partial or missing.
            return null;
        }


        /// <summary>
        /// Writes the whole table to a new workbook, with headers in row 1 and values from row 2.
        /// Each value is converted with ToString, so Excel receives strings, and number columns get
        /// the apostrophe prefix. Returns fileFullName unchanged whenever Excel started, even if
        /// the save itself reported an error. If Excel fails, it returns the CSV fallback's path,
        /// or null when that fails too.
        /// </summary>
        public static string TableExport2ExcelFile(DataTable table, string fileFullName, Label lbInfo = null)
        {
            Microsoft.Office.Interop.Excel.Application m_xlApp = null;
            List<int> lstNumberColIndex = new List<int>();
            string sTemp = string.Empty;

            try
            {
                m_xlApp = new Microsoft.Office.Interop.Excel.Application();
                if (m_xlApp == null)
                {
                    System.Windows.Forms.MessageBox.Show("无法创建Excel对象，您的电脑可能未正确安装Excel");

                    throw new Exception("无法创建Excel对象!");
                }

                Workbooks workbooks = m_xlApp.Workbooks;
                Workbook workbook = workbooks.Add(XlWBATemplate.xlWBATWorksheet);

                Worksheet worksheet = (Worksheet)workbook.Worksheets[1];//取得sheet1

                // 标题部分
                if (lbInfo != null)
                    lbInfo.Text = "写入表格标题...";
                for (int c = 0; c < table.Columns.Count; c++)
                {
                    sTemp = table.Columns[c].ColumnName;
                    
                    worksheet.Cells[1, c+1] = sTemp;

                    if (ContainKeyNeedDot(sTemp))
                    {
                        lstNumberColIndex.Add(c);
                    }

                }
                if (lbInfo != null)
                    lbInfo.Text = "写入表格内容...";
                for (int r = 0; r < table.Rows.Count; r++)
                {
                    for (int c = 0; c < table.Columns.Count; c++)
                    {
                        // ToString turns DBNull into an empty string, so missing values become
                        // empty cells.
                        if (lstNumberColIndex.Contains(c))
                            worksheet.Cells[r + 2, c + 1] = @"'" + table.Rows[r][c].ToString();
                        else
                            worksheet.Cells[r + 2, c + 1] = table.Rows[r][c].ToString();
                    }
                    // Lets the message loop run every tenth row (0, 10, 20, ...), while the label
                    // text changes on every row.
                    if(r%10==0)
                        System.Windows.Forms.Application.DoEvents();
                    if (lbInfo != null)
                        lbInfo.Text = string.Format("写入表格第{0}行...",r);
                }

                worksheet.Columns.EntireColumn.AutoFit();//列宽自适应。
                if (lbInfo != null)
                    lbInfo.Text = "表格写入Excel文件结束！" + fileFullName;


                try
                {
                    // Same pattern as the grid export: mark it saved to avoid a prompt on Quit,
                    // then write a copy; success is told only once it is written.
                    workbook.Saved = true;
                    workbook.SaveCopyAs(fileFullName);
                    System.Windows.Forms.MessageBox.Show(table.TableName + "\n资料导出Excel成功!\n保存路径:" + fileFullName, "提示", System.Windows.Forms.MessageBoxButtons.OK);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("导出文件时出错,文件可能正被打开！\n" + ex.Message);
                }

                // Quit is called inside the try, so an exception thrown before this point does not
                // quit Excel here.
                m_xlApp.Quit();//不退出进程残留
                
                // Forces a collection after Quit so that unreachable COM wrappers can be
                // finalized.
                GC.Collect();//强行销毁
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("启动导出Excel因意外错误而失败(将尝试导出csv格式表格文件):" + ex.Message);

                // Falls back to CSV. fileFullName becomes the .csv path, or null when the CSV
                // export fails as well.
                fileFullName=ExportTable2CSVFile(table, fileFullName, lbInfo);

            }
            return fileFullName;
        }


        /// <summary>
        /// Bulk-writes a table to a new workbook and saves it with SaveWorkspace. Returns false
        /// without starting Excel when the table has no rows or no columns, and true once the save
        /// call returns. Exceptions from Excel are not caught and reach the caller.
        /// </summary>
        public static bool DataSetToExcel(System.Data.DataTable dataTable, string excelFilename, bool isShowExcel)
        {

            int rowNum = dataTable.Rows.Count;//行数
            int columnNum = dataTable.Columns.Count;//列数  

            int colIndex = 0;

            if (columnNum == 0 || rowNum == 0)
            {
                return false;
            }

            Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel.Workbook workbook = excel.Workbooks.Add(XlWBATemplate.xlWBATWorksheet);
            Microsoft.Office.Interop.Excel.Worksheet workSheet = (Worksheet)workbook.Worksheets[1];

            excel.Visible = isShowExcel;


            foreach (System.Data.DataColumn column in dataTable.Columns)//列名的处理  
            {
                colIndex++;
                // Headers go into row 1, columns 1 to columnNum.
                excel.Cells[1, colIndex] = column.ColumnName;
            }
            // All data is collected into one 2-D array and assigned to a single Range below, so
            // Excel receives the data in one call instead of one call per cell.
            var cells = new object[rowNum, columnNum];
            for (int i = 0; i < rowNum; i++)
            {
                for (int j = 0; j < columnNum; j++)
                {
                    var o = dataTable.Rows[i][j];

                    // Missing DataRow values are DBNull rather than null, and DBNull also becomes
                    // an empty string, so every array element is a string.
                    cells[i, j] = o == null ? string.Empty : o.ToString();
                }
                System.Windows.Forms.Application.DoEvents();
            }
            // The range runs from row 2, column 1 to row rowNum + 1, column columnNum, the same
            // size as the array. Three rows and two columns fill A2:B4.
            Microsoft.Office.Interop.Excel.Range range = workSheet.get_Range(excel.Cells[2, 1], excel.Cells[rowNum + 1, columnNum]);
            range.Value2 = cells;
            //文本格式问题
            workSheet.get_Range(excel.Cells[2, 1], excel.Cells[rowNum + 1, 1]).NumberFormat = "@";
            // Saves through SaveWorkspace, and the Excel process is left running. With isShowExcel
            // true the user sees it open.
            excel.SaveWorkspace(excelFilename);
            // Reached only when every Excel call above succeeded.
            return true;
        }

        /// <summary>
        /// 加载Excel文件
        /// </summary>
        /// <param name="fileUrl">文件地址</param>
        /// <returns>返回Excel文件的Sheet名</returns>
        public static string[] OpenForTables(string fileUrl)
        {
            // ACE OLE DB connection. HDR=Yes takes the first row as column names, and IMEX=1 reads
            // mixed-type columns as text. The file path is placed into the string as given.
            string strConn = string.Format("Provider=Microsoft.Ace.OleDb.12.0;Data Source={0};Extended Properties='Excel 12.0; HDR=Yes; IMEX=1'", fileUrl);
            using (OleDbConnection conn = new OleDbConnection(strConn))
            {
                try
                {
                    // A new connection starts Closed, so this always opens it.
                    if (conn.State == ConnectionState.Broken || conn.State == ConnectionState.Closed)
                    {
                        conn.Open();
                    }
                    //加载Sheet名
                    DataTable dt = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);

                    // Each schema row is one table the provider lists. Its TABLE_NAME, trimmed, is
                    // the form OpenExcelDatatable takes as its table argument.
                    if (dt.Rows.Count > 0)
                    {
                        string[] Tables = new string[dt.Rows.Count];
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            Tables[i] = dt.Rows[i]["TABLE_NAME"].ToString().Trim();
                        }
                        return Tables;
                    }
                }
                catch (Exception ex)
                {
                    throw ex;                    
                }
                finally
                {
                    conn.Close();
                    conn.Dispose();
                }
            }
            // Reached when the provider lists no tables.
            return null;
        }


        /// <summary>
        /// 打开Excel文检,返回DataTable数据
        /// </summary>
        /// <param name="fileUrl">文件地址</param>
        /// <param name="table">指定读取的Sheet名</param>
        /// <param name="sFilter">搜索过滤字符串</param>
        /// <returns>返回Excel文件的Sheet数据</returns>
        public static DataTable OpenExcelDatatable(string fileUrl, string table, string sFilter = "")
        {
            // A null or empty sheet name returns null without opening the file.
            if (string.IsNullOrEmpty(table))
                return null;

            DataTable data = null;
            string strConn = string.Format("Provider=Microsoft.Ace.OleDb.12.0;Data Source={0};Extended Properties='Excel 12.0; HDR=Yes; IMEX=1'", fileUrl);
            using (OleDbConnection conn = new OleDbConnection(strConn))
            {
                try
                {
                    if (conn.State == ConnectionState.Broken || conn.State == ConnectionState.Closed)
                    {
                        conn.Open();
                    }

                    //加载Sheet名
                    DataTable dt = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);

                    // The sheet name is placed in brackets so that names with spaces or special
                    // characters can be used. sFilter is appended unchanged after WHERE.
                    string strExcel = "select * from [" + table + "]";
                    if (sFilter.Length > 0)
                    {
                        strExcel += " where " + sFilter;
                    }

                    //读取数据
                    OleDbDataAdapter adapter = new OleDbDataAdapter(strExcel, conn);
                    DataSet ds = new DataSet();
                    // The filled table is named after the sheet. Being the DataSet's only table,
                    // it is returned as Tables[0].
                    adapter.Fill(ds, table);//填充DataSet
                    data = ds.Tables[0];
                    return data;
                }
                catch (Exception Error)
                {
                    throw Error;
                }
                finally
                {
                    conn.Close();
                    conn.Dispose();
                }
            }

        }
        #endregion

        #region private
        /// <summary>
        /// Header texts, or ColumnName for DataTable exports, whose values get a leading apostrophe
        /// on export. setDotColumnName and ResetDotColumnsList replace the whole list, and every
        /// later export sees the change.
        /// </summary>
        private static List<string> dotColumnsList = new List<string>()
        {
            "单号",
            "包裹号",
            "Phone",
            "手机",
            "手机号码",
            "旅客电话",
            "电话",
            "编号",
            "NO",
        };
        //导出时强制隐藏掉的某些列
        private static List<string> fieldHiddenList = null;
        /// <summary>
        /// csv表格保存方式由Windows自域编码转成UTF-8编码
        /// </summary>
        /// <param name="fileMerged"></param>
        /// <param name="sError"></param>
        private static void SaveCSV2UTF8(string fileMerged, out string sError)
        {
            try
            {
                sError = "";
                // Reads the whole file into memory and then writes it back. The reader is closed
                // first because the writer reopens the same path.
                StreamReader fReader = new StreamReader(fileMerged);

                string stemp = fReader.ReadToEnd();
                fReader.Close();
                // Encoding.UTF8 writes a byte order mark at the start, and WriteLine adds one more
                // line break after the content read.
                StreamWriter writer = new StreamWriter(fileMerged, false, Encoding.UTF8);
                writer.WriteLine(stemp);
                writer.Flush();
                writer.Close();
            }
            catch (Exception e)
            {
                // Errors come back through sError instead of being thrown, so an export still
                // reports success when this step fails.
                sError = String.Format("转换csv编码错误：{0}!", e.Message);
            }
        }



        /// <summary>
        /// One quoted CSV field and its comma; quotes inside are doubled, so a comma or quote in
        /// the value stays in its field.
        /// </summary>
        private static string CsvField(string sValue)
        {
            // Example: He said "hi" becomes "He said ""hi""",.
            return "\"" + sValue.Replace("\"", "\"\"") + "\",";
        }

        private static bool ContainKeyNeedDot(string sTemp)
        {
            // An exact, case-sensitive match against the whole header: "手机号码" matches that entry,
            // but "手机号" matches none, and "phone" does not match "Phone".
            return dotColumnsList.Contains(sTemp);
        }
        

        
        #endregion
    }
}
