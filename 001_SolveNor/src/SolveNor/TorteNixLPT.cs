/*
 * Looks up interface text in XML language files, with a second, default language document as a
 * fallback. LoadLanguage and LoadLanguageDef fill the two XmlDocument objects created in the
 * constructor. ReadString queries the current document first, then the default one, and otherwise
 * returns the caller's default value.
 */
using System;
using System.Xml;
using GeneralLib;

namespace SolveNor
{
    /// <summary>
    /// 文本语言
    /// </summary>
    public class TorteNixLPT
    {
        //文本接口
        public string xmlDocPath="";		//语言文件的路径
        private XmlDocument xmlDoc;			//创建一个xml文档

        public string xmlDocPathDef = "";		//默认语言文件的路径
        private XmlDocument xmlDocDef;			//创建一个xml文档

        /// <summary>
        /// 语言模块的创建
        /// </summary>
        public TorteNixLPT()
        {

            //建立LPK的XML对象
            xmlDoc = new XmlDocument();

            //建立LPK的XML对象
            xmlDocDef = new XmlDocument();
        }

        /// <summary>
        /// 载入语言文本
        /// </summary>
        /// <param name="xmlDocPath"></param>
        public void LoadLanguage(string xmlDocPath)
        {
            // XmlDocument.Load throws on a missing or malformed file, and this method does not
            // catch it, so the caller must handle the error.
            xmlDoc.Load(xmlDocPath);
        }

        /// <summary>
        /// 载入默认语言文本
        /// </summary>
        /// <param name="xmlDocPath"></param>
        public void LoadLanguageDef(string xmlDocPath)
        {
            xmlDocDef.Load(xmlDocPath);
        }

        /// <summary>
        /// 文本读取--段落id，子id，默认值
        /// </summary>
        public string ReadString(string element, string attribute, string dValue)
        {
            try
            {
                // Both arguments are matched as nested descendant element names under Language;
                // for example, ReadString("Main", "Title", "Vote") queries //Language//Main//Title
                // and takes the first match.
                string m_XPath = "//Language//" + element + "//" + attribute;
                XmlNode xn = null;
                try
                {
                    xn = xmlDoc.SelectSingleNode(m_XPath);
                }
                catch (Exception e)
                {
                    SystemLog.WriterLog(e, false, "");
                }
                // A document that was never loaded, or that lacks the node, yields null here, so
                // the default document is tried next. If both miss, dValue is returned unchanged.
                if (xn == null)
                {//从默认的语言文本中读取
                    try
                    {
                        xn = xmlDocDef.SelectSingleNode(m_XPath);
                    }
                    catch { }
                }
                if (xn != null)
                {
                    dValue = xn.InnerText;
                    // Turns the literal backslash-r backslash-n text stored in the file into a
                    // real line break.
                    dValue = dValue.Replace("\\r\\n", "\r\n");
                }
            }
            catch { }
            return dValue;
        }
    }
}
