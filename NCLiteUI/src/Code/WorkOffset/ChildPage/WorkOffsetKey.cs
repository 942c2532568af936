/*
 * Page for the key-way center work offset, with command type eSetKeyWayCenterWorkOffset.
 */
using Utility.NC.Metrology;

namespace NCLiteUI.Code.WorkOffset.ChildPage
{
    public class WorkOffsetKey : WorkOffsetRotaryAxis
    {
        public WorkOffsetKey()
        {
            m_cmdType = CommandType.eSetKeyWayCenterWorkOffset;
        }
    }
}
