/*
 * Move command. The constructor converts the target to CNC coordinates once, and Execute sends it
 * with the speed and command ids. A response goes through the base ProcessResponse, which sets
 * Complete or Error.
 */
using System;
using CtrlrInterface;
using HexSw = Garrolor.Software.NCGage;
using Kinematics;
using Utilities;
using Utilities.CommandDef;

namespace NCLiteCore.InterfaceObject
{

	public class MoveInterfaceObject : InterfaceObjectClass
	{
		/// <summary>
		/// After the constructor, this holds the target in CNC coordinates, not the value that was
		/// passed in.
		/// </summary>
		public double[] m_target = new double[3];

		MachineAxes axes = new MachineAxes();

		public MoveInterfaceObject (int tagNum, double speed, double[] target, 
			TipObject tip, WorkOffsets workoffset, NCLiteCore.MathRoutines.Transform xform)
			:base(tagNum, ObjectType.Move, tip, workoffset, xform)
		{
			m_target[0] = target[0]; m_target[1] = target[1]; m_target[2] = target[2];
			AdjustTarget (ref m_target);
			m_moveSpeed = speed;
		}


		public override ErrorCode Execute()
		{

			HexSw.HelperLib.Bugout.WriteFile (HexSw.HelperLib.DebugLevels.Debug, "Execute Move Object " + m_target[0].ToString () + " " + m_target[1].ToString () + " " + m_target[2].ToString () + " / " + m_tagNumber.ToString (), false);

			axes.X = m_target[0];	
			axes.Y = m_target[1];
			axes.Z = m_target[2];

			CommandInformation cmdInfo = new CommandInformation(this.BelongedCommandId, this.SubFeatureId, this.UnitId);

			m_Ecd = m_machineapi.Move (m_tagNumber, axes, m_moveSpeed, cmdInfo);

			// Any code other than Pending, Success included, sets Error here.
			if (m_Ecd == ErrorCode.Pending)
				m_objectStatus = InterfaceObjectStatus.Pending;
			else
				m_objectStatus = InterfaceObjectStatus.Error;

			return m_Ecd;

		}
	}
}
