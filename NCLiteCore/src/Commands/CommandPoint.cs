/*
 * Measures one point on a part and reports its position. The learn phase runs either as a manual
 * measure request (StartLearn) or as a move followed by a prehit probe back toward the first hit
 * (LearnMeasure), and Execute builds the normal move-measure queue. When a point lands in the
 * point buffer, Compute calls ComputeGeometry, which compensates buffer point 0 along the nominal
 * normal, maps it into part coordinates as the actual position, and then steps the status from
 * Learning to LearnsMeasured to Measured. The flag m_setStatusDone decides whether Compute may
 * change the status. Save, Load and XmlOutput persist the nominal position and write per-axis
 * location results.
 */
using System;
using System.Xml;


using Kinematics;

using Utilities;

using PCDTypes = Garrolor.Software.NCGage.HelperLib.PCDObjectTypes;
using NCLiteCore.MathRoutines;
using NCLiteCore.Features;

namespace NCLiteCore.Commands
{
	/// <summary>
	/// 
	///  This command measures a single point.
	/// 
	/// </summary>
	public class CommandPoint : CommandFeature
	{
		/// <summary>
		/// When false, Compute still fills in the actual position but leaves m_status alone.
		/// StartLearn clears it so the first learned hit only records geometry; LearnMeasure and
		/// BuildExecutionQueue set it again.
		/// </summary>
		protected bool m_setStatusDone = true;

		public CommandPoint(
			ref ExecuteManager.ExecuteManagerClass executeManager,
			int commandID,
			Utility.NC.Metrology.CommandType ctype,
			TipObject tip)
			: base(ref executeManager, commandID, tip)
		{
			m_categoryType = Utility.NC.Metrology.CommandType.CATEGORY_POINT;
			m_createdType = Utility.NC.Metrology.CommandType.CMD_POINT;

			m_nominal = new FeaturePoint();
			m_actual = new FeaturePoint();

			m_commandType = ctype;

			m_useAxisMeasurement = false;
			m_numPointsToMeasure = 1;
			m_numPointsInBuffer = 0;
			m_pointsPerLevel = 1;
			m_numLevels = 1;
			// A value of -1 means no learn point is pending. While it is 0 or more, Compute
			// returns true at once without reading the buffer.
			m_currentLearnPoint = -1;
			m_totalLearnPoints = 0;
			m_learningMessages = new string[1];
			m_learnPointType = new LearnPointType[1];
			// Must run after both one-element arrays exist, because it writes index 0 of each.
			InitGuideMessages();
		}

		/// <summary>
		///  initialize the guide messages.
		/// </summary>
		protected virtual void InitGuideMessages()
		{
			if (Core.ManualPoints())
			{
				m_learningMessages[0] = GlobalResource.StringRes.MSG_POINT_MEASURE;
				m_learnPointType[0] = LearnPointType.MANUAL;
			}
			else
			{
				m_learningMessages[0] = GlobalResource.StringRes.MSG_POINT_POSITION;
				m_learnPointType[0] = LearnPointType.DCC_WIZARD;
			}
		}

		/// <summary>
		/// 
		///  This method is called from the command wizard to begin learn
		/// 
		/// </summary>
		public override bool StartLearn()
		{
			// initialize the learn offset and part offset variables.
			GetLearnOffset();
			CommonStartLearn();

			m_totalLearnPoints = 1;
			double[] normal = new double[3];
			// No nominal direction is known at learn start, so the feature transform is built from
			// a zero vector.
			BuildFeatureTransform(normal);

			if (m_manualPoints)
			{
				// In manual mode one measure request is queued and run alone, with the same id as
				// start and end. In DCC mode nothing is queued here and LearnMeasure continues
				// once a point is taken.
				int step1 = CreateManualMeasureRequest(false);
				m_executeManager.Execute(step1, step1);
			}

			m_setStatusDone = false;
			m_status = CommandStatus.Learning;
			TriggerUI();

			return true;
		}

