/*
 * Draws a barcode print item and stores it as an XML node. Print converts the item's box through
 * UnitHelper at 96 dpi and gets a bitmap from BuildImage: QR and Code 128 come from BarCodeHelper,
 * and Code 39 from ZXing. It draws the bitmap, then the text when asked for or when no bitmap was
 * made, and in design mode a dashed frame. loadFromXMLNode and toXMLNode use the same attributes,
 * with BarType and WithTextLabel packed into the style attribute.
 */
using System;
using System.Drawing;
using System.Xml;
using RenvaNo.VALVOZOHelper;
using ZXing;

namespace CodeBarLabel.PrintItem
{
    /// <summary>
    /// 条码打印项目: BarType is "128", "code39" or "qrcode"; WithTextLabel prints the text under the
    /// bars.
    /// </summary>
    public class XBarCode : XBase
    {
        public XBarCode()
        {
            TypeName = XBase.ItemType_BarCode;
            BarType = "128";
        }

        /// <summary>
        /// 条码种类 128/code39/qrcode
        /// </summary>
        public string BarType { get; set; }

        /// <summary>
        /// 绘出条码文字
        /// </summary>
        public bool WithTextLabel { get; set; }

        public override void Print(Graphics g)
        {
            // The offsets are set to zero on the object itself, not just for this call, so in
            // design mode the item is drawn at its own X1, Y1.
            if (IsDesignMode)
            {
                OffsetX = 0;
                OffsetY = 0;
            }
            int _x = UnitHelper.Change1CentMM2MediaPix(X1 + OffsetX, 96);
            int _y = UnitHelper.Change1CentMM2MediaPix(Y1 + OffsetY, 96);
            int _w = UnitHelper.Change1CentMM2MediaPix(Width, 96);
            int _h = UnitHelper.Change1CentMM2MediaPix(Height, 96);
            // Each side is at least 10 pixels, so the bitmap and the frame keep a size even when
            // Width or Height is 0.
            _w = _w < 10 ? 10 : _w;
            _h = _h < 10 ? 10 : _h;

            string barText = this.PrintText;
            Font textFont = new Font(new FontFamily("宋体"), 9);
            // The caption height is one line of 9-point 宋体, measured on a single character. It is
            // 0 when no caption is wanted, so the bars then take the whole height.
            int textHeight = WithTextLabel ? (int)Math.Ceiling(g.MeasureString("汉", textFont).Height) : 0;
            // The bars give up the caption's room only if more than 10 pixels would be left. With
            // _h 40 and a caption of 15, the bars get 25. With _h 20 they keep all 20, and the
            // caption is drawn below the frame.
            int barHeight = _h - textHeight > 10 ? _h - textHeight : _h;

            if (barText.Length > 0)
            {
                string sError;
                Bitmap bmp = BuildImage(barText, _w, barHeight, out sError);
                if (bmp != null)
                    g.DrawImage(bmp, _x, _y, _w, barHeight);
                else
                    Console.WriteLine(string.Format("条码生成失败({0}):{1}", barText, sError));
                // If no bitmap was made, the text takes the whole box in its place, so the item
                // still shows its value.
                if (WithTextLabel || bmp == null)
                {
                    StringFormat sf = new StringFormat();
                    sf.Alignment = StringAlignment.Center;
                    g.DrawString(barText, textFont, Brushes.Black,
                        new Rectangle(_x, bmp == null ? _y : _y + barHeight, _w, bmp == null ? _h : textHeight), sf);
                }
            }

            if (IsDesignMode)
            {
                Pen recPen = new Pen(Checked ? Color.Red : Color.Blue);
                recPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                g.DrawRectangle(recPen, new Rectangle(_x, _y, _w, _h));
                // A selected item is also covered with yellow at alpha 125, so what lies beneath
                // stays visible.
                if (Checked) g.FillRectangle(new SolidBrush(Color.FromArgb(125, Color.Yellow)), new Rectangle(_x, _y, _w, _h));
            }
        }

