/*
 * Command object that asks the machine interface to activate a work offset named by a G-code
 * string, logging the request to the debug file and the console.
 */
using System;

using Garrolor.Software.NCGage.HelperLib;
using NCLiteCore.MathRoutines;
using Utilities;

namespace NCLiteCore.InterfaceObject
{
	public class ActiveWorkOffsetInterfaceObject : InterfaceObjectClass
	{
		private string m_gcode;

		public ActiveWorkOffsetInterfaceObject(int tagNum, String gcode, TipObject tip, WorkOffsets workoffset, Transform xform)
			: base(tagNum, ObjectType.ActiveWorkOffset, tip, workoffset, xform)
		{
			m_gcode = gcode;
		}
		public override ErrorCode Execute()
		{
			Bugout.WriteFile(DebugLevels.DEBUG, "Execute Active Work Offset Object " + m_gcode + " / " + m_tagNumber.ToString(), false);
			m_Ecd = m_machineapi.ActiveWorkOffset(m_tagNumber, m_gcode);
            System.Console.WriteLine("ActiveWorkOffset.cs - Set active workoffset " + m_gcode + ", " + m_gName + ", workoffset=" + m_workOffsetAxes.XYZDisplayString);
			// ERR_CMD_SENT only means the command was handed off, so the object stays Pending
			// until a response arrives; any other code is an immediate error.
			if (m_Ecd == ErrorCode.ERR_CMD_SENT) m_objectStatus = InterfaceObjectStatus.Pending;
			else m_objectStatus = InterfaceObjectStatus.Error;
			return m_Ecd;
		}
	}
}
