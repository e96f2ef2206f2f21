/*
 * Prints a text box: the item's text in the font named by FName at FSize, with bold, italic and
 * underline flags, aligned left, centre or right inside its rectangle. Print first drops text that
 * matches an entry of EmptyStr. It can then cut the text into lines by WordBreak and shrink the
 * font toward FSizeMin, and in design mode it draws the Label inside a dashed frame. The XML
 * loader builds an XLabel, XCheckBox or XLabelCode from the type attribute and reads position,
 * size and a semicolon style string. toXMLNode writes the same attributes back, leaving style
 * flags out when they hold their defaults.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Xml;

using System.Runtime.Serialization;
using RenvaNo.VALVOZOHelper;
using System.Windows.Forms.VisualStyles;

namespace CodeBarLabel.PrintItem
{
    [DataContract]
    public class XLabel : XBase
    {
        /// <summary>
        /// Align values: -1 maps to StringAlignment.Near, 0 to Center and 1 to Far. Print treats
        /// any other number as left.
        /// </summary>
        public static readonly int TextAlign_Left = -1;
        public static readonly int TextAlign_Center = 0;
        public static readonly int TextAlign_Right = 1;
        /// <summary>
        /// Print turns on Bold, Italic or UnderLine for any value above 0, and toXMLNode omits the
        /// style key when the value equals this default.
        /// </summary>
        public static readonly int defaultBoldItalicUnderline = 0;
        public XLabel()
        {
            TypeName = XBase.ItemType_Label;
            FName = "黑体";
            FSize = 10;

            Italic = 0;
            UnderLine = 0;
            Bold = 0;
            Align = XLabel.TextAlign_Left;
            X1 = 0;
            Y1 = 0;
            Height = 50;
            Width = 200;
        }
        /// <summary>
        /// Unlike the parameterless constructor, the two below leave Align at int's default 0,
        /// which is TextAlign_Center, and use a different font name.
        /// </summary>
        public XLabel(int x, int y, string text)
        {
            this.TypeName = XBase.ItemType_Label;
            this.X1 = x;
            this.Y1 = y;
            this.Width = 200;
            this.Height = 50;
            this.FName = "宋体";
            this.FSize = 10;
            this.Value = text;
        }
        /// <summary>
        /// Size comes from the two corners: (10, 20) to (110, 70) gives Width 100 and Height 50.
        /// </summary>
        public XLabel(int x1, int y1,int x2, int y2 ,
            string value,
            string fontname="宋体",int fontsize=10)
        {
            this.TypeName = XBase.ItemType_Label;
            this.X1 = x1;
            this.Y1 = y1;
            this.Height = y2-y1;
            this.Width =x2-x1;
            this.FName = fontname;
            this.FSize = fontsize;
            this.Value = value;
        }
        [DataMember]
        public string FName { get; set; }
        [DataMember]
        public int FSize { get; set; }
        [DataMember]
        public int Bold { get; set; }
        [DataMember]
        public int Italic { get; set; }      
        [DataMember]
        public int UnderLine { get; set; }
        [DataMember]
        public int Align { get; set; }
        [DataMember]
        public int WordBreak { get; set; }

        /// <summary>
        /// A comma-separated list of texts that are treated as empty and not printed; see Print.
        /// </summary>
        [DataMember]
        public String EmptyStr { get; set; }

        /// <summary>
        /// Free definition text. XCheckBox keeps its check mark here.
        /// </summary>
        [DataMember]
        public String Define { get; set; }

        [DataMember]
        public int Rotate { get; set; }

        /// <summary>
        /// The smallest point size that auto-shrink may go down to. The loader raises values of 1
        /// to 5 to 6, and Print shrinks only when this is above 5.
        /// </summary>
        public int FSizeMin { get; set; }
        public int FCharWidth { get; set; }

        public override void Print(System.Drawing.Graphics g)
        {
            int _x = 0, _y = 0,
                _w = 0, _h = 0;
            // Nothing is drawn for empty text, not even the design frame. In design mode PrintText
            // already falls back to Label, so this returns only when both are empty.
            if (PrintText.Length == 0) return; //标记为输出

            // A label made in code rather than loaded from XML may have no EmptyStr.
            if (!string.IsNullOrEmpty(EmptyStr))
            {
                if (EmptyStr == PrintText) return;	//与默认字串相迆，不输出

                string emptyList = "," + EmptyStr + ",";
                // The text is wrapped in commas too, so only a whole entry of ",a,b," matches:
                // "a" is suppressed, "A" against "N/A" is not.
                if (emptyList.IndexOf("," + PrintText + ",") > -1)
                    return;	//在定义的默认串内
            }
            StringFormat sf = new StringFormat();
            if (Align == XLabel.TextAlign_Center)
                sf.Alignment = StringAlignment.Center;
            else if (Align == XLabel.TextAlign_Right)
                sf.Alignment = StringAlignment.Far;
            else
                sf.Alignment = StringAlignment.Near;
            //字符串
            string print_str = null;
            // Design mode prints Label rather than the bound text. A check box puts its PrintText
            // in front, which XCheckBox.Print has set to the mark.
            if (IsDesignMode) //设计模式显示Label
            {
                OffsetX = 0;
                OffsetY = 0;
                if (this is XCheckBox) //特殊处理，前面标签需要+显示(设计模式)
                {
                    print_str = this.PrintText + this.Label;
                }
                else
                    print_str = this.Label;
            }
            else
            {
                print_str = this.PrintText;
            }
            //位置x，y
            _x = UnitHelper.Change1CentMM2MediaPix(X1 + OffsetX, 96);   
            // X1 and Y1 are shifted by the offsets, which the design branch above has just set to
            // zero.
            _y = UnitHelper.Change1CentMM2MediaPix(Y1 + OffsetY, 96);
            //大小Width,Height
            _w = UnitHelper.Change1CentMM2MediaPix(Width, 96);
            _h = UnitHelper.Change1CentMM2MediaPix(Height, 96);
            _w = _w < 10 ? 10 : _w;	//标签的宽度不形小于10
            _h = _h < 10 ? 10 : _h;   //标签的高度不形小于10
            //字体属性
            FontStyle fs = FontStyle.Regular;	//正常有效
            if (Bold > 0) fs |= FontStyle.Bold;
            if (Italic > 0) fs |= FontStyle.Italic;
            if (UnderLine > 0) fs |= FontStyle.Underline;
            //定义字体printfont
            Font printfont = new Font(new FontFamily(this.FName), this.FSize, fs);

            //汉字的宽度为基准
            SizeF fz = g.MeasureString("汉", printfont);
            // fz is the size of one wide character at the configured FSize. It remains the
            // yardstick for wrapping and for the shrink test, even after the font gets smaller.
            float textW1 = fz.Width;    //汉子的宽度
            float textH1 = fz.Height;   //汉字的高度

            ///文字打印处理----WorkBreak处理(字符最大打印长度)
            List<string> lstStrPrint = new List<string>();  // 打印文字数组(超长截断换行)
            // Wrapping works on print_str, so design mode wraps the Label text.
            if (WordBreak > 0 &&
                print_str.Length > WordBreak)//字符强制换行
            {
                // A line may take up to WordBreak wide characters' width. Each line starts as
                // WordBreak characters and grows while more than one wide character of room is
                // left, by the rounded room divided by that width; that ratio is above 1, so each
                // pass adds at least one character. Example: WordBreak 4 and ten characters, each
                // half as wide as the yardstick. Four characters fill 2 widths, so 2 more are
                // added to make 6, which leaves exactly one width and the line stops. The last 4
                // would grow to 6 but are cut at the end of the text, giving lines of 6 and 4.
                float maxTxtWidth = fz.Width * this.WordBreak;
                SizeF curSize;
                int curBreakNum = 0;
                string curStr = string.Empty;

                // Line breaks are removed, so only the measured width decides where lines end.
                print_str = print_str.Replace("\r\n", "")
                    .Replace("\n", "");
                for (int i = 0; i < print_str.Length; i += curBreakNum)
                {
                    curBreakNum = print_str.Length - i > this.WordBreak ? this.WordBreak : print_str.Length - i; //前几位
                    curStr = print_str.Substring(i, curBreakNum);
                    curSize = g.MeasureString(curStr, printfont);
                    //一位汉字宽度宽度等于几个了
                    bool flg = false;
                    int len = 0;
                    while (maxTxtWidth - curSize.Width > textW1 && !flg)
                    {
                        //相差宽度(maxTxtWidth - cursize.width)/1个字的宽度
                        len = int.Parse(Math.Round((maxTxtWidth - curSize.Width) / textW1, 0).ToString());
                        curBreakNum += len; //多一个字，文字
                        if (curBreakNum > print_str.Length - i)
                        {
                            curBreakNum = print_str.Length - i;  //文本截止(文本不足) --> 后面多个字在这成块
                            flg = true;
                        }

                        curStr = print_str.Substring(i, curBreakNum);
                        curSize = g.MeasureString(curStr, printfont);
                    }
                    lstStrPrint.Add(curStr);
                }
            }
            else
                lstStrPrint.Add(print_str);

            //字体自缩小处理
            int printSize = this.FSize;

            printfont = new Font(new FontFamily(this.FName), printSize, fs);
            // Only the first line is measured, so shrinking fits the box to that line alone.
            SizeF size = g.MeasureString(lstStrPrint[0], printfont);
            if (FSizeMin > 5)    //字体大于5的情况
            {
                while (_w - size.Width < textW1
                    && _h > size.Height
                    && printSize > this.FSizeMin && printSize > 5)
                {
                    printSize--;
                    printfont = new Font(new FontFamily(this.FName), printSize, fs);
                    size = g.MeasureString(lstStrPrint[0], printfont);
                }
            }
            //一行字符宽度高度(起始高度)
            int lnHeight = int.Parse(Math.Round(size.Height).ToString());

            //输出到gg--Rectangle(起始点，区域范围大小) 
            if (lstStrPrint.Count == 1) //只有一个字符串(横排显示)
            {
                // A single line is laid out in the whole box, so DrawString wraps it if it is too
                // wide.
                g.DrawString(lstStrPrint[0], printfont, Brushes.Black,
                    new Rectangle(_x, _y, _w, _h), sf);
            }
            else //大于一个(多行显示)
            {
                SizeF curSize;
                // Line i is drawn in its own band of height lnHeight at _y + lnHeight * i, using
                // the box width. The bands are not limited to _h, so extra lines print below the
                // box.
                for (int i = 0; i < lstStrPrint.Count; i++)
                {
                    curSize = g.MeasureString(lstStrPrint[i], printfont);   //其他长度
                    g.DrawString(lstStrPrint[i], printfont, Brushes.Black,
                        new Rectangle(_x, _y + lnHeight * i, _w, lnHeight), sf);
                }
            }

            //是设计模式
            if (IsDesignMode)
            {
                // The frame covers the box, not the text. A checked item gets a red dashed border
                // plus a half-transparent yellow fill drawn over the text, and an unchecked item
                // gets a blue dashed border.
                Rectangle recFore = new Rectangle(_x, _y, _w, _h);

                Pen recPen;
                if (Checked)
                {
                    recPen = new Pen(Color.Red);
                    SolidBrush _Brush = new SolidBrush(Color.FromArgb(125, Color.Yellow));
                    recPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    g.DrawRectangle(recPen, recFore);
                    g.FillRectangle(_Brush, recFore);
                }
                else
                {
                    recPen = new Pen(Color.Blue);
                    recPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    g.DrawRectangle(recPen, recFore);
                }
            }
        }

        /// <summary>
        /// Returns the longest entry, the first one on a tie, or an empty string for an empty list.
        /// </summary>
        private string getMaxLengthText(List<string> lstFinalPrintText)
        {
            if (lstFinalPrintText.Count == 0)
                return string.Empty;

            string curMax = string.Empty;
            for (int i = 0; i < lstFinalPrintText.Count; i++)
            {
                if (lstFinalPrintText[i].Length > curMax.Length)
                    curMax = lstFinalPrintText[i];
            }

            return curMax;
        }

        #region JsonAndXml
        public override string toJsonNode()
        {
            return JsonHelper.ObjectToJson(this);
        }

        public override object loadFromJoson(string sJson)
        {
            return JsonHelper.JsonToObject<XLabel>(sJson, this);
        }

        internal static XBase loadFromXMLNode(XmlNode node, bool isDesignMode = false)
        {
            XLabel result = null;

            XmlAttribute xItem = node.Attributes["type"];   //--这里区分type
            // XBase.loadFromXMLNode only calls this for nodes that have a type attribute, so xItem
            // is set here.
            if (xItem.Value == XBase.ItemType_CheckBox)
            {
                result = new XCheckBox();
            }
            else if (xItem.Value == XBase.ItemType_LabelCode)  //应该是工程资料项目
            {
                result = new XLabelCode();
            }
            else if (xItem.Value == XBase.ItemType_Label)
            {
                result = new XLabel();
            }
            else
            {
                System.Console.WriteLine("Error:Undefined XBaseType in Xlabel loadFromXMLNode" + xItem.Value);
                result = new XLabel();
            }
            string att = string.Empty;
            //------------------
            xItem = node.Attributes["name"];
            result.Name = xItem.Value;
            att = string.Empty;
            xItem = node.Attributes["locked"];
            // Only "1" locks the item; a missing attribute or any other value leaves it unlocked.
            result.IsLocked = xItem != null && xItem.Value == "1";

            xItem = node.Attributes["value"];
            // Value also seeds PrintText, so a freshly loaded label prints its stored text until
            // PrintText is changed.
            result.Value = xItem.Value;
            result.PrintText = xItem.Value;

            xItem = node.Attributes["x"];
            att = xItem == null || xItem.Value.Length == 0 ? "0" : xItem.Value;
            if (xItem != null)
                result.X1 = int.Parse(att);

            xItem = node.Attributes["y"];
            att = xItem == null || xItem.Value.Length == 0 ? "0" : xItem.Value;
            if (xItem != null)
                result.Y1 = int.Parse(att);

            xItem = node.Attributes["w"];
            att = xItem == null || xItem.Value.Length == 0 ? "50" : xItem.Value;
            if (xItem != null)
                result.Width = int.Parse(att);
            xItem = node.Attributes["h"];
            att = xItem == null || xItem.Value.Length == 0 ? "50" : xItem.Value;
            if (xItem != null)
                result.Height = int.Parse(att);
            xItem = node.Attributes["label"];
            // A missing or empty label becomes a fixed placeholder text, so design mode always has
            // something to show.
            att = xItem == null || xItem.Value.Length == 0 ? "未定义" : xItem.Value;
            result.Label = att;
            xItem = node.Attributes["wordbreak"];
            att = xItem == null || xItem.Value.Length == 0 ? "0" : xItem.Value;
            result.WordBreak = int.Parse(att);
            xItem = node.Attributes["emptystr"];
            att = xItem == null || xItem.Value.Length == 0 ? "" : xItem.Value;
            result.EmptyStr = att;
            xItem = node.Attributes["def"];
            att = xItem == null || xItem.Value.Length == 0 ? "" : xItem.Value;
            result.Define = att;

            //-style
            xItem = node.Attributes["style"];
            if (xItem != null)
            {
                //处理Style--font:宋体,size:8,color:red
                string[] sArr = xItem.Value.Split(';');
                // Style keys are lower-cased and trimmed, so the capitalised Bold, Italic and
                // Underline keys written by toXMLNode read back correctly. Values are used as
                // written, and unknown keys such as color are ignored. Example:
                // "font:Arial;size:9pt;minsize:3" gives FName Arial, FSize 9 and FSizeMin 6.
                string[] subsArr = new string[] { string.Empty, string.Empty };
                string tmpprefix = string.Empty;
                for (int i = 0; i < sArr.Length; i++)
                {
                    subsArr = sArr[i].Split(':');
                    tmpprefix = subsArr[0].ToLower().Trim();

                    switch (tmpprefix)
                    {
                        case "font":
                            if (subsArr[1].Length > 0)
                                result.FName = subsArr[1];
                            break;
                        case "size":
                            if (subsArr[1].Length > 0)
                                result.FSize = int.Parse(subsArr[1].Replace("pt", ""));
                            break;
                        case "italic":
                            if (subsArr[1].Length > 0)
                                result.Italic = int.Parse(subsArr[1]);
                            break;
                        case "bold":
                            if (subsArr[1].Length > 0)
                                result.Bold = int.Parse(subsArr[1]);
                            break;
                        case "underline":
                            if (subsArr[1].Length > 0)
                                result.UnderLine = int.Parse(subsArr[1]);
                            break;
                        case "align":
                            if (subsArr[1].Length > 0)
                                result.Align = int.Parse(subsArr[1]);
                            break;
                        case "minsize":
                            if (subsArr[1].Length > 0)
                                result.FSizeMin = int.Parse(subsArr[1]);
                            else
                                result.FSizeMin = 0;
                            // Minimum sizes of 1 to 5 are raised to 6, matching Print's rule that
                            // shrinking runs only above 5. A value of 0 turns shrinking off.
                            if (result.FSizeMin > 0 && result.FSizeMin < 6)
                                result.FSizeMin = 6;
                            break;
                        case "charwidth":
                            if (subsArr[1].Length > 0)
                                result.FCharWidth = int.Parse(subsArr[1]);
                            else
                                result.FCharWidth = 0;
                            // Char widths of 1 to 29 are raised to 30, and 0 is kept.
                            if (result.FCharWidth > 0 && result.FCharWidth < 30)
                                result.FCharWidth = 30;
                            break;

                    }
                }
            }
            return result;
        }

        //本对象输出到节点
        public override bool toXMLNode(ref XmlNode node)
        {
            //输出Item(类型，位置，大小，样式)
            if (node == null)
                return false;
            //XML<Item type="XLabel" name="/" x="62cm" y="132cm" w="1cm" h="1cm" value="/>
            XBase.setAttribute(ref node, "type", this.TypeName);
            XBase.setAttribute(ref node, "name", this.Name);
            XBase.setAttribute(ref node, "value", this.Value);
            XBase.setAttribute(ref node, "label", this.Label);
            XBase.setAttribute(ref node, "x", X1.ToString());
            XBase.setAttribute(ref node, "y", Y1.ToString());
            XBase.setAttribute(ref node, "w", Width.ToString());
            XBase.setAttribute(ref node, "h", Height.ToString());
            XBase.setAttribute(ref node, "wordbreak", WordBreak.ToString());
            XBase.setAttribute(ref node, "emptystr", EmptyStr);
            XBase.setAttribute(ref node, "def", Define);

            // Left alignment and zero style flags are left out of the style string. On reload the
            // missing keys keep the constructor defaults of left and 0, for XLabel and for
            // XCheckBox, whose constructor chains to XLabel's, so the round trip returns the same
            // values.
            string align = (this.Align == XLabel.TextAlign_Left) ? string.Empty : string.Format("align:{0};", this.Align);
            string bold = (this.Bold == XLabel.defaultBoldItalicUnderline) ? string.Empty : string.Format("Bold:{0};", this.Bold);
            string italic = (this.Italic == XLabel.defaultBoldItalicUnderline) ? string.Empty : string.Format("Italic:{0};", this.Italic);
            string Underline = (this.UnderLine == XLabel.defaultBoldItalicUnderline) ? string.Empty : string.Format("Underline:{0};", this.UnderLine);

            // Example: FName "Arial", FSize 10, centre alignment and bold 1 give
            // "font:Arial;size:10;align:0;charwidth:0;minsize:0;color:black;Bold:1;".
            XBase.setAttribute(ref node, "style", string.Format("font:{0};size:{1};{2}charwidth:{3};minsize:{4};color:black;{5}{6}{7}",
           FName, FSize, align, this.FCharWidth, this.FSizeMin, bold, italic, Underline));

            node.InnerText = "";
            return true;
        }
        #endregion

        public override string ToString()
        {
            return string.Format("{0}-{1}-{2}-({3},{4})", this.TypeName, this.Name, this.Label, this.X1, this.Y1);
        }
        /// <summary>
        /// The copy leaves out the offsets.
        /// </summary>
        public override XBase Clone()
        {
            // This always builds a plain XLabel with "_clone" added to the name. A subclass keeps
            // its own type only through its own override, as XCheckBox has.
            XLabel result = new XLabel();   //克隆一个新对象
            result.Name = this.Name + "_clone";
            result.Label = this.Label;
            result.TypeName = this.TypeName;

            result.Value = this.Value;
            result.X1 = this.X1;
            result.Y1 = this.Y1;
            result.Width = this.Width;
            result.Height = this.Height;
            result.WordBreak = WordBreak;
            result.Italic = this.Italic;
            result.UnderLine = this.UnderLine;
            result.Bold = this.Bold;
            result.FName = this.FName;
            result.FSize = this.FSize;
            result.FSizeMin = this.FSizeMin;


            result.Align = this.Align;
            result.EmptyStr = this.EmptyStr;
            result.Define = this.Define;
            result.Rotate = this.Rotate;
            result.FCharWidth = this.FCharWidth;

            return result;
        }
    }
}
