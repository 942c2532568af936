/*
 * Describes a gear program as a list of components, where each component holds a name, a gear type
 * and a feature list. Most header fields of GearProgram are read-only and start empty; only
 * Comment and the component list can be set from outside. The Save and Load methods on both
 * classes return false. MeasuredDataCollection is a list of measured results with its own XML Save
 * and Load entry points.
 */
using System.Collections.Generic;
using System.Xml;

namespace Utilities.ExternalFile.QuindosGear
{
    public class GearComponent : IGearComponent, IComponent
    {
        #region PROPERTY
        private string _Name = string.Empty;

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        private GearComponentType _GearType = GearComponentType.Unknown;

        public GearComponentType GearType
        {
            get { return _GearType; }
            set { _GearType = value; }
        }
        private List<IFeature> _GearFeatures = new List<IFeature>();

        /// <summary>
        /// Only a getter is exposed, so callers add and remove features on this one list instance
        /// and cannot replace it.
        /// </summary>
        public List<IFeature> GearFeatures
        {
            get { return _GearFeatures; }
        }
        private int _NumberOfFeatures = 0;

        /// <summary>
        /// Returns its own stored field, which starts at 0, instead of counting GearFeatures.
        /// </summary>
        public int NumberOfFeatures
        {
            get { return _NumberOfFeatures; }
        }
        #endregion
        #region IO
        public bool Save()
        {
            return false;
        }
        public bool Load()
        {
            return false;
        }
        #endregion
    }
    public class GearProgram : IExternalProgramData
    {
        #region PROPERTY
        private string _DataCreator = string.Empty;
        public string DataCreator
        { get { return _DataCreator; } }

        private string _DataSource = string.Empty;
        public string DataSource
        {
            get { return _DataSource; }
        }
        private string _Comment = string.Empty;
        public string Comment
        {
            get { return _Comment; }
            set { _Comment = value; }
        }

        private string _VersionNumber = string.Empty;
        public string VersionNumber
        {
            get { return _VersionNumber; }
        }
        private List<IComponent> _GearComponents = new List<IComponent>();
        /// <summary>
        /// Unlike GearFeatures, this whole list can be replaced, and a null replacement is stored
        /// as is.
        /// </summary>
        public List<IComponent> ComponentList
        {
            get { return _GearComponents; }
            set { _GearComponents = value; }
        }
        #endregion
        #region IO
        public bool Save()
        {
            return false;
        }
        public bool Load()
        {
            return false;
        }
        #endregion
    }   // end class GearProgram

    /// <summary>
    /// Because it is a List of IDataResult, GearMeasurePoint and any other result type can share
    /// one collection.
    /// </summary>
    public class MeasuredDataCollection : List<IDataResult>
    {
        public MeasuredDataCollection()
        { }
        public void Save(XmlDocument xmlDoc, XmlNode xmlParent)
        {
            var enumData = this.GetEnumerator();
            while (enumData.MoveNext())
            {
            }
        }
        public void Load(XmlDocument xmlDoc, XmlElement xmlParent)
        {
        }
    }
}
