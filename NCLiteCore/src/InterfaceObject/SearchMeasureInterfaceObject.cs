/*
 * Command object for a search measurement that runs from a pre-hit point toward a target. The
 * constructor adjusts both points and stores the unit direction from pre-hit to target as the
 * return vector. Execute sends both points with the move speed, and ProcessResponse copies the
 * returned position into the return buffers.
 */
using System;

using Kinematics;
using NCLiteCore.MathRoutines;
using Utilities;
using Utilities.CommandDef;

namespace NCLiteCore.InterfaceObject
{
	public class SearchMeasureInterfaceObject : InterfaceObjectClass
	{
		// ps member variables
		private double[] m_target = new double[3];
		private double[] m_prehit = new double[3];

		public SearchMeasureInterfaceObject(int tagNum, double moveSpeed, double[] prehit, double[] target, TipObject tip, WorkOffsets workoffset, Transform xform)
			: base(tagNum, ObjectType.SearchMeasure, tip, workoffset, xform)
		{
			// CopyTo fills the three-element buffers; a longer source throws, and a shorter one
			// leaves the remaining elements at 0.
			target.CopyTo(m_target, 0);
			AdjustTarget(ref m_target);
			prehit.CopyTo(m_prehit, 0);
			AdjustTarget(ref m_prehit);
			// The direction is target minus pre-hit, normalised after both points are adjusted.
			// Example: pre-hit (0, 0, 10) and target (0, 0, 0) give (0, 0, -1).
			NCMath.vminus(3, m_target, m_prehit, ref m_returnVector);
			NCMath.normalize(3, ref m_returnVector);
			m_moveSpeed = moveSpeed;
		}
        public override ErrorCode Execute()
        {
            MachineAxes ps_tart = new MachineAxes();
            MachineAxes ps_prehit = new MachineAxes();
            ps_tart.XYZ = m_target;
            ps_prehit.XYZ = m_prehit;
            m_Ecd = m_machineapi.SearchMeasure(m_tagNumber, ps_prehit, ps_tart, m_moveSpeed);
            if (m_Ecd == ErrorCode.ERR_CMD_SENT)
                m_objectStatus = InterfaceObjectStatus.Pending;
            else
                m_objectStatus = InterfaceObjectStatus.Error;

            return m_Ecd;
        }
        public override ErrorCode ProcessResponse(CmdMsg msg)
		{
            ErrorCode Ecd = msg.Result;
            if (Ecd != ErrorCode.ERR_NOERROR)
            {
                m_objectStatus = InterfaceObjectStatus.Error;
                m_Ecd = Ecd;
                return Ecd;
            }

            if (msg.Result == ErrorCode.ERR_NOERROR)
			{
                MachineAxes new_axes = new MachineAxes();
                msg.RetAxes.CopyTo(ref new_axes);

                // When the returned A is exactly 9999, only m_returnABC[0] is set; the point, B, C
                // and AdjustReturnPoint are skipped, yet the object still ends Complete.
                if (new_axes.A == 9999)
                {
                    m_returnABC[0] = new_axes.A;
                }
                else
                {
                    m_returnPoint[0] = new_axes.X;
                    m_returnPoint[1] = new_axes.Y;
                    m_returnPoint[2] = new_axes.Z;
                    m_returnABC[0] = new_axes.A;
                    m_returnABC[1] = new_axes.B;
                    m_returnABC[2] = new_axes.C;
                    AdjustReturnPoint();
                }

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
