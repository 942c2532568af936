/*
 * Measure command. Each constructor converts the target, and optionally a prehit point, to CNC
 * coordinates once. The prehit form also stores the unit direction between the two. Execute sends
 * PrehitMeasure or Measure. ProcessResponse takes the returned axes, adjusts them back to the
 * program frame, and writes the adjusted values into the message.
 */
using System;
using CtrlrInterface;
using HexSw = Garrolor.Software.NCGage;
using MathLib = NCLiteCore.MathRoutines.NCMath;
using NCLiteCore.MathRoutines;
using Kinematics;
using Utilities;
using Utilities.CommandDef;

namespace NCLiteCore.InterfaceObject
{

	public class MeasureInterfaceObject : InterfaceObjectClass
	{

		private Boolean m_doPrehit;
		private Double[] m_target = new Double[3];
		private Double[] m_prehit = new Double[3];

		public MeasureInterfaceObject (int tagNum, Double[] target, Double retractSpeed, TipObject tip, WorkOffsets workoffset, Transform xform)
			: base (tagNum, ObjectType.Measure, tip, workoffset, xform)
		{

			// target needs at least three elements. It is copied into m_target so that
			// AdjustTarget changes this object's array, not the caller's.
			m_target[0] = target[0]; m_target[1] = target[1]; m_target[2] = target[2];
			AdjustTarget (ref m_target);
			m_doPrehit = false;
			m_moveSpeed = retractSpeed;
		}
		public MeasureInterfaceObject (int tagNum, Double moveSpeed, Double[] prehit, Double[] target, TipObject tip, WorkOffsets workoffset, Transform xform)
			:base (tagNum, ObjectType.Measure, tip, workoffset, xform)
		{
			m_target[0] = target[0]; m_target[1] = target[1]; m_target[2] = target[2];
			AdjustTarget (ref m_target);
			m_prehit[0] = prehit[0]; m_prehit[1] = prehit[1]; m_prehit[2] = prehit[2];
			AdjustTarget (ref m_prehit);

			// Both points are already in CNC coordinates here, so the direction is taken in the
			// machine frame and then scaled to unit length.
			MathLib.vminus (3, m_target, m_prehit, ref m_returnVector);
			MathLib.normalize (3, ref m_returnVector);

			m_doPrehit = true;
			m_moveSpeed = moveSpeed;
		}

		/// <summary>
		/// These fields are reused on every Execute call, and only X, Y and Z of axes are set
		/// there.
		/// </summary>
		MachineAxes axes = new MachineAxes();
		MachineAxes result = new MachineAxes ();

		public override ErrorCode Execute ()
		{
			uint touchNum = Core.GlobalManager.TouchNumber;
			double deviationRange = Core.GlobalManager.TouchDeviationRange;

			axes.X = m_target [0];
			axes.Y = m_target [1];
			axes.Z = m_target [2];

			if (m_doPrehit) {
				HexSw.HelperLib.Bugout.WriteFile (HexSw.HelperLib.DebugLevels.Debug, "Execute Prehit Object " + m_prehit[0].ToString () + " " + m_prehit[1].ToString () + " " + m_prehit[2].ToString () + " / " + m_tagNumber.ToString (), false);
				HexSw.HelperLib.Bugout.WriteFile (HexSw.HelperLib.DebugLevels.Debug, "Execute Measure Object " + m_target[0].ToString () + " " + m_target[1].ToString () + " " + m_target[2].ToString () + " / " + m_tagNumber.ToString (), false);

				MachineAxes prehitAxes = new MachineAxes();
				prehitAxes.X = m_prehit [0];
				prehitAxes.Y = m_prehit [1];
				prehitAxes.Z = m_prehit [2];

				CommandInformation cmdInfo = new CommandInformation(this.BelongedCommandId, this.SubFeatureId, this.UnitId);
				m_Ecd = m_machineapi.PrehitMeasure (m_tagNumber, prehitAxes, axes, m_moveSpeed, cmdInfo);
			} else {
				HexSw.HelperLib.Bugout.WriteFile (HexSw.HelperLib.DebugLevels.Debug, "Execute Measure Object " + m_target[0].ToString () + " " + m_target[1].ToString () + " " + m_target[2].ToString () + " / " + m_tagNumber.ToString (), false);
				m_Ecd = m_machineapi.Measure (m_tagNumber, axes, m_moveSpeed);
			}
			// Only Pending keeps the object waiting, and any other code sets Error at once.
			// Completion comes only through ProcessResponse.
			if (m_Ecd == ErrorCode.Pending)
				m_objectStatus = InterfaceObjectStatus.Pending;
			else
				m_objectStatus = InterfaceObjectStatus.Error;

			return m_Ecd;
		}
		public override ErrorCode
		ProcessResponse(CmdMsg msg) 
		{
			ErrorCode ecd = msg.Result;

			if (ecd != ErrorCode.Success) {
				m_objectStatus = InterfaceObjectStatus.Error;
				m_Ecd = ecd;
			}
			else {
				if (msg.Result == ErrorCode.Success) {
					MachineAxes spcAxes = new MachineAxes();
					// The returned axes fill both the point and the angle buffers, which
					// AdjustReturnPoint needs before it runs.
					msg.RetAxes.CopyTo(ref spcAxes);
					m_returnPoint[0] = spcAxes.X;
					m_returnPoint[1] = spcAxes.Y;
					m_returnPoint[2] = spcAxes.Z;
					m_returnABC[0] = spcAxes.A;
					m_returnABC[1] = spcAxes.B;
					m_returnABC[2] = spcAxes.C;
					AdjustReturnPoint ();		
					m_objectStatus = InterfaceObjectStatus.Complete;

					// Writes the program-frame point and angles back into the message for code
					// that reads msg after this call.
					msg.RetAxes.XYZ = m_returnPoint;
					msg.RetAxes.ABC = m_returnABC;


				}
				else {
					ecd = ErrorCode.ExecuteFailed;
					m_objectStatus = InterfaceObjectStatus.Error;
				}
			}
			return ecd;
		}
	}
}
