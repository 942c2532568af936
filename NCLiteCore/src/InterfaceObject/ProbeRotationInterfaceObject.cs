using System;
using CtrlrInterface;
using HexSw = Garrolor.Software.NCGage;
using NCLiteCore.MathRoutines;
using Kinematics;
using Utilities;

namespace NCLiteCore.InterfaceObject
{

	/// <summary>
	/// Rotates the probe by an angle. The angle is sent unchanged, with no work offset or transform
	/// applied.
	/// </summary>
	public class ProbeRotationInterfaceObject : InterfaceObjectClass
	{
		private double m_angle;
		
		MachineAxes axes = new MachineAxes();

		/// <summary>
		/// public ProbeRotationInterfaceObject is the class used to rotate the probe.
		/// </summary>
		/// <param name='tagNum'>
		/// Tag number.
		/// </param>
		/// <param name='angle'>
		/// Angle to rotate the probe.
		/// </param>
		/// <param name='tip'>
		/// Tip.
		/// </param>
		/// <param name='workoffset'>
		/// Workoffset.
		/// </param>
		/// <param name='xform'>
		/// Transform for the probe rotation.
		/// </param>
		public ProbeRotationInterfaceObject (int tagNum, double angle, TipObject tip, 
			WorkOffsets workoffset, Transform xform)
			:base(tagNum, ObjectType.ProbeRotation, tip, workoffset, xform)
		{
			m_angle = angle;
		}


		public override ErrorCode Execute ()
		{
			HexSw.HelperLib.Bugout.WriteFile( 
				HexSw.HelperLib.DebugLevels.Debug, 
				"Execute Probe Rotation Object " + m_angle.ToString () +
				" / " + m_tagNumber.ToString (), false);
				
			// A successful send gives Pending; any other code, Success included, is treated as
			// Error.
			m_Ecd = m_machineapi.ProbeRotation(m_tagNumber, m_angle);
				
			if (m_Ecd == ErrorCode.Pending)
				m_objectStatus = InterfaceObjectStatus.Pending;
			else
				m_objectStatus = InterfaceObjectStatus.Error;
			
			return m_Ecd;
		}
}
}
