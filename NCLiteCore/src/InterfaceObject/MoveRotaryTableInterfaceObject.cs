/*
 * Rotates one rotary axis to an angle. The constructor adds the work offset angle for that axis.
 * Execute sends the move. When the response succeeds, the new angle is written into
 * GlobalManager's last commanded angles, which later AdjustTarget calls use for the pivot mapping.
 */
using System;
using CtrlrInterface;
using HexSw = Garrolor.Software.NCGage;
using Kinematics;
using NCLiteCore.MathRoutines;
using Utilities;
using Utilities.CommandDef;

namespace NCLiteCore.InterfaceObject
{
	public class MoveRotaryTableInterfaceObject : InterfaceObjectClass
	{
		protected MachineAxesEnum m_axis;
		protected double m_targetAngle = 0;
		protected double m_angularSpeed = 0;
		
		public MoveRotaryTableInterfaceObject (int tagNum, double speed, MachineAxesEnum axis, double targetAngle, 
			                                   TipObject tip, WorkOffsets workoffset, Transform xform)
			:base(tagNum, ObjectType.MoveRotaryTable, tip, workoffset, xform)
		{
			m_axis = axis;
			m_targetAngle = targetAngle;
			m_angularSpeed = speed;
			// Called after m_axis is set, and adds the work offset angle to m_targetAngle.
			AdjustTargetRotAngle (axis, ref m_targetAngle);
		}


		public override ErrorCode Execute()
		{
			HexSw.HelperLib.Bugout.WriteFile (HexSw.HelperLib.DebugLevels.Debug, "Execute Table Rotation Object " + m_axis.ToString () + " / " + m_targetAngle.ToString () + " / " + m_angularSpeed.ToString () + " / " + m_tagNumber.ToString (), false);
			CommandInformation cmdInfo = new CommandInformation(this.BelongedCommandId, this.SubFeatureId, this.UnitId);
			m_Ecd = m_machineapi.MoveRotaryTable (m_tagNumber, m_axis, m_targetAngle, m_angularSpeed, cmdInfo);

			if (m_Ecd == ErrorCode.Pending)
				m_objectStatus = InterfaceObjectStatus.Pending;
			else
				m_objectStatus = InterfaceObjectStatus.Error;

			return m_Ecd;
		}
		
		public override ErrorCode ProcessResponse (CmdMsg msg)
		{
			// The base call sets Complete or Error first. The angle is stored only on success.
			ErrorCode ecd = base.ProcessResponse(msg);
			
			if(ecd == ErrorCode.Success)
			{
				// update GlobalManager's last commanded angles
				int IndxAxis = (int)m_axis - 6;
				// Subtracting 6 from the enum value gives an index into the three last-commanded
				// angles, so only enum values 6, 7 and 8 map to 0, 1 and 2. Other axes leave the
				// angles as they are.
				if( IndxAxis >= 0 && IndxAxis < 3)
				{
					double[] lastAngles = new double[3];
					GlobalManager gManager = Core.GlobalManager;
					lastAngles = gManager.LastCommandedAngles;
					lastAngles[IndxAxis] = m_targetAngle;
					// The changed array is assigned back through the property, so GlobalManager's
					// setter runs with the new angle.
					gManager.LastCommandedAngles = lastAngles;
				}
			}
			
			return ecd;
		}
}


}
