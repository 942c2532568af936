using System.Collections.Generic;
using System.Xml;

namespace Garrolor.Software.NCGage.HelperLib
{
    /// <summary>
    /// XMLUtilities' readers called on the document itself (xmlDoc.GetElementValue(...)).
    /// </summary>
    public static class XmlDocumentExtensions
    {
        public static XmlElement GetRootElement(this XmlDocument xmlDoc, string strElementName)
        {
            return XMLUtilities.GetRootElement(xmlDoc, strElementName);
        }

        public static XmlElement GetElement(this XmlDocument xmlDoc, XmlNode xmlNode, string strElementName)
        {
            return XMLUtilities.GetElement(xmlDoc, xmlNode, strElementName);
        }

        public static bool GetAttribute(this XmlDocument xmlDoc, XmlElement xmlElem, string strName, out int value)
        {
            return XMLUtilities.GetAttribute(xmlDoc, xmlElem, strName, out value);
        }

        public static bool GetElementValue(this XmlDocument xmlDoc, XmlNode xmlNode, string elemName, string attrName, out string value)
        {
            return XMLUtilities.GetElementValue(xmlDoc, xmlNode, elemName, attrName, out value);
        }

        public static bool GetElementValue(this XmlDocument xmlDoc, XmlNode xmlNode, string elemName, string attrName, out double value)
        {
            return XMLUtilities.GetElementValue(xmlDoc, xmlNode, elemName, attrName, out value);
        }

        public static bool GetElementValue(this XmlDocument xmlDoc, XmlNode xmlNode, string elemName, string attrName, out int value)
        {
            return XMLUtilities.GetElementValue(xmlDoc, xmlNode, elemName, attrName, out value);
        }

        /// <summary>
        /// An X Y Z triple; the caller's array stays when the value is missing.
        /// </summary>
        public static bool GetElementValue(this XmlDocument xmlDoc, XmlNode xmlNode, string elemName, string attrName, ref double[] value)
        {
            return XMLUtilities.GetElementValue(xmlDoc, xmlNode, elemName, attrName, ref value);
        }

        /// <summary>
        /// The list layout of XMLUtilities.GetElementValue(out List&lt;double&gt;); the caller's list
        /// stays when the element is missing.
        /// </summary>
        public static bool GetElementValue(this XmlDocument xmlDoc, XmlNode xmlNode, string elemName, ref List<double> value)
        {
            List<double> read;
            if (!XMLUtilities.GetElementValue(xmlDoc, xmlNode, elemName, out read))
                return false;
            value = read;
            return true;
        }
    }
}
