/*
 * Derives two rotary-table angles from a probed plane and stores them as a rotary work offset. The
 * constructor reads the lower (dominant) and upper table axes from the active kinematics model and
 * finds where each sits in the controller's axis list. After the base class finishes measuring,
 * ComputeGeometry calls ComputePlane and reads the current axis counters. If the measured normal
 * already matches the third axis, it keeps those counter angles. Otherwise it moves the normal to
 * the zero position, re-expresses it about the upper pivot and solves for both angles through
 * CaculateTheAngles2 and CaculateThelowerAngle. m_lowerAngle and m_upperAngle feed
 * RotationAngle1/2 and UpdateWorkOffset, which order the two angles by controller axis position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kinematics;
using NCLiteCore.MathRoutines;
using Garrolor.Software.NCGage.HelperLib;


namespace NCLiteCore.Commands.SetWorkOffsetCommand
{
    public class CommandSetAngleFromPlane : CommandPlane
    {
        #region Fields

        /// <summary>
        /// Measured angles for the lower and upper table axes; ComputeGeometry sets them, and
        /// RotationAngle1/2 can overwrite them.
        /// </summary>
        double m_lowerAngle;      // after learning
        double m_upperAngle;

        /// <summary>
        /// Both axes start as MAXES_NULL until the constructor asks the active model for the
        /// dominant axis and its partner.
        /// </summary>
        Kinematics.MachineAxesEnum m_lowerAxis = Kinematics.MachineAxesEnum.MAXES_NULL;
        Kinematics.MachineAxesEnum m_upperAxis = Kinematics.MachineAxesEnum.MAXES_NULL;
        /// <summary>
        /// Direction and pivot of each rotary axis, filled by the constructor from the kinematics
        /// model.
        /// </summary>
        double[] m_lowerVector = new double[3];
        double[] m_lowerPoint = new double[3];
        double[] m_upperVector = new double[3];
        double[] m_upperPoint = new double[3];
        bool m_lowerClockwise = true;
        bool m_upperClockwise = true;
        /// <summary>
        /// Indices of the two axes in MachineManager.Axes; they decide which angle is reported
        /// first. The defaults 3 and 4 keep the lower axis first when the loop finds neither axis.
        /// </summary>
        int m_lowerPosition = 3;
        int m_upperPosition = 4;
        MathRoutines.Transform m_xform = new MathRoutines.Transform();

        #endregion Fields

        #region Constructors
        public CommandSetAngleFromPlane(ref ExecuteManager.ExecuteManagerClass executeManager,
            int commandID,
            Utility.NC.Metrology.CommandType ctype,
            TipObject tip): base(ref executeManager, commandID, ctype, tip)
        {
            MachineManager mmgr = Core.MachineManager;
            KinematicsModel machine = mmgr.GetActiveModel();
            // The dominant axis is taken as the lower table axis, and the model's other table axis
            // becomes the upper one.
            m_lowerAxis = mmgr.MachineDominantAxis;
            machine.GetOtherTableAxis(m_lowerAxis, ref m_upperAxis);
            machine.GettRotaryAxisVector(m_lowerAxis, ref m_lowerVector);
            machine.GetRotaryAxisPivotXYZ(m_lowerAxis, ref m_lowerPoint);
            machine.GettRotaryAxisVector(m_upperAxis, ref m_upperVector);
            machine.GetRotaryAxisPivotXYZ(m_upperAxis, ref m_upperPoint);

            m_upperClockwise = machine.GetClockwise(m_upperAxis);
            m_lowerClockwise = machine.GetClockwise(m_lowerAxis);

            AxisDef[] axesDef = mmgr.Axes;

            // Only enabled rotary axes count, so each index is the axis's place in the full Axes
            // array, which may include disabled or linear entries.
            for (int i = 0; i < axesDef.Length; i++)
            {
                AxisDef aDef = axesDef[i];
                if (!aDef.AxisEnabled)
                    continue;
                if (aDef.KinematicsType != AxisType.ROTARY)
                    continue;
                if (aDef.MaptoNCGAxisID == m_lowerAxis)
                    m_lowerPosition = i;
                else if (aDef.MaptoNCGAxisID == m_upperAxis)
                    m_upperPosition = i;
            }

            m_SkewedLearning = false;
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Rebuilds the learning steps and restarts learning, then resets the nominal normal to the
        /// third axis.
        /// </summary>
        public override void ClearManualSteps()
        {
            SetLearningSteps();
            StartLearn();
            NominalNormal = m_thirdAxis;
        }

        /// <summary>
        /// This one is not flexible enough to allow the clearance Z above the part plane
        /// </summary>
        public override bool ClearanceHeightOkay(bool learning)
        {
            // Always passes, so no clearance-height check blocks this command.
            return true;
        }

        protected override void SetLearningPointNumbers(ref int numLevels, ref int pointsPerLevel)
        {
            numLevels = m_numLevels;
            pointsPerLevel = m_pointsPerLevel;
        }

        public override void SetLearnClearancePlane()
        {
            // Learning uses a clearance plane at the safe height and turns it on for both the
            // plane object and this command.
            m_clearancePlane.Height = GetSafeHeight();
            m_clearancePlane.ClearancePlaneUse = true;
            m_useClearancePlane = true;
        }

        /// <summary>
        /// This fuction computes the final geometry parameters for the measured feature
        /// after the measurement steps are completed.
        /// </summary>
        public override bool ComputeGeometry(bool learning)
        {
            // The base class must first fit the probed points; the angle work below uses its
            // ActualNormal.
            if (!base.ComputeGeometry(learning))
                return false;
            
            // Sets the nominal normal and length vector before the angle calculation.
            ComputePlane();
            /*----------------Compute Alignment Angle------------------*/
            MachineManager mmgr = Core.MachineManager;
            MachineAxes wAngles = new MachineAxes();
            // Current axis positions; their A/B/C values are the rotation state the measured
            // normal was taken in.
            mmgr.GetCounters(ref wAngles);

            // GetAxis takes the index relative to X, as in UpdateWorkOffset.
            wAngles.GetAxis((int)m_lowerAxis - (int)Kinematics.MachineAxesEnum.MACH_AXIS_X, ref m_lowerAngle);
            wAngles.GetAxis((int)m_upperAxis - (int)Kinematics.MachineAxesEnum.MACH_AXIS_X, ref m_upperAngle);
            Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile(Garrolor.Software.NCGage.HelperLib.DebugLevels.L3_MED, String.Format("[SetWOPlane] Machine lower Angle: {0}, uppler Angle:{1}", m_lowerAngle, m_upperAngle));
            // Local copies are moved from negative values into 0..360 (for example -30 becomes
            // 330). CaculateTheAngles2 reads the incoming lower angle to pick between two upper
            // solutions, so this sign shift matters.
            double lowerAngle= m_lowerAngle ;
            double upperAngle= m_upperAngle;
            if (lowerAngle < 0.0) 
                lowerAngle += 360.0;
            if (upperAngle < 0.0)
                upperAngle += 360.0;

            // With a unit normal, the arc cosine of its m_third component is its tilt from that
            // axis. Under 0.001, the plane counts as already square, so the current counter angles
            // are kept and only mapped into range.
            if (NCMath.DAcos(ActualNormal[m_third]) < 0.001)
            {
                MapOffsetToRange(ref m_lowerAngle, m_lowerAxis);
                MapOffsetToRange(ref m_upperAngle, m_upperAxis);
                Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile(Garrolor.Software.NCGage.HelperLib.DebugLevels.L3_MED, String.Format("[SetWOPlane] Return Mapped lower Angle: {0}, uppler Angle:{1}", m_lowerAngle, m_upperAngle));
                return true;
            }
            // use actual normal as the vector to calculate the angles.
            KinematicsModel model = mmgr.GetActiveModel();
            MachineAxes wzero_CNC = new MachineAxes();
            // The normal is packed as the XYZ part together with the current A, B and C, so the
            // conversion removes the rotation the table had during probing.
            MachineAxes wvector_CNC = new MachineAxes(this.ActualNormal[0], ActualNormal[1], ActualNormal[2], wAngles.A, wAngles.B, wAngles.C, 0.0, 0.0, 0.0);
            MachineAxes wxyz_CNCVector = new MachineAxes();

            // Converts the normal to the machine's zero-rotation frame; the result is in
            // wxyz_CNCVector.XYZ.
            model.ConvertCNCToZero(wvector_CNC, wzero_CNC, false, ref wxyz_CNCVector);
            Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile(Garrolor.Software.NCGage.HelperLib.DebugLevels.L3_MED, String.Format("[SetWOPlane]Plane vector under machine coordinates:{0}", wxyz_CNCVector.XYZ));
            double[] tppPivot = new double[3];
            double[] tlrPivot = new double[3];
            double[] xunit = new double[3] { 1, 0, 0 };
            double[] yunit = new double[3] { 0, 1, 0 };
            double[] zunit = new double[3] { 0, 0, 1 };
            double[] vectorOnMachine = new double[3];
            model.GetRotaryAxisPivotXYZ(this.m_upperAxis, ref tppPivot);
            model.GetRotaryAxisPivotXYZ(this.m_lowerAxis, ref tlrPivot);
            MathRoutines.Transform xf = new MathRoutines.Transform();
            // The frame has the upper pivot as origin and the machine unit axes as its axes, so it
            // differs from machine coordinates only by the origin.
            xf.Set(tppPivot, xunit, yunit, zunit);
            xf.aaback(false, wxyz_CNCVector.XYZ, ref vectorOnMachine);

            //should use upper rotary axis as TP/TT direction
            CaculateTheAngles2(vectorOnMachine, this.m_upperAxis, this.m_lowerAxis, ref upperAngle, ref lowerAngle);

            m_lowerAngle = lowerAngle;
            m_upperAngle = upperAngle;

            Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile(Garrolor.Software.NCGage.HelperLib.DebugLevels.L3_MED, String.Format("[SetWOPlane] Adjusted -> lower Angle: {0}, uppler Angle:{1}", m_lowerAngle, m_upperAngle));

            // Both results are mapped into each axis's allowed range before ComputeGeometry
            // reports success.
            MapOffsetToRange(ref m_lowerAngle, m_lowerAxis);
            MapOffsetToRange(ref m_upperAngle, m_upperAxis);
            Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile(Garrolor.Software.NCGage.HelperLib.DebugLevels.L3_MED, String.Format("[SetWOPlane] Mapped to machine limits -> lower Angle: {0}, uppler Angle:{1}", m_lowerAngle, m_upperAngle));
            return true;
        }

        /// <summary>
        /// when on the upper axis, the vector is positive. <BR/>
        /// ie., A->B: vectors from splitting the AB angle. and A is the upper axis. 
        /// The calculation puts the vector in the direction that the upper will be postive rotation. 
        /// </summary>
        /// <param name="upNormal"> this the Normal vector in machine space</param>
        /// <param name="upperAxis"> the axis directly connecting to the base </param>
        /// <param name="lowerAxis"> the other axis in the kinematicsModel </param>
        public static void CaculateTheAngles(double[] upNormal, MachineAxesEnum upperAxis, MachineAxesEnum lowerAxis, out double upperAngle, out double lowerAngle)
        {
            // Outputs start at zero. For an upper axis other than A, B or C, all index variables
            // stay 0.
            upperAngle = 0.0;
            lowerAngle = 0.0;
            int direction1, direction2, direction3;
            direction1 = direction2 = direction3 = 0;
            double[] refDir = new double[3];
            // direction1 and direction2 are the components fed to DAtan2 for the upper angle,
            // direction3 is the rotation axis used to align the vector, and refDir is the unit
            // vector along direction2. For example, upper A uses Y and Z and rotates about X.
            switch (upperAxis)
            {
                case MachineAxesEnum.MAXES_A:
                    direction1 = 1;
                    direction2 = 2;
                    direction3 = 0;
                    refDir[direction2] = 1.0;
                    break;
                case MachineAxesEnum.MAXES_B:
                    direction1 = 0;
                    direction2 = 2;
                    direction3 = 1;
                    refDir[direction2] = 1.0;
                    break;
                case MachineAxesEnum.MAXES_C:
                    // For a C upper axis, the lower axis decides which horizontal component is the
                    // reference. With lower A, it is Y; with lower B, it is X.
                    if (lowerAxis == MachineAxesEnum.MAXES_A)
                    {
                        direction1 = 0;
                        direction2 = 1;
                        refDir[direction2] = 1.0;
                    }
                    else if (lowerAxis == MachineAxesEnum.MAXES_B)
                    {
                        direction1 = 1;
                        direction2 = 0;
                        refDir[direction2] = 1.0;
                    }
                    direction3 = 2;
                    break;
            }



            double pyAngle = NCMath.DAtan2(upNormal[direction1], upNormal[direction2]);
            DebugUtility.Output(upNormal);
            DebugUtility.Output(String.Format("Rotary Angle: {0}", pyAngle));
            upperAngle = pyAngle;

            // A negative dot product means the normal points against refDir. In that case, when
            // direction2 is not X, the upper angle becomes the supplement and the rotation angle
            // is shifted by 180.
            if (NCMath.dot(3, upNormal, refDir) < 0.0)    //reverse direction
            {
                if (direction2 != 0)
                {
                    upperAngle = 180.0 - pyAngle;
                    pyAngle -= 180.0;
                }
                else
                {
                    pyAngle = -pyAngle;
                }
                DebugUtility.Output(String.Format("Align to negative direction, Adjusted Rotary Angle: {0}, upper table Angle: {1}", pyAngle, upperAngle));
            }
            else                                        //positive
            {
                if (direction2 != 0)
                    upperAngle = -pyAngle;
                else
                    pyAngle = -pyAngle;
                DebugUtility.Output(String.Format("Align to positive direction, Adjusted Rotary Angle: {0}, upper table Angle: {1}", pyAngle, upperAngle));
            }

            double[] alignedVect = new double[3];
            // Rotates the normal about direction3 by pyAngle so it lies in a plane containing one
            // of the X or Y axes.
            NCMath.RotateVector2D(direction3, upNormal, pyAngle, ref alignedVect);

            DebugUtility.Output(String.Format("Rotate Vector to aligned axis by angle: {0}", pyAngle));
            DebugUtility.Output("Rotated Vector becomes", alignedVect);

            // If both X and Y stay above 0.001 after rotation, the alignment did not work; the
            // error is only logged and the calculation continues.
            if (System.Math.Abs(alignedVect[0]) > 0.001 && System.Math.Abs(alignedVect[1]) > 0.001)
            {
                Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile(Garrolor.Software.NCGage.HelperLib.DebugLevels.L3_MED, "<Math Error> Set Workoffset Plane, angle calculation error.", false);
                DebugUtility.Output("<Math Error> Set Workoffset Plane, angle calculation error.");
            }


            NCMath.normalize(3, ref alignedVect);
            CaculateThelowerAngle(alignedVect, lowerAxis, out lowerAngle);
            // For upper A or B, the lower angle's sign is flipped to match that axis pair's
            // convention.
            if (direction2 != 0)
                lowerAngle = -lowerAngle;

            DebugUtility.Output(String.Format("The other {0} axis : {1} ", lowerAxis, lowerAngle));
        }

        /// <summary>
        /// Upper and lower angles are solved from a normal in the upper-pivot frame. Axis enums
        /// become component indices counted from MAXES_A (A=0, B=1, C=2), and direction3 is the
        /// remaining index; for example, upper A with lower C gives 0, 2 and 1.
        /// </summary>
        public static void CaculateTheAngles2(double[] upNormal, MachineAxesEnum upperAxis, MachineAxesEnum lowerAxis, 
            ref double upperAngle, ref double lowerAngle)
        {
            // Compares the incoming lower angle with 180 before it is overwritten, to choose
            // between the two upper solutions that differ by 180.
            bool oriPositive = (lowerAngle > 180.0);
            int direction1 = (int)upperAxis - (int)MachineAxesEnum.MAXES_A;
            int direction2 = (int)lowerAxis - (int)MachineAxesEnum.MAXES_A;
            int direction3 = 3 - direction1 - direction2;

            // If the normal has almost no part off the upper axis's own direction, no upper
            // rotation is needed. Only the lower angle is computed, and upperAngle keeps its
            // incoming value.
            if( System.Math.Abs( upNormal[direction2] ) < 0.0001 && System.Math.Abs(upNormal[direction3]) < 0.0001)
            {
                CaculateThelowerAngle(upNormal, lowerAxis, out lowerAngle);
                return;
            }


            // reflect is +1 when direction2 follows direction3 in the cycle 0→1→2→0, and -1
            // otherwise. Upper A with lower C (d3=1, d2=2) gives +1; upper B with lower C (d3=0,
            // d2=2) gives -1.
            int reflect = ( (direction3==0 && direction2==1)
                                || (direction3==1 && direction2==2)
                                || (direction3==2 && direction2==0) ) ? 1 : -1;
            double pyAngle = NCMath.DAtan2(upNormal[direction2], upNormal[direction3] 
                                                                * reflect);
            // Moves the upper angle to the solution 180 away: values above 180 lose 180, all
            // others gain 180.
            if(oriPositive)
            {
                if(pyAngle > 180.0)
                    pyAngle -= 180.0;
                else
                    pyAngle += 180.0;
            }

            upperAngle = pyAngle;


            double[] alignedVect = new double[3];
            // Undoes the upper rotation by turning the normal about direction1 by minus the upper
            // angle, leaving the vector for the lower axis alone to resolve.
            NCMath.RotateVector2D(direction1, upNormal, -1 * pyAngle, ref alignedVect);

            DebugUtility.Output(String.Format("Rotate Vector to aligned axis by angle: {0}", pyAngle));
            DebugUtility.Output("Rotated Vector becomes", alignedVect);

            // The check only logs; the result is still normalized and used.
            if (System.Math.Abs(alignedVect[0]) > 0.001 && System.Math.Abs(alignedVect[1]) > 0.001)
            {
                Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile(Garrolor.Software.NCGage.HelperLib.DebugLevels.L3_MED, "<Math Error> Set Workoffset Plane, angle calculation error.", false);
                DebugUtility.Output("<Math Error> Set Workoffset Plane, angle calculation error.");
            }

            NCMath.normalize(3, ref alignedVect);
            // Reapplies the reflect sign so the lower-axis DAtan2 sees the same handedness used
            // for the upper angle.
            alignedVect[direction3] *= reflect;
            CaculateThelowerAngle(alignedVect, lowerAxis, out lowerAngle);
            DebugUtility.Output(String.Format("The other {0} axis : {1} ", lowerAxis, lowerAngle));

        }

        /// <summary>
        /// Reads a single axis angle as DAtan2 of the two components perpendicular to that axis:
        /// Y,Z for A, X,Z for B and X,Y for C. Any other axis uses component 0 for both arguments.
        /// </summary>
        public static void CaculateThelowerAngle(double[] lowNormal, MachineAxesEnum targetAxis, out double axisAngle)
        {
            int direction2, direction3;
            direction2 = direction3 = 0;
            switch (targetAxis)
            {
                case MachineAxesEnum.MAXES_A:
                    direction2 = 1;
                    direction3 = 2;
                    break;
                case MachineAxesEnum.MAXES_B:
                    direction2 = 0;
                    direction3 = 2;
                    break;
                case MachineAxesEnum.MAXES_C:
                    direction2 = 0;
                    direction3 = 1;
                    break;

            }
            axisAngle = NCMath.DAtan2(lowNormal[direction2], lowNormal[direction3]);
        }

        /// <summary>
        /// The command status must be Reported. wof holds two offsets in controller axis order, so
        /// wof[0] goes to whichever of the lower and upper axes comes first in MachineManager.Axes.
        /// </summary>
        public override bool UpdateWorkOffset(string gName, double[] wof)
        {
            if (this.m_status == Utilities.CommandStatus.Reported)
            {
                double defValue = -1.0e+20;
                // All nine slots start at -1.0e+20, and only the two rotary slots are overwritten
                // before the offset is sent.
                MachineAxes orgXof = new MachineAxes( defValue, defValue, defValue, defValue, defValue, defValue, defValue, defValue, defValue );

                double tmpOffset1 = wof[0];
                double tmpOffset2 = wof[1];

                // Each value is mapped into its own axis's range before being stored, matching the
                // order RotationAngle1/2 use.
                if (m_lowerPosition < m_upperPosition)
                {
                    MapOffsetToRange(ref tmpOffset1, m_lowerAxis);
                    MapOffsetToRange(ref tmpOffset2, m_upperAxis);
                    orgXof.SetAxis((int)m_lowerAxis, tmpOffset1);
                    orgXof.SetAxis((int)m_upperAxis, tmpOffset2);
                }
                else
                {
                    MapOffsetToRange(ref tmpOffset1, m_upperAxis);
                    MapOffsetToRange(ref tmpOffset2, m_lowerAxis);
                    orgXof.SetAxis((int)m_upperAxis, tmpOffset1);
                    orgXof.SetAxis((int)m_lowerAxis, tmpOffset2);
                }
                
                MachineManager mmgr = Core.MachineManager;
                mmgr.SetMachineWorkOffset(gName, orgXof);
                return true;
            }

            // Nothing is written when the measurement has not reached Reported status.
            return false;
        }

        /// <summary>
        /// Gives the angle of whichever axis comes first in the controller's axis list; the setter
        /// writes to the same axis.
        /// </summary>
        public double RotationAngle1
        {
            get
            {
                if (this.m_lowerPosition < this.m_upperPosition)
                    return this.m_lowerAngle;
                else
                    return this.m_upperAngle;
            }
            set
            {
                if (this.m_lowerPosition < this.m_upperPosition)
                    this.m_lowerAngle = value;
                else
                    this.m_upperAngle = value;
            }
        }

        /// <summary>
        /// Gives the angle of whichever axis comes second in the controller's axis list, the
        /// reverse of RotationAngle1's choice.
        /// </summary>
        public double RotationAngle2
        {
            get
            {
                if (this.m_lowerPosition > this.m_upperPosition)
                    return this.m_lowerAngle;
                else
                    return this.m_upperAngle;
            }
            set
            {
                if (this.m_lowerPosition > this.m_upperPosition)
                    this.m_lowerAngle = value;
                else
                    this.m_upperAngle = value;
            }
        }


        protected override void GetLearnOffset()
        {
            // Resets the learn offset by copying a newly constructed WorkOffsets into
            // m_workOffset.
            WorkOffsets wof = new WorkOffsets();
            wof.CopyTo(ref m_workOffset);
        }

        protected override void EndMove(double[] point, ref int tag_end)
        {
            // The end move is a plain move request to the point, and its tag is returned through
            // tag_end.
            tag_end = CreateMoveRequest(point, "", "");
        }

        public override string FinalGuideMessage
        {
            get { return GlobalResource.StringRes.MSG_GO_MEASURE_EXECUTE; }
        }


        #endregion Methods

        #region Part Transform
        public override void SetPartTransform()
        {
            // No part transform applies, so part and machine coordinates are handled without an
            // added feature transform.
            SetPartTransformAsNone();	// first set it to the default
        }

        protected override void BuildFeatureTransform(double[] origin)
        {
            // The feature transform is built from machine coordinates at the given origin.
            BuildFeatureTransformBasedMachineCoords(origin);
        }

        public override void SetProbeTipInWristAngle()
        {
        }
        #endregion Part Transform

        void ComputePlane()
        {
            // Machine +Z is sent through MachineToPart under the no-transform setting set just
            // before, and the result becomes the nominal normal.
            double[] partNormal = new double[3] { 0.0, 0.0, 1.0 };
            SetPartTransform();
            MachineToPart(false, partNormal, ref partNormal);
            m_nominal.Normal = partNormal;

            double[] perpendicular = new double[3];            
            // Fills m_lengthVector from the nominal normal; the perpendicular vector is only a
            // required output slot and is discarded.
            GetOtherAxes(m_nominal.Normal, ref m_lengthVector, ref perpendicular);
        }

    }

}
