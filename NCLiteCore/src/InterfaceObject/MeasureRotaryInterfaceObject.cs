/*
 * Command object for a rotary-axis measurement. The constructor passes the target angle through
 * AdjustTargetRotAngle, and Execute sends the axis, angle, speed and search flag. ProcessResponse
 * copies the returned position into the return buffers. On success it also publishes the returned
 * A, B and C as the global last commanded angles before AdjustReturnPoint runs.
 */
using System;

using Garrolor.Software.NCGage.HelperLib;
using Kinematics;
using NCLiteCore.MathRoutines;
using Utilities;
using Utilities.CommandDef;

namespace NCLiteCore.InterfaceObject
{
	public class MeasureRotaryInterfaceObject : InterfaceObjectClass
	{
		private MachineAxesEnum m_axis;
		private double m_targetAngle = 0;
		private double m_angularSpeed = 0;
		private bool m_bSearch = false;


		public MeasureRotaryInterfaceObject(int tagNum, double speed, MachineAxesEnum axis, double targetAngle, bool bSearch, TipObject tip, WorkOffsets workoffset, Transform xform)
			: base(tagNum, ObjectType.MeasureRotary, tip, workoffset, xform)
		{
			m_axis = axis;
			m_targetAngle = targetAngle;
			m_angularSpeed = speed;
			m_bSearch = bSearch;

			// The adjusted angle replaces the caller's value, so both Execute and its log line use
			// the adjusted one.
			AdjustTargetRotAngle(axis, ref m_targetAngle);
		}

		public override ErrorCode Execute()
		{
			Bugout.WriteFile(DebugLevels.DEBUG, "Execute Table Rotation Object " + m_axis.ToString() + " / " + m_targetAngle.ToString() + " / " + m_angularSpeed.ToString() + " / " + m_tagNumber.ToString(), false);
			m_Ecd = m_machineapi.MeasureRotary(m_tagNumber, m_axis, m_targetAngle, m_angularSpeed, m_bSearch);
			if (m_Ecd == ErrorCode.ERR_CMD_SENT) m_objectStatus = InterfaceObjectStatus.Pending;
			else m_objectStatus = InterfaceObjectStatus.Error;
			return m_Ecd;
		}

		public override ErrorCode ProcessResponse(CmdMsg msg)
		{
			ErrorCode Ecd = msg.Result;
			// A machine error marks the object Error and keeps the code in m_Ecd; the return
			// buffers keep their previous contents.
			if (Ecd != ErrorCode.ERR_NOERROR)
			{
				m_objectStatus = InterfaceObjectStatus.Error;
				m_Ecd = Ecd;
				return Ecd;
			}
			if (msg.Result == ErrorCode.ERR_NOERROR)
			{
				MachineAxes axes_commanded_end_pos = new MachineAxes();
				msg.RetAxes.CopyTo(ref axes_commanded_end_pos);
				m_returnPoint[0] = axes_commanded_end_pos.X;
				m_returnPoint[1] = axes_commanded_end_pos.Y;
				m_returnPoint[2] = axes_commanded_end_pos.Z;
				m_returnABC[0] = axes_commanded_end_pos.A;
				m_returnABC[1] = axes_commanded_end_pos.B;
				m_returnABC[2] = axes_commanded_end_pos.C;

				GlobalManager theGlobalManager = Core.GlobalManager;
				// Updated before AdjustReturnPoint is called.
				theGlobalManager.LastCommandedAngles = axes_commanded_end_pos.ABC;

				AdjustReturnPoint();

				m_objectStatus = InterfaceObjectStatus.Complete;
			}
			else
			{
				Ecd = ErrorCode.ERR_COMMANDFAIL;
				m_objectStatus = InterfaceObjectStatus.Error;
			}

			return Ecd;
		}
	}
}
