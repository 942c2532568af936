/*
 * Reads and writes typed values as attributes of XmlDocument elements, so settings and measurement
 * results can be stored as XML and read back. Writers turn values into attribute text: numbers by
 * ToString, arrays as space-separated words, Point and Size as "a,b", DateTime as six
 * semicolon-separated fields, and lists as a Count element with ObjectN children. The matching
 * readers split and parse that same text, and return false when the element or attribute is
 * missing or a word does not parse. Element-level calls find a child through the XPath lookup in
 * GetElement, then forward to an attribute-level call on that child. The generic ref forms pick
 * the matching out reader by reflection, and Validate checks a stream against an XSD file and
 * rewinds it.
 */
using HelperLib.Constant;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Schema;

namespace Garrolor.Software.NCGage.HelperLib
{
    /// <summary>
    /// All members are static and keep no state, so every call works only on the nodes passed in;
    /// the readers ignore xmlDoc, which matters only where a new node has to be created.
    /// </summary>
    public class XMLUtilities
    {
        
        #region General XML Control

        /// <summary>
        /// Returns false, leaving the file untouched, only when the document is null; errors raised
        /// by XmlDocument.Save, such as an unwritable path, are not caught and reach the caller.
        /// </summary>
        public static bool SaveXMLFile(XmlDocument xmlDoc, string strXMLFileName)
        {
            bool bRtn = false;

            if (xmlDoc != null)
            {
                xmlDoc.Save(strXMLFileName);
                bRtn = true;
            }

            return bRtn;
        }

        /// <summary>
        /// The element is created through xmlDoc, so it belongs to that document, and xmlNode must
        /// belong to the same document for AppendChild to accept it; the new element becomes
        /// xmlNode's last child.
        /// </summary>
        public static XmlElement AddElement(XmlDocument xmlDoc, XmlNode xmlNode, string strElementName)
        {
            XmlElement xmlElem = xmlDoc.CreateElement(strElementName);
            XmlNode xmlNode_New = xmlElem;

            xmlNode.AppendChild(xmlNode_New);

            return xmlElem;
        }

        public static XmlElement AddElement(XmlDocument xmlDoc, XmlElement xmlElem, string strElementName)
        {
            // The upcast makes the call below bind to the XmlNode overload; passing xmlElem
            // directly would select this overload again and recurse without end.
            XmlNode xmlNode = xmlElem;

            return AddElement(xmlDoc, xmlNode, strElementName);
        }

        public static XmlElement GetRootElement(XmlDocument xmlDoc, string strElementName)
        {
            XmlElement xmlElem = null;
            // GetElementsByTagName searches the whole document in document order, so the first
            // element anywhere with that name is returned, not only the document element; the
            // result is null when there is none.
            XmlNodeList xmlNodeList = xmlDoc.GetElementsByTagName(strElementName);

            foreach (XmlNode xmlNode in xmlNodeList)
            {
                if (xmlNode.Name == strElementName)
                {
                    xmlElem = xmlNode as XmlElement;
                    break;
                }
            }
            return xmlElem;
        }

        public static XmlElement GetElement(XmlDocument xmlDoc, XmlNode xmlNode, string strElementName)
        {
            XmlElement xmlElem;

            // strElementName is evaluated as an XPath expression relative to xmlNode, so a plain
            // name matches only a direct child and the first match wins; the result is null when
            // nothing matches, and xmlDoc is not used.
            xmlElem = (XmlElement)xmlNode.SelectSingleNode(strElementName);

            return xmlElem;
        }

        /// <summary>
        /// Reads the list layout written by the List&lt;double&gt; CreateElement overload: child
        /// elemName carries a Count attribute and children Object0 to Object(Count-1), each with a
        /// Value attribute. For example, &lt;Offsets Count="2"&gt;&lt;Object0
        /// Value="4.2"/&gt;&lt;Object1 Value="7"/&gt;&lt;/Offsets&gt; yields {4.2, 7}.
        /// </summary>
        public static bool GetElementValue(XmlDocument xmlDoc, XmlNode xmlNode, string elemName, out List<double> objList)
        {
            objList = new List<double>();

            XmlElement xmlElem = XMLUtilities.GetElement(xmlDoc, xmlNode, elemName);

            if (xmlElem != null)
            {
                int ValueCntint;

                // Count is read by finding elemName under xmlNode again through the int overload;
                // if it is missing or not an integer, the method returns false with an empty list.
                if (XMLUtilities.GetElementValue(xmlDoc, xmlNode, elemName, "Count", out ValueCntint))
                {
                    for (int i = 0; i < ValueCntint; i++)
                    {
                        string name = "Object" + i.ToString();

                        double value;

                        // An ObjectN child that is missing or unparsable is skipped rather than
                        // failing the read, so the list can be shorter than Count while the method
                        // still returns true.
                        if (XMLUtilities.GetElementValue(xmlDoc, xmlElem, name, "Value", out value))
                        {
                            objList.Add(value);
                        }
                    }

                    // A Count of zero or less gives an empty list and still returns true.
                    return true;
                }


            }

            return false;
        }

        /// <summary>
        /// Reads nCount space-separated numbers from attribute attrName of child elemName. The list
        /// is empty when the element is missing, and holds only the words parsed before the failing
        /// one when a parse fails.
        /// </summary>
        public static bool GetElementValue(XmlDocument xmlDoc, XmlNode xmlNode, string elemName, string attrName, out List<double> objList, int nCount)
        {
            objList = new List<double>();

            XmlElement xmlElem = XMLUtilities.GetElement(xmlDoc, xmlNode, elemName);

            if (xmlElem != null)
            {
                return XMLUtilities.GetAttribute(xmlDoc, xmlElem, attrName, out objList, nCount);
            
            }
            return false;
        }

        /// <summary>
        /// Works like the list form but fills an array of nLength entries: entries from a failed
        /// word onward stay 0, and a missing element leaves the whole array at 0 and returns false.
        /// </summary>
        public static bool GetElementValue(XmlDocument xmlDoc, XmlNode xmlNode, string elemName, string attrName, out double[] value, int nLength)
        {
            value = new double[nLength];

            XmlElement xmlElem = XMLUtilities.GetElement(xmlDoc, xmlNode, elemName);

            if (xmlElem != null)
            {

                return XMLUtilities.GetAttribute(xmlDoc, xmlElem, attrName, out value, nLength);
            }

            return false;
        }

