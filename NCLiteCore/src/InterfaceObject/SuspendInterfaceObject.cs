/*
 * Command object that asks the machine interface to suspend monitoring.
 */
using NCLiteCore.MathRoutines;
using Utilities;

namespace NCLiteCore.InterfaceObject
{
	public class SuspendInterfaceObject : InterfaceObjectClass
	{
		public SuspendInterfaceObject(int tagNum, TipObject tip, WorkOffsets workoffset, Transform xform)
			: base(tagNum, ObjectType.Suspend, tip, workoffset, xform)
		{
		}

		public override ErrorCode Execute()
		{
			m_Ecd = m_machineapi.SuspendMonitor(m_tagNumber);
			// The object is marked Complete at once instead of Pending, so finishing does not wait
			// for a response.
			if (m_Ecd == ErrorCode.ERR_CMD_SENT) {
                m_objectStatus = InterfaceObjectStatus.Complete;
            }
			else m_objectStatus = InterfaceObjectStatus.Error;

			return m_Ecd;
		}
	}
}
