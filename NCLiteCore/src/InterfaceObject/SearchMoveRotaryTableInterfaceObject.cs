/*
 * Variant of the rotary table move that reuses its constructor, fields and response handling but
 * sends a search move instead of a plain move.
 */
using System;

using Garrolor.Software.NCGage.HelperLib;
using Kinematics;
using NCLiteCore.MathRoutines;
using Utilities;

namespace NCLiteCore.InterfaceObject
{
	public class SearchMoveRotaryTableInterfaceObject : MoveRotaryTableInterfaceObject
	{
		public SearchMoveRotaryTableInterfaceObject(int tagNum, double speed, MachineAxesEnum axis, double targetAngle,  TipObject tip, WorkOffsets workoffset, Transform xform)
			: base(tagNum, speed, axis, targetAngle, tip, workoffset, xform)
		{
			// This runs after the base constructor, so this value is the object's type from here
			// on.
			m_objectType = ObjectType.SearchMoveRotaryTable;
		}

		public override ErrorCode Execute()
		{
			Bugout.WriteFile(DebugLevels.DEBUG, "Execute Table Rotation Object " + m_axis.ToString() + " / " + m_targetAngle.ToString() + " / " + m_angularSpeed.ToString() + " / " + m_tagNumber.ToString(), false);
			m_Ecd = m_machineapi.SearchMoveRotaryTable(m_tagNumber, m_axis, m_targetAngle, m_angularSpeed);
			if (m_Ecd == ErrorCode.ERR_CMD_SENT) m_objectStatus = InterfaceObjectStatus.Pending;
			else m_objectStatus = InterfaceObjectStatus.Error;
			return m_Ecd;
		}
	}
}
