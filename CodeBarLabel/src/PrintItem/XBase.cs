/*
 * Defines the abstract base of every printable template item: name, type tag, bound value, print
 * text, position, size and print offsets, plus the XML helpers that all item kinds share.
 * loadFromXMLNode reads an element's type attribute and passes the node to the matching subclass
 * loader. Label, check box and label-code types all go to XLabel's loader, which picks the
 * concrete class itself. Subclasses write themselves back through toXMLNode, using setAttribute
 * for each attribute. IsDesignMode decides whether PrintText falls back to Label and, in the
 * subclasses' Print methods, whether the offsets are cleared.
 */
using System;
using System.Drawing.Printing;
using System.Drawing;
using System.Xml;
using System.Runtime.Serialization;
using RenvaNo.VALVOZOHelper;

namespace CodeBarLabel.PrintItem
{
    /// <summary>
    /// Base of all printable items. Coordinates are in tenths of a millimetre, and offsets
    /// shift the item only outside design mode.
    /// </summary>
    [DataContract]
    /// <summary>
    /// 基本打印项目
    /// </summary>
    public abstract class XBase
    {
        /// <summary>
        /// These are the values of the XML type attribute, and loadFromXMLNode switches on these
        /// exact, case-sensitive strings.
        /// </summary>
        public const string ItemType_Label = "XLabel";
        public const string ItemType_Image = "XImage";
        public const string ItemType_Line = "XLine";
        public const string ItemType_BarCode = "XBarCode";
        public const string ItemType_CheckBox = "XCheckBox";
        public const string ItemType_Rectangle = "XRectangle";

        public const string ItemType_LabelCode = "LabelCode";



        /// <summary>
        /// 所属模版
        /// </summary>
        public CodeLabelTemplate parent;//父接口--传递数据 

        #region 属性
        /// <summary>
        /// 标签名称(唯一)
        /// </summary>
        [DataMember]
        public string Name { get; set; }
         /// <summary>
        /// 标签类型(可变)
        /// </summary>
        [DataMember]
        public string TypeName { get; set; }

        [DataMember]
        public int ShowOrd { get; set; }

        private string printText; //打印的文字(可链接打印)
        private string _value;       //存储的绑定值
        /// <summary>
        /// Checked selects the red highlight that XLabel and XImage draw around an item in design
        /// mode.
        /// </summary>
        public bool Checked { get; set; }                   //是否被选中
        public bool Deleted { get; set; }                   //标记删除，不保存-pda编辑情况

        public bool IsDesignMode { get; set; }              //是设计状态--带打印示例内容


        public bool IsLocked { get; set; }
        /// <summary>
        /// 标签名称
        /// </summary>
        public string Label { get; set; }
        /// <summary>
        /// 获取并设置打印内容
        /// </summary>
        public string PrintText
        {
            get
            {
                // In design mode an unset or empty print text shows the Label instead, so a
                // template preview has visible content. Outside design mode a null value reads as
                // an empty string.
                if (this.IsDesignMode && string.IsNullOrEmpty(this.printText))
                    return Label;
                return this.printText == null ? string.Empty : this.printText;
            }
            set
            {
                this.printText = value;
            }
        }


        /// <summary>
        /// Null reads back as an empty string, so callers can test Length or compare without a null
        /// check.
        /// </summary>
        [DataMember]
        public string Value { get { return this._value == null ? string.Empty : this._value; } set { this._value = value; } }

        #endregion
        #region 坐标/大小属性
        [DataMember]
        /// <summary>
        /// 标签顶点横座标(起点)1CM~=33象素(1CM tm=3.75象素)(1co-2kb)
        /// </summary>
        public int X1 { get; set; }
        [DataMember]
        /// <summary>
        /// 标签顶点纵座标(左上角开始)
        /// </summary>    
        public int Y1 { get; set; }
        /// <summary>
        /// 标签右下角的横座标
        /// </summary>
        public int X2 { get { return Width + X1; } }


        /// <summary>
        /// 标签右下角的纵座标
        /// </summary>
        public  int Y2 { get { return Y1 + Height; } }
      
        [DataMember]
        /// <summary>
        /// 标签的打印高度
        /// </summary>
        public int Height { get; set; }
        [DataMember]
        /// <summary>
        /// 标签的打印宽度
        /// </summary>
        public int Width { get; set; }
        #endregion
        #region horizontalOffset
        /// <summary>
        /// These are added to X1/Y1 only when printing. The Print methods of XLabel and XImage set
        /// both to zero whenever they run in design mode, so the offset is gone after the item is
        /// drawn there.
        /// </summary>
        public int OffsetX = 0;
        public int OffsetY = 0;
        #endregion
        #region 构造函数
        protected XBase()
        {

        }
        #endregion
        #region 节点数据处理
        public abstract string toJsonNode();
        public abstract bool toXMLNode(ref XmlNode node);
        public abstract void Print(Graphics g);
        #endregion
        #region 节点数据处理
        /// <summary>
        /// Overwrites the attribute when the node already has it and appends a new one otherwise,
        /// so saving into an existing element does not duplicate attributes. A null value is stored
        /// as an empty string. The node must belong to a document, because a new attribute is
        /// created through its OwnerDocument.
        /// </summary>
        public static void setAttribute(ref XmlNode node,string attrName,string attrVal)
        {
            if (node.Attributes[attrName] == null)
            {
                XmlAttribute attr = node.OwnerDocument.CreateAttribute(attrName);
                attr.Value = attrVal == null ? string.Empty : attrVal;
                node.Attributes.Append(attr);
            }
            else
            {
                node.Attributes[attrName].Value = attrVal == null ? string.Empty : attrVal;
            }
        }
        public static XBase loadFromXMLNode(XmlNode node, bool isDesignMode = false)
        {
            // Returns null for a missing node or a node without a type attribute, so callers must
            // skip null items.
            if (node == null) return null;
            XmlAttribute xItem = node.Attributes["type"];
            if (xItem == null)
            {
                return null;
            }
            switch (xItem.Value)
            {
                // Label-code, check box and plain label items all go to XLabel's loader, which
                // reads the type again and creates an XLabelCode, XCheckBox or XLabel.
                case ItemType_LabelCode:
                    return XLabel.loadFromXMLNode(node, isDesignMode);
                case ItemType_Rectangle :
                    return XRectangle.loadFromXMLNode(node, isDesignMode);
                case ItemType_CheckBox:
                    return XLabel.loadFromXMLNode(node, isDesignMode);
                case ItemType_Label:
                    return XLabel.loadFromXMLNode(node, isDesignMode);                
                case ItemType_Line:
                    return XLine.loadFromXMLNode(node, isDesignMode);
                case ItemType_BarCode:
                    return XBarCode.loadFromXMLNode(node, isDesignMode);
                case ItemType_Image:
                    return XImage.loadFromXMLNode(node, isDesignMode);
            }
            // An unknown type is logged and still loaded as a label. XLabel's loader logs it again
            // and builds a plain XLabel, so an unrecognised item keeps its text and position.
            System.Console.WriteLine("不可识别的Item-xml属性:" + xItem.Value);
            return XLabel.loadFromXMLNode(node, isDesignMode);
        }
        public abstract object loadFromJoson(string sJson);

        #endregion
        public abstract override string ToString();

        public abstract XBase Clone();
    }
}
