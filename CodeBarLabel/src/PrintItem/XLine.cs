/*
 * A line item goes from a start corner to a signed extent. The constructors and loadFromXMLNode
 * fill X1, Y1, Width and Height, and toXMLNode writes the same attributes back with an empty
 * style. Print turns those values into device units and draws one segment. The pen is black, or
 * red for a checked item in design mode. Design mode zeroes the offsets on the item itself, so a
 * later normal print keeps them at zero until they are set again.
 */
using System;
using System.Drawing;
using System.Xml;
using RenvaNo.VALVOZOHelper;
namespace CodeBarLabel.PrintItem
{
    /// <summary>
    /// Straight line from (X1,Y1) to (X1+Width,Y1+Height). Width and Height may be negative.
    /// </summary>
    public class XLine : XBase
    {
        public XLine()
        {
            TypeName = XBase.ItemType_Line;
            this.XPen = Pens.Black;
        }
        /// <summary>
        /// Width and Height are signed differences, and Print adds them back to reach the second
        /// corner. For example, (100,50) to (40,50) gives Width -60 and Height 0, a horizontal line
        /// that ends to the left of its start.
        /// </summary>
        public XLine(int x1,int y1,int x2,int y2)
        {
            TypeName = XBase.ItemType_Line;
            this.XPen = Pens.Black;
            this.X1 = x1;
            this.Y1 = y1;
            this.Width = x2-x1;
            this.Height=y2-y1;
        }
        public XLine(Point p1, Point p2)
        {
            TypeName = XBase.ItemType_Line;
            this.XPen = Pens.Black;
            this.X1 = p1.X;
            this.Y1 = p1.Y;
            this.Width = p2.X-p1.X;
            this.Height = p2.Y-p1.Y;
        }
        /// <summary>
        /// 画笔格式
        /// </summary>
        public Pen  XPen { get; set; }

        public override void Print(Graphics g)
        {
            // The pen is reset on every print, so any XPen set from outside is discarded.
            XPen = Pens.Black;
            if (this.IsDesignMode)
            {
                if (this.Checked) XPen = Pens.Red;
                OffsetX = 0;
                OffsetY = 0;
            }
            // The cast to int truncates toward zero, so a converted value of 99.6 draws at 99.
            int _x = (int)(UnitHelper.Change1CentMM2Inch(X1 + this.OffsetX) * 100);
            int _y = (int)(UnitHelper.Change1CentMM2Inch(Y1 + this.OffsetY) * 100);
            // The end point is converted from the absolute end coordinate, not from the length, so
            // both ends scale the same way.
            int _x2 = (int)(UnitHelper.Change1CentMM2Inch(X1 + this.OffsetX+Width) * 100);
            int _y2 = (int)(UnitHelper.Change1CentMM2Inch(Y1 + this.OffsetY + Height) * 100);
            g.DrawLine(XPen, new Point(_x, _y), new Point(_x2, _y2));
        }

        public override string toJsonNode()
        {
            throw new NotImplementedException();
        }

        public override object loadFromJoson(string sJson)
        {
            throw new NotImplementedException();
        }

         internal static XBase loadFromXMLNode(XmlNode node, bool isDesignMode = false)
        {
            // A fresh XLine starts at zero, so a missing x, y, w or h attribute leaves 0. A
            // non-numeric value makes int.Parse throw. The isDesignMode argument is not applied to
            // the result.
            XLine result = new XLine();
            XmlAttribute xItem;
            xItem = node.Attributes["name"];
            // A missing name attribute throws here.
            result.Name = xItem.Value;
            // Print never reads PrintText, so this value only affects code that reads the text.
            result.PrintText = "-"; //线条打印
            xItem = node.Attributes["value"];
            result.Value = xItem == null ? "" : xItem.Value;
            xItem = node.Attributes["label"];
            result.Label = xItem == null ? "" : xItem.Value;

            xItem = node.Attributes["x"];
            if (xItem != null)
                result.X1 = int.Parse(xItem.Value);

            xItem = node.Attributes["y"];
            if (xItem != null)
                result.Y1 = int.Parse(xItem.Value);
            xItem = node.Attributes["h"];
            if (xItem != null)
                result.Height = int.Parse(xItem.Value);
            xItem = node.Attributes["w"];
            if (xItem != null)
                result.Width = int.Parse(xItem.Value);

            //-style
            xItem = node.Attributes["style"];
            if (xItem != null)
            {
                //处理Style
                string[] sArr = xItem.Value.Split(';');
                string[] subsArr = new string[] { string.Empty, string.Empty };
                string tmpprefix = string.Empty;
                for (int i = 0; i < sArr.Length; i++)
                {
                    // An entry with no colon yields a one-element array. No case here reads
                    // subsArr[1], so such entries pass without error.
                    subsArr = sArr[i].Split(':');
                    tmpprefix = subsArr[0].ToLower();

                    // The penwidth and color keys are recognised but do nothing.
                    switch (tmpprefix)
                    {
                        case "penwidth":
                            break;
                        case "color":
                            break;
                    }
                }
            }
            return result;
        }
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

             // The style is always written empty, so penwidth or color entries from a loaded
             // template are lost on save.
             XBase.setAttribute(ref node, "style", "");
             node.InnerText = "";
             return true;
         }
         public override XBase Clone()
         {
             // The copy leaves out offsets, IsDesignMode and Checked, and the constructor resets
             // the pen. Names grow with each clone, for example "a" becomes "a_clone_clone" after
             // two clones.
             XLine result = new XLine();   //克隆一个新对象
             result.Name = this.Name + "_clone";
             result.Label = this.Label;
             result.TypeName = this.TypeName;

             result.Value = this.Value;
             result.X1 = this.X1;
             result.Y1 = this.Y1;
             result.Width = this.Width;
             result.Height = this.Height;
             
             return result;
         }
        public override string ToString()
        {
            // Unlike the other items, the text leaves out coordinates, so two lines with the same
            // name and label print identically.
            return string.Format("{0}-{1}-{2}", this.TypeName, this.Name, this.Label);
        }
    }
}
