/*
 * Page for the keyway work offset, with command type eSetKeywayWorkOffset.
 */
using Utility.NC.Metrology;

namespace NCLiteUI.Code.WorkOffset.ChildPage
{
    internal class WorkOffsetKeyway : WorkOffsetRotaryAxis
    {
        public WorkOffsetKeyway()
        {
            m_cmdType = CommandType.eSetKeywayWorkOffset;
        }
    }
}