		/// <summary>
		/// 
		///  Called when a point has been measured
		/// 
		/// </summary>
		public override bool LearnMeasure()
		{
			// Clearing the learn counters and re-enabling status changes lets the next Compute
			// process the buffered point and move the status forward.
			m_currentLearnPoint = -1;
			m_totalLearnPoints = 0;
			m_setStatusDone = true;

			double[] normal = new double[3];
			BuildFeatureTransform(normal);

			// The first hit becomes the nominal position, so the following probe targets where the
			// operator actually touched.
			m_nominal.Position = m_actual.Position;

			double[] normNormal = NominalNormal;
			NCMath.normalize(3, ref normNormal);

			double[] ijkM = new double[3];

			// Converts the part-space nominal normal into feature coordinates; ijkM is used as the
			// probing direction.
			PartToFeature(false, normNormal, ref ijkM);

			// calculate the clearance plane for learn position and direction
			SetLearnClearancePlane();

			if (Core.ManualPoints())
			{
				m_numPointsInBuffer = 0;
				m_pointBuffer.Reset();
				m_learningStep = 1;

				// Manual path: the buffer is emptied and the normal queue is built with a suspend
				// at its end. If the queue cannot be built, LearnMeasure returns false and the
				// status is left unchanged.
				if (BuildExecutionQueue(true, false))
				{
					m_status = CommandStatus.Learning;
				}
				else
					return false;
			}
			else
			{
				double[] mNormalPosition = new double[3];
				double[] endPoint = new double[3];
				m_pointBuffer.GetUncompedPoint(0, ref mNormalPosition);
				// The uncompensated first hit is the start position. endPoint comes from
				// NCMath.delta applied to that position, the negated SearchDistance and ijkM, and
				// the prehit measure runs from the start to endPoint.
				NCMath.delta(mNormalPosition, -1.0 * SearchDistance, ijkM, ref endPoint);

				int id1 = CreateMoveRequest(mNormalPosition, string.Empty, string.Empty);

				int id2 = CreatePrehitMeasureRequest(
					mNormalPosition, endPoint,
					false, string.Empty, string.Empty);

				m_useClearancePlane = false;
				m_numPointsInBuffer = 0;
				m_pointBuffer.Reset();

				// Outside continuous measure, a suspend request becomes the queue end so the
				// machine halts after the probe hit.
				if (m_measMode != MeasurementMode.ContinuousMeasure)
					id2 = CreateSuspendRequest();

				ExecuteQueue(id1, id2, CommandStatus.LearnsMeasured, true);

				m_learningStep = 1;
				m_status = CommandStatus.Learning;
			}
			TriggerUI();

			return true;
		}

		/// <summary>
		/// 
		///  Test all user given input.
		/// 
		/// </summary>
		public override CommandTestFailure TestParameters(CommandTestStage stage)
		{
			// Returns the first failing check, prehit before clearance plane, or Pass when both
			// pass.
			CommandTestFailure testValue = TestPrehit();

			if (testValue != CommandTestFailure.Pass)
				return testValue;

			testValue = TestClearancePlane(stage);
			if (testValue != CommandTestFailure.Pass)
				return testValue;

			return testValue;
		}

		/// <summary>
		/// 
		///  Returns the safe height for this command.
		/// 
		/// </summary>
		public override double GetSafeHeight()
		{
			double[] ijkM = m_tip.NormalVector;
			MachineToPart(false, ijkM, ref ijkM);

			// Height is the nominal position projected on the part-space tip normal, plus tip
			// radius and prehit. Example: normal (0,0,1), nominal (10,20,5), radius 1, prehit 2
			// gives 5+1+2 = 8.
			double nXYZ = NCMath.dot(3, ijkM, m_nominal.Position);

			nXYZ += m_tip.Radius_Measured + m_motion.m_prehit;

			return nXYZ;
		}

