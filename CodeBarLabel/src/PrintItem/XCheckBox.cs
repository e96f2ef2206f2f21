/*
 * Prints a check mark as a label. In design mode it shows the mark in front of its Label. When
 * printing it shows the mark only if its Label is one entry of the comma-separated list held in
 * PrintText, and otherwise prints nothing. The drawing itself is done by XLabel.Print.
 */
using System;
using System.Drawing;

namespace CodeBarLabel.PrintItem
{
    public class XCheckBox : XLabel //增加Label，特殊处理
    {
         public XCheckBox()
        {
            TypeName = XBase.ItemType_CheckBox;
            
        }
         public Boolean IsChecked()
         {
             if (string.IsNullOrEmpty(Value))
                 return false;
             // Only the exact string "1" counts as checked; "true" or "01" do not.
             return Value == "1";
         }
        /// <summary>
        /// 选中字符
        /// </summary>
        public String CheckedChar
        {
            get
            {
                // The mark is stored in the inherited Define property, which XLabel saves as the
                // def attribute. An empty value falls back to the default tick.
                if (string.IsNullOrEmpty(Define))
                    return "√";
                return Define;
            }
            set{Define=value;}
        }
        public override string ToString()
        {
            return string.Format("{0}-{1}-{2}-({3},{4})", this.TypeName, this.Name, this.Label, this.X1, this.Y1);
        }

        public override void Print(Graphics g)
        {
            if (IsDesignMode)
            {
                this.PrintText = this.CheckedChar;
            }
            else//扫描打印模式---------------
            {
                string curVal = this.PrintText;
                //找几项打印---截取Value
                if (!curVal.EndsWith(","))
                    curVal = curVal + ",";
                if (!curVal.StartsWith(","))
                    curVal = "," + curVal;

                // Commas are added at both ends so only whole entries match. For example, "A,B"
                // becomes ",A,B,", which contains ",B," for Label "B" but nothing for Label "AB".
                if (curVal.IndexOf("," + this.Label + ",") > -1)
                {
                    PrintText = CheckedChar;
                    //按项类型处理 输出CheckedChar
                }
                else
                {
                    // PrintText is replaced here, so a later Print tests the Label against the
                    // mark or this empty string rather than the original list. The empty text
                    // makes XLabel.Print draw nothing.
                    PrintText = "";
                }
            }

            base.Print(g);
        }

        public override XBase Clone()
        {
            XCheckBox result = new XCheckBox();   //克隆一个新对象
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

            result.CheckedChar = this.CheckedChar;
            result.Align = this.Align;

            return result;
        }
    }
}
