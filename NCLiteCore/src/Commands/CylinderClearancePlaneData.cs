
/*
 * Holds a cylinder clearance plane's height and diameter as plain get/set properties, both
 * starting at zero and taking any value.
 */
namespace NCLiteCore.Commands
{
    public class CylinderClearancePlaneData
    {
        private double m_height = 0.0f;
        public double Height
        {
            get { return m_height; }
            set { m_height = value; }
        }

        private double m_diameter = 0.0f;
        public double Diameter
        {
            get { return m_diameter; }
            set { m_diameter = value; }
        }
    }
}