		/// <summary>
		/// 
		///  Check to make sure that this command does not start above it's safe height.
		/// 
		/// </summary>
		public override bool ClearanceHeightOkay(bool learning)
		{
			// if not using the clearance height, then just exit.
			if (!m_useClearancePlane)
				return true;

			double[] ijkM = m_tip.NormalVector;
			MachineToPart(false, ijkM, ref ijkM);

			double nXYZ = NCMath.dot(3, ijkM, m_nominal.Position);
			nXYZ += m_tip.Radius_Measured + m_motion.m_prehit;

			// get the clearance plane
			FeaturePlane plane = new FeaturePlane();
			ProgramsManager progMgr = Core.ProgramsManager;
			progMgr.ClearancePlaneForCommand(this, ref plane);

			// Equal to the plane height still passes; only a strictly higher start marks the
			// feature invalid with a critical error.
			if (nXYZ > plane.Height)
			{
				m_status = CommandStatus.InvalidFeature;
				AddError(ErrorLevel.CRITICAL, FailureReason.FeatureIsAboveClearancePlane);
				return false;
			}
			return true;
		}

		/// <summary>
		/// 
		///  Calculate the clearance plane for the commands learn.
		/// 
		/// </summary>
		public override void SetLearnClearancePlane()
		{
			// get the clearance plane
			ProgramsManager progMgr = Core.ProgramsManager;
			progMgr.ClearancePlaneForCommand(this, ref m_clearancePlane);

			// Manual learning moves respect the clearance plane; DCC learning does not.
			if (Core.ManualPoints())
			{
				m_useClearancePlane = true;
			}
			else
			{
				m_useClearancePlane = false;
			}

			// m_third is the index of the normal-direction axis, cast straight to the machine axis
			// enum.
			m_clearAxis = (MachineAxesEnum)m_third;
		}

		public override Command Clone()
		{
			ProgramsManager progMgr = Core.ProgramsManager;
			// A new command of the same type is created through the programs manager, and then the
			// common state and nominal point are copied. The actual point is copied only after
			// execution, so a clone of an unexecuted command keeps its default actual.
			CommandFeature retValue = progMgr.CreateCommand(this.Type, false, false, m_tip) as CommandFeature;

			CloneCommand(retValue);

			retValue.NominalMeasurePoint = NominalMeasurePoint;

			if (IsExecuted)
				retValue.ActualMeasurePoint = ActualMeasurePoint;

			retValue.CloneReport(m_report);

			return retValue;
		}

		public override bool Learn(int step)
		{
			// Learn steps do nothing here; a point is learned entirely in StartLearn and
			// LearnMeasure.
			return true;
		}

		/// <summary>
		/// 
		///  Compute geometry for this command.
		/// 
		/// </summary>
		public override bool ComputeGeometry(bool learning)
		{
			double[] normalVector = NominalNormal;
			NCMath.normalize(3, ref normalVector);

			double[] ijk = new double[3];
			PartToFeature(false, normalVector, ref ijk);

			m_formError = 0;

			// Only buffer point 0 is used. It is compensated along the nominal normal expressed in
			// feature coordinates.
			m_pointBuffer.CompensatePoint(0, ijk);

			double[] xyz = new double[3];
			m_pointBuffer.GetCompedPoint(0, ref xyz);

			// The compensated point is in feature coordinates and is mapped back to part
			// coordinates before being stored. The actual normal is copied from the nominal, not
			// measured.
			FeatureToPart(true, xyz, ref xyz);

			m_actual.Position = xyz;
			m_actual.Normal = m_nominal.Normal;

			if (!learning)
				m_isMeasured = true;

			// While learning with no pending learn point, a start above the clearance plane fails
			// the compute.
			if (learning && m_currentLearnPoint < 0)
			{
				if (!ClearanceHeightOkay(true))
					return false;
			}

			return true;
		}

