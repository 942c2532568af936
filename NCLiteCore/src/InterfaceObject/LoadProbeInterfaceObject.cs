/*
 * Command object that asks the machine interface to load the probe from a tool pocket and tracks
 * whether the command was sent.
 */
using System;

using NCLiteCore.MathRoutines;
using Utilities;

namespace NCLiteCore.InterfaceObject
{
	public class LoadProbeInterfaceObject : InterfaceObjectClass
	{
		private int m_tipPocket = 0;

		public LoadProbeInterfaceObject(int tagNum, TipObject tip, WorkOffsets workoffset, Transform xform, int pocketNumber)
			: base(tagNum, ObjectType.LoadProbe, tip, workoffset, xform)
		{
			m_tipPocket = pocketNumber;
		}
		public override ErrorCode Execute()
		{
			// The pocket number is narrowed to UInt16 with an explicit cast, so it must lie in
			// 0–65535 to reach the machine unchanged.
			m_Ecd = m_machineapi.LoadProbe(m_tagNumber,(UInt16)m_tipPocket);
			if (m_Ecd == ErrorCode.ERR_CMD_SENT) m_objectStatus = InterfaceObjectStatus.Pending;
			else m_objectStatus = InterfaceObjectStatus.Error;

			return m_Ecd;
		}
	}
}
