/*
 * Page for the angled-surface work offset, with command type eSetAngleSurfaceWorkOffset.
 */
using Utility.NC.Metrology;

namespace NCLiteUI.Code.WorkOffset.ChildPage
{
    public class WorkOffsetFlat : WorkOffsetRotaryAxis
    {
        public WorkOffsetFlat()
        {
            m_cmdType = CommandType.eSetAngleSurfaceWorkOffset;
        }
    }
}
