/*
 * Plane feature described by a point, a normal and a height, where the height is the dot product
 * of the normal and the point. With a unit normal, this is the plane's signed distance from the
 * origin. Setting the position, the normal or the face recomputes the height, and setting the
 * height moves the point to height times normal. The same object also serves as a clearance plane.
 * ShiftClearancePlane moves the point along the normal by a tool-tip length and tracks whether it
 * sits at the tip. The move-point methods project a point onto the plane to find where to move.
 */
using System;
using System.Collections.Generic;

using NCLiteCore.MathRoutines;

namespace NCLiteCore.Features
{
    public class FeaturePlane : FeatureBase
    {
        private double m_PlaneHeight;
        protected bool m_useClearancePlane = false;        // No matter what we are set to, it is not used because an embedded fragment is in it.
        private double m_Radius = 0;
        /// <summary>
        /// True while m_Position has been shifted to the tool-tip location; while it is true,
        /// SetClearancePlane skips recomputing the height.
        /// </summary>
        private bool m_isTipPosition = false;
        /// <summary>
        /// Tip length applied by the last pivot-to-tip shift, so that a later shift can undo it
        /// first; 0 means there is nothing to undo.
        /// </summary>
        double m_oldTipLength = 0.0;

        public FeaturePlane()
            : base()
        {
            m_PlaneHeight = 0;
        }

        public FeaturePlane(double[] pos, double[] vec) :
             base(pos, vec)
        {
            this.SetHeight();
        }

        /// <summary>
        /// Passes pl's position and normal arrays to the base constructor and recomputes the height
        /// rather than reading pl's stored height.
        /// </summary>
        public FeaturePlane(FeaturePlane pl) :
            base(pl.m_Position, pl.m_Normal)
        {
            this.SetHeight();
        }

        private void SetHeight()
        {
            // Example: normal (0,0,1) and point (5,2,10) give a height of 10.
            m_PlaneHeight = NCMath.dot(3, m_Normal, m_Position);
        }

        public bool IsClearancePlaneAtTip { get { return m_isTipPosition; } }

        /// <summary>
        /// Copies pos and the normalized vector into the existing arrays and clears the undo
        /// length. The height is recomputed only for a non-tip point, so after a tip-position call
        /// m_PlaneHeight keeps its previous value.
        /// </summary>
        public void SetClearancePlane(bool isTipPosition, double[] pos, double[] vector)
        {
            m_isTipPosition = isTipPosition;
            m_oldTipLength = 0.0;

            pos.CopyTo(m_Position, 0);
            NCMath.normalize(3, ref vector);
            vector.CopyTo(m_Normal, 0);
            if (!isTipPosition)
            {
                SetHeight();
            }
        }

        /// <summary>
        /// Generally caused by tooltipping
        ///  Position to Tip     Tip to Position
        ///  works by deltas not targets
        /// </summary>
        public void ShiftClearancePlane(double tipLength, bool fromPivottoTip)
        {
            // Copy the normal ot work on
            double[] deltaVec = new double[3];
            // Works on a copy so that the stored normal is not negated.
            m_Normal.CopyTo(deltaVec, 0);

            if (fromPivottoTip)
            {
                // Position to tip conversion
                if (!m_isTipPosition)
                {
                    // Negating the copy makes the shift go against the normal. Example: normal
                    // (0,0,1), point z = 50 and tipLength 10 give z = 40.
                    NCMath.dscale(3, -1.0, ref deltaVec);
                    NCMath.delta(this.Position, tipLength, deltaVec, ref m_Position);

                    // Keep the moved pos for a while
                    m_oldTipLength = tipLength;

                    m_isTipPosition = true; // Now it's a tip position
                }
                else
                {
                    // Already at a tip, a new length is applied only if an earlier one was
                    // recorded: the old offset is undone along the normal, then the new one is
                    // applied against it. Example: from z = 40 with an old tip of 10, a new tip of
                    // 15 gives z = 50, then z = 35.
                    if (m_oldTipLength > 0.0)
                    {
                        // Revert to MCS target
                        NCMath.delta(m_Position, m_oldTipLength, deltaVec, ref m_Position);

                        NCMath.dscale(3, -1.0, ref deltaVec);
                        NCMath.delta(this.Position, tipLength, deltaVec, ref m_Position);

                        // Keep the moved pos for a while
                        m_oldTipLength = tipLength;
                        m_isTipPosition = true; // Now it's a tip position
                    }
                }
            }
            else
            {   // Tip to position conversion
                // Moves back along the normal by tipLength without recomputing the height or
                // clearing m_oldTipLength. Passing the length used for the earlier shift is what
                // returns the point to where it was.
                if (m_isTipPosition)
                {
                    NCMath.delta(this.Position, tipLength, deltaVec, ref m_Position);
                    m_isTipPosition = false; // Now it's a position position
                }
            }
        }

        /// <summary>
        /// Projects origin onto the plane into target and reports whether any coordinate changed;
        /// the comparison is exact, so any offset from the plane, however small, reports a move.
        /// </summary>
        public bool GetClearanceMovePoint(double[] origin, ref double[] target)
        {
            bool needToMove = false;
            NCMath.PointProjectPlane(m_Position, m_Normal, origin, ref target);

            for (int i = 0; i < 3; i++)
            {
                if (origin[i] != target[i])
                {
                    needToMove = true;
                }
            }
            return needToMove;
        }

