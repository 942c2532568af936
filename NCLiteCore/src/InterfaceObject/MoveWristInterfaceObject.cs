/*
 * Command object that moves two wrist axes to target angles at one angular speed. The constructor
 * adjusts the targets for axes with enum values 6 to 8. After a successful response, those
 * adjusted targets are written into the global last commanded angles, one slot per axis.
 */
using System;

using Garrolor.Software.NCGage.HelperLib;
using Kinematics;
using NCLiteCore.MathRoutines;
using Utilities;
using Utilities.CommandDef;

namespace NCLiteCore.InterfaceObject
{
	public class MoveWristInterfaceObject : InterfaceObjectClass
	{
		private MachineAxesEnum m_axis1;
		private MachineAxesEnum m_axis2;
		private double m_targetAngle1 = 0;
		private double m_targetAngle2 = 0;
		private double m_angularSpeed = 0;

		public MoveWristInterfaceObject(int tagNum, double speed, MachineAxesEnum axis1, double targetAngle1, MachineAxesEnum axis2, double targetAngle2, TipObject tip, WorkOffsets workoffset, Transform xform)
			: base(tagNum, ObjectType.MoveWrist, tip, workoffset, xform)
		{
			m_axis1 = axis1;
			m_targetAngle1 = targetAngle1;
			m_axis2 = axis2;
			m_targetAngle2 = targetAngle2;
			m_angularSpeed = speed;
			// Only enum values 6–8 pass through AdjustTargetRotAngle; any other axis keeps the
			// caller's value.
			if ((int)m_axis1 >= 6 && (int)m_axis1 <= 8) AdjustTargetRotAngle(m_axis1, ref m_targetAngle1);
			if ((int)m_axis2 >= 6 && (int)m_axis2 <= 8) AdjustTargetRotAngle(m_axis2, ref m_targetAngle2);
		}

        public override ErrorCode Execute()
        {
            Bugout.WriteFile(DebugLevels.DEBUG, "Execute Move Wrist Object " + m_axis1.ToString() + " / " + m_targetAngle1.ToString() + " / "
                            + m_axis2.ToString() + " / " + m_targetAngle2.ToString() + " / " + m_angularSpeed.ToString() + " / " + m_tagNumber.ToString(), false);
            m_Ecd = m_machineapi.MoveWrist(m_tagNumber, m_axis1, m_targetAngle1, m_axis2, m_targetAngle2, m_angularSpeed);

            if (m_Ecd == ErrorCode.ERR_CMD_SENT)
                m_objectStatus = InterfaceObjectStatus.Pending;
            else
                m_objectStatus = InterfaceObjectStatus.Error;

            return m_Ecd;
        }
        public override ErrorCode ProcessResponse(CmdMsg msg)
        {
            // The base class handles the response first, and the angle bookkeeping below runs only
            // when it reports no error.
            ErrorCode Ecd = base.ProcessResponse(msg);
            if (Ecd == ErrorCode.ERR_NOERROR)
            {
                double[] NewLastCommnaded = new double[3] { 0, 0, 0 };
                GlobalManager theGlobalManager = Core.GlobalManager;
                NewLastCommnaded = theGlobalManager.LastCommandedAngles;
                int nMoveIndex = 0;
                // Enum values 6, 7 and 8 map to slots 0, 1 and 2; any other axis gives an index
                // outside 0–2 and leaves the array untouched. Example: value 7 writes slot 1.
                nMoveIndex = (int)m_axis1 - 6;
                if (nMoveIndex >= 0 && nMoveIndex < 3) NewLastCommnaded[nMoveIndex] = m_targetAngle1;
                // Axis 2 is written after axis 1, so if both map to the same slot, axis 2's angle
                // wins.
                nMoveIndex = (int)m_axis2 - 6;
                if (nMoveIndex >= 0 && nMoveIndex < 3) NewLastCommnaded[nMoveIndex] = m_targetAngle2;

                // Writing the array back through the setter publishes the updated angles.
                theGlobalManager.LastCommandedAngles = NewLastCommnaded;
           }
            return Ecd;
        }
    }
}
