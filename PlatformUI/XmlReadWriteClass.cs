/*
 * Reads or writes one attribute of the first element an XPath selects in an XML file, loading the
 * whole file on each call; the setter saves the whole document back.
 */
using System.Xml;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// XML 配置文件属性读写
    /// </summary>
    public static class XmlReadWriteClass
    {
        public static string GetXmlAttributeValueByXPath(string xmlFile, string xPath, string attributeName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlFile);
            XmlElement node = (XmlElement)doc.SelectSingleNode(xPath);
            // No match gives null; a matched element without the attribute gives an empty string.
            return node == null ? null : node.GetAttribute(attributeName);
        }

        public static void SetXmlAttributeValueByXPath(string xmlFile, string xPath, string attributeName, string value)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlFile);
            ((XmlElement)doc.SelectSingleNode(xPath)).SetAttribute(attributeName, value);
            doc.Save(xmlFile);
        }
    }
}