        /// <summary>
        /// Projects origin onto the plane, then limits each coordinate by rulePosition. A positive
        /// normal component caps target at the rule value, and a zero or negative component sets a
        /// floor at it. Example: normal (0,0,1), plane z = 50, origin (0,0,10) and rule (0,0,30)
        /// project to z = 50, which is capped to 30. The method then reports true.
        /// </summary>
        public bool GetMovePointByPosition(double[] origin, double[] rulePosition, ref double[] target)
        {
            bool needToMove = false;
            NCMath.PointProjectPlane(m_Position, m_Normal, origin, ref target);
            for (int i = 0; i < 3; i++)
            {
                if (origin[i] != target[i])
                {
                    needToMove = true;
                    break;
                }
            }
            if (needToMove)
            {
                needToMove = false;
                for (int i = 0; i < 3; i++)
                {
                    if (m_Normal[i] > 0)
                    {
                        if (target[i] > rulePosition[i])
                            target[i] = rulePosition[i];
                    }
                    else
                    {
                        if (target[i] < rulePosition[i])
                            target[i] = rulePosition[i];
                    }
                    if (origin[i] != target[i])
                        needToMove = true;
                }
            }
            return needToMove;
        }

        #region FeatureBase Members
        /// <summary>
        /// Setting the height moves the point to height times normal, measured from the zero vector
        /// o; with a unit normal, the dot product of the normal and the point then equals the new
        /// height.
        /// </summary>
        public override double Height
        {
            get
            {
                return m_PlaneHeight;
            }

            set
            {
                m_PlaneHeight = value;
                double[] o = { 0, 0, 0 };
                NCMath.delta(o, m_PlaneHeight, m_Normal, ref m_Position);
            }
        }

        public bool ClearancePlaneUse
        {
            get
            {
                return m_useClearancePlane;
            }
            set
            {
                m_useClearancePlane = value;
            }
        }

        /// <summary>
        /// Picks the face from the first normal component whose magnitude exceeds 0.8, checking x,
        /// then y, then z. A normal with no such component, such as (0.6,0.6,0.52), falls through
        /// to IJK_FACE_IN_3, as +z does.
        /// </summary>
        public Utilities.MeasurementFace Face
        {
            get
            {
                if (m_Normal[0] < -0.8)
                    return Utilities.MeasurementFace.IJK_FACE_IN_4;
                else if (m_Normal[0] > 0.8)
                    return Utilities.MeasurementFace.IJK_FACE_IN_1;
                else if (m_Normal[1] < -0.8)
                    return Utilities.MeasurementFace.IJK_FACE_IN_5;
                else if (m_Normal[1] > 0.8)
                    return Utilities.MeasurementFace.IJK_FACE_IN_2;
                else if (m_Normal[2] < -0.8)
                    return Utilities.MeasurementFace.IJK_FACE_IN_6;
                else
                    return Utilities.MeasurementFace.IJK_FACE_IN_3;
            }

            set
            {
                // Replaces the normal with the matching unit axis, then recomputes the height from
                // the unchanged point.
                m_Normal[0] = m_Normal[1] = m_Normal[2] = 0;
                switch (value)
                {
                    case Utilities.MeasurementFace.IJK_FACE_IN_4:
                        m_Normal[0] = -1;
                        break;
                    case Utilities.MeasurementFace.IJK_FACE_IN_1:
                        m_Normal[0] = 1;
                        break;
                    case Utilities.MeasurementFace.IJK_FACE_IN_5:
                        m_Normal[1] = -1;
                        break;
                    case Utilities.MeasurementFace.IJK_FACE_IN_2:
                        m_Normal[1] = 1;
                        break;
                    case Utilities.MeasurementFace.IJK_FACE_IN_6:
                        m_Normal[2] = -1;
                        break;
                    default: // Utilities::IJK_FACE_IN_3
                        m_Normal[2] = 1;
                        break;
                }

                this.SetHeight();
            }
        }

        /// <summary>
        /// Index of the dominant normal axis, using the same 0.8 threshold as Face: 0 for x, 1 for
        /// y, and 2 otherwise, including normals with no dominant component.
        /// </summary>
        public int ThirdAxis
        {
            get
            {
                if ((m_Normal[0] > 0.8) || (m_Normal[0] < -0.8))
                    return 0;
                else if ((m_Normal[1] > 0.8) || (m_Normal[1] < -0.8))
                    return 1;
                else
                    return 2;
               
            }
        }

        public override double[] Normal
        {
            get
            {
                // Returns the stored array itself, not a copy, so changes made through it skip the
                // height recompute that the setter performs.
                return this.m_Normal;
            }

            set
            {
                
                // Copies into the existing array rather than keeping value, so later changes to
                // value do not affect the plane.
                value.CopyTo(m_Normal, 0);
                this.SetHeight();
                
            }
        }

        public override double[] Position
        {
            get
            {
                return this.m_Position;
            }

            set
            {
                
                value.CopyTo(m_Position, 0);
                this.SetHeight();
                
            }
        }

        public override double Diameter
        {
            get
            {
                // Stored as a radius: setting 20 stores 10 and reads back 20; it has no link to
                // the plane's position or height.
                return m_Radius * 2;
            }

            set
            {
                m_Radius = value / 2;
            }
        }

        public override Utilities.GeometricFeatureType GeomType
        {
            get
            {
                return Utilities.GeometricFeatureType.GEOM_PLANER;
            }
        }

        #endregion
    }
}
