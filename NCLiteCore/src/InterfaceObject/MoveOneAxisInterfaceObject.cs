/*
 * Command object that moves a single axis to a target at a given speed, converting the target once
 * through AdjustTarget in the constructor.
 */
using System;

using Garrolor.Software.NCGage.HelperLib;
using Kinematics;
using NCLiteCore.MathRoutines;
using Utilities;

namespace NCLiteCore.InterfaceObject
{
	public class MoveOneAxisInterfaceObject : InterfaceObjectClass
	{
		private double m_target;
		private MachineAxesEnum m_axis;
		private MachineAxes axes = new MachineAxes();

		public MoveOneAxisInterfaceObject(int tagNum, double speed, MachineAxesEnum axis, double value, TipObject tip, WorkOffsets workoffset, Transform xform)
			: base(tagNum, ObjectType.Move, tip, workoffset, xform)
		{
			m_target = value;
			// AdjustTarget works on a three-value point, so the target goes in its axis slot with
			// the other two at 0, and only that slot is read back; (int)axis must be 0, 1 or 2 or
			// the indexing throws. Example: axis index 2 with value 5 adjusts {0, 0, 5}.
			double[] dtemp = new double[3] {0,0,0};
			dtemp[0] = 0;
			dtemp[1] = 0;
			dtemp[2] = 0;
			dtemp[(int)axis] = value;
			AdjustTarget(ref dtemp);
			m_target = dtemp[(int)axis];
			m_moveSpeed = speed;
			m_axis = axis;
		}

		public override ErrorCode Execute()
		{
			Bugout.WriteFile(DebugLevels.DEBUG, "Execute Move One Axis Object " + m_target.ToString() + " / " + m_tagNumber.ToString(), false);
			m_Ecd = m_machineapi.MoveAxis(m_tagNumber, m_axis, m_target, m_moveSpeed);
			if (m_Ecd == ErrorCode.ERR_CMD_SENT) m_objectStatus = InterfaceObjectStatus.Pending;
			else m_objectStatus = InterfaceObjectStatus.Error;

			return m_Ecd;
		}
	}
}
