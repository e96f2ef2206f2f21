/*
 * Stores string settings in an XML file shaped as renvano/section[@name]/key[@name], with each
 * value held as element text. The document is loaded on first use and cached in xmlDoc, so both
 * methods share one in-memory copy, and later changes made to the file by others are not seen.
 * IniReadValue falls back to a default, while IniWrite creates the file, section or key as needed
 * and saves only when something changed.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Web;

namespace RenvaNo.VALVOZOHelper
{
    public class IniXmlHelper
    {
        /// <summary>
        /// Set once by the public constructor; the private parameterless one keeps every instance
        /// bound to a path.
        /// </summary>
        private string filePath = "";
        /// <summary>
        /// Null until the first read or write loads the file; reused afterwards and reloaded after
        /// each save.
        /// </summary>
        private XmlDocument xmlDoc = null;

        private IniXmlHelper() { }

        public IniXmlHelper(string _filefull)
        {
            filePath = _filefull;
        }

        /// <summary>
        /// 读取配置XML
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="defautVal"></param>
        /// <returns></returns>
        public string IniReadValue(string section, string key,string defautVal="")
        {
            try {
                // A missing file returns the default even when a document is already cached.
                if (File.Exists(filePath) == false)
                {
                    return defautVal;
                }
                if (xmlDoc == null) { 

                    xmlDoc = new XmlDocument();
                    // A null XmlResolver stops the loader from fetching external DTDs or entities
                    // named in the file.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(filePath);
                }
                // section and key are formatted straight into the XPath, so a name containing a
                // single quote makes the query invalid and surfaces as the wrapped exception
                // below.
                XmlNode node = xmlDoc.SelectSingleNode(string.Format("/renvano/section[@name='{0}']/key[@name='{1}']", section, key));
                if (node != null)
                {
                    // A key that exists but has empty text also yields the default, so an empty
                    // value cannot be read back.
                    return string.IsNullOrEmpty(node.InnerText) ? defautVal : node.InnerText;
                }
                else { 
                    return defautVal;
                }
            }
            catch(Exception ex){
                // Every failure, including a malformed file, is rethrown as a plain Exception
                // carrying the original message.
                throw new Exception("用户XML配置文件解析失败："+ ex.Message);
            }
        }
        
        /// <summary>
        /// 保存至XML配置文件
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void IniWrite(string section, string key, string value)
        {
            bool bNeedSave = false ;

            try {

                if (File.Exists(filePath) == false)
                {
                    // A missing file is seeded with an empty renvano root before loading, so the
                    // lookups below always have a document to query.
                    StreamWriter sw = File.CreateText(filePath);

                    sw.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                    sw.WriteLine("<renvano>");
                    sw.WriteLine("</renvano>");

                    sw.Flush();
                    sw.Close();
                    sw = null;
                }
                if (xmlDoc == null)
                {
                    xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(filePath);
                }

                // When the key is missing, three cases follow: no root element, no matching
                // section, or a section without the key; an existing key is rewritten only when
                // its text differs.
                XmlNode node = xmlDoc.SelectSingleNode(string.Format("/renvano/section[@name='{0}']/key[@name='{1}']", section, key));

                //节点不存在
                if (node == null) {
                    XmlNode parentNode = xmlDoc.SelectSingleNode("/renvano");

                    //文档节点为NULL
                    if (parentNode == null) {
                        // Builds a complete renvano root holding the new section and key, then
                        // places a UTF-8 declaration in front of it.
                        XmlDeclaration xmldecl;
                        xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);

                        parentNode = xmlDoc.CreateElement("renvano");

                        XmlElement secNode = xmlDoc.CreateElement("section");
                        secNode.SetAttribute("name", section);

                        XmlElement valNode = xmlDoc.CreateElement("key");
                        valNode.SetAttribute("name", key);
                        valNode.InnerText = value;

                        secNode.AppendChild(valNode);
                        parentNode.AppendChild(secNode);

                        xmlDoc.AppendChild(parentNode);

                        xmlDoc.InsertBefore(xmldecl, parentNode);
                        bNeedSave = true;
                    }
                    else { 
                        //XML中没有指定的项
                        XmlNode secParentNode = xmlDoc.SelectSingleNode(string.Format("/renvano/section[@name='{0}']", section ));

                        //没有指定的区
                        if (secParentNode == null) {
                            // A new section is appended at the end of the root, with the key as
                            // its only child.
                            XmlElement secNode = xmlDoc.CreateElement("section");
                            secNode.SetAttribute("name", section);

                            XmlElement valNode = xmlDoc.CreateElement("key");
                            valNode.SetAttribute("name", key);
                            valNode.InnerText = value;

                            secNode.AppendChild(valNode);
                            parentNode.AppendChild(secNode);

                            bNeedSave = true;
                        }
                        else { 
                            //有指定的区
                            XmlNode valNode = xmlDoc.SelectSingleNode(string.Format("/renvano/section[@name='{0}']/key[@name='{1}']", section, key ));
                            if (valNode == null) {
                                XmlElement sModalValueNode = xmlDoc.CreateElement("key");
                                sModalValueNode.SetAttribute("name", key);
                                sModalValueNode.InnerText = value;

                                secParentNode.AppendChild(sModalValueNode);
                                bNeedSave = true;
                            }
                            else { 
                                //信息项有变化时才更新
                                if (valNode.InnerText != value)
                                {
                                    valNode.InnerText = value;
                                    bNeedSave = true;
                                }
                            }
                        }


                    }
                }
                else {
                    //信息项有变化时才更新
                    if (node.InnerText != value)
                    {
                        node.InnerText = value;
                        bNeedSave = true;
                    }
                }

                // Saving writes the whole cached document back; reloading keeps xmlDoc in step
                // with what is now on disk.
                if (bNeedSave == true)
                {
                    xmlDoc.Save(filePath);
                    xmlDoc.Load(filePath);
                }

        }
    catch(Exception ex){
        throw new Exception("用户XML配置保存失败："+ ex.Message);
    }
}
    }
}
