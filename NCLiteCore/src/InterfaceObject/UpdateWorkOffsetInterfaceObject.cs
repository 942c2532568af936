/*
 * Sends a named work offset and its axes to the machine. Unlike the other commands, a direct
 * Success from the MachineAPI marks it Complete at once. ProcessResponse applies the same result
 * rule as the base class.
 */
using System;
using CtrlrInterface;
using HexSw = Garrolor.Software.NCGage;
using NCLiteCore.MathRoutines;
using Kinematics;
using Utilities;
using Utilities.CommandDef;


namespace NCLiteCore.InterfaceObject
{

	public class UpdateWorkOffsetInterfaceObject : InterfaceObjectClass
	{
		public UpdateWorkOffsetInterfaceObject (int tagNum, string gcode, TipObject tip, WorkOffsets workoffset, Transform xform)
			:base ( tagNum, ObjectType.UpdateWorkOffset, tip, workoffset, xform)
		{
			workoffset.gAxes.CopyTo(ref m_workOffsetAxes);
			// m_gName is set here and is the name passed to UpdateWorkOffset in Execute.
			m_gName = gcode;
		}
		
		public override ErrorCode Execute ()
		{
			m_Ecd = m_machineapi.UpdateWorkOffset (m_tagNumber, m_gName, m_workOffsetAxes);
			// Pending waits for ProcessResponse, Success completes immediately, and any other code
			// sets Error.
			if (m_Ecd == ErrorCode.Pending)
				m_objectStatus = InterfaceObjectStatus.Pending;
			else if (m_Ecd == ErrorCode.Success)
				m_objectStatus = InterfaceObjectStatus.Complete;
			else
				m_objectStatus = InterfaceObjectStatus.Error;
			
			return m_Ecd;
		}
		
		public override ErrorCode ProcessResponse(CmdMsg msg)
		{
			ErrorCode ecd = msg.Result;
			if (ecd != ErrorCode.Success)
			{
				m_objectStatus = InterfaceObjectStatus.Error;
				m_Ecd = ecd;
			}
			else 
			{
				m_objectStatus = InterfaceObjectStatus.Complete;
			}
			return ecd;
		}
	}
}