        /// <summary>
        /// Fixed-length form for three-value attributes, such as those written by the double[]
        /// CreateElement overload; only the first three words are read.
        /// </summary>
        public static bool GetElementValue(XmlDocument xmlDoc, XmlNode xmlNode, string elemName, string attrName, out double[] value)
        {
            value = new double[3];

            XmlElement xmlElem = XMLUtilities.GetElement(xmlDoc, xmlNode, elemName);

            if (xmlElem != null)
            {

                return XMLUtilities.GetAttribute(xmlDoc, xmlElem, attrName, out value, 3);
            }

            return false;
        }

        /// <summary>
        /// The return value, not the string, tells a missing element or attribute apart from one
        /// that is present.
        /// </summary>
        public static bool GetElementValue(XmlDocument xmlDoc, XmlNode xmlNode, string elemName, string attrName, out string value)
        {
            value = string.Empty;
            XmlElement xmlElem = XMLUtilities.GetElement(xmlDoc, xmlNode, elemName);

            if (xmlElem != null)
            {
                return GetAttribute(xmlDoc, xmlElem, attrName, out value);
            }

            return false;

        }

        /// <summary>
        /// bool.TryParse ignores case, so both the "true" written by AddAttribute and the "True"
        /// written by ReplaceAttribute read back.
        /// </summary>
        public static bool GetElementValue(XmlDocument xmlDoc, XmlNode xmlNode, string elemName, string attrName, out bool value)
        {
            value = false;

            XmlElement xmlElem = XMLUtilities.GetElement(xmlDoc, xmlNode, elemName);

            if (xmlElem != null)
            {
                return XMLUtilities.GetAttribute(xmlDoc, xmlElem, attrName, out value);
            }

            return false;
        }

        public static bool GetElementValue(XmlDocument xmlDoc, XmlNode xmlNode, string elemName, string attrName, out DateTime value)
        {
            // On any failure, value is left at the library's
            // DefaultValues.DateTime_InitCalibration fallback.
            value = DefaultValues.DateTime_InitCalibration;

            XmlElement xmlElem = XMLUtilities.GetElement(xmlDoc, xmlNode, elemName);

            if (xmlElem != null)
            {
                return XMLUtilities.GetAttribute(xmlDoc, xmlElem, attrName, out value);
            }

            return false;
        }

        /// <summary>
        /// value is 0 both when the attribute is missing and when its text is not a number, so only
        /// a false return tells a failure apart from a stored 0.
        /// </summary>
        public static bool GetElementValue(XmlDocument xmlDoc, XmlNode xmlNode, string elemName, string attrName, out double value)
        {
            value = 0;

            XmlElement xmlElem = XMLUtilities.GetElement(xmlDoc, xmlNode, elemName);

            if (xmlElem != null)
            {
                return XMLUtilities.GetAttribute(xmlDoc, xmlElem, attrName, out value);
            }

            return false;
        }

        /// <summary>
        /// int.TryParse rejects decimals, so text such as "2.5", written by a double writer, reads
        /// back as a failure with value 0.
        /// </summary>
        public static bool GetElementValue(XmlDocument xmlDoc, XmlNode xmlNode, string elemName, string attrName, out int value)
        {

            value = 0;

            XmlElement xmlElem = XMLUtilities.GetElement(xmlDoc, xmlNode, elemName);

            if (xmlElem != null)
            {
                return XMLUtilities.GetAttribute(xmlDoc, xmlElem, attrName, out value);
            }

            return false;
        }

        public static XmlNode GetAttribute(XmlDocument xmlDoc, XmlElement xmlElem, string strName)
        {
            // The attribute is looked up by its exact, case-sensitive name, and the attribute node
            // itself is returned, or null; xmlDoc is unused.
            XmlNamedNodeMap xmlNodeMap = xmlElem.Attributes;
            XmlNode xmlNodeAttr = xmlNodeMap.GetNamedItem(strName);

            return xmlNodeAttr;
        }

        /// <summary>
        /// Sets the value of an existing attribute on the same node, or adds the attribute through
        /// AddAttribute when it is absent; the result is always true.
        /// </summary>
        public static bool ReplaceAttribute(XmlDocument xmlDoc, XmlElement xmlElem, string strName, string value)
        {
            XmlNode xmlNodeAttr = GetAttribute(xmlDoc, xmlElem, strName);
            
            if (xmlNodeAttr != null)
            {
                xmlNodeAttr.Value = value;
            }
            else
            {
                XMLUtilities.AddAttribute(xmlDoc, xmlElem, strName, value, true);
            }

            return true;
        }

        public static bool ReplaceAttribute(XmlDocument xmlDoc, XmlElement xmlElem, string strName, bool value)
        {
            // bool.ToString gives "True" or "False", capitalised unlike the bool AddAttribute
            // overload; both forms read back through bool.TryParse.
            return ReplaceAttribute(xmlDoc, xmlElem, strName, value.ToString());
        }

        public static bool ReplaceAttribute(XmlDocument xmlDoc, XmlElement xmlElem, string strName, int value)
        {
            return ReplaceAttribute(xmlDoc, xmlElem, strName, value.ToString());
        }

        public static bool ReplaceAttribute(XmlDocument xmlDoc, XmlElement xmlElem, string strName, double value)
        {
            // double.ToString uses the current culture, as does double.TryParse in the readers, so
            // writer and reader agree as long as both run under the same culture.
            return ReplaceAttribute(xmlDoc, xmlElem, strName, value.ToString());
        }

        public static bool GetAttribute(XmlDocument xmlDoc, XmlElement xmlElem, string strName, out string value)
        {
            // Any text, including none, counts as success; false comes only from an absent
            // attribute.
            XmlNode xmlNode = GetAttribute(xmlDoc, xmlElem, strName);
            value = string.Empty;

            if (xmlNode != null)
            {
                value = xmlNode.Value;
                return true;
            }

            return false;
        }