		/// <summary>
		/// 
		///  Compute geometry for this command.
		/// 
		/// </summary>
		public override bool Compute(bool learning)
		{
			// Returns false only when the buffer holds no point yet; both other branches return
			// true, even if the geometry failed.
			if (m_currentLearnPoint >= 0)
			{
				return true;
			}
			else if (m_numPointsInBuffer >= 1)
			{
				bool bRead = ComputeGeometry(learning);
				if (!bRead)
					m_status = CommandStatus.InvalidFeature;

				// During learning the buffer is kept, because LearnMeasure later reads point 0
				// uncompensated.
				if (!learning)
				{
					m_numPointsInBuffer = 0;
					m_pointBuffer.Reset();
				}

				if (m_setStatusDone && bRead)
				{
					// From Learning, the hit is copied to nominal. Continuous measure then goes to
					// LearnsMeasured and queues the run immediately; other modes end at Measured.
					// From LearnsMeasured the status becomes Measured, and continuous measure
					// copies the hit to nominal again.
					if (m_status == CommandStatus.Learning)
					{
						CopyLearnedToNominal();
						m_pointBuffer.Reset();

						if (m_measMode == MeasurementMode.ContinuousMeasure)
						{
							m_status = CommandStatus.LearnsMeasured;
							BuildExecutionQueue(true, false);
						}
						else
						{
							m_status = CommandStatus.Measured;
						}
					}
					else
						if (m_status == CommandStatus.LearnsMeasured)
						{
							if (m_measMode == MeasurementMode.ContinuousMeasure)
							{
								CopyLearnedToNominal();
							}

							m_status = CommandStatus.Measured;
						}
				}

				return true;
			}
			else
				return false;
		}

		public override void CopyLearnedToNominal()
		{
			//Snap if close
			m_nominal.Position = this.getSnapValue(m_actual.Position);
			// Position and normal are snapped, and the snapped normal sets both NominalNormal and
			// NominalDirection.
			NominalDirection = NominalNormal = getSnapVectorValue(ActualNormal);
		}

		/// <summary>
		/// 
		///  This method will build an execution queue that performs a normal
		///  point measurement operation.
		/// 
		/// </summary>
		public override bool BuildExecutionQueue(bool suspendAfter, bool finding)
		{
			if (suspendAfter)
				InitializeLastPosition();

			m_isMeasured = false;
			m_setStatusDone = true;

			// The constructor sets the count to 1, so this fails only if something else lowers it.
			if (m_numPointsToMeasure < 1)
			{
				AddError(ErrorLevel.CRITICAL, FailureReason.InvalidNumberPoints);
				return false;
			}

			if (finding)
			{
				m_learningStep = 1;
			}

			// Checked before any request is created, so a failure queues nothing.
			if (!ClearanceHeightOkay(false))
				return false;

			// The approach and retract distances come from the measured tip radius. Example:
			// radius 1, prehit 2 gives 3 and -1.
			double theSearchDistance = m_tip.Radius_Measured;

			double[] position = new double[3], normVectorM = new double[3];
			double[] endPointM = new double[3];

			// Order matters: the part transform, then the feature transform at the nominal point,
			// then the mapping of that point into feature coordinates, which depends on both
			// transforms.
			SetPartTransform();
			BuildFeatureTransform(this.NominalMeasurePoint);
			PartToFeature(true, this.NominalMeasurePoint, ref position);

			double[] normal = NominalNormal;
			NCMath.normalize(3, ref normal);

			double[] ijkM = new double[3];
			PartToFeature(false, normal, ref ijkM);

			int saveId1 = 0, saveId2 = 0;

			saveId1 = CreateMoveMeasureRequest(position, m_motion.m_prehit + theSearchDistance, theSearchDistance - m_motion.m_prehit, ijkM,
				true, ref saveId2, true);

			m_currentLearnPoint = -1;
			if (suspendAfter)
				saveId1 = CreateSuspendRequest();

			// saveId2, filled through ref, starts the queue and saveId1 ends it; with suspendAfter
			// the suspend request's id replaces saveId1.
			ExecuteQueue(saveId2, saveId1, CommandStatus.LearnsMeasured, true);

			return true;
		}

