/*
 * Holds a tool number and length and diameter wear values. Execute sends nothing to the MachineAPI
 * and only maps the current m_Ecd to a status, with Pending staying Pending and any other code
 * giving Error.
 */
using CtrlrInterface;
using NCLiteCore.MathRoutines;
using Kinematics;
using Utilities;

namespace NCLiteCore.InterfaceObject
{
	/// <summary>
	/// The tool number and wear values are stored, but Execute does not read them.
	/// </summary>
	public class UpdateToolOffsetInterfaceObject : InterfaceObjectClass
	{
		private string m_toolNumber;
		private double m_lengthWear = 0;
		private double m_diameterWear = 0;

		public UpdateToolOffsetInterfaceObject(int tagNum, 
			string toolNumber, double lengthWear, double diameterWear,
			TipObject tip, WorkOffsets workoffset, Transform xform)
			:base ( tagNum, ObjectType.UpdateToolOffset, tip, workoffset, xform)
		{
			m_toolNumber = toolNumber;
			m_lengthWear = lengthWear;
			m_diameterWear = diameterWear;
		}
		
		public override ErrorCode Execute ()
		{
			if (m_Ecd == ErrorCode.Pending)
				m_objectStatus = InterfaceObjectStatus.Pending;
			else
				m_objectStatus = InterfaceObjectStatus.Error;
			
			return m_Ecd;
		}
	}
}