        public static bool GetAttribute(XmlDocument xmlDoc, XmlElement xmlElem, string strName, out double value)
        {
            XmlNode xmlNode = GetAttribute(xmlDoc, xmlElem, strName);
            value = 0;

            if (xmlNode != null)
            {
                // TryParse resets its out argument on failure, so value ends as 0 whenever false
                // is returned.
                if (double.TryParse(xmlNode.Value, out value) == false)
                {
                    return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Expects the "x,y" text written by the Point AddAttribute overload: "12,-5" splits into
        /// "12" and "-5" and gives Point(12, -5). Words after a second comma are ignored, and if
        /// either word fails int.TryParse the method returns false with the point left at (0,0).
        /// </summary>
        public static bool GetAttribute(XmlDocument xmlDoc, XmlElement xmlElem, string strName, out Point value)
        {
            XmlNode xmlNode = GetAttribute(xmlDoc, xmlElem, strName);
            value = new Point(0, 0);

            if (xmlNode != null)
            {
                string[] tmp = xmlNode.Value.Split(',');
                int x = 0;
                int y = 0;

                if (int.TryParse(tmp [0], out x) == false)
                {
                    return false;
                }

                if (int.TryParse(tmp [1], out y) == false)
                {
                    return false;
                }

                value = new Point(x, y);

                return true;
            }

            return false;

        }

        /// <summary>
        /// Uses the same comma parsing as the Point reader but produces a Size, so "640,480" gives
        /// Size(640, 480).
        /// </summary>
        public static bool GetAttribute(XmlDocument xmlDoc, XmlElement xmlElem, string strName, out Size value)
        {
            XmlNode xmlNode = GetAttribute(xmlDoc, xmlElem, strName);
            value = new Size(0, 0);

            if (xmlNode != null)
            {
                string[] tmp = xmlNode.Value.Split(',');
                int x = 0;
                int y = 0;

                if (int.TryParse(tmp [0], out x) == false)
                {
                    return false;
                }

                if (int.TryParse(tmp [1], out y) == false)
                {
                    return false;
                }

                value = new Size(x, y);

                return true;
            }

            return false;

        }

        /// <summary>
        /// Reads the 1/0 text written by the bool[] AddAttribute overload; a flag is true only when
        /// its number equals exactly 1.0, so "1 0 2" gives {true, false, false}.
        /// </summary>
        public static bool GetAttribute(XmlDocument xmlDoc, XmlElement xmlElem, string strName, out bool[] value, int Length)
        {
            double[] dValue = new double[Length];
            value = new bool[Length];

            bool bRtn = GetAttribute(xmlDoc, xmlElem, strName, out dValue, Length);

            // If the numeric read fails, the bool array stays all false, even for words that did
            // parse.
            if (bRtn)
            {
                for (int i = 0; i < Length; i++)
                {
                    value [i] = dValue [i] == 1.0;
                }
            }

            return bRtn;
        }

        public static bool GetAttribute(XmlDocument xmlDoc, XmlElement xmlElem, string strName, out double[] value, int Length)
        {
            XmlNode xmlNode = GetAttribute(xmlDoc, xmlElem, strName);

            value = new double[Length];

            if (xmlNode != null)
            {
                char[] delimiterChars = { ' ' };
                // The split is on single spaces only, so two spaces in a row produce an empty word
                // that fails to parse. Only the first Length words are read and any extra words
                // are ignored, so the attribute must hold at least Length words.
                string[] words = xmlNode.Value.Split(delimiterChars);
                double dVal = 0.0;

                for (int i = 0; i < Length; i++)
                {
                    if (double.TryParse(words [i], out dVal) == false)
                    {
                        // Returning here leaves the entries before i filled and the rest at 0.
                        return false;
                    }

                    value [i] = dVal;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Same parsing as the array reader, but values are appended, so a failure at word i leaves
        /// a list of i values.
        /// </summary>
        public static bool GetAttribute(XmlDocument xmlDoc, XmlElement xmlElem, string strName, out List<double> value, int Length)
        {
            XmlNode xmlNode = GetAttribute(xmlDoc, xmlElem, strName);

            value = new List<double>();

            if (xmlNode != null)
            {
                char[] delimiterChars = { ' ' };
                string[] words = xmlNode.Value.Split(delimiterChars);
                double dVal = 0.0;

                for (int i = 0; i < Length; i++)
                {
                    if (double.TryParse(words [i], out dVal) == false)
                    {
                        return false;
                    }

                    value.Add(dVal);
                }

                return true;
            }

            return false;
        }

        public static bool GetAttribute(XmlDocument xmlDoc, XmlElement xmlElem, string strName, out int value)
        {
            XmlNode xmlNode = GetAttribute(xmlDoc, xmlElem, strName);
            value = 0;

            if (xmlNode != null)
            {
                if (int.TryParse(xmlNode.Value, out value) == false)
                {
                    return false;
                }

                return true;
            }

            return false;

        }

        /// <summary>
        /// Accepts integers across the long range, so a value such as 3000000000, which the int
        /// reader rejects, reads here.
        /// </summary>
        public static bool GetAttribute(XmlDocument xmlDoc, XmlElement xmlElem, string strName, out long value)
        {
            XmlNode xmlNode = GetAttribute(xmlDoc, xmlElem, strName);
            value = 0;

            if (xmlNode != null)
            {
                if (long.TryParse(xmlNode.Value, out value) == false)
                {
                    return false;
                }

                return true;
            }

            return false;

        }

        public static bool GetAttribute(XmlDocument xmlDoc, XmlElement xmlElem, string strName, out bool value)
        {
            XmlNode xmlNode = GetAttribute(xmlDoc, xmlElem, strName);
            value = false;

            if (xmlNode != null)
            {
                if (bool.TryParse(xmlNode.Value, out value) == false)
                {
                    return false;
                }

                return true;
            }

            return false;

        }

        /// <summary>
        /// When bSetIfExist is true, an existing attribute receives the new value on the same node.
        /// Otherwise, or when there is no such attribute, a new attribute node is created and set
        /// on the element; an element holds one attribute per name, so the new node takes the place
        /// of any existing one.
        /// </summary>
        public static XmlNode AddAttribute(XmlDocument xmlDoc, XmlElement xmlElem, string strName, string strValue, bool bSetIfExist = true)
        {
            XmlNode retNode = GetAttribute(xmlDoc, xmlElem, strName);

            if ((retNode != null)&&(bSetIfExist == true))
            {
                retNode.Value = strValue;
            }
            else
            {
                XmlAttribute xmlAttr = xmlDoc.CreateAttribute(strName);
                if (xmlAttr != null)
                {
                    xmlAttr.Value = strValue;
                
                    retNode = xmlElem.Attributes.SetNamedItem(xmlAttr);
                }
            }

            return retNode;
        }

        /// <summary>
        /// The parameter named strValue is a double here; its text comes from ToString in the
        /// current culture.
        /// </summary>
        public static XmlNode AddAttribute(XmlDocument xmlDoc, XmlElement xmlElem, string strName, double strValue, bool bSetIfExist = true)
        {
            return AddAttribute(xmlDoc, xmlElem, strName, strValue.ToString(), bSetIfExist);
        }

        public static XmlNode AddAttribute(XmlDocument xmlDoc, XmlElement xmlElem, string strName, Point strValue, bool bSetIfExist)
        {
            // Writes "X,Y" with no spaces, which is the form the Point reader splits on a comma.
            return AddAttribute(xmlDoc, xmlElem, strName, string.Format("{0},{1}", strValue.X, strValue.Y), bSetIfExist);
        }

        public static XmlNode AddAttribute(XmlDocument xmlDoc, XmlElement xmlElem, string strName, Size strValue, bool bSetIfExist)
        {
            return AddAttribute(xmlDoc, xmlElem, strName, string.Format("{0},{1}", strValue.Width, strValue.Height), bSetIfExist);
        }

        public static XmlNode AddAttribute(XmlDocument xmlDoc, XmlElement xmlElem, string strName, int strValue, bool bSetIfExist = true)
        {
            return AddAttribute(xmlDoc, xmlElem, strName, strValue.ToString(), bSetIfExist);
        }

        /// <summary>
        /// Writes lowercase "true" or "false", which bool.TryParse reads back.
        /// </summary>
        public static XmlNode AddAttribute(XmlDocument xmlDoc, XmlElement xmlElem, string strName, bool Value, bool bSetIfExist = true)
        {
            string val = "";

            if (Value)
                val = "true";
            else
                val = "false";

            return AddAttribute(xmlDoc, xmlElem, strName, val, bSetIfExist);
        }

        /// <summary>
        /// Converts each flag to 1 or 0 and writes the result through the double[] overload, so
        /// {true, false, true} becomes "1 0 1"; only the first length entries are used, so bValue
        /// must hold at least that many.
        /// </summary>
        public static XmlNode AddAttribute(XmlDocument xmlDoc, XmlElement xmlElem, string strName, bool[] bValue, bool bSetIfExist, int length)
        {
            int i = 0;

            double[] dValue = new double[length];

            for (i = 0; i < length; i++)
            {
                dValue [i] = (bValue [i] == true)?1:0;
            }

            return AddAttribute(xmlDoc, xmlElem, strName, dValue, bSetIfExist, length);
        }

        /// <summary>
        /// Builds one space-separated string from the first length entries, so {1.5, 2, 3} with
        /// length 3 gives "1.5 2 3".
        /// </summary>
        public static XmlNode AddAttribute(XmlDocument xmlDoc, XmlElement xmlElem, string strName, double[] dValue, bool bSetIfExist, int length)
        {
            int i = 0;
            string str = "";

            for (i = 0; i < length; i++)
            {
                // The last entry gets no separator, so the reader's split on single spaces yields
                // exactly length words.
                if (i == length - 1)
                {
                    str = str + dValue [i].ToString();
                }
                else
                {
                    str = str + dValue [i].ToString() + " ";
                }
            }

            return AddAttribute(xmlDoc, xmlElem, strName, str, bSetIfExist);
        }

        /// <summary>
        /// Joins the values the same way as the double[] AddAttribute overload, but goes through
        /// ReplaceAttribute, so an existing attribute is updated on its node and the call returns
        /// true.
        /// </summary>
        public static bool ReplaceAttribute(XmlDocument xmlDoc, XmlElement xmlElem, string strName, double[] value, int length)
        {
            int i = 0;
            string str = "";

            for (i = 0; i < length; i++)
            {
                if (i == length - 1)
                {
                    str = str + value [i].ToString();
                }
                else
                {
                    str = str + value [i].ToString() + " ";
                }
            }


            return ReplaceAttribute(xmlDoc, xmlElem, strName, str);
        }

        /// <summary>
        /// Joins every entry of the list; the text does not record how many there are, so the
        /// reader must be given value.Count as its length.
        /// </summary>
        public static bool ReplaceAttribute(XmlDocument xmlDoc, XmlElement xmlElem, string strName, List<double> value)
        {
            int i = 0;
            string str = "";

            for (i = 0; i < value.Count; i++)
            {
                if (i == value.Count - 1)
                {
                    str = str + value [i].ToString();
                }
                else
                {
                    str = str + value [i].ToString() + " ";
                }
            }


            return ReplaceAttribute(xmlDoc, xmlElem, strName, str);
        }

        /// <summary>
        /// Stores year;month;day;hour;minute;second with no zero padding and no fractional seconds,
        /// so milliseconds are dropped, and the reader rebuilds the value with Kind Unspecified.
        /// </summary>
        public static bool ReplaceAttribute(XmlDocument xmlDoc, XmlElement xmlElem, string strName, DateTime strValue)
        {
            string dataFormat = "{0};{1};{2};{3};{4};{5}";
            string str = string.Format(dataFormat, strValue.Year, strValue.Month, strValue.Day, strValue.Hour, strValue.Minute, strValue.Second);

            return ReplaceAttribute(xmlDoc, xmlElem, strName, str);
        }

        /// <summary>
        /// Parses the six semicolon-separated fields written by the DateTime writers; a field that
        /// is not an integer makes the method return false with the default date, and fields after
        /// the sixth are ignored.
        /// </summary>
        public static bool GetAttribute(XmlDocument xmlDoc, XmlElement xmlElem, string strName, out DateTime dateValue)
        {
            XmlNode xmlNode = GetAttribute(xmlDoc, xmlElem, strName);
            dateValue = DefaultValues.DateTime_InitCalibration;
            int[] intValue = new int[6];

            if (xmlNode != null)
            {
                char[] delimiters = {';'};
                string[] words = xmlNode.Value.Split(delimiters);

                for (int i = 0; i < 6; i++)
                {
                    if (int.TryParse(words [i], out intValue [i]) == false)
                    {
                        return false;
                    }
                }

                // The DateTime constructor checks ranges, so integer fields that form an
                // impossible date, such as month 13, throw ArgumentOutOfRangeException instead of
                // returning false.
                dateValue = new DateTime(intValue [0], intValue [1], intValue [2],intValue [3],intValue [4],intValue [5]);

                return true;
            }

            dateValue = DefaultValues.DateTime_InitCalibration;

            return false;

        }

        /// <summary>
        /// Uses the same text layout as the DateTime ReplaceAttribute overload, so either writer
        /// pairs with the DateTime reader.
        /// </summary>
        public static XmlNode AddAttribute(XmlDocument xmlDoc, XmlElement xmlElem, string strName, DateTime strValue, bool bSetIfExist)
        {
            string dataFormat = "{0};{1};{2};{3};{4};{5}";
            string str = string.Format(dataFormat, strValue.Year, strValue.Month, strValue.Day, strValue.Hour, strValue.Minute, strValue.Second);

            return AddAttribute(xmlDoc, xmlElem, strName, str, bSetIfExist);
        }

        /// <summary>
        /// Appends a DataField child that holds the integer value of dType in DTN and the given
        /// text in Description; the first AddLocationOutput overload builds its rows from these.
        /// </summary>
        public static XmlElement AddDataField(XmlDocument xmlDoc, XmlNode xmlParent, PCDDataTypes dType, string value)
        {
            XmlElement xmlElem = xmlDoc.CreateElement("DataField");
            
            xmlParent.AppendChild(xmlElem);

            XMLUtilities.AddAttribute(xmlDoc, xmlElem, "DTN", (int)dType, true);

            XMLUtilities.AddAttribute(xmlDoc, xmlElem, "Description", value, true);

            return xmlElem;
        }

        /// <summary>
        /// Appends a new element with no attributes as the last child and returns it.
        /// </summary>
        public static XmlElement CreateElement(XmlDocument xmlDoc, XmlNode xmlParent, string elemName)
        {
            XmlElement lxmlElem = xmlDoc.CreateElement(elemName);
            xmlParent.AppendChild(lxmlElem);

            return lxmlElem;
        }

        /// <summary>
        /// Get-or-create: the lookup is the XPath GetElement, and on a miss with bCreateIfNot true
        /// a new element named elemName is appended so later calls find it. The
        /// ReplaceElementAttribute overloads rely on this to write into children that may not exist
        /// yet.
        /// </summary>
        public static XmlElement GetElement(XmlDocument xmlDoc, XmlNode xmlParent, string elemName, bool bCreateIfNot)
        {
            XmlElement lxmlElem = GetElement(xmlDoc, xmlParent, elemName);

            if ( (lxmlElem == null)&&(bCreateIfNot == true)  )
            {
                lxmlElem = xmlDoc.CreateElement(elemName);
                xmlParent.AppendChild(lxmlElem);                
            }

            return lxmlElem;
        }


        /// <summary>
        /// Writes the three coordinates as separate X, Y and Z attributes, unlike the single
        /// space-separated attribute of the double[] writers; only xyz[0] to xyz[2] are read.
        /// </summary>
        public static XmlElement CreateElementXYZ(XmlDocument xmlDoc, XmlNode xmlParent, string elemName, double[] xyz)
        {
            XmlElement lxmlElem = CreateElement(xmlDoc, xmlParent, elemName);

            AddProperty(xmlDoc, lxmlElem, "X", xyz[0]);
            AddProperty(xmlDoc, lxmlElem, "Y", xyz[1]);
            AddProperty(xmlDoc, lxmlElem, "Z", xyz[2]);

            return lxmlElem;
        }

        /// <summary>
        /// Same as CreateElementXYZ, with attributes named I, J and K.
        /// </summary>
        public static XmlElement CreateElementIJK(XmlDocument xmlDoc, XmlNode xmlParent, string elemName, double[] ijk)
        {
            XmlElement lxmlElem = CreateElement(xmlDoc, xmlParent, elemName);

            AddProperty(xmlDoc, lxmlElem, "I", ijk[0]);
            AddProperty(xmlDoc, lxmlElem, "J", ijk[1]);
            AddProperty(xmlDoc, lxmlElem, "K", ijk[2]);

            return lxmlElem;
        }

        /// <summary>
        /// description is the attribute name, and exactly three entries of value are written as one
        /// space-separated attribute, the form the three-value GetElementValue reads.
        /// </summary>
        public static XmlElement CreateElement(XmlDocument xmlDoc, XmlNode xmlParent, string elemName, string description, double[] value)
        {
            XmlElement xmlElem = xmlDoc.CreateElement(elemName);
            xmlParent.AppendChild(xmlElem);
            XMLUtilities.AddAttribute(xmlDoc, xmlElem, description, value, true, 3);

            return xmlElem;
        }

        /// <summary>
        /// Writes the layout read by the List&lt;double&gt; GetElementValue: a Count attribute,
        /// then one ObjectN child per entry in list order. An empty list gives Count="0" and no
        /// children.
        /// </summary>
        public static XmlElement CreateElement(XmlDocument xmlDoc, XmlNode xmlParent, string elemName, List<double> objList)
        {
            XmlElement xmlElem = CreateElement(xmlDoc, xmlParent, elemName, "Count", objList.Count);

            for (int i = 0; i < objList.Count; i++)
            {
                string propName = "Object" + i.ToString();

                CreateElement(xmlDoc, xmlElem, propName, "Value", objList [i]);
            }

            return xmlElem;
        }

        /// <summary>
        /// Each of these CreateElement overloads appends child elemName and stores value in an
        /// attribute named by description, using the AddAttribute overload for its value type.
        /// </summary>
        public static XmlElement CreateElement(XmlDocument xmlDoc, XmlNode xmlParent, string elemName, string description, string value)
        {
            XmlElement xmlElem = xmlDoc.CreateElement(elemName);
            xmlParent.AppendChild(xmlElem);
            XMLUtilities.AddAttribute(xmlDoc, xmlElem, description, value, true);

            return xmlElem;
        }

        public static XmlElement CreateElement(XmlDocument xmlDoc, XmlNode xmlParent, string elemName, string description, bool value)
        {
            XmlElement xmlElem = xmlDoc.CreateElement(elemName);
            xmlParent.AppendChild(xmlElem);
            XMLUtilities.AddAttribute(xmlDoc, xmlElem, description, value, true);

            return xmlElem;
        }

        public static XmlElement CreateElement(XmlDocument xmlDoc, XmlNode xmlParent, string elemName, string description, DateTime value)
        {
            XmlElement xmlElem = xmlDoc.CreateElement(elemName);
            xmlParent.AppendChild(xmlElem);
            XMLUtilities.AddAttribute(xmlDoc, xmlElem, description, value, true);

            return xmlElem;
        }

        public static XmlElement CreateElement(XmlDocument xmlDoc, XmlNode xmlParent, string elemName, string description, int value)
        {
            XmlElement xmlElem = xmlDoc.CreateElement(elemName);
            xmlParent.AppendChild(xmlElem);
            XMLUtilities.AddAttribute(xmlDoc, xmlElem, description, value, true);

            return xmlElem;
        }

        public static XmlElement CreateElement(XmlDocument xmlDoc, XmlNode xmlParent, string elemName, string description, double value)
        {
            XmlElement xmlElem = xmlDoc.CreateElement(elemName);
            xmlParent.AppendChild(xmlElem);
            XMLUtilities.AddAttribute(xmlDoc, xmlElem, description, value, true);

            return xmlElem;
        }

        /// <summary>
        /// The object type is stored as its integer value, so reading it back needs the int reader
        /// and a cast.
        /// </summary>
        public static XmlElement CreateElement(XmlDocument xmlDoc, XmlNode xmlParent, string elemName, string description, PCDObjectTypes obTypes)
        {
            XmlElement xmlElem = xmlDoc.CreateElement(elemName);
            xmlParent.AppendChild(xmlElem);
            XMLUtilities.AddAttribute(xmlDoc, xmlElem, description, (int)obTypes, true);

            return xmlElem;
        }

        /// <summary>
        /// Every AddProperty overload passes bSetIfExist as true, so repeated calls overwrite the
        /// attribute rather than adding a second one.
        /// </summary>
        public static void AddProperty(XmlDocument xmlDoc, XmlElement elemRoot, string description, string value)
        {
            XMLUtilities.AddAttribute(xmlDoc, elemRoot, description, value, true);
        }

        public static void AddProperty(XmlDocument xmlDoc, XmlElement elemRoot, string description, PCDFeatureTypes pcdfeatTypes)
        {
            XMLUtilities.AddAttribute(xmlDoc, elemRoot, description, (int)pcdfeatTypes, true);
        }

        public static void AddProperty(XmlDocument xmlDoc, XmlElement elemRoot, string description, PCDObjectTypes pcdobjTypes)
        {
            XMLUtilities.AddAttribute(xmlDoc, elemRoot, description, (int)pcdobjTypes, true);
        }

        public static void AddProperty(XmlDocument xmlDoc, XmlElement elemRoot, string description, double value)
        {
            // Converts through double.ToString, so AddProperty and the double AddAttribute
            // overload write the same text.
            AddProperty(xmlDoc, elemRoot, description, value.ToString());
        }

        /// <summary>
        /// Appends four DataField rows in a fixed order: nominal, measured, plus tolerance and
        /// minus tolerance, each holding its number in a Value attribute. For target "Diameter",
        /// the first two descriptions become "Theoretical Diameter" and "Measured Diameter".
        /// </summary>
        public static void AddLocationOutput(XmlDocument xmlDoc, XmlNode xmlParent, string target, PCDDataTypes nomDType, double nominal, PCDDataTypes actualDType, double actual, double ptol, double mtol)
        {
            XmlElement xmlFeatNom= XMLUtilities.AddDataField(xmlDoc, xmlParent, nomDType, "Theoretical " + target);

            AddProperty(xmlDoc, xmlFeatNom, "Value", nominal);

            XmlElement xmlFeatAct = XMLUtilities.AddDataField(xmlDoc, xmlParent, actualDType, "Measured " + target);

            AddProperty(xmlDoc, xmlFeatAct, "Value", actual);

            XmlElement xmlFeatPTol = XMLUtilities.AddDataField(xmlDoc, xmlParent, PCDDataTypes.F_PLUS_TOL, "Plus Tolerance");

            AddProperty(xmlDoc, xmlFeatPTol, "Value", ptol);

            XmlElement xmlFeatMTol = XMLUtilities.AddDataField(xmlDoc, xmlParent, PCDDataTypes.F_MINUS_TOL, "Minus Tolerance");

            AddProperty(xmlDoc, xmlFeatMTol, "Value", mtol);
        }

        /// <summary>
        /// Builds one DimensionCmd element instead of DataField rows: Type holds the integer value
        /// of obType, and each other value becomes an attribute. A cmdName of "P1" gives
        /// DimensionID "P1_Dimension".
        /// </summary>
        public static XmlElement AddLocationOutput(XmlDocument xmlDoc, XmlNode xmlParent, PCDObjectTypes obType, string ax, string cmdName, double nom, double meas, double ptol, double mtol)
        {
            XmlElement xmlElemCmd = XMLUtilities.CreateElement(xmlDoc, xmlParent, "DimensionCmd", "Type", obType);

            string dimID = string.Format("{0}_Dimension", cmdName);

            AddProperty(xmlDoc, xmlElemCmd, "Axis", ax);
            AddProperty(xmlDoc, xmlElemCmd, "DimensionID", dimID);
            AddProperty(xmlDoc, xmlElemCmd, "Nominal", nom);
            AddProperty(xmlDoc, xmlElemCmd, "Measured", meas);
            AddProperty(xmlDoc, xmlElemCmd, "PlusTol", ptol);
            AddProperty(xmlDoc, xmlElemCmd, "MinusTol", mtol);

            return xmlElemCmd;
        }

        /// <summary>
        /// Adds FeatureID to the element built by the base overload and returns that same element.
        /// </summary>
        public static XmlElement AddLocationOutput(XmlDocument xmlDoc, XmlNode xmlParent, PCDObjectTypes obType, string ax, string cmdName, double nom, double meas, double ptol, double mtol, string featId)
        {
            XmlElement xmlElemCmd = AddLocationOutput(xmlDoc, xmlParent, obType, ax, cmdName, nom, meas, ptol, mtol);

            AddProperty(xmlDoc, xmlElemCmd, "FeatureID", featId);

            return xmlElemCmd;
        }

        public static XmlElement AddLocationOutput(XmlDocument xmlDoc, XmlNode xmlParent, PCDObjectTypes obType, string ax, string featName, double nom, double meas, double ptol, double mtol, string featId, string featName1, string featName2)
        {
            // featName is passed in the cmdName position, so it forms the DimensionID.
            XmlElement xmlElemCmd = AddLocationOutput(xmlDoc, xmlParent, obType, ax, featName, nom, meas, ptol, mtol, featId);

            // For Trimetric_T Type
            AddProperty(xmlDoc, xmlElemCmd, "FeatureID3", featName2);
            // FeatureID3 is set before FeatureID2, which is the order the two attributes take in
            // the saved XML.
            AddProperty(xmlDoc, xmlElemCmd, "FeatureID2", featName1);

            return xmlElemCmd;
        }

        /// <summary>
        /// Writes attrName on child elemName, creating the child first when it is missing; the
        /// result is always true because ReplaceAttribute always returns true.
        /// </summary>
        public static bool ReplaceElementAttribute(XmlDocument xmlDoc, XmlElement xmlElem, string elemName, string attrName, string value)
        {
            XmlElement xmlElemChild = XMLUtilities.GetElement(xmlDoc, xmlElem, elemName, true);

            bool bRtn = ReplaceAttribute(xmlDoc, xmlElemChild, attrName, value);

            return bRtn;
        }

        public static bool ReplaceElementAttribute(XmlDocument xmlDoc, XmlElement xmlElem, string elemName, string attrName, DateTime value)
        {
            XmlElement xmlElemChild = XMLUtilities.GetElement(xmlDoc, xmlElem, elemName, true);

            bool bRtn = ReplaceAttribute(xmlDoc, xmlElemChild, attrName, value);

            return bRtn;
        }

        /// <summary>
        /// Double and bool values go through ToString and the string overload, so a bool is written
        /// as "True" or "False".
        /// </summary>
        public static bool ReplaceElementAttribute(XmlDocument xmlDoc, XmlElement xmlElem, string elemName, string attrName, double value)
        {
            return ReplaceElementAttribute(xmlDoc, xmlElem, elemName, attrName, value.ToString());
        }

        public static bool ReplaceElementAttribute(XmlDocument xmlDoc, XmlElement xmlElem, string elemName, string attrName, double[] value, int nLength)
        {
            XmlElement xmlElemChild = XMLUtilities.GetElement(xmlDoc, xmlElem, elemName, true);

            bool bRtn = ReplaceAttribute(xmlDoc, xmlElemChild, attrName, value, nLength);

            return bRtn;
        }

        public static bool ReplaceElementAttribute(XmlDocument xmlDoc, XmlElement xmlElem, string elemName, string attrName, List<double> value)
        {
            XmlElement xmlElemChild = XMLUtilities.GetElement(xmlDoc, xmlElem, elemName, true);

            bool bRtn = ReplaceAttribute(xmlDoc, xmlElemChild, attrName, value);

            return bRtn;
        }

        public static bool ReplaceElementAttribute(XmlDocument xmlDoc, XmlElement xmlElem, string elemName, string attrName, bool value)
        {
            return ReplaceElementAttribute(xmlDoc, xmlElem, elemName, attrName, value.ToString());
        }

        /// <summary>
        /// Returns false for a null stream, an empty schema path, a node reported invalid, or any
        /// exception, such as an unreadable schema file or malformed XML.
        /// </summary>
        public static bool Validate(Stream xmls, string pathToXsd)
        {
            if ((xmls == null) || (string.IsNullOrEmpty(pathToXsd)))
            {
                return false;    
            }

            var isValid = true;

            XmlReaderSettings settings = null;

            XmlReader reader = null;

            try
            {
                settings = new XmlReaderSettings();

                // Because a handler is attached, schema errors and warnings go to
                // ValidationCallBack instead of throwing, so the loop below detects them by
                // checking each node's SchemaInfo.Validity.
                settings.ValidationEventHandler += new ValidationEventHandler(ValidationCallBack);

                settings.ValidationType = ValidationType.Schema;

                settings.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;

                // A null target namespace takes the one declared in the schema file, which is
                // loaded here; if the file cannot be loaded, the exception is caught below.
                settings.Schemas.Add(null, pathToXsd);

                reader = XmlReader.Create(xmls, settings);

                while(reader.Read())
                {
                    if(reader.SchemaInfo.Validity == XmlSchemaValidity.Invalid)
                    {
                        // The first invalid node stops the read, so only that node is logged.
                        isValid = false;

                        Bugout.WriteFile(DebugLevels.DebugEnabled, "Failed to read the node element ({0}) in NCGage.dat file.", reader.SchemaInfo.ToString());

                        break;
                    }
                }
            }
            catch
            {
                isValid = false;
            }
            finally
            {
                if (settings != null)
                {
                    // Removing a new delegate for the same static method matches the one that was
                    // added, because delegates compare by target and method.
                    settings.ValidationEventHandler -= new ValidationEventHandler(ValidationCallBack);
                }

                if (reader != null)
                {
                    reader.Close();                    
                }

                // XmlReaderSettings leaves CloseInput false, so closing the reader keeps the
                // stream open, and the rewind lets the caller load the same stream after
                // validation; the stream must support seeking.
                xmls.Seek(0, SeekOrigin.Begin); 
            }

            return isValid;
        }

        /// <summary>
        /// Writes each validation message to the console; it does not change isValid, which comes
        /// only from SchemaInfo.Validity in the loop.
        /// </summary>
        static void ValidationCallBack(object sender, ValidationEventArgs e) 
        {
            Console.WriteLine("Validation Error: {0}", e.Message);
        }

        #endregion General XML Control

        #region Get Element attributes

        /// <summary>
        /// These readers need no XmlDocument and take a ref value the caller has preset; here the
        /// value changes only when the element exists and the attribute parses as a bool.
        /// </summary>
        public static void GetElementValue(XmlNode xmlNode, string elemName, string attrName, ref bool refValue)
        {
            XmlElement xmlElem = GetElement(xmlNode, elemName);
            if (xmlElem == null) return;
            bool? retValue = GetAttributeValueAsBoolean(xmlElem, attrName);
            if (retValue == null) return;
            refValue = Convert.ToBoolean(retValue);
        }

        /// <summary>
        /// Unlike the bool form, an attribute that exists but does not parse yields NaN rather than
        /// null, so refValue is overwritten with double.NaN; only a missing element or attribute
        /// keeps the preset.
        /// </summary>
        public static void GetElementValue(XmlNode xmlNode, string elemName, string attrName, ref double refValue)
        {
            XmlElement xmlElem = GetElement(xmlNode, elemName);
            if (xmlElem == null) return;
            double? retValue = GetAttributeValueAsDouble(xmlElem, attrName);
            if (retValue == null) return;
            refValue = Convert.ToDouble(retValue);            
        }

        /// <summary>
        /// Same XPath lookup as the overload that takes an XmlDocument.
        /// </summary>
        public static XmlElement GetElement(XmlNode xmlNode, string strElementName)
        {
            XmlElement xmlElem;

            xmlElem = (XmlElement)xmlNode.SelectSingleNode(strElementName);

            return xmlElem;
        }

        /// <summary>
        /// Has three outcomes: null when the element or attribute is absent, NaN when the text is
        /// not a number, and otherwise the parsed value.
        /// </summary>
        public static double? GetAttributeValueAsDouble(XmlElement xmlElem, string strName)
        {
            XmlNode xmlNode = GetAttribute(xmlElem, strName);
            if (xmlNode == null) return null;

            double parsedVal = double.NaN;
            if (double.TryParse(xmlNode.Value, out parsedVal) == false)
            {
                return double.NaN;
            }

            return parsedVal;
        }

        /// <summary>
        /// Returns null both when the attribute is absent and when its text is neither "true" nor
        /// "false" in any case, so callers cannot tell those two apart.
        /// </summary>
        public static bool? GetAttributeValueAsBoolean(XmlElement xmlElem, string strName)
        {
            XmlNode xmlNode = GetAttribute(xmlElem, strName);
            if(xmlNode == null) return null;

            bool parsedVal = false;
            if (bool.TryParse(xmlNode.Value, out parsedVal) == false)
            {
                return null;
            }

            return parsedVal;
        }

        /// <summary>
        /// A null element or attribute collection gives null instead of throwing.
        /// </summary>
        public static XmlNode GetAttribute(XmlElement xmlElem, string strName)
        {
            if (xmlElem == null) return null;
            XmlNamedNodeMap xmlNodeMap = xmlElem.Attributes;
            XmlNode xmlNodeAttr = xmlNodeMap?.GetNamedItem(strName);
            
            return xmlNodeAttr;
        }

        #endregion Get Element attributes

        #region ref forms

        // The ref forms of the out readers above, for callers that preset a default: the value is
        // replaced only when the reader succeeds, so a missing or unparsable attribute leaves the
        // caller's value as it was. Each forwards to the out reader of the same value type.

        public static bool GetAttribute<T>(XmlDocument xmlDoc, XmlElement xmlElem, string strName, ref T value)
        {
            // The type list selects the out reader with exactly these parameter types: for T of
            // double the last type is double&, which matches the out double GetAttribute. The null
            // slot in args receives the read value.
            return ReadRef("GetAttribute", ref value, new object[] { xmlDoc, xmlElem, strName, null },
                typeof(XmlDocument), typeof(XmlElement), typeof(string), typeof(T).MakeByRefType());
        }

        /// <summary>
        /// The Length forms serve double[], bool[] and List&lt;double&gt;; any other T has no
        /// matching reader and raises NotSupportedException.
        /// </summary>
        public static bool GetAttribute<T>(XmlDocument xmlDoc, XmlElement xmlElem, string strName, ref T value, int Length)
        {
            return ReadRef("GetAttribute", ref value, new object[] { xmlDoc, xmlElem, strName, null, Length },
                typeof(XmlDocument), typeof(XmlElement), typeof(string), typeof(T).MakeByRefType(), typeof(int));
        }

        /// <summary>
        /// Element-level readers exist for string, bool, DateTime, double, int and the three-value
        /// double[]; any other T, such as Point, raises NotSupportedException.
        /// </summary>
        public static bool GetElementValue<T>(XmlDocument xmlDoc, XmlNode xmlNode, string elemName, string attrName, ref T value)
        {
            return ReadRef("GetElementValue", ref value, new object[] { xmlDoc, xmlNode, elemName, attrName, null },
                typeof(XmlDocument), typeof(XmlNode), typeof(string), typeof(string), typeof(T).MakeByRefType());
        }

        /// <summary>
        /// With nLength, only List&lt;double&gt; and double[] have matching readers.
        /// </summary>
        public static bool GetElementValue<T>(XmlDocument xmlDoc, XmlNode xmlNode, string elemName, string attrName, ref T value, int nLength)
        {
            return ReadRef("GetElementValue", ref value, new object[] { xmlDoc, xmlNode, elemName, attrName, null, nLength },
                typeof(XmlDocument), typeof(XmlNode), typeof(string), typeof(string), typeof(T).MakeByRefType(), typeof(int));
        }

        /// <summary>
        /// Type.GetMethod with an exact parameter-type list picks the one public static overload
        /// whose types match, including the by-ref type of its out parameter. The generic ref
        /// methods never match themselves, because their last parameter is the open T&amp;.
        /// </summary>
        private static bool ReadRef<T>(string name, ref T value, object[] args, params Type[] types)
        {
            var reader = typeof(XMLUtilities).GetMethod(name, types);
            if (reader == null)
                throw new NotSupportedException(string.Format("XMLUtilities.{0} reads no {1}", name, typeof(T)));

            bool read;
            try
            {
                // Invoke passes the args array and, after the call, stores out arguments back into
                // it, so the read value ends up in the slot that held null.
                read = (bool)reader.Invoke(null, args);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                // Rethrows the reader's own exception with its original stack trace instead of the
                // reflection wrapper; the throw after it never runs, but it ends the catch block
                // so read is definitely assigned.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }

            // The position of T& in types equals the index of the null slot in args; for example,
            // it is index 4 for GetElementValue<int>.
            if (read)
                value = (T)args[Array.IndexOf(types, typeof(T).MakeByRefType())];
            return read;
        }

        #endregion ref forms
    }
}
