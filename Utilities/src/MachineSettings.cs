/*
 * Keeps process-wide axis settings in static fields. Assigning AxesSettings rebuilds the letter
 * list read through AxesListString and derives AxesType from how many axes are enabled; instances
 * carry no state of their own.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Garrolor.Software.NCGage.HelperLib;
using Kinematics;

namespace Utilities
{
    public class MachineSettings
    {
        static private MachineAxesType m_eAxesType = MachineAxesType.e3Axes;
        public static MachineAxesType AxesType
        {
            get { return m_eAxesType; }
            set { m_eAxesType = value; }
        }

        public static List<string> AxesListString
        {
            get { return m_AxesString; }
        }
        static private List<string> m_AxesString = new List<string>();
        public static AxisDef[] AxesSettings
        {
            // This clears m_AxesString first, so setting it again replaces the letters.
            set
            {
                m_AxesString.Clear();
                string readAxesType = "XYZUVWABC";
                int index = 0;
                int iTipAxesNum = 0;
                while (index < value.Length)
                {
                    if (value[index].AxisEnabled == true)
                    {
                        iTipAxesNum++;
                        char[] sRes = readAxesType.ToCharArray();
                        // MaptoNCGAxisID, cast to int, indexes the letters XYZUVWABC, so 0 gives X
                        // and 6 gives A; disabled axes add nothing.
                        m_AxesString.Add(sRes[(int)value[index].MaptoNCGAxisID].ToString());
                    }
                    index++;
                }
                // Counts other than 4 or 5, including 0, 3 or 6 enabled axes, fall back to e3Axes.
                if (iTipAxesNum == 4)
                {
                    m_eAxesType = MachineAxesType.e4Axes;
                }
                else if (iTipAxesNum == 5)
                {
                    m_eAxesType = MachineAxesType.e5Axes;
                }
                else
                {
                    m_eAxesType = MachineAxesType.e3Axes;
                }
            }
        }
    }
}
