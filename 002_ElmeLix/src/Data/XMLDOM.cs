/*
 * Binds an XmlDocument to one file path and stores a flat string dictionary in it. Write replaces
 * the whole document with a Root element that holds one child per entry, then saves it. Read loads
 * the file and turns the root's children back into name/value pairs. Any failure in either method
 * reaches the caller.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace ElmeLix.Data
{
    class XMLDOM : XmlDocument
    {
        private const string m_sRoot = "Root";
        private string m_sFilePath = string.Empty;

        public XMLDOM(string sFilePath)
        {
            m_sFilePath = sFilePath;
        }

        /// <summary>
        /// XMLDocument에 Dictionary형식을 입력합니다.
        /// </summary>
        /// <param name="dic"></param>
        public void Write(Dictionary<string, string> dic)
        {
            try
            {
                // Clearing first keeps repeated writes from adding a second root element. Every
                // key must be a valid XML element name, or CreateElement throws.
                this.RemoveAll();
                XmlElement parentNode = CreateElement(m_sRoot);

                foreach (KeyValuePair<string, string> kvp in dic)
                {
                    XmlElement childNode = CreateElement(kvp.Key);
                    childNode.InnerText = kvp.Value;
                    parentNode.AppendChild(childNode);
                }
                this.AppendChild(parentNode);

                this.Save(m_sFilePath);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// XMLDocument를 Dictionary형식으로 반환
        /// </summary>
        /// <returns>Dictionary</returns>
        public Dictionary<string, string> Read()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();

            try
            {
                // Setting the resolver to null stops external resources such as DTDs from being
                // fetched while loading.
                this.XmlResolver = null;
                this.Load(m_sFilePath);
                XmlNode parentNode = DocumentElement;

                if (parentNode.HasChildNodes)
                {
                    // Each child of the root is cast to XmlElement, so a text or comment node
                    // there makes the cast throw. A repeated element name makes dic.Add throw. An
                    // empty Root element returns an empty dictionary.
                    for (XmlElement current = (XmlElement)parentNode.FirstChild;
                         current != null; current = (XmlElement)current.NextSibling)
                    {
                        dic.Add(current.Name, current.InnerText);
                    } 
                }

                return dic;
            }
            catch (Exception) { throw; }
        }
    }
}
