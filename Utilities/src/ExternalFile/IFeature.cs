using System.Collections.Generic;
using System.Xml;

using Utilities.ExternalFile.QuindosGear;

namespace Utilities.ExternalFile
{
    /// <summary>
    /// PathObjects has no setter, so callers change the list's contents rather than replacing it.
    /// MeasuredPoints can be replaced whole.
    /// </summary>
    public interface IFeature
    {
        string FeatureName { get; set; }
        string Comment { get; set; }
        List<IPathObject> PathObjects { get; }
        int NumberOfElements { get; }
        MeasuredDataCollection MeasuredPoints { get; set; }

        /// <summary>
        /// Writes this feature under xmlParent using xmlDoc to create nodes. Load reads it back
        /// from an element.
        /// </summary>
        void Save(XmlDocument xmlDoc, XmlNode xmlParent);
        /// <summary>
        /// Load Element measure data.
        /// </summary>
        /// <param name="xmlDoc"> </param>
        /// <param name="xmlParent"> Reads all the sub nodes of this node</param>
        void Load(XmlDocument xmlDoc, XmlElement xmlParent);

    }
}
