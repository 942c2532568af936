/*
 * Models tool-path steps as objects with one shared base. Moves carry a position, probes carry a
 * position and a direction, and rotations carry three values in ABC. Each subclass fixes its
 * PathType, so consumers can switch on it instead of testing types.
 */
namespace Utilities.ExternalFile
{
    public abstract class PathElement: IPathObject
    {
        public double[] XYZ { get; set; }
        public double[] IJK { get; set; }
        public double[] ABC { get; set; }
        public string ID { get; set; }
        public eMotionType MotionType { get; set; }
        public abstract ePathType PathType { get; }
    }

    public class PathMove : PathElement
    {
        /// <summary>
        /// The array constructor keeps the caller's array itself, so later edits to that array show
        /// through XYZ. The three-value constructors build a fresh array instead.
        /// </summary>
        public PathMove(double[] xyz)
        {
            XYZ = xyz;
        }
        public PathMove(double x, double y, double z)
        {
            XYZ = new double[] {x,y,z};
        }
        public override ePathType PathType
        {
            get { return ePathType.Move; }
        }
    }

    public class PathProbe : PathElement
    {
        public override ePathType PathType
        {
            get { return ePathType.Probe; }
        }
        public PathProbe(double[] xyz, double[] ijk)
        {
            XYZ = xyz;
            IJK = ijk;
        }
        public PathProbe(double x, double y, double z, double i, double j, double k)
        {
            XYZ = new double[] {x,y,z};
            IJK = new double[] {i,j,k};
        }
    }

    public class PathRotate : PathElement
    {
        public PathRotate(double[] abc)
        {
            ABC = abc;
        }
        public PathRotate(double a, double b, double c)
        {
            ABC = new double[] { a, b, c };
        }
        public override ePathType PathType
        {
            get { return ePathType.Rotate; }
        }
    }
}
