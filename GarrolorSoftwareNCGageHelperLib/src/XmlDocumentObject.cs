using System.IO;
using System.Text;
using System.Xml;

namespace Garrolor.Software.NCGage.HelperLib
{
    /// <summary>
    /// Wraps an XmlDocument with one root element. Values are stored as attributes on elements,
    /// either directly under the root or inside a named group element.
    /// </summary>
    public class XmlDocumentObject
    {
        /// <summary>
        /// This enumeration identifies the data element name of XML.
        /// </summary>
        public enum enumElementNames
        {
            /// <summary>Root element of the document.</summary>
            RootDataElement = 0,
            /// <summary>Format element.</summary>
            Format = 1,
            /// <summary>Version Specification of current docunment.</summary>
            Version = 2
        }

        /// <summary>The instance of this XML document.</summary>
        private XmlDocument _instance = null;
        /// <summary>Root node of document.</summary>
        private XmlNode _rootNode = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public XmlDocumentObject()
        {
            // empty
        }

        /// <summary>
        /// Create the header of the current document.
        /// </summary>
        /// <param name="fileVersion">The version of current file.</param>
        public void CreateHeader(int fileVersion = 1)
        {
            // Call this before SaveElement on a new document, because it is what sets _rootNode.
            _instance = new XmlDocument() { PreserveWhitespace = true };
            // The encoding text is EncodingName, a display name, not a web name such as "utf-16".
            XmlDeclaration declaration = _instance.CreateXmlDeclaration("1.0", Encoding.Unicode.EncodingName, "yes");
            _instance.AppendChild(declaration);
            XmlComment comment = _instance.CreateComment("NC Gage XML Data");
            _instance.AppendChild(comment);
            _rootNode = _instance.CreateNode(XmlNodeType.Element, enumElementNames.RootDataElement.ToString(), string.Empty);
            _instance.AppendChild(_rootNode);
            XMLUtilities.CreateElement(_instance, _rootNode, enumElementNames.Format.ToString(), enumElementNames.Version.ToString(), fileVersion);
        }

        /// <summary>
        /// Initialixzation Root node
        /// </summary>
        ///<return>ture, root node exits or false</return>
        private bool initRootNode()
        {
            // Finds the root by tag name anywhere in the document, taking the first match.
            XmlNodeList elementList = _instance.GetElementsByTagName(enumElementNames.RootDataElement.ToString());
            if (elementList.Count == 0)
            {
                return false;
            }
            _rootNode = elementList.Item(0);
            return true;
        }

        /// <summary>
        /// Search xml tag name from current docunment.
        /// </summary>
        /// <param name="tagName">Target Xml Tag Name</param>
        /// <returns>The first element with the tag name, or null</returns>
        private XmlElement GetGroupElement(string tagName)
        {
            XmlElement xmlElement = null;
            XmlNodeList elementList = _instance.GetElementsByTagName(tagName);
            if (elementList.Count == 0)
            {
                return null;
            }
            xmlElement = (XmlElement)elementList.Item(0);
            return xmlElement;
        }

        /// <summary>
        /// Save atrribute to target xml tag name
        /// </summary>
        /// <param name="attributeName">Attribute Name</param>
        /// <param name="attributeValue">Attribute Value</param>
        /// <param name="elementName">xml tag name</param>
        /// <param name="groupName">Empty: set interest on root node</param>
        /// <returns>ture, Save Success or false, Save Fail</returns>
        public bool SaveElement(string attributeName, string attributeValue, string elementName, string groupName = "")
        {
            XmlElement root = null;
            // The group is looked up anywhere in the document and created under the root only if
            // no element has that name.
            if (!string.IsNullOrEmpty(groupName))
            {
                root = GetGroupElement(groupName);
                if (root == null)
                {
                    root = XMLUtilities.AddElement(_instance, _rootNode, groupName);
                }
            }
            else
            {
                root = _rootNode as XmlElement;
            }

            // The true flag lets GetElement create the element; the load path passes false so
            // reads never add nodes.
            XmlElement element = XMLUtilities.GetElement(_instance, root, elementName, true);
            XMLUtilities.AddAttribute(_instance, element, attributeName, attributeValue, true);

            return true;
        }

        /// <summary>
        /// Load atrribute from target xml tag name
        /// </summary>
        /// <param name="attributeName">Attribute Name</param>
        /// <param name="elementName">xml tag name</param>
        /// <param name="groupName">Empty: set interest on root node</param>
        /// <returns>string.Empty: Fail, OtherValue: </returns>
        public string LoadElement(string attributeName, string elementName, string groupName = "")
        {
            var result = string.Empty;
            XmlElement root = null;
            if (!string.IsNullOrEmpty(groupName))
            {
                root = GetGroupElement(groupName);
                if (root == null)
                {
                    // A missing group or element yields string.Empty, which a caller cannot tell
                    // apart from a stored empty value.
                    return string.Empty;
                }
            }
            else
            {
                root = _rootNode as XmlElement;
            }
            XmlElement element = XMLUtilities.GetElement(_instance, root, elementName, false);
            if (element == null) return string.Empty;
            XMLUtilities.GetAttribute(_instance, element, attributeName, out result);
            return result;
        }

        /// <summary>
        /// Gets or sets the XML text of the object.
        /// </summary>
        public string XmlText
        {
            get
            {
                if (_instance != null)
                {
                    return _instance.InnerXml;
                }
                return string.Empty;
            }
            set
            {
                string temp = value;
                if (_instance == null) _instance = new XmlDocument();
                // A null resolver stops LoadXml from fetching external DTDs or entities.
                _instance.XmlResolver = null;
                _instance.LoadXml(temp);
                // Its false result is ignored; on XML without a root element, later calls rely on
                // _rootNode as it was left.
                initRootNode();
            }
        }

        /// <summary>
        /// Writes the contents of the object to a file.
        /// </summary>
        /// <param name="filename">The filename to be used.</param>
        public void SaveToFile(string filename)
        {
            if (_instance != null)
            {
                // Writes UTF-16, consistent with the declaration. The writer is not in a using
                // block, so an exception from Write leaves it unclosed.
                StreamWriter sw = new StreamWriter(filename, false, Encoding.Unicode);
                sw.Write(_instance.InnerXml);
                sw.Close();
            }
        }
    }
}
