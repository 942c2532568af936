using System.Xml.Serialization;
namespace Utilities.ExternalFile
{
    /// <summary>
    /// Move is 0 and is the default path type.
    /// </summary>
    public enum ePathType
    {
        // Other spellings the callers use stand beside the member they name, in the order that
        // lets Enum.ToString give the member's own name: the 3-D curve screen's approach and
        // vertex points are moves, its points with a normal vector are probing points.
        [XmlIgnore] approach = Move,
        Move = 0,
        vertex = Move,
        Probe = 1,
        PATH_PROBE = Probe,
        normal = Probe,
        Rotate = 2,
        PATH_ROTARY = Rotate
    }

    public enum eMotionType
    {
        Absolute = 0,
        Relative
    }

    public interface IPathObject
    {
        /// <summary>
        /// Read-only, so a path object's type is fixed by the implementing class.
        /// </summary>
        ePathType PathType { get; }

        string ID { get; set; }

        eMotionType MotionType { get; set; }
    }
}
