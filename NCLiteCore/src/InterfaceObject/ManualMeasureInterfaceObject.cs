/*
 * Command object for a manual measurement: Execute sends the request, and ProcessResponse later
 * stores the returned axis position and vector. Before it accepts the result, it compares the live
 * wrist counter with the tip angle captured at construction and rejects the measurement if they
 * differ. Otherwise it records the commanded angles globally and adjusts the returned point.
 */
using System;

using Kinematics;
using NCLiteCore.MathRoutines;
using Utilities;
using Utilities.CommandDef;
using Utilities.MachineDefinition;

namespace NCLiteCore.InterfaceObject
{
	public class ManualMeasureInterfaceObject : InterfaceObjectClass
	{
		MachineAxes result = new MachineAxes();
		private double m_wristAngle = 0;
		private int m_wristIndex = 0;

		// ps define member functions
		public ManualMeasureInterfaceObject(int tagNum, TipObject tip, WorkOffsets workoffset, Transform xform)
			: base(tagNum, ObjectType.ManualMeasure, tip, workoffset, xform)
		{
			// The wrist angle and axis index are captured now, so a later response can be checked
			// against the wrist position at the time the object was built.
			m_wristAngle = tip.AngleLocation;
			m_wristIndex = Core.MachineManager.GetWristAxisIndex();
		}

		public override ErrorCode Execute()
		{
			m_Ecd = m_machineapi.ManualMeasure(m_tagNumber);
			if (m_Ecd == ErrorCode.ERR_CMD_SENT) m_objectStatus = InterfaceObjectStatus.Pending;
			else m_objectStatus = InterfaceObjectStatus.Error;

			return m_Ecd;
		}

		private bool CheckWristAngleChanged()
		{
			// A negative index means there is no wrist axis to check, so the angle counts as
			// unchanged.
			if (m_wristIndex < 0)
				return false;
			bool bChnaged = false;
			MachineAxes axes_now = new MachineAxes();
			Core.MachineManager.GetCounters(ref axes_now);
			double wristAngle_now = axes_now.ABC[m_wristIndex];
			// This is an exact floating-point comparison, so any difference at all counts as a
			// change.
			if(wristAngle_now != m_wristAngle)
				bChnaged = true;

			return bChnaged;
		}

		public override ErrorCode ProcessResponse(CmdMsg msg)
		{
			ErrorCode Ecd = msg.Result;
			// A failed result is stored and returned without touching the return buffers.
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
				MachineVector retVector = new MachineVector();
				msg.RetVector.CopyTo(ref retVector);

				m_returnPoint[0] = axes_commanded_end_pos.X;
				m_returnPoint[1] = axes_commanded_end_pos.Y;
				m_returnPoint[2] = axes_commanded_end_pos.Z;
				m_returnABC[0] = axes_commanded_end_pos.A;
				m_returnABC[1] = axes_commanded_end_pos.B;
				m_returnABC[2] = axes_commanded_end_pos.C;
				m_returnVector[0] = retVector.I;
				m_returnVector[1] = retVector.J;
				m_returnVector[2] = retVector.K;
				// When this check fails, the return buffers are already filled, but
				// LastCommandedAngles is not updated and AdjustReturnPoint does not run.
				if (CheckWristAngleChanged())
				{
					m_Ecd =	Ecd = ErrorCode.ERR_NOMOVEOBJECT_BECAUSE_WRISTANGLE;
					m_objectStatus = InterfaceObjectStatus.Error;
					return Ecd;
				}
				GlobalManager theGlobalManager = Core.GlobalManager;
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