		public override bool Execute(bool suspend)
		{
			if (suspend)
				GetLearnOffset();

			// ExecMeasure keeps Compute out of the continuous-measure branches.
			m_measMode = MeasurementMode.ExecMeasure;

			return BuildExecutionQueue(suspend, false);
		}

		public override bool IsFeature()
		{
			return true;
		}

		/// <summary>
		/// 
		///  This function checks to see if the committed value is usable or not.
		///  The command will check based on the axis report output for usability.
		/// 
		/// </summary>
		public override bool MeasuredUsableX()
		{
			DetermineAxes();

			// The normal-direction axis is always usable; the other axes follow the report flags.
			// With m_third 2, Z is usable and X depends on ReportX.
			if (m_third == 0)
				return true;

			return m_report.ReportAxis.ReportX;
		}

		/// <summary>
		/// 
		///  This function checks to see if the committed value is usable or not.
		///  The command will check based on the axis report output for usability.
		/// 
		/// </summary>
		public override bool MeasuredUsableY()
		{
			DetermineAxes();

			if (m_third == 1)
				return true;

			return m_report.ReportAxis.ReportY;
		}

		/// <summary>
		/// 
		///  This function checks to see if the committed value is usable or not.
		///  The command will check based on the axis report output for usability.
		/// 
		/// </summary>
		public override bool MeasuredUsableZ()
		{
			DetermineAxes();

			if (m_third == 2)
				return true;

			return m_report.ReportAxis.ReportZ;
		}

		public override bool DefinesPointInFace(MeasurementFace face)
		{
			DetermineAxes();

			// The face enum value modulo 3 is compared with the normal axis index. Example: a face
			// value of 5 gives 2, which matches a Z normal (m_third 2).
			int int1 = (int)face % 3;
			if (m_third == int1)
				return true;

			return false;
		}

		public override bool DefinesLineInFace(MeasurementFace face)
		{
			// A single point never defines a line.
			return false;
		}

		public override MeasurementFace CaculateWorkFaceInPartForReport()
		{
			double[] tempVector = NominalNormal;
			NCMath.normalize(3, ref tempVector);

			return CaculateWorkFaceByThirdAxis(tempVector);
		}

		/// <summary>
		/// 
		///  Finishes building the report detail window
		/// 
		/// </summary>
		protected override void BuildReportParameters()
		{
			// The base parameters are filled in first, then X, Y and Z are evaluated from nominal
			// versus actual report points at indices 0, 1 and 2.
			base.BuildReportParameters();

			// setup the report output
			double[] dblNPosition = NominalReportPoint;
			double[] dblAPosition = ActualReportPoint;

			// setup the report parameters
			EvaluationStruct eStruct = m_report.getX();
			EvaluateParameter(ref eStruct, dblNPosition[0], dblAPosition[0], true);

			eStruct = m_report.getY();
			EvaluateParameter(ref eStruct, dblNPosition[1], dblAPosition[1], true);

			eStruct = m_report.getZ();
			EvaluateParameter(ref eStruct, dblNPosition[2], dblAPosition[2], true);
		}

		public override void Save(XmlDocument xmlDoc, XmlNode xmlParent)
		{
			XmlElement xmlNode = null;

			SaveCommons(xmlDoc, xmlParent);

			xmlNode = xmlDoc.CreateElement("PointPosition");
			xmlParent.AppendChild(xmlNode);
			// Only the nominal position is saved. Report parameters are written only when the file
			// version is above 0.
			Garrolor.Software.NCGage.HelperLib.XMLUtilities.AddAttribute(xmlDoc, xmlNode, "Nominal", m_nominal.Position, true, 3);

			if (ProgramsManager.FileVersion > 0)
			{
				SaveReportParameters(xmlDoc, xmlParent as XmlElement);
			}
			
		}

