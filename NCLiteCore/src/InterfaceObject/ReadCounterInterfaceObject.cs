/*
 * Reads the current machine counters. On Success it fills the point, angle and UVW buffers,
 * records the raw angles as the last commanded angles, and adjusts the point, so the result is
 * ready without a separate response.
 */
using CtrlrInterface;
using NCLiteCore.MathRoutines;
using Kinematics;
using Utilities;

namespace NCLiteCore.InterfaceObject
{
	public class ReadCounterInterfaceObject : InterfaceObjectClass
	{
		MachineAxes axes = new MachineAxes();

		public ReadCounterInterfaceObject(int tagNum, TipObject tip, WorkOffsets workoffset,
			Transform xform)
			:base ( tagNum, ObjectType.ReadCounters, tip, workoffset, xform)
		{}

		
		public override ErrorCode Execute ()
		{
			m_Ecd = m_machineapi.GetCounters (ref axes);
			if (m_Ecd == ErrorCode.Pending)
				m_objectStatus = InterfaceObjectStatus.Pending;
			else if (m_Ecd == ErrorCode.Success)
			{
				m_returnPoint[0] = axes.X;
				m_returnPoint[1] = axes.Y;
				m_returnPoint[2] = axes.Z;
				m_returnABC[0] = axes.A;
				m_returnABC[1] = axes.B;
				m_returnABC[2] = axes.C;
				m_returnUVW[0] = axes.U;
				m_returnUVW[1] = axes.V;
				m_returnUVW[2] = axes.W;

				GlobalManager gManager = Core.GlobalManager;
				// The raw angles are recorded before AdjustReturnPoint removes the work offset
				// angles, because later AdjustTarget calls need the machine angles.
				gManager.LastCommandedAngles = axes.ABC;

				AdjustReturnPoint ();
				m_objectStatus = InterfaceObjectStatus.Complete;
			}
			else
				m_objectStatus = InterfaceObjectStatus.Error;
			
			return m_Ecd;
		}
	}
}
