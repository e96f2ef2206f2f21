/*
 * Prints a picture from a file path at the item's position and size. The loader resolves a
 * relative url against the template root. Print loads the file on first use, caches it in
 * Imagebody and draws it scaled to the box. toXMLNode saves the path as a bare file name, first
 * copying a file that lies outside the template root into it, and afterwards restores the full
 * path on the item. Offsets apply only outside design mode, and in design mode a selected item
 * also gets a red frame.
 */
using System;
using System.Drawing;
using System.Xml;

using RenvaNo.VALVOZOHelper;

namespace CodeBarLabel.PrintItem
{
    public class XImage : XBase
    {
        public XImage()
        {
            TypeName = XBase.ItemType_Image;
        }

        public string Url { get; set; }

        public Image Imagebody { get; set; }

        public bool Visible { get; set; }

        private string Border;

        public override void Print(System.Drawing.Graphics g)
        {
            // The image is read only once. After a successful load, changes to Url no longer
            // affect printing unless Imagebody is cleared.
            if (Imagebody == null)
            {
                if (String.IsNullOrEmpty(Url))
                    return;

                try
                {
                    // Backslashes from the template are turned into the platform's separator
                    // before the file is opened. A failed load is only logged: Imagebody stays
                    // null, nothing is drawn, and the next Print tries again.
                    Imagebody = Image.FromFile(Url.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                }
                catch (Exception ex)
                {
                    Console.WriteLine(string.Format("图片载入失败:{0}-{1}", Url, ex.Message));
                }
            }
            
            if (this.IsDesignMode)
            {
                OffsetX = 0;
                OffsetY = 0;
            }
            // Positions are tenths of a millimetre turned into hundredths of an inch, the
            // default Graphics page unit. For example X1 = 254 gives 1 inch, so _x is 100.
            int _x = (int)(UnitHelper.Change1CentMM2Inch(X1 + this.OffsetX) * 100);
            int _y = (int)(UnitHelper.Change1CentMM2Inch(Y1 + this.OffsetY) * 100);
            int _w = (int)(UnitHelper.Change1CentMM2Inch(Width) * 100);
            int _h = (int)(UnitHelper.Change1CentMM2Inch(Height) * 100);
            // Each side is at least 20 units, so a zero or very small size from the template still
            // prints a visible image.
            if (_w < 20) _w = 20;
            if (_h < 20) _h = 20; //保持最校20个象素
            if (Imagebody != null)
            {
                g.DrawImage(Imagebody, _x, _y, _w, _h);

                if (IsDesignMode && Checked)
                {
                    using (Pen pen = new Pen(Color.Red)) g.DrawRectangle(pen, _x, _y, _w, _h);
                }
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

        internal static XBase loadFromXMLNode(XmlNode node, bool isDesignMode = false)
        {
            XImage result = new XImage();
            XmlAttribute xItem;
            xItem = node.Attributes["name"];
            result.Name = xItem == null ? "" : xItem.Value;

            string att = string.Empty;
            xItem = node.Attributes["url"];
            result.Url = xItem == null ? "" : xItem.Value;
            // A url with no colon, such as "logo.png", is taken as relative and becomes
            // TemplateRootPath + "\" + "logo.png". A drive path keeps its colon and stays as
            // written.
            if (result.Url.IndexOf(":") < 0)
            {
                result.Url = XConst.TemplateRootPath + "\\" + result.Url; //设计读地址转换
            }
            xItem = node.Attributes["x"];
            // An attribute that is present but empty falls back to the default shown, which is 0
            // for x and y and 50 for w and h. A missing attribute leaves the property at its
            // initial value of 0.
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
            
            xItem = node.Attributes["style"];
            if (xItem != null)
            {
                //处理Style
                string[] sArr = xItem.Value.Split(';');
                string[] subsArr = new string[] { string.Empty, string.Empty };
                string tmpprefix = string.Empty;
                // Style is a semicolon list of name:value pairs. The trailing empty entry after
                // the last semicolon written by toXMLNode matches no case and is ignored.
                for (int i = 0; i < sArr.Length; i++)
                {
                    subsArr = sArr[i].Split(':');
                    tmpprefix = subsArr[0].ToLower();

                    switch (tmpprefix)
                    {
                        case "visible":
                            // Only "1" or lower-case "true" makes the image visible; any other
                            // value clears Visible.
                            if (subsArr[1] == "1" ||
                                subsArr[1] == "true")
                            {
                                result.Visible = true;
                            }
                            else
                            {
                                result.Visible = false;
                            }
                            break;
                        case "border":
                            if (subsArr[1].Length > 0)
                                result.Border = subsArr[1];
                            break;
                    }
                }

            }
            return result;
        }

        /// <summary>
        /// Writes the item's attributes. A full path is written as a bare file name, and the file
        /// is first copied into the template root when it lies outside it. The item keeps its
        /// full path, so it can still load its image after the save.
        /// </summary>
        public override bool toXMLNode(ref XmlNode node)
        {
            if (node == null)
                return false;
            string fullUrl = this.Url;
            XBase.setAttribute(ref node, "type", this.TypeName);
            XBase.setAttribute(ref node, "name", this.Name);
            XBase.setAttribute(ref node, "value", Value);
            XBase.setAttribute(ref node, "label", Label);
            XBase.setAttribute(ref node, "x", X1.ToString());
            XBase.setAttribute(ref node, "y", Y1.ToString());
            XBase.setAttribute(ref node, "w", Width.ToString());
            XBase.setAttribute(ref node, "h", Height.ToString());
            if (!String.IsNullOrEmpty(this.Url))
            {
                // Forward slashes are turned into backslashes first, so the path tests and the
                // file-name cut below see a single separator style.
                this.Url = this.Url.Replace("/", "\\");
                try
                {
                    // Any backslash marks a path, including one at position 0 (an absolute path
                    // of this machine); a bare name is written unchanged.
                    if (this.Url.IndexOf("\\") >= 0)
                    {
                        Console.WriteLine(string.Format("全路径图片，需要拷贝处理：{0}", this.Url));
                        // An unset root throws into the catch below, which only logs. In that case
                        // the full path is written to the node.
                        if (string.IsNullOrEmpty(XConst.TemplateRootPath))
                        {
                            throw new Exception("TemplateRootPath is Null!");
                        }
                        // The test is a substring match on the root: a path that contains it
                        // anywhere counts as inside and is not copied.
                        if (this.Url.IndexOf(XConst.TemplateRootPath) == -1)   //需要拷贝
                        {
                            //--拷贝到新的地址(处理网络（标签机）)
                            string _newpath = System.IO.Path.GetFileName(Url);
                            _newpath = XConst.TemplateRootPath + "\\" + _newpath;
                            // An existing file with the same name in the root is kept and not
                            // overwritten, so two different images with one file name share the
                            // first copy.
                            if (!System.IO.File.Exists(_newpath))
                                System.IO.File.Copy(Url, _newpath, false);
                            //copy到模版目录
                        }
                        // Keeps only the text after the last backslash, so "C:\pics\logo.png"
                        // gives "logo.png".
                        int last = this.Url.LastIndexOf("\\");
                        this.Url = this.Url.Substring(last + 1, this.Url.Length - last - 1);
                        this.Url = this.Url.Replace(XConst.TemplateRootPath, "");   //C:/template/abc.jpg 
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(string.Format("模版图片拷贝错误({0}):", ex.Message) + this.Url);
                }
            }
            Console.WriteLine("Image toXMLNode:" + this.Url);
            XBase.setAttribute(ref node, "url", this.Url);
            this.Url = fullUrl;
            // The Border and Visible values read from the template are written back.
            XBase.setAttribute(ref node, "style", string.Format("border:{0};{1}", string.IsNullOrEmpty(Border) ? "0" : Border, Visible ? "visible:1;" : ""));
            // Clearing the inner text leaves the element with attributes only, even when an
            // existing node is reused.
            node.InnerText = "";
            return true;
        }

        public override XBase Clone()
        {
            // The copy has "_clone" added to its name and takes the Url. The cached Imagebody is
            // not shared, so the copy loads the file again on its first Print.
            XImage result = new XImage();   //克隆一个新对象
            result.Name = this.Name + "_clone";
            result.Label = this.Label;
            result.TypeName = this.TypeName;

            result.Value = this.Value;
            result.X1 = this.X1;
            result.Y1 = this.Y1;
            result.Width = this.Width;
            result.Height = this.Height;
            result.Url = this.Url;
            return result;
        }

        public override string  ToString()
        {
            return string.Format("{0}-{1}-({2},{3})-{4}", this.TypeName, this.Name, this.X1, this.Y1,this.Url);
        }
    }
}
