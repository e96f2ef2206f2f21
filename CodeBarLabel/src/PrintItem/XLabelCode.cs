/*
 * Prints text as a row of equal cells, one character centred in each. SpecChar, kept in the
 * inherited Define, takes the first cell when it is not empty. Print uses the inherited font
 * settings. In design mode it shows Label instead of PrintText and frames every cell it drew.
 */
using System;
using System.Drawing;
using RenvaNo.VALVOZOHelper;

namespace CodeBarLabel.PrintItem
{
    /// <summary>
    /// 邮编类等宽打印项目: each character in its own cell FCharWidth tenths of a millimetre wide,
    /// with SpecChar (such as ¥ or CNY) as the leading symbol.
    /// </summary>
    public class XLabelCode : XLabel
    {
        public XLabelCode()
        {
            TypeName = XBase.ItemType_LabelCode;
        }

        /// <summary>
        /// 特殊前置符号
        /// </summary>
        public string SpecChar
        {
            // A null Define reads as empty, so Print can check its length without a null test.
            get { return Define == null ? string.Empty : Define; }
            set { Define = value; }
        }

        public override void Print(Graphics g)
        {
            // When the chosen text is null or empty, nothing is drawn, not even the design frame.
            string text = IsDesignMode ? this.Label : this.PrintText;
            if (string.IsNullOrEmpty(text)) return;
            if (IsDesignMode)
            {
                OffsetX = 0;
                OffsetY = 0;
            }
            // A width of 0 or less falls back to 45, in the same units as X1, before conversion to
            // pixels.
            int cellWidth = FCharWidth > 0 ? FCharWidth : 45;
            int _x = UnitHelper.Change1CentMM2MediaPix(X1 + OffsetX, 96);
            int _y = UnitHelper.Change1CentMM2MediaPix(Y1 + OffsetY, 96);
            int _w = UnitHelper.Change1CentMM2MediaPix(cellWidth, 96);
            int _h = UnitHelper.Change1CentMM2MediaPix(Height, 96);

            FontStyle fs = FontStyle.Regular;
            if (Bold > 0) fs |= FontStyle.Bold;
            if (Italic > 0) fs |= FontStyle.Italic;
            if (UnderLine > 0) fs |= FontStyle.Underline;
            Font printfont = new Font(new FontFamily(this.FName), this.FSize, fs);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            //前置符号占第一格,其后每个字符一格
            int cell = 0;
            if (SpecChar.Length > 0)
            {
                g.DrawString(SpecChar, printfont, Brushes.Black, new Rectangle(_x, _y, _w, _h), sf);
                cell++;
            }
            foreach (char c in text)
            {
                g.DrawString(c.ToString(), printfont, Brushes.Black, new Rectangle(_x + _w * cell, _y, _w, _h), sf);
                cell++;
            }

            if (IsDesignMode)
            {
                Pen recPen = new Pen(Checked ? Color.Red : Color.Blue);
                recPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                for (int i = 0; i < cell; i++)
                    g.DrawRectangle(recPen, new Rectangle(_x + _w * i, _y, _w, _h));
            }
        }

        public override XBase Clone()
        {
            // MemberwiseClone copies every field as it is, so the copy keeps the offsets, text and
            // font. Only the name changes, and the copy starts unselected.
            XLabelCode result = (XLabelCode)this.MemberwiseClone();   //克隆一个新对象
            result.Name = this.Name + "_clone";
            result.Checked = false;
            return result;
        }
    }
}
