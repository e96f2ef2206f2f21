/*
 * Holds one label layout of positioned print items, loads it from a template node in an XML file,
 * writes size, items and printer settings back to that node, and draws the layout onto a Graphics
 * surface. Loading fills in the size, background image, printer offsets, default parameters and
 * item list. Save and SavePrinter find the same node again by RefID. When printing, a row cursor
 * over DataSource moves one row per print call and sets HasMorePage, while table mode draws every
 * row in one pass. Each item's text is built by replacing {$param} tokens, then {column} tokens,
 * then evaluating one @Fun(...) call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using RenvaNo.VALVOZOHelper;

namespace CodeBarLabel
{
    public class CodeLabelTemplate
    {
        public CodeLabelTemplate() { }
        /// <summary>
        /// Sets the size and printer offsets directly. Setting IsDesignMode here pushes the flag to
        /// every item, but Items is still empty at this point because the field initializer runs
        /// before this body.
        /// </summary>
        public CodeLabelTemplate(int w,int h, int offsetx, int offsety)
        {
            this.Width = w;
            this.Height = h;
            this.OffsetX = offsetx;
            this.OffsetY = offsety;
            IsDesignMode = false;
        }

 
        public long ID{get;set;}
        public string LabelName { get; set; }
        public string ClassName { get; set; }
        public string BillNORule { get; set; }
        /// <summary>
        /// Path that Save and SavePrinter load, change and overwrite; loadTemplateById sets it.
        /// </summary>
        public string XmlFile { get; set; }
        /// <summary>
        /// Matched against the refid attribute in every XPath this class builds; the value is
        /// inserted into the query text as it is.
        /// </summary>
        public string RefID { get; set; }
        /// <summary>
        /// Copied into each item's OffsetX when print runs outside preview. It is read from the
        /// printer node's x attribute.
        /// </summary>
        public int OffsetX { get; set; }
        public int OffsetY { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public bool  IsDefault { get; set; }
        public string PrintName { get; set; }
        public string PrintBrand { get; set; }
        /// <summary>
        /// 系统参数值
        /// </summary>
        public Dictionary<string, string> DictParamValue { get; set; }
        
        /// <summary>
        /// 数据行
        /// </summary>
        public Dictionary<string, string> DictDataTableCols { get; set; }
        /// <summary>
        /// 增加系统参数值
        /// </summary>
        /// <param name="dictionary"></param>
        public void AddSystemParams(Dictionary<string, string> dictionary)
        {
            // A null or empty input returns at once, so DictParamValue may stay null.
            if (dictionary == null || dictionary.Count == 0) return;
            if (DictParamValue == null) DictParamValue = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> kv in dictionary)
            {
                // Existing keys are overwritten, so the incoming value wins. Example: {A=1} merged
                // with {A=2, B=3} gives {A=2, B=3}.
                if ( DictParamValue.Keys.Contains(kv.Key)) {
                    DictParamValue[kv.Key] = kv.Value;
                } else {
                    DictParamValue.Add(kv.Key, kv.Value);
                } 
            } 
        }
        private DataTable _sourcetable = null;

        /// <summary>
        /// 数据源
        /// </summary>
        public DataTable DataSource { 
            get { return _sourcetable; } 
            // Assigning a table resets the cursor, so the next print call reads row 0.
            set { 
                this.CurrentRow = null;
                this.currentRowIndex = -1;
                _sourcetable = value; 
            }         
        }
        public bool HasMorePage{get;set;}
        /// <summary>
        /// Row read by {column} tokens; while it is null, those tokens become empty text.
        /// </summary>
        private DataRow CurrentRow { get; set; }

        /// <summary>
        /// -1 means no row has been read yet; print increments it before each read.
        /// </summary>
        private int currentRowIndex = -1;

        public int CurrentRowIndex
        {
            get { return currentRowIndex; }
            set { currentRowIndex = value; }
        }

        /// <summary>
        /// 背景图片
        /// </summary>
        public string BackgroundImage { get; internal set; }
        //设计模式
        private bool isDesignMode = false;

        public bool IsDesignMode
        {
            get { return isDesignMode; }
            // Pushes the flag to every item in Items.
            set { isDesignMode = value;
                  foreach (PrintItem.XBase item in this.Items){
                      item.IsDesignMode = value;
                  }
            }
        }

        /// <summary>
        /// When true, print draws items at offset 0,0 instead of the template's printer offsets.
        /// </summary>
        private bool isPreview = false;

        public bool IsPreview
        {
            get { return isPreview; }
            set { isPreview = value; }
        }
        //打印列表
        public bool isPrintTableList {  get; private set; }
        /// <summary>
        /// 输出背景
        /// </summary>
        public bool PrintBackGroupImage { get; set; }
        //打印项目集合
        public List<PrintItem.XBase> Items = new List<PrintItem.XBase>(); 

        #region private
        /// <summary>
        /// 保存模版的打印机
        /// </summary>
        /// <param name="printerName"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="sError"></param>
        /// <returns></returns>
        public bool SavePrinter(string printerName, string x, string y,out string sError)
        {
                XmlDocument xml = new XmlDocument();
            try
            {
                xml.Load(this.XmlFile);
                // Selects the printer child of the template node whose refid matches RefID. The
                // node and its x and y attributes must exist; otherwise the exception is caught
                // and false is returned.
                XmlNode tNode = xml.SelectSingleNode(string.Format("/renvano/templates/template[@refid='{0}']/printer", this.RefID));
                tNode.Attributes["x"].Value = x;
                tNode.Attributes["y"].Value = y;
                tNode.InnerText = printerName;
                // The attributes are already changed in memory before parsing. If x parses but y
                // does not, OffsetX is updated while OffsetY and the file are not.
                this.OffsetX = int.Parse( x);
                this.OffsetY = int.Parse(y);
                this.PrintName = printerName;
                // The file is written only after both offsets have parsed, so a failed parse
                // leaves it unchanged.
                xml.Save(this.XmlFile);
                sError = "ok";
                return true;
            }
            catch (Exception ex)
            {                    
                    sError = ex.Message;
            }finally{
               xml = null;
            }
            return false;
        }    
        /// <summary>
        /// 数据表指向第一行
        /// </summary>
        public void DataSourceFirst() {
            // print increments the index before reading, so -1 makes the next label the first row.
            this.CurrentRowIndex = -1;
        }
      
        /// <summary>
        /// 进入设计模式
        /// </summary>
        public void designTemplate(){       
            FormDesignMain designForm = new FormDesignMain();
            designForm.Template = this;
            // Template is this same object, so the offsets stay at zero after the dialog closes
            // unless they are reloaded.
            designForm.Template.OffsetX = 0;
            designForm.Template.OffsetY = 0;
            designForm.Template.setDesignMode(true);
            designForm.WindowState = FormWindowState.Maximized;
            // Blocks until the designer form is closed.
            designForm.ShowDialog();
        }
        /// <summary>
        /// 保存模版 resetItems : 如果传true，则把原来的项目全部清空重新添加
        /// </summary>
        public bool Save(out string sMsg,bool resetItems=false)
        {
            XmlDocument xml = new XmlDocument();
            try
            {
                string xpath = string.Format("/renvano/templates/template[@refid='{0}']", this.RefID);
                xml.Load(this.XmlFile);
                Console.WriteLine("Save to XML:" + this.XmlFile);
                Console.WriteLine(xpath);
                XmlNode tNode = xml.SelectSingleNode(xpath);
                // The template node must already have width and height attributes; a missing one
                // throws and is reported through sMsg.
                tNode.Attributes["width"].Value = this.Width.ToString();
                tNode.Attributes["height"].Value = this.Height.ToString();
                
                XmlNode itemNode = null;

                foreach (XmlNode item in tNode.ChildNodes)
                {
                    // Only the items child is rewritten; the printer and params nodes are left as
                    // they are.
                    if (item.Name == "items")
                    {
                        // With resetItems set, every existing item node is removed first, so each
                        // item that is not deleted is appended again as a new node.
                        if (resetItems) item.RemoveAll() ;
                        for (int i=0;i<this.Items.Count;i++)
                        {                              
                            // The XPath starts with "/", so it is evaluated from the document root
                            // rather than from this items node, and it returns the first item with
                            // a matching name attribute.
                            itemNode = item.SelectSingleNode(string.Format("/renvano/templates/template[@refid='{0}']/items/item[@name='{1}']", this.RefID,this.Items[i].Name));
                            if (itemNode==null) {
                                // A deleted item with no node, as after resetItems, gets none.
                                if (this.Items[i].Deleted) continue;
                                itemNode = xml.CreateNode(XmlNodeType.Element, "item", null);
                                item.AppendChild(itemNode);
                            } else {
                                if (this.Items[i].Deleted) {
                                    // The node is removed, but toXMLNode below still writes into
                                    // it, and the detached node is not saved.
                                    item.RemoveChild(itemNode);
                                }
                            }
                            // Writes the item's current state into the new or existing node.
                            this.Items[i].toXMLNode(ref itemNode);
                            
                        }
                    }
                }
                // Reached only when every step above succeeded; any exception leaves the file
                // untouched and returns false.
                xml.Save(this.XmlFile);
                sMsg = "ok";
                return true;
            } catch (Exception e) {
                sMsg = e.Message;
                Console.WriteLine(e.Message);
                LogHelper.WriteLog("SaveXML Error:"+e.Message,LogHelper.LogOutType.File);
            }finally{
                xml = null;
            }
            return false;
        }

        /// <summary>
        /// 打印表格 多行在垂直方向延长,网格类的修改为横向的会由项目处理，模版不管。
        /// </summary>
        /// <param name="g"></param>
        public void printTable(Graphics g)
        {
            // Table mode prints every row in this one call, so there is never a further page.
            this.HasMorePage = false;
            if (this.DataSource == null || this.DataSource.Rows.Count == 0) 
                return;
            // Uses the first item's height as the row height. Example: height 20 with 5 rows gives
            // a template height of 100.
            Height = Items[0].Height * this.DataSource.Rows.Count;
            for (int r = 0; r < DataSource.Rows.Count; r++)
            {
                this.CurrentRow = DataSource.Rows[r];
                for (int i = 0; i < Items.Count; i++)
                {
                    PreHandXLabelValue(Items[i]);
                    Console.WriteLine(string.Format("{0}-{1}",Items[i].Value, Items[i].PrintText));
                    // Each row is shifted down by one row height. Example: OffsetY 10, height 20,
                    // row 2 gives Y1 = 50. This overwrites each item's own Y1.
                    Items[i].Y1 = OffsetY + Items[i].Height * r;
                    
                    Items[i].Print(g);
                }
                // In design mode only the first row is drawn.
                if (IsDesignMode) return;
            }
        }

        /// <summary>
        /// 输出模版
        /// </summary>
        /// <param name="g">GDI 对象</param>
        public void print(Graphics g)
        {
            if (isPrintTableList){
                printTable(g);
            }else{
                this.HasMorePage = false;
                if (this.DataSource != null)
                {
                    if (this.DataSource.Rows.Count > 0)
                    {
                        // The cursor moves before it is read. With 3 rows, calls 1 to 3 read rows
                        // 0, 1 and 2, with HasMorePage true, true and false. A fourth call reads
                        // no row and keeps the previous CurrentRow.
                        this.currentRowIndex++;
                        if (this.currentRowIndex < this.DataSource.Rows.Count)
                        {
                            this.CurrentRow = this.DataSource.Rows[this.CurrentRowIndex];
                            if (this.currentRowIndex < this.DataSource.Rows.Count - 1)
                            {
                                this.HasMorePage = true;
                            }
                        }
                    }
                }
                //打印背景图片

                if (!string.IsNullOrEmpty(this.BackgroundImage) && (this.IsDesignMode || this.PrintBackGroupImage))
                {
                    PrintItem.XImage xImage = new PrintItem.XImage();
                    xImage.X1 = 0;
                    xImage.Y1 = 0;
                    xImage.Width = this.Width;
                    xImage.Height = this.Height;
                    xImage.Name = "templateBackImage";
                    xImage.Label = "背景图";
                    string url = this.BackgroundImage;
                    string path = XConst.TemplateRootPath;
                    // A path with no colon after its first character, so no drive prefix, is
                    // resolved against TemplateRootPath. Example: "bg.png" becomes the template
                    // file's directory plus "\bg.png".
                    if (url.IndexOf(":") < 1) url = path+@"\"+url;
                    xImage.Url = url;
                    xImage.Print(g);
                }

                foreach (PrintItem.XBase item in this.Items)
                {
                    // A deleted item is skipped; the items after it still print.
                    if (item.Deleted) continue;
    
                    // Offsets are written into each item on every call, so switching preview on or
                    // off takes effect on the next print.
                    if (this.isPreview )
                    {
                        item.OffsetX = 0;
                        item.OffsetY = 0;
                    } else {
                        item.OffsetX = this.OffsetX;
                        item.OffsetY = this.OffsetY;
                    }
                    // Only check boxes, labels and bar codes with a non-empty Value get their text
                    // rebuilt. Other item types keep whatever PrintText they already have.
                    if (!string.IsNullOrEmpty(item.Value))
                    {
                        if (item is PrintItem.XCheckBox)
                        {
                            PreHandXLabelValue(item);
                        }
                        else if (item is PrintItem.XLabel || item is PrintItem.XBarCode)
                        {
                            PreHandXLabelValue(item);
                        }
                    }
                    else {
                        // An empty Value blanks the text, so nothing is left over from an earlier
                        // row.
                        item.PrintText = string.Empty;
                    }
                    item.Print(g);
                    
                }
            }
           
        }
         
        /// <summary>
        /// 预处理多选值格式
        /// </summary>
        /// <param name="item"></param>
        private void PreHandXCheckBoxValue(PrintItem.XBase item)
        {
            // The marker value reads the CheckBoxs column as a comma-separated list and ticks the
            // box when its Label is one of the entries.
            if (item.Value == "{CheckBoxs}")
            {
                string strs = this.CurrentRow["CheckBoxs"].ToString();
                // Wrapping in commas makes only whole entries match. Example: "A,BC" becomes
                // ",A,BC,", which contains ",BC," but not ",B,".
                if (!strs.StartsWith(",")) strs = "," + strs;
                if (!strs.EndsWith(",")) strs += ",";
                if (strs.IndexOf(","+item.Label+",") > -1)
                    item.PrintText = "√";
                else
                {
                    item.PrintText = string.Empty;
                }
            }
            else
            {
                // Without the marker, the box is ticked only when Label equals a non-empty Value.
                if (!string.IsNullOrEmpty(item.Value) && item.Label == item.Value)
                    item.PrintText = "√";
                else
                    item.PrintText = string.Empty;
            }
        }

        /// <summary>
        /// 预处理标签或列的值
        /// </summary>
        /// <param name="item"></param>
        private void PreHandXLabelValue(PrintItem.XBase item)
        {
            // Item.Value is never changed; only PrintText gets the result, so the same expression
            // is evaluated again for each row.
            string sourceExp = item.Value;//原始表达式 保留起来
            string paramName = string.Empty;
            string parvalue = string.Empty;
            try
            {           
                        // First pass: {$name} tokens taken from DictParamValue. If DictParamValue
                        // is null, the exception is caught below and its message becomes the
                        // printed text.
                        List<string> mlist = StringHelper.RegexMatch(sourceExp, @"{\$[A-Za-z0-9]+}");

                        foreach(string m in mlist)
                        {
                            // Drops the leading "{$" and the trailing "}". Example: "{$Shop}"
                            // gives "Shop".
                            paramName = m.Substring(2, m.Length - 3);
                            if (this.DictParamValue.Keys.Contains(paramName))
                            {
                                parvalue = this.DictParamValue[paramName];
                            }
                            else {
                                parvalue = string.Empty;
                            }
                            // The format yields "{$Shop}" again, and Replace substitutes every
                            // occurrence at once. A missing key becomes empty text.
                            sourceExp = sourceExp.Replace(string.Format(@"{{${0}}}", paramName), parvalue);
                        }
                        //数据列参数处理
                                            
                        mlist = StringHelper.RegexMatch(sourceExp, @"{[A-Za-z0-9]+}");
                        foreach (string m in mlist)
                        {                                
                            paramName = m.Substring(1, m.Length - 2);
                            // A token naming a column that the row lacks throws, and the exception
                            // message is printed in place of the text.
                            if (this.CurrentRow != null)
                                parvalue = this.CurrentRow[paramName].ToString();
                            else
                                parvalue = string.Empty;
                            if (parvalue==null) parvalue = string.Empty;
                            sourceExp = sourceExp.Replace(string.Format(@"{{{0}}}", paramName), parvalue);
                        }
                        int i = sourceExp.IndexOf("@Fun(");
                        if (i > -1)
                        {
                            int iEnd = 0;
                            string funbody = string.Empty;
                            string funResult = string.Empty;
                            // The function body runs from just after the first "@Fun(" to the last
                            // ")" in the whole string, so only one call is evaluated. The tokens
                            // inside it have already been replaced by plain values.
                            iEnd = sourceExp.LastIndexOf(")");
                            if (iEnd>0){
                                funbody = sourceExp.Substring(i + 5, iEnd - (i + 5));
                                funResult = DoGenerateFun(funbody);
                                // Rebuilds the exact "@Fun(body)" text and swaps in the result.
                                // Text before and after the call is kept.
                                sourceExp = sourceExp.Replace(string.Format("@Fun({0})", funbody), funResult);
                                
                            }
                        }   
                        item.PrintText = sourceExp;
            }catch(Exception e){
                // Any failure shows the exception message on the label instead of stopping the
                // print.
                item.PrintText = e.Message;
            }
        }
        /// <summary>
        /// 带参数格式{@Fun(FormatDate,yyyy-mm-dd,{begin_time})}
        /// </summary>
        /// <param name="sFunBody"></param>
        /// <returns></returns>
        private string DoGenerateFun(string sFunBody)
        {
            try
            {
                // Splitting on commas makes the first part the function name, so no argument can
                // itself contain a comma.
                string[] strfunbody = sFunBody.Split(',');    
                Console.WriteLine(string.Format("{0}",sFunBody));
                if (strfunbody[0] == "FormatDate")
                {
                    // Passes the format, then the value. Too few parts throws, and the result
                    // becomes "FunError!".
                    return StringHelper.FormateDate(strfunbody[1], strfunbody[2]);
                }
                else if (strfunbody[0] == "FormatNumber")
                {
                    if (strfunbody.Length > 1 && strfunbody[1].Length > 0)
                        return StringHelper.FormatNumber(strfunbody[1], strfunbody[2]);
                    else
                        return strfunbody[1];
                }
                else if (strfunbody[0] == "FormatMoneyCN")
                {
                    // A value that is not a number fails to parse and gives "FunError!".
                    return StringHelper.TranslateCNMoney(float.Parse(strfunbody[1]));
                }
                else if (strfunbody[0] == "FormatJECut")
                {
                    // Needs four parts: name, value, then two further arguments. An empty value is
                    // returned unchanged.
                    if (strfunbody.Length > 2 && strfunbody[1].Length > 0)
                        return StringHelper.FormatJECut(strfunbody[1], strfunbody[2], strfunbody[3]);
                    else
                        return strfunbody[1];
                }
                else if (strfunbody[0] == "FormatJECutCN")
                {
                    if (strfunbody.Length > 2 && strfunbody[1].Length > 0)
                        return StringHelper.FormatJECutCN(strfunbody[1], strfunbody[2], strfunbody[3]);
                    else
                        return strfunbody[1];
                }
                else if (strfunbody[0] == "StrReplace")
                {
                    // In the second part, replaces every occurrence of the third part with the
                    // fourth.
                    if (strfunbody.Length > 2 && strfunbody[1].Length > 0)
                        return strfunbody[1].Replace(strfunbody[2], strfunbody[3]);
                    else
                        return strfunbody[1];
                }
                else if (strfunbody[0] == "MoneyType")
                {
                    return StringHelper.TranslateMoneyType(strfunbody[1]);                    
                }
                else if (strfunbody[0] == "Money2CNNumChar")
                {
                    return StringHelper.Money2CNNumChar(strfunbody[1],Int32.Parse(strfunbody[2]));
                }
                else if (strfunbody[0] == "Money2NumChar")
                {
                    return StringHelper.Money2NumChar(strfunbody[1], Int32.Parse(strfunbody[2]));
                }
                else if (strfunbody[0] == "DATETIME")
                {
                    // Formats the current local time with the second part as the format string.
                    return DateTime.Now.ToString(strfunbody[1]);
                }
                else
                {
                    // An unknown name is logged and falls through to the final return.
                    Console.WriteLine(string.Format("XLabel不支持的函数{0}",strfunbody[0]));
                    LogHelper.WriteLog(string.Format("XLabel不支持的函数{0}", strfunbody[0]),LogHelper.LogOutType.File);

                }
            }
            catch (Exception e)
            {
                Console.WriteLine(string.Format("FunError{0}", e.Message));
                return "FunError!";
            }          
            // Reached only for unknown names, so the raw body text replaces the whole @Fun(...)
            // call.
            return sFunBody;
        }
        #endregion

        public void setDesignMode(bool isDesign)
        {
            // Assigning the property already pushes the flag to the items; the loop sets it again
            // and skips null entries.
            this.IsDesignMode = isDesign;
            foreach (PrintItem.XBase item in this.Items)
            {
                if (item == null) continue;
                item.IsDesignMode = isDesign;
            }
        }

        public static CodeLabelTemplate loadTemplateFromXmlNode(XmlNode tNode,CodeLabelTemplate template){
                // A node without attributes, such as a text node, gives null rather than a
                // template.
                if (tNode.Attributes == null) return null;
                // When a template is passed in, it is filled in place and returned.
                if (template == null) template = new CodeLabelTemplate();
                try
                {
                    // The name, type, refid, width and height attributes must exist. A missing one
                    // throws, is logged, and the template is returned with only the fields read so
                    // far.
                    template.LabelName = tNode.Attributes["name"].Value;
                    template.ClassName = tNode.Attributes["type"].Value;
                    template.BillNORule = tNode.Attributes["BillNORule"]==null?"":tNode.Attributes["BillNORule"].Value;
                    template.RefID = tNode.Attributes["refid"].Value;
                    string strValue = tNode.Attributes["width"].Value;
                    // An empty width gives 0 instead of a parse error.
                    template.Width = string.IsNullOrEmpty(strValue) ? 0 : int.Parse(strValue);
                    strValue = tNode.Attributes["height"].Value;
                    template.Height = string.IsNullOrEmpty(strValue) ? 0 : int.Parse(strValue);
                    //获取打印背景图片
                    if (tNode.Attributes["backgroundimage"] == null)
                    {
                        template.BackgroundImage = null;
                    }
                    else
                    {
                        strValue = tNode.Attributes["backgroundimage"].Value;
                        template.BackgroundImage = string.IsNullOrEmpty(strValue) ? null : strValue;
                    }
                    //获取打印类型-列表类型模版:不分张打印
                    if (tNode.Attributes["printtable"] == null)
                    {
                        template.isPrintTableList =false;
                    }
                    else
                    {
                        strValue = tNode.Attributes["printtable"].Value;
                        // Any non-empty value other than "0", such as "1", turns on table mode.
                        template.isPrintTableList = !string.IsNullOrEmpty(strValue) && strValue != "0";
                    }
                    
                    //获取打印模块
                    PrintItem.XBase xItem = null;
                    // Clearing first keeps a reload into the same instance from duplicating items.
                    template.Items.Clear();
                    foreach (XmlNode item in tNode.ChildNodes)
                    {
                        if (item.Name == "items")
                        {                                
                            foreach (XmlNode xItem_node in item.ChildNodes)
                            {                                    
                                // Items are built with the template's current design flag, and
                                // nodes that yield no item are skipped.
                                xItem = PrintItem.XBase.loadFromXMLNode(xItem_node, template.IsDesignMode);
                                if (xItem != null) xItem.parent = template;
                                if (xItem!=null) template.Items.Add(xItem);
                            }
                        }
                        else if (item.Name == "printer")
                        {
                            strValue = item.InnerText;
                            template.PrintName = string.IsNullOrEmpty(strValue) ? "" : strValue;
                            strValue = item.Attributes["type"].Value;
                            // An empty type attribute falls back to the printer name.
                            template.PrintBrand = string.IsNullOrEmpty(strValue) ? template.PrintName : strValue;

                            strValue = item.Attributes["x"].Value;
                            template.OffsetX = string.IsNullOrEmpty(strValue) ? 0 : int.Parse(strValue);
                            strValue = item.Attributes["y"].Value;
                            template.OffsetY = string.IsNullOrEmpty(strValue) ? 0 : int.Parse(strValue);
                        }
                        else if (item.Name == "params")
                        {                            
                            if (template.DictParamValue == null) template.DictParamValue = new Dictionary<string, string>();
                            foreach (XmlNode param in item.ChildNodes)
                            {
                                strValue = param.Attributes["name"].Value;
                                // An existing non-empty value is kept, so values set through
                                // AddSystemParams before loading win over XML defaults. An
                                // existing empty value is filled from the XML.
                                if (template.DictParamValue.Keys.Contains(strValue))
                                {
                                    if (template.DictParamValue[strValue].Length == 0)
                                        template.DictParamValue[strValue] = param.InnerText;
                                }
                                else
                                    template.DictParamValue.Add(strValue, param.InnerText);
                            }
                        }
                    } 
                }catch(Exception e){
                    Console.WriteLine("模版读取解析错误:"+e.Message);
                    LogHelper.WriteLog("模版读取解析错误:" + e.Message, LogHelper.LogOutType.File);
                }
                // Also returned after a parse error, possibly only partly filled.
                return template;
        }

        public void loadTemplateById(string xmlFile,string tmpRefId){
            this.XmlFile = xmlFile;
            this.RefID = tmpRefId;
            string path = Path.GetDirectoryName(xmlFile);
            // TemplateRootPath is a static member, so every template's relative background image
            // resolves against the directory of the file loaded most recently.
            XConst.TemplateRootPath = path;
            //加载默认模版
            XmlDocument xml = new XmlDocument();
            try
            {
                string xpath = string.Format("/renvano/templates/template[@refid='{0}']", tmpRefId);
                // There is no catch here, so a missing file or template propagates to the caller
                // as an exception.
                if (File.Exists(xmlFile))
                    xml.Load(xmlFile);
                else
                    throw (new Exception(string.Format("Init Xml数据文件不存在！\n{0}", xmlFile)));
                XmlNode tNode = xml.DocumentElement.SelectSingleNode(xpath);
                Console.WriteLine("Load from XML:" + xmlFile);
                Console.WriteLine(xpath);
                if (tNode == null)
                {
                    throw (new Exception(string.Format("模版不存在(refid={0})！", tmpRefId)));
                }
                // Fills this instance in place; the returned reference is the same object.
                CodeLabelTemplate.loadTemplateFromXmlNode(tNode, this);
            }
            finally
            {
                xml = null;
            }
        }

        public void EmptyDataSource(){
            // Resets the cursor like assigning DataSource does, so the next print starts at row 0.
            this.currentRowIndex = -1;
            this.CurrentRow = null;
            // Clears the rows of the same table object, so any other holder of that table also
            // sees it emptied.
            if (this.DataSource!=null)
                this.DataSource.Rows.Clear();
        }

        public int  IndexByName(string name){
            // Returns the first item whose name matches by exact, case-sensitive comparison, or -1
            // if none does.
            for (int i = 0; i < this.Items.Count; i++){
                if (this.Items[i].Name==name){
                    return i;
                }
            }
            return -1;
        }

       
    }
}