        /// <summary>
        /// Only qrcode and code39 are matched, so any other BarType, an unknown one included, is
        /// built as Code 128. Code 39 is made here with ZXing from the trimmed text, with a margin
        /// of 2 and no human-readable line. An encoding error gives a null bitmap, with the message
        /// in sError.
        /// </summary>
        private Bitmap BuildImage(string barText, int width, int height, out string sError)
        {
            if (BarType == "qrcode")
                return BarCodeHelper.BuildQRCodeImage(barText, width, height, out sError);
            if (BarType != "code39")
                return BarCodeHelper.BuildBar128CodeImage(barText, width, height, out sError);
            sError = string.Empty;
            try
            {
                BarcodeWriter wr = new BarcodeWriter();
                wr.Options = new ZXing.Common.EncodingOptions { Width = width, Height = height, Margin = 2, PureBarcode = true };
                wr.Format = BarcodeFormat.CODE_39;
                return wr.Write(barText.Trim());
            }
            catch (Exception ex)
            {
                sError = ex.Message;
                return null;
            }
        }

        public override string toJsonNode()
        {
            throw new NotImplementedException();
        }

        public override object loadFromJoson(string sJson)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Missing value or label attributes become empty strings, and missing x, y, w or h keep
        /// their defaults. A non-numeric number makes int.Parse throw FormatException. PrintText
        /// starts as the stored value.
        /// </summary>
        internal static XBase loadFromXMLNode(XmlNode node, bool isDesignMode = false)
        {
            XBarCode result = new XBarCode();
            XmlAttribute xItem;
            xItem = node.Attributes["name"];
            result.Name = xItem.Value;
            xItem = node.Attributes["value"];
            result.Value = xItem == null ? "" : xItem.Value;
            result.PrintText = result.Value;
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

            //-style  bartype:128;withtext:1;
            xItem = node.Attributes["style"];
            if (xItem != null)
            {
                // The style is read as key:value pairs split on semicolons. For example,
                // "bartype:qrcode;withtext:1;" sets BarType to qrcode and WithTextLabel to true.
                // The empty piece after the last semicolon fails the length check, unknown keys
                // are ignored, and keys but not values are lower-cased and trimmed. An empty
                // bartype keeps 128, and only withtext 1 counts as true.
                string[] sArr = xItem.Value.Split(';');
                string[] subsArr;
                for (int i = 0; i < sArr.Length; i++)
                {
                    subsArr = sArr[i].Split(':');
                    if (subsArr.Length < 2) continue;
                    switch (subsArr[0].ToLower().Trim())
                    {
                        case "bartype":
                            if (subsArr[1].Length > 0)
                                result.BarType = subsArr[1];
                            break;
                        case "withtext":
                            result.WithTextLabel = subsArr[1] == "1";
                            break;
                    }
                }
            }
            return result;
        }

        public override bool toXMLNode(ref XmlNode node)
        {
            if (node == null)
                return false;
            XBase.setAttribute(ref node, "type", this.TypeName);
            XBase.setAttribute(ref node, "name", this.Name);
            XBase.setAttribute(ref node, "value", this.Value);
            XBase.setAttribute(ref node, "label", this.Label);
            XBase.setAttribute(ref node, "x", X1.ToString());
            XBase.setAttribute(ref node, "y", Y1.ToString());
            XBase.setAttribute(ref node, "w", Width.ToString());
            XBase.setAttribute(ref node, "h", Height.ToString());
            // withtext is written as 1 or 0 to match the parser, which checks for "1".
            XBase.setAttribute(ref node, "style", string.Format("bartype:{0};withtext:{1};", BarType, WithTextLabel ? 1 : 0));
            node.InnerText = "";
            return true;
        }

        /// <summary>
        /// A new object is built and only the listed settings are copied, so PrintText, the
        /// offsets, Checked and design mode are not carried over, unlike XLabelCode.Clone.
        /// </summary>
        public override XBase Clone()
        {
            XBarCode result = new XBarCode();   //克隆一个新对象
            result.Name = this.Name + "_clone";
            result.Label = this.Label;
            result.TypeName = this.TypeName;

            result.Value = this.Value;
            result.X1 = this.X1;
            result.Y1 = this.Y1;
            result.Width = this.Width;
            result.Height = this.Height;
            result.BarType = this.BarType;
            result.WithTextLabel = this.WithTextLabel;
            return result;
        }

        public override string ToString()
        {
            return string.Format("{0}-{1}-{2}-({3},{4})", this.TypeName, this.Name, this.Label, this.X1, this.Y1);
        }
    }
}
