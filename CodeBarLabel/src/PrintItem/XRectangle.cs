/*
 * Draws an outline rectangle print item and moves it to and from XML attributes. Print converts
 * the stored position and size through UnitHelper before drawing. In design mode it draws at the
 * raw position, in red when the item is checked. loadFromXMLNode and toXMLNode use the same
 * attribute names, so a saved node loads back with its name, value, label, position and size.
 * Clone copies those fields under a new name.
 */
using System;
using System.Drawing;
using System.Xml;
using RenvaNo.VALVOZOHelper;

namespace CodeBarLabel.PrintItem
{
    public class XRectangle : XBase
    {
        /// <summary>
        /// Reassigned on every Print call, so it only holds the pen used for the most recent
        /// drawing.
        /// </summary>
        public Pen XPen { get; private set; }

        public XRectangle()
            : base()
        {
            TypeName = ItemType_Rectangle;            
        }
        public override string ToString()
        {
            return String.Format("{0}-{1}-{2}-({3},{4},{5},{6})", TypeName, Name, Label, X1, Y1, Width, Height);
        }
        public override void Print(Graphics g)
        {
            XPen = Pens.Black;
            if (IsDesignMode)
            {
                if (Checked) XPen = Pens.Red;
                // These assignments change the item itself, so the offsets stay zero after a
                // design-mode print.
                OffsetX = 0;
                OffsetY = 0;
            }
            // Each value goes through the helper, is multiplied by 100 and truncated to int; a
            // helper result of 0.505 gives 50.
            int tx = (int)(UnitHelper.Change1CentMM2Inch(X1 + OffsetX) * 100.0f);
            int ty = (int)(UnitHelper.Change1CentMM2Inch(Y1 + OffsetY) * 100.0f);
            int w = (int)(UnitHelper.Change1CentMM2Inch(Width) * 100.0f);
            int h = (int)(UnitHelper.Change1CentMM2Inch(Height) * 100.0f);
            g.DrawRectangle(XPen, tx, ty, w, h);

        }



        public override string toJsonNode()
        {
            throw new NotImplementedException();
        }

        public override object loadFromJoson(string sJson)
        {
            throw new NotImplementedException();
        }

        #region  < Load/Save XML > 

        internal static XBase loadFromXMLNode(XmlNode node, bool isDesignMode = false)
        {
            XRectangle xb = new XRectangle();
            XmlAttribute attr;

            attr = node.Attributes["name"];
            // The name attribute is required, because reading Value on a missing one throws; the
            // other attributes fall back to empty text or keep their defaults.
            xb.Name = attr.Value;

            xb.PrintText = "-";

            attr = node.Attributes["value"];
            xb.Value = attr == null ? "" : attr.Value;

            attr = node.Attributes["label"];
            xb.Label = attr == null ? "" : attr.Value;

            attr = node.Attributes["x"];
            if (attr != null)
                xb.X1 = int.Parse(attr.Value);

            attr = node.Attributes["y"];
            if (attr != null)
                xb.Y1 = int.Parse(attr.Value);

            attr = node.Attributes["h"];
            if (attr != null)
                xb.Height = int.Parse(attr.Value);

            attr = node.Attributes["w"];
            if (attr != null)
                xb.Width = int.Parse(attr.Value);

            attr = node.Attributes["style"];
            if (attr != null)
            {
                string[] sitems = attr.Value.Split(new char[] { ';' });
                string[] kvs = new string[2] { string.Empty, string.Empty };
                string key = string.Empty;
                for (int i = 0; i < sitems.Length; i++)
                {
                    // A pair without a colon yields a single element, which is why only kvs[0] is
                    // read here.
                    kvs = sitems[i].Split(new char[] { ':' });
                    key = kvs[0].ToLower();
                    switch (key)
                    {
                        case "penwidth": break;
                        case "color": break;
                    }
                }
            }

            // The inner text overrides the label attribute; toXMLNode writes Label to both places,
            // so the two agree for saved nodes.
            xb.Label = node.InnerText;

            return xb;
        }

        public override XBase Clone()
        {
            XRectangle xb = new XRectangle();
            // The copy gets the suffix "_clone", so "Rect1" becomes "Rect1_clone"; Checked and the
            // offsets are not copied.
            xb.Name = this.Name + "_clone";
            xb.Label = this.Label;
            xb.TypeName = this.TypeName;
            xb.Value = this.Value;
            xb.X1 = this.X1;
            xb.Y1 = this.Y1;
            xb.Width = this.Width;
            xb.Height = this.Height;
            return xb;

        }

        public override bool toXMLNode(ref XmlNode node)
        {
            // The caller must create the node; only attributes and inner text are set here, and
            // false is returned for null.
            if (node == null) return false;
            XBase.setAttribute(ref node, "type", TypeName);
            XBase.setAttribute(ref node, "name", Name);
            XBase.setAttribute(ref node, "value", Value);
            XBase.setAttribute(ref node, "label", Label);
            XBase.setAttribute(ref node, "x", X1.ToString());
            XBase.setAttribute(ref node, "y", Y1.ToString());
            XBase.setAttribute(ref node, "w", Width.ToString());
            XBase.setAttribute(ref node, "h", Height.ToString());
            XBase.setAttribute(ref node, "style", "");
            node.InnerText = Label;
            return true;

        }

        #endregion

    }
}
