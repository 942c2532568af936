/*
 * Calibrates the probe tip at several wrist-head angles against a sphere artifact, then works out
 * the wrist's rotation circle and the error at each angle. BuildExecutionQueue first rebuilds
 * m_calData in wrist-angle-list order. It then queues, for each angle, a retract, a wrist
 * rotation, an approach move and a sphere probing pattern. Once Compute finds all points in the
 * buffer, ComputeSphereCenters fits one sphere centre per angle. ComputeWristVectorAndCenter then
 * fits a plane and a circle through those centres, and ComputeWristErrors stores axial, radial and
 * tangential errors in each TipCalData. Settings are exchanged with the wrist calibration file
 * through WristCalDataProvider, and StoreResultsToProbeObject writes the per-angle results back to
 * the tip manager.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Garrolor.Software.NCGage.HelperLib;
using Utilities;
using GlobalResource;
using Kinematics;
using Utility.NC.Metrology;
using HelperLib.Constant;
using NCLiteCore.Schema.Wrist;
using NCMath = NCLiteCore.MathRoutines.NCMath;

namespace NCLiteCore.Commands.CalibrationCommand
{
    public class CommandWristHeadCalibration : CommandFeature
    {
        /// <summary>
        /// Holds the calibration results for one wrist angle. The error, length and radius fields
        /// start at -1e20 and keep that value until a load or a measurement overwrites them.
        /// </summary>
        public class TipCalData
        {
            public double TipAngle = 0.0;
            public Int32 NumberOfMeasuredPoints = 4;
            public double MeasuredLength = -1e20;
            public double MeasuredTipRadius = -1e20;
            public double[] NominalOffset = new double[3];
            public double[] MeasuredOffset = new double[3];
            public double formError = -1e20;
            public double axialError = -1e20;
            public double radialError = -1e20;
            public double tangentialError = -1e20;
            public DateTime calTime = HelperLib.Constant.DefaultValues.DateTime_InitCalibration;
        }

        /// <summary>
        /// Number of surface points probed on the sphere at each angle. The same count applies to
        /// every angle, so the point buffer holds consecutive blocks of this size, one block per
        /// angle in list order.
        /// </summary>
        private Int32 m_numPointsPerSphere;
        private DateTime m_calTime;

        /// <summary>
        /// Filled in one of two ways. BuildExecutionQueue gives it one entry per wrist angle, in
        /// list order; LoadCalibrationData gives it one entry per wrist tip. Index-based loops
        /// later in this class rely on the first layout.
        /// </summary>
        public TipCalData[] m_calData;

        /// <summary>
        /// Find spherical ball tip calibration data with the specified angle,and return them.
        /// </summary>
        /// <param name="angle"></param>
        /// <returns>null if there is no such tip or TipCalData</returns>
        public TipCalData GetTipCalData(double angle)
        {
            // m_calData must already be assigned, or the Length check throws. The search is linear
            // and returns the first entry within 0.01 of the requested angle. Angles are not
            // wrapped, so 180 does not match -180.
            if (m_calData.Length > 0 )
            {
                foreach(TipCalData data in m_calData)
                {
                    double angleOK = Math.Abs( data.TipAngle - angle );
                    if ( angleOK <= 1e-2)
                    {
                        return data;
                    }
                }
            }
            return null;
        }

        public CommandWristHeadCalibration(ref NCLiteCore.ExecuteManager.ExecuteManagerClass executeManager,
                            int commandID, CommandType ctype, TipObject tip)
                            : base(ref executeManager, commandID, tip)
        {
            // The nominal and actual features are rings: after computation m_actual holds the
            // fitted wrist circle's centre, normal and radius.
            m_nominal = new NCLiteCore.Features.FeatureRing();
            m_actual = new NCLiteCore.Features.FeatureRing();

            m_commandType = ctype;

            m_numPointsInBuffer = 0;

            m_IDOD = DiameterType.DT_OD;
            m_currentLearnPoint = 0;
            m_totalLearnPoints = 0;
            m_useClearancePlane = true;

            TipManager tipManager = NCLiteCore.Core.TipManager;
            // Works on a clone of the tip manager. Tip lookups and new tips made during
            // measurement therefore go into this copy, not into the shared manager.
            probeObject = tipManager.Clone();

            // Runs before GetWristAxis fills m_axisID. This works because the face here comes from
            // the table axis, not from the wrist axis.
            SetLearnClearancePlane();

            NCLiteCore.Core.MachineManager.GetWristAxis(ref m_axisID);
        }

        /// <summary>
        /// Read once, when the object is created, and used by SaveCalibrationData.
        /// LoadCalibrationData instead reads the current spindle type each time it runs.
        /// </summary>
        eSpindleType spindleType = NCLiteCore.Core.GlobalManager.SaveSpindleType;

        protected double[] m_sphereCenter = new double[3];
        protected double[] m_sphereVector = new double[3];
        protected double[] m_RotaryABC = new double[3]; // ROTARY A, B, C
        protected double m_sphereRadius = 0.0;

        public double[] m_artifactCenterMeasured = new double[3];
        public double[] m_xformed = new double[3];
        public double[] m_circleCenter = new double[3];
        public double[] m_planeNormal = new double[3];
        public double[] m_otherCenter = new double[3];

        List<double> m_wristCalAngleList = new List<double>();
        MachineAxesEnum m_axisID = MachineAxesEnum.Undefined;

        TipManager probeObject = null;

        /// <summary>
        /// Set to true only by a successful load or a successful ComputeGeometry. Set back to false
        /// only by ClearCalibration when reloading fails.
        /// </summary>
        public bool DataReady = false;

        public bool LoadCalibrationData()
        {
            try
            {
                WristCalDataProvider provider = new NCLiteCore.Schema.Wrist.WristCalDataProvider();

				// If the file does not load, or it has no entry for this wrist axis and spindle
				// type, the method returns false and DataReady keeps its previous value.
				if ( provider.LoadFile() )
				{
					WristHeadWrist wristReport = provider.GetWrist(m_axisID, NCLiteCore.Core.GlobalManager.SaveSpindleType);
					if (wristReport == null)
					{
                        return false;
					}

					m_calTime = wristReport.CalibrationTime;
					CalibrationSettings settings = new CalibrationSettings(wristReport);
					CalibrationResults results = new CalibrationResults(wristReport);

					// Artifact centre, stem vector and the rotation-circle results are copied into
					// the existing arrays. The Position and Normal assignments below pass the
					// results' arrays themselves.
					settings.ArtifactCenter.CopyTo(m_sphereCenter, 0);
					settings.StemVector.CopyTo(m_sphereVector, 0);
					m_sphereRadius = settings.ArtifactRadius;

					m_motion.m_moveSpeed = settings.FeedRate;
					m_motion.m_prehit = settings.Prehit;

					this.ClearancePlaneHeight = settings.SafeHeight;
					m_RotaryABC = settings.RotaryABC;
					this.WorkOffset = new WorkOffsets();
					this.WorkOffset.gName = settings.UsedWorkOffset;

					// The stored angle list replaces the current one. Its order then sets the
					// probing order and the order of the centre points in later computations.
					m_wristCalAngleList.Clear();
					for (int i = 0; i < settings.Positions.Length; i++)
					{
						m_wristCalAngleList.Add(settings.Positions[i]);
					}
					this.NumPointsPerSphere = settings.PointsPerSphere;

					results.RotateCenter.CopyTo(m_circleCenter, 0);
					m_actual.Position = results.RotateCenter;

					results.RotateVector.CopyTo(m_planeNormal, 0);
					m_actual.Normal = results.RotateVector;

					m_actual.Radius = results.RotateRadius;

					List<TipObject> tips = Core.TipManager.GetAllWristTips();
					// GetAllWristTips gives only WristHead tips (Wrist is another name of it), so every
					// slot gets an entry.
					m_calData = new TipCalData[tips.Count];
					for (int i = 0; i < tips.Count; i++)
					{
						// Tips that are not of the WristHead type are skipped, and their m_calData
						// slot stays null.
						if (tips[i].TipCalType != CalType.WristHead)
						{
							continue;
						}

						m_calData[i] = new TipCalData();
						m_calData[i].TipAngle = tips[i].AngleLocation;
						// The angle is set separately above because CreateCalibrationDataFromTip
						// does not copy it. That method also leaves MeasuredTipRadius at its
						// initial value.
						CreateCalibrationDataFromTip(ref m_calData[i], tips[i]);
					}
					DataReady = true;
                }
                else return false;
            }
            catch (Exception e)
            {
                Bugout.CreateException(e);
                Bugout.WriteException(e);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies the first len values of row dim of a 2-D array into target. len must not exceed
        /// the target length or the row length.
        /// </summary>
        private void CopyData(double[,] source, int dim, int len, ref double[] target)
        {
            for (int i = 0; i < len; i++)
            {
                target[i] = source[dim, i];
            }
        }

        /// <summary>
        /// CopyData
        /// </summary>
        /// <param name="source">length 3 array</param>
        /// <param name="target"></param>
        /// <param name="dim"></param>
        /// <param name="len"></param>
        private void CopyData(double[] source, ref double[,] target, int dim, int len)
        {
            for (int i = 0; i < len; i++)
            {
                target[dim, i] = source[i];
            }
        }

        public void ClearCalibration()
        {
            // This resets the calibration to what is saved in the wrist file, not to empty.
            // DataReady is cleared only when that reload fails.
            bool loadOK = LoadCalibrationData();
            if (!loadOK)
                DataReady = false;
            Status = CommandStatus.Unexecuted;
        }

        private void CreateTipFromCalibrationData(ref TipObject tip, NCLiteCore.Commands.CalibrationCommand.CommandWristHeadCalibration.TipCalData data)
        {
            // The artifact arrays and the rotary angles are assigned by reference, so every tip
            // built here shares the same arrays with this command.
            tip.ArtifactCenter = this.m_sphereCenter;
            tip.ArtifactRadius = this.m_sphereRadius;
            tip.ArtifactVector = this.m_sphereVector;

            tip.Axial_Error = data.axialError;
            tip.CalibrationTime = this.m_calTime;
            tip.Radius_Measured = data.MeasuredTipRadius;
            tip.FormError = data.formError;
            tip.Probe_Offset_Nominal = data.MeasuredOffset;
            tip.Probe_Offset_Measured = data.MeasuredOffset;
            tip.Radial_Error = data.radialError;
            tip.RotaryABC = this.m_RotaryABC;
            tip.Tangential_Error = data.tangentialError;
            tip.TipCalType = CalType.WristHead;
            tip.UsedWorkoffset = this.m_workOffset.gName;
            tip.NumberOfMeasuredPoints = this.NumPointsPerSphere;
        }

        /// <summary>
        /// Copies a stored tip's results into a TipCalData entry. The tip angle and measured tip
        /// radius are not copied and must be set by the caller.
        /// </summary>
        private void CreateCalibrationDataFromTip(ref TipCalData data, TipObject tip)
        {
            data.NumberOfMeasuredPoints = tip.NumberOfMeasuredPoints;
            data.formError = tip.FormError;
            data.axialError = tip.Axial_Error;
            data.radialError = tip.Radial_Error;
            data.tangentialError = tip.Tangential_Error;
            data.NominalOffset = tip.Probe_Offset_Nominal;
            data.MeasuredOffset = tip.Probe_Offset_Measured;
            data.calTime = tip.CalibrationTime;
            data.MeasuredLength = tip.TipLengthCenter; 
        }

        public void StoreResultsToProbeObject()
        {
            // Keeps the calibrated tip as it was before the loop, so that it can be added back to
            // the manager after all the wrist tips.
            TipManager tipMgr = NCLiteCore.Core.TipManager;
            TipObject active = tipMgr.GetCalibratedTip();
            // Every entry of m_calData must be non-null, as it is after BuildExecutionQueue. A
            // wrist tip at each angle is reused if one exists, and otherwise created.
            for (int i = 0; i < m_calData.Length; i++)
            {
                TipObject data = tipMgr.GetWristTip(m_calData[i].TipAngle);
                if (data == null)
                {
                    data = new TipObject(tipMgr, m_calData[i].TipAngle);
                }
                this.CreateTipFromCalibrationData(ref data, m_calData[i]);
                tipMgr.AddTipObject(data);
            }

            tipMgr.AddTipObject(active);
            // Writes all tips, updated and new, to the probe file. This makes the results persist
            // beyond this command.
            tipMgr.SaveProbeFile();
        }

        /// <summary>
        /// Builds a frame on the fitted circle. Z is the plane normal and X points from the circle
        /// centre toward the first sphere centre. Each centre's Z in that frame is its axial
        /// error, and its planar radius minus the fit radius is its radial error.
        /// </summary>
        void ComputeWristErrors(double[] origin, double[] baseSphereCenter, double[] zAxis, double fitRadius, ref CommandPointBuffer centerPointBuffer)
        {
            Bugout.WriteFile(DebugLevels.debugDetails, "**************Tangential Error Output**************", false);
            Bugout.WriteFile(DebugLevels.debugDetails, "Parameters", false);
            Bugout.WriteFile(DebugLevels.debugDetails, "Circle Center: {0}", origin);
            Bugout.WriteFile(DebugLevels.debugDetails, "Z Axis: {0}", zAxis);
            Bugout.WriteFile(DebugLevels.debugDetails, "Circle Radius: {0}", fitRadius);
            NCLiteCore.MathRoutines.Transform trans = new NCLiteCore.MathRoutines.Transform();
            double[] xAxis = new double[3];


            // X starts as the difference between the circle centre and the first sphere centre. It
            // is projected into the circle plane and normalised so that it is exactly
            // perpendicular to Z.
            NCMath.vminus(3, origin, baseSphereCenter, ref xAxis);
            Bugout.WriteFile(DebugLevels.debugDetails, "3D X axis: {0}", xAxis);
            NCMath.VectorProjectPlane(zAxis, xAxis, ref xAxis);
            NCMath.normalize(3, ref xAxis);
            Bugout.WriteFile(DebugLevels.debugDetails, "Projected X axis for transform: {0}", xAxis);

            double[] yAxis = new double[3];
            // Y = Z × X completes a right-handed frame with its origin at the fitted circle
            // centre.
            NCMath.cross(zAxis, xAxis, ref yAxis);
            NCMath.normalize(3, ref yAxis);

            trans.Set(origin, xAxis, yAxis, zAxis);

            double[] center = new double[3];
            double angleOffset = 0.0;
            double lastAngleLocation = 0.0;
            int cwOrCCW = m_isClockwise ? -1 : 1;
            double[] temp = new double[3];
            double[] transTemp = new double[3];
            // Centre point i is matched to wrist angle i. The buffer order must therefore follow
            // m_wristCalAngleList, and every listed angle needs a TipCalData entry.
            for (int i = 0; i < centerPointBuffer.NumberPoints; i++)
            {
                centerPointBuffer.GetUncompedPoint(i, ref temp);
                Bugout.WriteFile(DebugLevels.debugDetails, "Center Point No.{0}", i + 1);
                Bugout.WriteFile(DebugLevels.debugDetails, "3D Point (no comp): {0}", temp);
                TipCalData data = GetTipCalData(m_wristCalAngleList[i]);
                trans.aaforw(true, temp, ref transTemp);
                Bugout.WriteFile(DebugLevels.debugDetails, "3D Point transformed: {0}", transTemp);
                // Example: a transformed centre at (10.02, 0.01, 0.003) with fitRadius 10 gives an
                // axial error of 0.003 and a radial error of about 0.02.
                data.axialError = transTemp[2];
                Bugout.WriteFile(DebugLevels.debugDetails, "Axial Error from transformed Point: {0}", data.axialError);

                data.radialError = NCMath.Length(2, transTemp) - fitRadius;
                Bugout.WriteFile(DebugLevels.debugDetails, "Radial Error from transformed 2D Point: {0}", data.radialError);

                // The measured offset is the difference between this sphere centre and the
                // artifact centre. Its length becomes the measured tip length.
                NCMath.vminus(3, temp, m_sphereCenter, ref center);
                center.CopyTo(data.MeasuredOffset, 0);

                Bugout.WriteFile(DebugLevels.debugDetails, "3D Offset: {0}", center);
                // Writes through m_calData[i] rather than data. The two are the same entry only
                // when m_calData follows the angle-list order.
                this.m_calData[i].MeasuredLength = NCMath.Length(3, center);

                double[] transTemp2D = new double[3];
                transTemp.CopyTo(transTemp2D, 0);
                NCMath.normalize(3, ref transTemp2D);

                // The first centre was used to build X, so its projection lies on the X axis. Its
                // in-plane angle then becomes the reference, and the first tip angle is kept in
                // lastAngleLocation for all later positions.
                if (i == 0)
                {
                    lastAngleLocation = data.TipAngle;
                    angleOffset = NCMath.MapAngleMinus180To180(NCMath.DAtan2(transTemp2D[1], transTemp2D[0]))
                                    + lastAngleLocation; // counterClockwise angle + tip's angle = clockwise angle no matter how tip stands 
                    angleOffset = NCMath.MapAngleMinus180To180(angleOffset);
                    data.tangentialError = angleOffset - NCMath.MapAngleMinus180To180(lastAngleLocation);
                    Bugout.WriteFile(DebugLevels.debugDetails, "First position is referenced position and is always 0.", false);
                }
                else
                {
                    // Gives the expected angle from the first tip's angle and the commanded step,
                    // with the step's sign flipped for a clockwise axis. Example: first tip at 0,
                    // this tip at 90, clockwise (-1): the expected angle is -90.
                    double angleDelt = (data.TipAngle - lastAngleLocation) * cwOrCCW + lastAngleLocation;//To values will not exceed 180 or below -180 by limit in SD
                    angleDelt = NCMath.MapAngleMinus180To180(angleDelt);

                    double angleFromTransformed = NCMath.MapAngleMinus180To180(NCMath.DAtan2(transTemp2D[1], transTemp2D[0]))//counterClockwise angle
                                                    + lastAngleLocation; // counterClockwise angle + tip's angle = clockwise angle no matter how tip stands
                    angleFromTransformed = NCMath.MapAngleMinus180To180(angleFromTransformed);

                    // Continuing the example: a measured angle of -89.9 gives (-89.9 - -90) × -1 =
                    // -0.1.
                    data.tangentialError = (angleFromTransformed - angleDelt) * cwOrCCW;
                }
                Bugout.WriteFile(DebugLevels.debugDetails, "Tangential Error From Transformed 2D Vector: {0}", data.tangentialError);
            }
        }

        bool ComputeWristVectorAndCenter(CommandPointBuffer centerPointBufferDefault)
        {
            // The face is derived from the wrist axis ID by a fixed offset, so that DetermineAxes
            // picks this wrist's axes. SetLearnClearancePlane at the end sets the face back from
            // the table axis.
            m_face = (MeasurementFace)((int)m_axisID - 6);

            DetermineAxes();


            // A unit vector along the third axis. It is used only to choose the sign of the fitted
            // plane normal.
            double[] normalVector = new double[3];
            normalVector[m_major] = normalVector[m_minor] = 0.0;
            normalVector[m_third] = 1.0;

            // Loads the sphere centres into the fitting routines. FitPlane then works on that
            // loaded data, so this call has to come first.
            centerPointBufferDefault.TransferBuffer3D(false);

            double dummyStdDev;
            int result = NCMath.FitPlane(ref m_circleCenter, ref m_planeNormal, out dummyStdDev);
            if (result != 0)
            {
                AddError(ErrorLevel.Serious, FailureReason.InsufficientData);
                return false;
            }

            // Flips the fitted normal if it points away from the third axis, which keeps its
            // direction consistent from run to run.
            if (NCMath.dot(3, normalVector, m_planeNormal) < 0.0)
                NCMath.dscale(3, -1.0, ref m_planeNormal);

            NCMath.normalize(3, ref this.m_planeNormal);

            m_actual.Normal = m_planeNormal;
            NCLiteCore.MathRoutines.Transform trans = new NCLiteCore.MathRoutines.Transform();
            // Builds a transform into the circle plane, so the centres can be fitted in 2-D on
            // their first two coordinates.
            trans.NewMat(m_planeNormal, m_circleCenter, 2);
            trans.BuildMat(m_majorAxis, 2);
            CommandPointBuffer pointBuffer = new CommandPointBuffer();
            double[] temp = new double[3];
            double[] temp2 = new double[3];
            double[] temp3 = new double[3];
            
            for ( int i = 0; i < centerPointBufferDefault.NumberPoints; i++)
            {
                centerPointBufferDefault.GetUncompedPoint(i, ref temp);
                trans.aaforw(true, temp, ref temp2);
                // Only the position matters for the circle fit. The same zero array is passed for
                // both vector arguments.
                pointBuffer.AddPoint(temp2, temp3, temp3, m_tip);
            }
            pointBuffer.TransferBuffer2D(false, 0, 1, 2);

            double fitRadius;
            double fitError;
            double x;
            double y;
            result = NCMath.FitCircle(out x, out y, out fitRadius, out fitError);

            if (result != 0)                  // Got an error
            {
                AddError(ErrorLevel.Serious, FailureReason.InsufficientData);
                return false;
            }
            double[] result3D = new double[3];
            result3D[0] = x;
            result3D[1] = y;
            result3D[2] = 0.0;
            double[] trueResult = new double[3];
            // The 2-D circle centre, at plane height 0, is transformed back to machine
            // coordinates. It replaces the point that FitPlane returned.
            trans.aaback(true, result3D, ref trueResult);
            trueResult.CopyTo(m_circleCenter, 0);
            Bugout.WriteFile(DebugLevels.debugDetails, "[WristHead Cal]Wrist Center from Fit2DCircle: {0}", m_circleCenter);

            m_actual.Position = m_circleCenter;
            m_actual.Radius = fitRadius;

            double[] baseSphereCenter = new double[3];
            // The first centre in the buffer, which belongs to the first wrist angle, sets the X
            // direction used by the error frame.
            centerPointBufferDefault.GetUncompedPoint(0, ref baseSphereCenter);
            ComputeWristErrors(m_circleCenter, baseSphereCenter, m_planeNormal, fitRadius, ref centerPointBufferDefault );
            // Restores the face and axes that were changed at the start of this method.
            this.SetLearnClearancePlane();
            return true;
        }

        bool ComputeSphereCenters(ref CommandPointBuffer centerPointBuffer)
        {
            double radSq;
            double calError;
            double[] center = new double[3];
            Int32 numPts;
            Int32 i = 0;
            Int32 offset = 0;

            // Surface points
            m_calTime = DateTime.Now;
            foreach(double angle in WristAngleList)
            {
                // Each listed angle must have an entry in m_calData, or the writes below fail on
                // null.
                TipCalData data=GetTipCalData(angle);
                TipObject tip = probeObject.GetWristTip(angle);
                if (tip == null)
                {
                    tip = new TipObject(probeObject, angle);
                }
                numPts = m_numPointsPerSphere;
                // The count is the same for every angle, so fewer than 4 points skips every angle.
                // In that case no centres are added and the method still returns true.
                if (numPts < 4)
                {
                    i++;
                    continue;
                }

                // Fits the block of points for this angle, found by offset and numPts, without tip
                // compensation.
                m_pointBuffer.TransferBuffer3D(false, offset, numPts);
                int result=NCMath.FitSphere(ref center, out radSq, out calError);
                if (result != 0)
                {
                    AddError(ErrorLevel.Serious, FailureReason.InsufficientData);
                    return false;
                }

                // The measured tip radius is the fitted value minus the artifact radius. Example:
                // 12.5 fitted against a 10 artifact gives 2.5.
                tip.Radius_Measured = radSq - m_sphereRadius;
                data.MeasuredTipRadius = radSq - m_sphereRadius;

                double[] temp = new double[3];
                double[] comp = new double[3];
                // Each point is compensated along the unit vector between the first-fit centre and
                // that point. The second fit below then uses the compensated points.
                for (int j = 0; j < numPts; j++)
                {
                    int jj = j + offset;
                    m_pointBuffer.GetUncompedPoint(jj, ref comp);
                    NCMath.vminus(3, center, comp, ref temp);
                    NCMath.normalize(3, ref temp);
                    m_pointBuffer.CompensatePoint(jj, temp);
                }

                m_pointBuffer.TransferBuffer3D(true, offset, numPts);
                if (NCMath.FitSphere(ref center, out radSq, out calError) != 0)
                {
                    AddError(ErrorLevel.Serious, FailureReason.InsufficientData);
                    return false;
                }


                // The form error comes from the second fit. The centre added to the centre buffer
                // also comes from that fit.
                data.formError = calError;
                tip.FormError = calError;
                data.calTime = m_calTime;
                double[] _tip = new double[3];
                centerPointBuffer.AddPoint(center, _tip, _tip, tip);
                // Moves to the next angle's block in the point buffer.
                offset += numPts;
                i++;
            }
            return true;
        }

        public override bool ComputeGeometry(bool learning)
        {
            if (NCLiteCore.Core.SpecialDebug())
            {
                // In special debug mode, the raw probe points are written to a file before any
                // fitting.
                CreatePointBufferOutput(@"\HeadCalibPts.txt");
            }

            CommandPointBuffer centerPointBuffer = new CommandPointBuffer();
            // If either step fails, false is returned and DataReady is not set; the failure is
            // also reported through AddError.
            if (!ComputeSphereCenters(ref centerPointBuffer))
                return false;
            // Sphere centres must be computed first, because this step fits the plane and circle
            // through the centre buffer filled above.
            if (!ComputeWristVectorAndCenter(centerPointBuffer))
                return false;
            DataReady=true;
            return true;
        }

        bool GetTheOffsets0_90Angles(ref double[] offsets0, ref double[] offsets1)
        {
            bool isOK = false;
            double angle = 0.0;
            // Needs entries at 0 and at 90, or at -90 if 90 is missing. If either is absent, the
            // output arrays stay unchanged and false is returned.
            TipCalData data0 = GetTipCalData(angle);
            TipCalData data90 = GetTipCalData(angle + 90.0);
            if (data0 != null)
            {
                if (data90 == null)//if we do not find the tip in probe dictionary
                {
                    data90 = GetTipCalData(angle - 90.0);//use the other decimal of tip
                }
                if (data90 != null)
                {
                    data0.MeasuredOffset.CopyTo(offsets0, 0);
                    data90.MeasuredOffset.CopyTo(offsets1, 0);
                    isOK = true;
                }
            }
            return isOK;
        }

        /// <summary>
        /// Returns a length 3 array
        /// </summary>
        /// <returns></returns>
        public double[] ComputeTheOffsetsWith0_90Angles()
        {
            double[] thePivotOffsets = new double[3];
            double[] offsets0 = new double[3];
            double[] offsets1 = new double[3];

            // If the 0 and 90 offsets are not both available, the returned array stays all zeros.
            bool isOk = GetTheOffsets0_90Angles(ref offsets0, ref offsets1);
            if (isOk)
            {
                TipManager theTipManager = NCLiteCore.Core.TipManager;
                theTipManager.ComputeThePivotOffsetsWith0_90Angles( offsets0, offsets1 ).CopyTo(thePivotOffsets,0);
            }
            return thePivotOffsets;
        }

        public double[] SphereToolCenter
        {
            get
            {
                // The getters return copies, so callers cannot change the stored arrays through
                // them. The setters copy into the existing arrays, so the value may have at most 3
                // elements.
                double[] arr = new double[3];
                m_sphereCenter.CopyTo(arr, 0);
                return arr;
            }
            set
            {
                value.CopyTo(m_sphereCenter, 0);
            }
        }

        public double[] SphereToolVector
        {
            get
            {
                double[] arr = new double[3];
                m_sphereVector.CopyTo(arr, 0);
                return arr;
            }
            set
            {
                value.CopyTo(m_sphereVector, 0);
            }
        }

        public double[] SphereToolTableAngles
        {
            get
            {
                double[] arr = new double[3];
                m_RotaryABC.CopyTo(arr, 0);
                return arr;
            }
            set
            {
                value.CopyTo(m_RotaryABC, 0);
            }
        }

        public double SphereToolRadius
        {
            get
            {
                return m_sphereRadius;
            }
            set
            {
                m_sphereRadius = value;
            }
        }


        public List<double> WristAngleList
        {
            get
            {
                // Returns the live list, so changes made by a caller affect the probing order. The
                // setter instead stores a copy of what it is given.
                return m_wristCalAngleList;
            }
            set
            {
                m_wristCalAngleList = new List<double>();
                foreach (double data in value)
                {
                    m_wristCalAngleList.Add(data);
                }
            }
        }

        public int NumPointsPerSphere
        {
            get
            {
                return m_numPointsPerSphere;
            }
            set
            {
                m_numPointsPerSphere = value;
            }
        }

        public MachineAxesEnum AxisID
        {
            get
            {
                return m_axisID;
            }
            set
            {
                m_axisID = value;
            }
        }

        public int NumWristAngles
        {
            get
            {
                return m_wristCalAngleList.Count;
            }
        }

        public override string FinalGuideMessage
        {
            get
            {
                return GlobalResource.StringRes.MSG_GO_MEASURE_EXECUTE;
            }
        }

        public override bool StartLearn()
        {
            CommonStartLearn();
            m_currentLearnPoint = 0;
            m_totalLearnPoints = 0;
            return true;
        }

        /// <summary>
        /// For command didn't have table part
        /// </summary>
        /// <returns></returns>
        public override bool LearnMeasure()
        {
            // Learning here simply resets the learn counters and runs the full measurement with
            // suspend set. The result of Execute is not passed on.
            StartLearn();
            Execute(true);
            return true;
        }

        public override void CopyLearnedToNominal()
        {

        }

        public override CommandTestFailure TestParameters(CommandTestStage stage)
        {
            // Stops at the first failing check: the prehit is tested first, then the clearance
            // plane.
            CommandTestFailure where = base.TestPrehit();
            if (where != CommandTestFailure.Okay) return where;

            where = TestClearancePlane(stage);
            if (where != CommandTestFailure.Okay) return where;

            return where;
        }

        public DateTime CalibrateTime
        {
            get
            {
                return m_calTime;
            }
        }

        public void SaveCalibrationData()
        {
            try
            {
                NCLiteCore.Schema.Wrist.WristCalDataProvider provider = new NCLiteCore.Schema.Wrist.WristCalDataProvider();
                // The result of LoadFile is ignored, so saving goes ahead even if no file could be
                // loaded.
                provider.LoadFile();
                provider.SetTableInfo(AxisID, spindleType, this);
                string Path = Utilities.NCGUtility.PublicDocPath + HelperLib.Constant.ConstantDef.PCD_CALIBRATION_WRIST_FILE;
                // Saved under the public documents path. A statistics copy goes to the calibration
                // statistics location, and the provider is then handed to the tip manager.
                provider.SaveFile(Path);

                ReportManager RM = NCLiteCore.Core.ReportManager;
                provider.SaveStatisticsFile( RM.get_StatCalibrationFilePath( HelperLib.Constant.ConstantDef.PCD_CALIBRATION_WRIST_FILE ) );

                TipManager tipMgr = NCLiteCore.Core.TipManager;
                if (tipMgr != null)
                {
                    tipMgr.WristProvider = provider;
                }
            }
            catch (Exception e)
            {
                Bugout.CreateException(e);
                Bugout.WriteException(e);
            }
        }

        public override void SetLearnClearancePlane()
        {
            DetermineFace();
            DetermineAxes();

            m_useClearancePlane = true;
        }

        public override void SetPartTransform() { this.SetPartTransformAsNone(); }

        public override void SetProbeTipInWristAngle() { }
        public override bool Learn(int step)
        {
            return false;
        }

        public override bool Compute(bool learning)
        {
            bool ok = false;
            // While the command is executing, nothing is computed until the buffer holds every
            // point. Example: 4 points × 5 angles = 20.
            if (m_status == CommandStatus.Executing)
                if (m_numPointsInBuffer < m_numPointsPerSphere * m_wristCalAngleList.Count)
                    return false;
            ok = ComputeGeometry(learning);
            m_status = ok ? CommandStatus.Completed : CommandStatus.Failed;
            // The buffer is cleared after success and after failure alike, so a failed run must
            // probe every point again.
            m_numPointsInBuffer = 0;
            m_pointBuffer.Reset();
            return ok;
        }

        private void DetermineFace()
        {
            MachineManager MachineManager = NCLiteCore.Core.MachineManager;
            // The measurement face comes from the machine's table axis index, and the clearance
            // plane takes the same face.
            m_face = (MeasurementFace)MachineManager.GetTableAxisIndex();
            m_clearancePlane.Face = m_face;
        }

        public override bool BuildExecutionQueue(bool suspendAfter, bool finding)
        {
            TipManager tipMgr = NCLiteCore.Core.TipManager;
            // Takes a fresh clone of the tip manager, so this run's tip lookups see its current
            // state.
            probeObject = tipMgr.Clone();

            this.DetermineFace();
            this.DetermineAxes();

            if (suspendAfter)
                InitializeLastPosition();

            int reqID1 = -1;
            int reqID2 = -1;

            // The plane in which tip offsets are rotated is derived from the wrist axis ID by the
            // same fixed offset used in ComputeWristVectorAndCenter.
            int tipPlane = (int)(m_axisID) - 6;
            m_isClockwise = Core.MachineManager.IsRotInClockWise(m_axisID);

            // -1 for a clockwise wrist axis and +1 otherwise. It flips the sign of every angle
            // step used to rotate offsets.
            int cwOrCCW = m_isClockwise ? -1 : 1;
			int numData = m_wristCalAngleList.Count;

            m_tip = NCLiteCore.Core.TipManager.GetCurrentOrientationTip();

            if (!GetCurrentPosition(true, false, ref m_startPoint))
                return false;

            double[] pos = new double[3];
            double[] v = new double[3];
            double[] temp = new double[3];
            double[] temp2 = new double[3];
            double[] center = new double[3];
            double[] ball = new double[3];
            double[] norm = new double[3];

            this.SphereToolCenter.CopyTo(center, 0);
            m_thirdAxis.CopyTo(norm, 0);

            GetCurrentPosition(true, true, ref pos);
            SetLastCommandPostion(pos);

            double tipRadius = probeObject.DefinedTipRadius;
            double[] tipOffset = new double[3];
            probeObject.GetCalibratedTip().Probe_Offset.CopyTo(tipOffset, 0);
            double tipAngle = probeObject.GetCalibratedTip().AngleLocation;

            // Rebuilt with one entry per wrist angle, in list order. The later computations rely
            // on this order.
            m_calData = new TipCalData[WristAngleList.Count];
            // +1 when the clearance plane is above the artifact centre along the third axis, and
            // -1 when it is below.
            int tipDirection = (this.ClearancePlaneHeight > this.SphereToolCenter[m_third] ? 1 : -1);
            for (int i = 0; i < WristAngleList.Count; i++)
            {
                m_calData[i] = new TipCalData();
                double angle = WristAngleList[i];
                m_calData[i].TipAngle = angle;
                
                int angleDiff = 0;
                TipObject tip = probeObject.GetTip(angle, CalType.WristHead, ref angleDiff);
                if (tip == null)
                {
                    tip = new TipObject(probeObject, angle, false);
                }

                tip.TipCalType = CalType.WristHead;
				tip.NumberOfMeasuredPoints = NumPointsPerSphere;
                m_calData[i].NumberOfMeasuredPoints = NumPointsPerSphere;

                double[] forOffset = new double[3];
                double angleDelt = angle - tipAngle;//To values will not exceed 180 or below -180 by limit in SD
                // The calibrated tip's offset is rotated by the angle step. Example: calibrated at
                // 0, target 90, clockwise: the offset is rotated by -90.
                NCLiteCore.MathRoutines.NCMath.RotateVector2D(tipPlane, tipOffset, angleDelt * cwOrCCW, ref forOffset);
                tip.Probe_Offset_Nominal = forOffset;
                tip.Radius_Nominal = tipRadius;
                forOffset.CopyTo(m_calData[i].NominalOffset, 0);
                m_tip = tip;
                int reqID = -1;

                int clearanceAxis = (int)m_clearAxis;
                // True when the start point is on the artifact side of the clearance plane. In
                // that case a single-axis move brings it to the plane height plus this tip's
                // nominal offset along that axis.
                bool clearanceOk = (tipDirection > 0 ? m_startPoint[clearanceAxis] < m_clearancePlane.Height :
                                                    m_startPoint[clearanceAxis] > m_clearancePlane.Height);

                if (clearanceOk)
                {
                    double newStart = m_clearancePlane.Height + m_calData[i].NominalOffset[clearanceAxis];
                    reqID = CreateOneAxisMoveRequest(this.m_clearAxis, newStart);
                    // reqID1 keeps the first request created, so the queue runs from there to the
                    // suspend request.
                    if (reqID1 < 0) reqID1 = reqID;
                    m_startPoint[clearanceAxis] = newStart;
                }

                reqID = CreateMoveWristRequest(m_axisID, angle);
                if (reqID1 < 0) reqID1 = reqID;

                pos = GetLastMovePostionInFeature();
                // Approach distance: 1.5 artifact radii plus prehit plus tip radius. Example:
                // radius 10, prehit 2, tip 1.5 gives 18.5 from the artifact centre along the tip
                // normal.
                double ballDist = this.SphereToolRadius * 1.5 + PrehitDistance + m_tip.TipRadius;
                //Build a new pos which can ensure the collision test success,at least at this pos the base probe of WH tip would not touch the ball.
                double[] startPos = new double[3];
                double[] projectedStartPos = new double[3];
                NCMath.delta(SphereToolCenter, ballDist, m_tip.NormalVector, ref startPos);
                // The approach point is moved into the plane through the current position that is
                // perpendicular to the tip normal. The approach then stays at the current height
                // along that normal.
                NCMath.PointProjectPlane(startPos, m_tip.NormalVector, pos, ref projectedStartPos);//project onto collide to ensure the collision does not happen at current pos

                CreateMoveRequest(projectedStartPos,
                    GlobalResource.StringRes.MSG_SPHERE_CENTER, GlobalResource.StringRes.TIP_SPHERE);

                projectedStartPos.CopyTo(pos, 0);

                // probe orientation
                double[] invector = this.SphereToolVector;
                NCMath.normalize(3, ref invector);
                Utilities.MachineDefinition.SphereTool sphere = new Utilities.MachineDefinition.SphereTool(SphereToolCenter, invector, SphereToolRadius);

                // Queues this angle's sphere probing moves starting from pos, and pos is then read
                // back as the last queued move.
                BuildExecutionQueueSphereForWristHeadCalibration(m_numPointsPerSphere, sphere, m_tip, ref pos, true);

                pos = GetLastMovePostionInFeature();

                // The next angle's clearance check starts from the last probing position with this
                // angle's nominal offset removed.
                NCMath.delta(pos, -1.0, m_calData[i].NominalOffset, ref temp);
                temp.CopyTo(m_startPoint, 0);
            }
            reqID2 = CreateSuspendRequest();
            // Runs every queued request from the first retract or wrist move through to the
            // suspend request.
            ExecuteQueue(reqID1, reqID2, CommandStatus.Executing, true);
            return true;
        }

        protected override CommandTestFailure TestClearancePlane(CommandTestStage stage)
        {
            return base.TestClearancePlane(stage);
        }

        public override bool ClearanceHeightOkay(bool learning)
        {
            bool IsOkay = true;
            TipManager tipMgr = NCLiteCore.Core.TipManager;
            TipObject tip = NCLiteCore.Core.TipManager.GetCurrentOrientationTip();
            int tipDirection = (this.ClearancePlaneHeight > this.SphereToolCenter[m_third] ? 1 : -1);
            // Required height: artifact centre plus artifact radius, m_tip's measured radius and
            // prehit, on the side of the clearance plane. Example: 100 + 12.5 + 3 + 2 = 117.5.
            double ClaPlaneHeight = this.SphereToolCenter[m_third] + (tipDirection * (this.SphereToolRadius + m_tip.Radius_Measured + m_motion.m_prehit));
            foreach (double angle in WristAngleList)
            {
                tip = tipMgr.GetSpecificOrientationTip(angle);
                // Each angle adds its tip's offset along the third axis. In the example, an offset
                // of 20 gives 137.5, so a clearance plane at 130 fails. The check stops at the
                // first failure.
                double testPlane = ClaPlaneHeight + (tipDirection * Math.Abs(tip.Probe_Offset[m_third]));
                bool violation = (tipDirection > 0 ? ClearancePlaneHeight < testPlane : ClearancePlaneHeight > testPlane);
                if (violation)
                {
                    IsOkay = false;
                    break;
                }
            }
            return IsOkay;
        }

        public override bool Execute(bool suspend)
        {
            MachineManager manager = NCLiteCore.Core.MachineManager;
            // A work offset named with the counter constant uses all-zero axes. Other names longer
            // than one character are read from the machine, and any other name makes Execute
            // return false without queuing.
            if (m_workOffset.gName == GlobalConstParameters.ConstCounter)
            {
                m_workOffset.gAxes.ZeroAll();
            }
            else if (m_workOffset.gName.Length > 1)
            {
                manager.GetMachineWorkOffset(m_workOffset.gName, ref m_workOffset.gAxes);
            }
            else
            {
                return false;
            }
            return BuildExecutionQueue(suspend, false);
        }

        public override Command Clone()
        {
            ProgramsManager programsManager = NCLiteCore.Core.ProgramsManager;
            // The clone is built by the programs manager from the command type and tip alone. None
            // of this object's calibration fields are passed to it.
            return programsManager.CreateCommand(Type, false, false, m_tip);
        }
    }

}