		public override void Load(XmlDocument xmlDoc, XmlElement xmlParent)
		{
			LoadCommons(xmlDoc, xmlParent);
			double[] dblCenter = new double[3];

			// If the element is missing, the nominal position keeps its current value.
			if (Garrolor.Software.NCGage.HelperLib.XMLUtilities.GetElementValue(xmlDoc, xmlParent, "PointPosition", "Nominal", ref dblCenter))
				m_nominal.Position = dblCenter;

			// Reading Face recomputes m_face from the loaded nominal normal.
			m_face = Face;

			LoadReportParameters(xmlDoc, xmlParent);
		}

		/// <summary>
		/// 
		///  Outputs our point position
		/// 
		/// </summary>
		public override void XmlOutput(XmlDocument xmlDoc, XmlNode xmlNode)
		{
			XmlElement elemFeature = Garrolor.Software.NCGage.HelperLib.XMLUtilities.CreateElement(xmlDoc, xmlNode, "FeatureCmd", "Type", PCDTypes.LinearLocation);
			Garrolor.Software.NCGage.HelperLib.XMLUtilities.AddProperty(xmlDoc, elemFeature, "ID", DisplayName);

			// Centroids are converted to inch units, but the direction vector is written
			// unconverted.
			Garrolor.Software.NCGage.HelperLib.XMLUtilities.CreateElementXYZ(xmlDoc, elemFeature, "TheoCentroid", GlobalUtility.ArrayToInchUnit(m_nominal.Position));
			Garrolor.Software.NCGage.HelperLib.XMLUtilities.CreateElementIJK(xmlDoc, elemFeature, "TheoVector", m_nominal.Normal);
			Garrolor.Software.NCGage.HelperLib.XMLUtilities.CreateElementXYZ(xmlDoc, elemFeature, "MeasCentroid", GlobalUtility.ArrayToInchUnit(m_actual.Position));

			// Per-axis outputs are appended to xmlNode, not to the feature element, and only for
			// the axes the MeasuredUsable checks allow.
			if (MeasuredUsableX())
			{
				Garrolor.Software.NCGage.HelperLib.XMLUtilities.AddLocationOutput(xmlDoc,
						xmlNode,
						PCDTypes.LinearLocationX,
						"X",
						this.DisplayName,
					m_nominal.Position[0],
					m_actual.Position[0],
					m_report.getX().m_plusTol,
					m_report.getX().m_minusTol,
						this.DisplayName);
			}

			if (MeasuredUsableY())
			{
				Garrolor.Software.NCGage.HelperLib.XMLUtilities.AddLocationOutput(xmlDoc,
						xmlNode,
						PCDTypes.LinearLocationY,
						"Y",
						this.DisplayName,
					m_nominal.Position[1],
					m_actual.Position[1],
					m_report.getY().m_plusTol,
					m_report.getY().m_minusTol,
						this.DisplayName);
			}

			if (MeasuredUsableZ())
			{
				Garrolor.Software.NCGage.HelperLib.XMLUtilities.AddLocationOutput(xmlDoc,
						xmlNode,
						PCDTypes.LinearLocationZ,
						"Z",
						this.DisplayName,
					m_nominal.Position[2],
					m_actual.Position[2],
					m_report.getZ().m_plusTol,
					m_report.getZ().m_minusTol,
						this.DisplayName);
			}
		}

		public override bool NeedReported()
		{
			return true;
		}

		public override MeasurementFace Face
		{
			get
			{
				double[] feature_direction = new double[3];

				// The getter recomputes and caches the face from the nominal normal on every read.
				// The setter stores the face and, unless it is NONE, resets the nominal normal
				// from that face's vector.
				feature_direction = NormaltoWorkFace(this.NominalNormal);
				m_face = WorkFaceUtility.GetFace(feature_direction);

				return m_face;
			}
			set
			{
				m_face = value;
				if (value != MeasurementFace.NONE)
				{
					double[] face_normal = WorkFaceUtility.GetFaceVector(value);
					NominalNormal = WorkFacetoNormal(face_normal);
				}
			}
		}
	}
}
