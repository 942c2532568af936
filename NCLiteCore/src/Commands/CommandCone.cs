/*
 * Drives a probe to learn, measure and report a cone feature, either an inside cone found from two
 * taught positions or an outside cone (boss) taught with three points. StartLearn sets the learn
 * counters. LearnMeasure turns the buffered taught points into learn centres, radii and the two
 * level heights, then starts Learn at step 1 or step 11. Each Compute call during learning
 * advances Learn one step until step 8 or 18. ComputeGeometry then fits the cone from the shared
 * point buffer and copies it to nominal. BuildExecutionQueue replays the nominal cone as
 * multi-level probing between m_levels[0] and m_levels[1], and Save/Load/XmlOutput persist and
 * export the result.
 */
using System;
using System.Xml;
using Garrolor.Software.NCGage.HelperLib;
using GlobalResource;
using Utilities;
using NCLiteCore.MathRoutines;
using NCLiteCore.Features;
using NCLiteCore.ExecuteManager;
using Utility.NC.Metrology;


namespace NCLiteCore.Commands
{
	public class CommandCone:CommandFeature
	{
		/// <summary>
		/// Horizontal probe distance used in find steps 1 to 8; LearnMeasure sets it to the search
		/// distance.
		/// </summary>
		private double m_learnRadius = 0;
		/// <summary>
		/// Boss-mode offset for the top-level probes: horizontal distance from the boss top point
		/// to the taught top point, plus the tip radius and, in manual mode, twice the prehit.
		/// </summary>
		private double m_learnRadiusTop = 0;
		/// <summary>
		/// Same as m_learnRadiusTop, but measured to the taught bottom point; used by boss steps 11
		/// to 14.
		/// </summary>
		private double m_learnRadiusBottom = 0;
		/// <summary>
		/// Taught top point (buffer index 1). In boss mode its XY is replaced by the boss top XY,
		/// so it becomes the probe target on the axis.
		/// </summary>
		private double[] m_learnCenterTop = new double[3];
		/// <summary>
		/// Taught bottom point (buffer index 0), handled the same way as m_learnCenterTop.
		/// </summary>
		private double[] m_learnCenterBottom = new double[3];
		/// <summary>
		/// Third taught point in boss mode. Its XY is the cone axis and its Z is the safe travel
		/// height for every boss learn move.
		/// </summary>
		private double[] m_bossTop = new double[3];
		//----------------------------------------------------
		public CommandCone
		(	
			ref ExecuteManagerClass executeManager,
			int commandID, 
			CommandType ctype,
			NCLiteCore.TipObject tip
		)
			: base(ref executeManager,commandID,tip) 
		{
			m_categoryType = CommandType.CONE; 
			m_createdType = CommandType.CONE_MEASURE;
			m_nominal = new FeatureCone();
			m_actual = new FeatureCone();
			m_commandType = ctype;
			m_formErrorName = StringRes.FORM_ConeForm;
			// Set Defaults
			m_numPointsToMeasure = 8;
			// Four points on each of two levels gives the eight-point default and satisfies
			// TestParameters' three-per-level and two-level minimums.
			m_pointsPerLevel = 4;
			m_numLevels = 2;
			// A value of -1 means no taught point is pending. StartLearn sets 0, and Compute
			// returns early while the value stays 0 or above.
			m_currentLearnPoint = -1;
			m_totalLearnPoints = 0;
			// Find mode teaches only an inside bottom and top position. Any other type teaches a
			// bottom and top point plus a top-centre position.
			if(m_commandType == CommandType.CONE_FIND)
			{
				m_learningMessages = new string[2];
				m_learnPointType = new LearnPointType[2];
				m_learningMessages[0] = StringRes.MSG_CONE_INSIDE_POSITION_BOTTOM;
				m_learningMessages[1] = StringRes.MSG_CONE_INSIDE_POSITION_TOP;
				m_learnPointType[0] = LearnPointType.LPTPOSITION;
				m_learnPointType[1] = LearnPointType.LPTPOSITION;
				m_searchDistance = NCLiteCore.Core.GlobalManager.SearchDistance;
			}
			else
			{
				m_learningMessages = new string[3];
				m_learnPointType = new LearnPointType[3];
				// With manual points the first two taught entries are measured hits; otherwise all
				// three are plain positions.
				if (Core.ManualPoints())
				{
					m_learningMessages[0] = StringRes.MSG_CONE_OUTSIDE_MEASURE_BOTTOM_LEVEL;
					m_learningMessages[1] = StringRes.MSG_CONE_OUTSIDE_MEASURE_TOP_LEVEL;
					m_learningMessages[2] = StringRes.MSG_CONE_OUTSIDE_MEASURE_TOP_CENTER;
					m_learnPointType[0] = LearnPointType.LPTMEASURE;
					m_learnPointType[1] = LearnPointType.LPTMEASURE;
					m_learnPointType[2] = LearnPointType.LPTPOSITION;
				}
				else
				{
					m_learningMessages[0] = StringRes.MSG_CONE_OUTSIDE_POSITION_BOTTOM_LEVEL;
					m_learningMessages[1] = StringRes.MSG_CONE_OUTSIDE_POSITION_TOP_LEVEL;
					m_learningMessages[2] = StringRes.MSG_CONE_OUTSIDE_MEASURE_TOP_CENTER;
					m_learnPointType[0] = LearnPointType.LPTPOSITION;
					m_learnPointType[1] = LearnPointType.LPTPOSITION;
					m_learnPointType[2] = LearnPointType.LPTPOSITION;
				}
			}
		}
		//----------------------------------------------------
		public override bool StartLearn() 
		{
			double[] transformVector = new double[3];
			// Get the learn offset
			GetLearnOffset();

			// Calls CommonStartLearn which calls AddOnStartLearn
			CommonStartLearn();

			// Create Transformations
			BuildFeatureTransform(transformVector);

			// The totals must match how many buffer entries LearnMeasure reads: two for find and
			// three for boss.
			if(m_commandType==CommandType.CONE_FIND)
			{
				m_currentLearnPoint = 0;
				m_totalLearnPoints = 2;
			}
			else
			{
				m_currentLearnPoint = 0;
				m_totalLearnPoints = 3;
				// In manual mode a manual measure request is queued and run at once, so the
				// operator's first hit is collected through the execute manager.
				if (m_manualPoints)
				{
					int manualTag = CreateManualMeasureRequest(false);
					m_executeManager.Execute(manualTag, manualTag);
				}
			}
			TriggerUI();
			return true;
		}
		//----------------------------------------------------
		public override bool LearnMeasure() 
		{
			// Resetting to -1 lets Compute fall through its "more points to grab" check, so later
			// calls advance the Learn steps.
			m_currentLearnPoint = -1;
			m_totalLearnPoints = 0;
			// First try at learn cone
			//------------------------------------------------------------------------
			m_pointBuffer.GetUncompedPoint(0, ref m_learnCenterBottom);
			m_pointBuffer.GetUncompedPoint(1, ref m_learnCenterTop);
			m_levels[0] = m_learnCenterBottom[2];
			m_levels[1] = m_learnCenterTop[2];
			//------------------------------------------------------------------------
			if (m_commandType == CommandType.CONE_FIND)
			{
				// In find mode each learn probe starts at a taught point and travels outward by
				// the search distance.
				m_learnRadius = m_searchDistance;
				// check Clearance Plane
				if(!ClearanceHeightOkay(true))
				{
					// A failed check has already set FAILED and logged a fatal error inside
					// ClearanceHeightOkay.
					return false;
				}
				SetLearnClearancePlane();
				// Starts the find sequence. Compute advances it through step 8.
				Learn(1);
			}
			else 
			{
                // The boss top point must be read before ClearanceHeightOkay, because the learning
                // branch for OD uses its Z.
                m_pointBuffer.GetUncompedPoint(2, ref m_bossTop);
				// check Clearance Plane
				if(!ClearanceHeightOkay(true))
				{
					return false;
				}
				// Example: boss top (0,0,50) and bottom point (20,0,10) give 20. A tip radius of 1
				// makes it 21, and manual mode with prehit 2 adds 4 for 25.
				m_learnRadiusBottom = NCMath.PointPointDistance2D(2,m_bossTop,m_learnCenterBottom);
				m_learnRadiusTop = NCMath.PointPointDistance2D(2,m_bossTop,m_learnCenterTop);
				// Moving the learn centres onto the boss axis XY makes every boss probe aim
				// horizontally at the axis at the taught level height.
				m_learnCenterBottom[0] = m_bossTop[0];
				m_learnCenterBottom[1] = m_bossTop[1];
				m_learnCenterTop[0] = m_bossTop[0];
				m_learnCenterTop[1] = m_bossTop[1];
				if (Core.ManualPoints()) 
				{
					// Manual hits sit on the surface, so an extra two prehits keep the approach
					// clear of the part.
					double moreSkip = 2 * m_motion.m_prehit;
					m_learnRadiusBottom = m_learnRadiusBottom + m_tip.Radius_Measured + moreSkip;
					m_learnRadiusTop = m_learnRadiusTop + m_tip.Radius_Measured + moreSkip;
				}
				else
				{
					m_learnRadiusBottom = m_learnRadiusBottom + m_tip.Radius_Measured;
					m_learnRadiusTop = m_learnRadiusTop + m_tip.Radius_Measured;
				}
				SetLearnClearancePlane();
				// Starts the boss sequence. Compute advances it through step 18.
				Learn(11);
			}
			TriggerUI();
			return true;
		}
		//----------------------------------------------------
		public override CommandTestFailure TestParameters(CommandTestStage stage) 
		{
			// Checks run in a fixed order and return the first failure, so the cheap parameter
			// checks come before any point-buffer access.
			if(m_pointsPerLevel<3 || m_numLevels<2)
				return CommandTestFailure.MINMUM_POINTS_TO_MEASURE;
			else if(m_commandType==CommandType.CONE_FIND && m_searchDistance<=0)
				return CommandTestFailure.INVALID_SEARCH_DISTANCE;
			else if(!SweepAnglesOkay()) 
				return CommandTestFailure.INVALID_ANGLE_SELECTION;
			else
			{
				// Before learning, the taught points are taken out of m_transform and put into a
				// temporary transform built from machine coordinates, so the levels are heights in
				// that frame.
				if(stage == CommandTestStage.DURING_PRELEARN)
				{
					double[] point0 = new double[3];
					double[] point1 = new double[3];
					double[] point2 = new double[3];
					m_pointBuffer.GetUncompedPoint(0, ref point0);
					m_pointBuffer.GetUncompedPoint(1, ref point1);
					m_transform.aaback(true, point0, ref point0);
					m_transform.aaback(true, point1, ref point1);
					Transform tmpTransform = new Transform();
					double[] center = new double[3];
					this.BuildTmpFeatureTransformBasedMachineCoords(center, ref tmpTransform);
					tmpTransform.aaforw(true, point0, ref point0);
					tmpTransform.aaforw(true, point1, ref point1);
					m_levels[0] = point0[2];
					m_levels[1] = point1[2];
					// The check is signed, so the top point must lie at least 0.5 above the bottom
					// point; teaching them in reverse fails here.
					if ((m_levels[1] - m_levels[0]) < 0.5)
					{
						return CommandTestFailure.CONE_HEIGHT_TOO_SMALL;
					}
					if(m_commandType==CommandType.CONE_FIND)
					{
						// Example: with a search distance of 8, the two taught points may be at
						// most 2 apart horizontally.
						if(NCMath.PointPointDistance2D(2, point0, point1) > (m_searchDistance * 0.25))
							return CommandTestFailure.SEARCH_DISTANCE_TOO_SMALL;
					}
					else
					{
						// A boss top point within 0.1 horizontally of a taught point would make
						// that level's learn radius about zero.
						m_pointBuffer.GetUncompedPoint(2, ref point2);
						if (NCMath.PointPointDistance2D(2, point0, point2) < 0.1)
						{
							return CommandTestFailure.INVALID_LEARN_POINT;
						}
						if (NCMath.PointPointDistance2D(2, point1, point2) < 0.1)
						{
							return CommandTestFailure.INVALID_LEARN_POINT;
						}
					}
				}
				else
				{
					// Outside prelearn the levels may be in either order; only their separation is
					// checked.
					if(Math.Abs(m_levels[1] - m_levels[0]) < 0.5)
						return CommandTestFailure.INVALID_LEVELS;
				}
				if (stage == CommandTestStage.DURING_LEARN || stage == CommandTestStage.DURING_EXECUTION)
				{
					// The nominal half-angle must lie strictly between 0 and 90 degrees; both ends
					// would make the tan and cos terms in the queue builders degenerate.
					if(m_nominal.Angle <= 0.0 || m_nominal.Angle >= 90.0)
						return CommandTestFailure.BAD_ANGLE;
				}
				// Returns NO_ERROR when the prehit and clearance-plane tests both pass.
				CommandTestFailure failure = TestPrehit();
				if(failure != CommandTestFailure.NO_ERROR)
					return failure;
				failure = TestClearancePlane(stage);
				if(failure != CommandTestFailure.NO_ERROR)
					return failure;
				return failure;
			}
		}
		//----------------------------------------------------
		public override double GetSafeHeight() 
		{
			// The tip normal is rotated into part coordinates so the height is measured along the
			// probing direction.
			double[] normal = m_tip.NormalVector;
			MachineToPart(false, normal, ref normal);
			double safeHeight = 0.0;
			// Example for ID: a measure-point height of 10 with levels 2 and 12 gives 20; adding
			// tip diameter 2 and prehit 1 returns 23. For OD the nominal point is first moved
			// m_levels[1] along the nominal normal.
			if (m_IDOD == DiameterType.ID) 
			{
				safeHeight = NCMath.dot(3, normal, NominalMeasurePoint);
				safeHeight += m_levels[1] - m_levels[0];
			}
			else
			{
				double[] pos = new double[3];
				NCMath.delta(NominalMeasurePoint, m_levels[1], NominalNormal, ref pos);
				safeHeight = NCMath.dot(3, normal, pos);
			}
			return safeHeight + m_tip.Diameter_Measured + m_motion.m_prehit;
		}
		//----------------------------------------------------
		public override bool ClearanceHeightOkay(bool learning) 
		{
			// Uses the same top-point formula as GetSafeHeight, except that while learning it uses
			// the taught bottom Z (ID) or the boss top Z (OD).
			double[] normal = m_tip.NormalVector;
			MachineToPart(false, normal, ref normal);
			double topPoint = 0;
			if (m_IDOD == DiameterType.ID) 
			{
				if (learning)
				{
					topPoint = m_learnCenterBottom[2];
				}
				else
					topPoint = NCMath.dot(3, normal, NominalMeasurePoint);
				topPoint += m_levels[1] - m_levels[0];
			}
			else
			{
				if (learning)
				{
					topPoint = m_bossTop[2];
				}
				else
				{
					double[] pos = new double[3];
					NCMath.delta(NominalMeasurePoint, m_levels[1], NominalNormal, ref pos);
					topPoint = NCMath.dot(3, normal, pos);
				}
			}
			topPoint = topPoint + m_tip.Diameter_Measured + m_motion.m_prehit;
			FeaturePlane cp = new FeaturePlane();
			ProgramsManager pgrm = Core.ProgramsManager;
			pgrm.ClearancePlaneForCommand(this, ref cp);
			// Only a top point strictly above the plane fails; equal heights pass. On failure the
			// command is marked FAILED with a fatal error.
			if(topPoint > cp.Height) 
			{
				m_status = CommandStatus.FAILED;
				AddError(ErrorLevel.FATAL,FailureReason.FAILURE_LEARN_POINT_ABOVE_CLEARANCE_PLANE);
				return false;
			}
			// Success
			return true;
		}
		//-----------------------------------------------------
		public override void	SetLearnClearancePlane()
		{
			// Setup clearance plane height
			ProgramsManager pgrm = Core.ProgramsManager;
			pgrm.ClearancePlaneForCommand(this, ref m_clearancePlane);
			// A user-defined plane is kept. Otherwise the height is the tip-normal projection of
			// the top taught point plus three prehits (ID), or of the boss top plus one prehit
			// (OD).
			if(!m_clearancePlane.ClearancePlaneUse) // Watch out for user values
			{
				double[] normal = m_tip.NormalVector;
				if (m_IDOD == DiameterType.ID)
					m_clearancePlane.Height = NCMath.dot(3, normal, m_learnCenterTop) + 3.0 * m_motion.m_prehit;
				else
					m_clearancePlane.Height = NCMath.dot(3, normal, m_bossTop) + m_motion.m_prehit;
			}
			m_useClearancePlane = true; // Local is always used
		}
		//----------------------------------------------------
		public override bool Learn(int step) 
		{
			// The stored step is what Compute reads to call the next step once this probe's point
			// arrives.
			m_learningStep = step;
			m_status = CommandStatus.LEARNING;
			double[] measurePoint = new double[3];
			double[] startPoint = new double[3];
			double[] vector = new double[3];
			double[] center = new double[3];
			double[] vector2D = new double[3];
			double r = m_tip.Radius_Measured;
			int first_tm = 0;
			int tag = 0;
			// curAngle restarts from m_sweeps[0] on every call, so each case adds its own multiple
			// of dAngle rather than accumulating.
			double curAngle = m_sweeps[0];
			double endAngle = m_sweeps[1];
			double dAngle = 0.0;
			// Learning always uses four probes per level, whatever m_pointsPerLevel holds.
			int numPointsToMeasure = 4;
			// Example: a sweep of 0 or 360 gives 90-degree spacing (0, 90, 180, 270). A sweep of 0
			// to 90 gives 30-degree spacing (0, 30, 60, 90). Find mode with a local clearance
			// plane is rejected for partial sweeps.
			if(Math.Abs(endAngle - curAngle) < 0.001
				|| Math.Abs((Math.Abs(endAngle - curAngle) - 360.0)) < 0.001) 
			{
				dAngle = 360.0 / (double)numPointsToMeasure;
				endAngle = curAngle + ((double)(numPointsToMeasure - 1) * dAngle);
			}
			else 
			{
				dAngle = (endAngle - curAngle) / (double)(numPointsToMeasure - 1);
				if(m_commandType == CommandType.CONE_FIND && m_localClearancePlane)
				{
					m_status = CommandStatus.FAILED;
					AddError(ErrorLevel.FATAL, FailureReason.CLEARANCE_PLANE_NOT_USEABLE_FOR_FIND);
					return false;
				}
			}
			switch(step) 
			{
				// Steps 1 to 4 probe the bottom level at 0, 1, 2 and 3 dAngle. Steps 5 to 8 probe
				// the top level at 3, 2, 1 and 0 dAngle, starting where the bottom level ended.
				// Each probe runs from the taught point outward at the search radius.
				case 1: // First top point			
					// The buffer is cleared only at the first step, so all eight learn points
					// accumulate for ComputeGeometry.
					m_numPointsInBuffer = 0;
					m_pointBuffer.Reset();
					measurePoint[0] = m_learnCenterBottom[0] + m_learnRadius * NCMath.DCos(curAngle);
					measurePoint[1] = m_learnCenterBottom[1] + m_learnRadius * NCMath.DSin(curAngle);
					measurePoint[2] = m_learnCenterBottom[2];
					first_tm = CreatePrehitMeasureRequest(m_learnCenterBottom, measurePoint, false, "", "");
					m_executeManager.Execute(first_tm, first_tm);
					break;
				case 2: // Second top point
					curAngle = curAngle + dAngle;
					measurePoint[0] = m_learnCenterBottom[0] + m_learnRadius * NCMath.DCos(curAngle);
					measurePoint[1] = m_learnCenterBottom[1] + m_learnRadius * NCMath.DSin(curAngle);
					measurePoint[2] = m_learnCenterBottom[2];
					first_tm = CreatePrehitMeasureRequest(m_learnCenterBottom, measurePoint, false, "", "");
					m_executeManager.Execute(first_tm, first_tm);
					break;
				case 3: // Third top point
					curAngle = curAngle + (2.0 * dAngle);
					measurePoint[0] = m_learnCenterBottom[0] + m_learnRadius * NCMath.DCos(curAngle);
					measurePoint[1] = m_learnCenterBottom[1] + m_learnRadius * NCMath.DSin(curAngle);
					measurePoint[2] = m_learnCenterBottom[2];
					first_tm = CreatePrehitMeasureRequest(m_learnCenterBottom, measurePoint, false, "", "");
					m_executeManager.Execute(first_tm, first_tm);
					break;
				case 4: // Fourth top point
					curAngle = curAngle + (3.0 * dAngle);
					measurePoint[0] = m_learnCenterBottom[0] + m_learnRadius * NCMath.DCos(curAngle);
					measurePoint[1] = m_learnCenterBottom[1] + m_learnRadius * NCMath.DSin(curAngle);
					measurePoint[2] = m_learnCenterBottom[2];
					first_tm = CreatePrehitMeasureRequest(m_learnCenterBottom, measurePoint, false, "", "");
					m_executeManager.Execute(first_tm, first_tm);
					break;
				case 5: // First lower point
					curAngle = curAngle + (3.0 * dAngle);
					measurePoint[0] = m_learnCenterTop[0] + m_learnRadius * NCMath.DCos(curAngle);
					measurePoint[1] = m_learnCenterTop[1] + m_learnRadius * NCMath.DSin(curAngle);
					measurePoint[2] = m_learnCenterTop[2];
					first_tm = CreatePrehitMeasureRequest(m_learnCenterTop, measurePoint, false, "", "");
					m_executeManager.Execute(first_tm, first_tm);
					break;
				case 6: // Second lower point
					curAngle = curAngle + (2.0 * dAngle);
					measurePoint[0] = m_learnCenterTop[0] + m_learnRadius * NCMath.DCos(curAngle);
					measurePoint[1] = m_learnCenterTop[1] + m_learnRadius * NCMath.DSin(curAngle);
					measurePoint[2] = m_learnCenterTop[2];
					first_tm = CreatePrehitMeasureRequest(m_learnCenterTop, measurePoint, false, "", "");
					m_executeManager.Execute(first_tm, first_tm);
					break;
				case 7: // Third lower point
					curAngle = curAngle + dAngle;
					measurePoint[0] = m_learnCenterTop[0] + m_learnRadius * NCMath.DCos(curAngle);
					measurePoint[1] = m_learnCenterTop[1] + m_learnRadius * NCMath.DSin(curAngle);
					measurePoint[2] = m_learnCenterTop[2];
					first_tm = CreatePrehitMeasureRequest(m_learnCenterTop, measurePoint, false, "", "");
					m_executeManager.Execute(first_tm, first_tm);
					break;
				case 8: // Fourth lower point
					measurePoint[0] = m_learnCenterTop[0] + m_learnRadius * NCMath.DCos(curAngle);
					measurePoint[1] = m_learnCenterTop[1] + m_learnRadius * NCMath.DSin(curAngle);
					measurePoint[2] = m_learnCenterTop[2];
					first_tm = CreatePrehitMeasureRequest(m_learnCenterTop, measurePoint, false, "", "");
					// In LEARN mode a suspend request is chained after the last probe, and Execute
					// runs the probe through the suspend. Otherwise only the probe runs.
					if (m_measMode == MeasurementMode.LEARN) 
					{
						tag = this.CreateSuspendRequest();
					}
					else 
						tag = first_tm;
					m_executeManager.Execute(first_tm, tag);
					break;
				// Each boss step rises to the boss top height, moves out to the learn radius at
				// the step's angle, drops to the level height and probes inward toward the axis
				// point. Steps 11 to 14 cover the bottom level at 0 to 3 dAngle, and steps 15 to
				// 18 the top level at 3 down to 0.
				case 11: // Boss First top point
					m_numPointsInBuffer = 0;
					m_pointBuffer.Reset();
					GetCurrentTipCenterPosition(ref startPoint);
					startPoint[2] = m_bossTop[2];
					first_tm = CreateMoveRequest(startPoint, "", "");
					NCMath.vcopy(3, m_bossTop, ref startPoint);
					ConvertAngleTo2DVector(curAngle, ref vector2D);
					NCMath.delta(startPoint, m_learnRadiusBottom, vector2D, ref startPoint);
					CreateMoveRequest(startPoint, "", "");
					startPoint[2] = m_learnCenterBottom[2];
					tag = CreatePrehitMeasureRequest(startPoint, m_learnCenterBottom, false, "", "");
					// Execute is given the first move's tag and the probe's tag, covering the
					// lift, the outward move, the descent and the probe.
					m_executeManager.Execute(first_tm, tag);
					break;
				case 12: // Boss Second point
					GetCurrentTipCenterPosition(ref startPoint);
					startPoint[2] = m_bossTop[2];
					first_tm = CreateMoveRequest(startPoint, "", "");
					curAngle = curAngle + dAngle;
					ConvertAngleTo2DVector(curAngle, ref vector2D);
					NCMath.delta(m_bossTop, m_learnRadiusBottom, vector2D, ref startPoint);
					CreateMoveRequest(startPoint, "", "");
					startPoint[2] = m_learnCenterBottom[2];
					tag = CreatePrehitMeasureRequest(startPoint, m_learnCenterBottom, false, "", "");
					m_executeManager.Execute(first_tm, tag);
					break;
				case 13: // Boss Third point
					GetCurrentTipCenterPosition(ref startPoint);
					startPoint[2] = m_bossTop[2];
					first_tm = CreateMoveRequest(startPoint, "", "");
					curAngle = curAngle + (2.0 * dAngle);
					ConvertAngleTo2DVector(curAngle, ref vector2D);
					NCMath.delta(m_bossTop, m_learnRadiusBottom, vector2D, ref startPoint);
					CreateMoveRequest(startPoint, "", "");
					startPoint[2] = m_learnCenterBottom[2];
					tag = CreatePrehitMeasureRequest(startPoint, m_learnCenterBottom, false, "", "");
					m_executeManager.Execute(first_tm, tag);
					break;
				case 14: // Boss Fourth point
					GetCurrentTipCenterPosition(ref startPoint);
					startPoint[2] = m_bossTop[2];
					first_tm = CreateMoveRequest(startPoint, "", "");
					curAngle = curAngle + (3.0 * dAngle);
					ConvertAngleTo2DVector(curAngle, ref vector2D);
					NCMath.delta(m_bossTop, m_learnRadiusBottom, vector2D, ref startPoint);
					CreateMoveRequest(startPoint, "", "");
					startPoint[2] = m_learnCenterBottom[2];
					tag = CreatePrehitMeasureRequest(startPoint, m_learnCenterBottom, false, "", "");
					m_executeManager.Execute(first_tm, tag);
					break;
				case 15: // Boss First top line point
					GetCurrentTipCenterPosition(ref startPoint);
					startPoint[2] = m_bossTop[2];
					first_tm = CreateMoveRequest(startPoint, "", "");
					NCMath.vcopy(3, m_bossTop, ref startPoint);
					curAngle = curAngle + (3.0 * dAngle);
					ConvertAngleTo2DVector(curAngle, ref vector2D);
					NCMath.delta(startPoint, m_learnRadiusTop, vector2D, ref startPoint);
					CreateMoveRequest(startPoint, "", "");
					startPoint[2] = m_learnCenterTop[2];
					tag = CreatePrehitMeasureRequest(startPoint, m_learnCenterTop, false, "", "");
					m_executeManager.Execute(first_tm, tag);
					break;
				case 16: // Boss Second top line point
					GetCurrentTipCenterPosition(ref startPoint);
					startPoint[2] = m_bossTop[2];
					first_tm = CreateMoveRequest(startPoint, "", "");
					curAngle = curAngle + (2.0 * dAngle);
					ConvertAngleTo2DVector(curAngle, ref vector2D);
					NCMath.delta(m_bossTop, m_learnRadiusTop, vector2D, ref startPoint);
					CreateMoveRequest(startPoint, "", "");
					startPoint[2] = m_learnCenterTop[2];
					tag = CreatePrehitMeasureRequest(startPoint, m_learnCenterTop, false, "", "");
					m_executeManager.Execute(first_tm, tag);
					break;
				case 17: // Boss Third top line point
					GetCurrentTipCenterPosition(ref startPoint);
					startPoint[2] = m_bossTop[2];
					first_tm = CreateMoveRequest(startPoint, "", "");
					curAngle = curAngle + dAngle;
					ConvertAngleTo2DVector(curAngle, ref vector2D);
					NCMath.delta(m_bossTop, m_learnRadiusTop, vector2D, ref startPoint);
					CreateMoveRequest(startPoint, "", "");
					startPoint[2] = m_learnCenterTop[2];
					tag = CreatePrehitMeasureRequest(startPoint, m_learnCenterTop, false, "", "");
					m_executeManager.Execute(first_tm, tag);
					break;
				case 18: // Boss Forth top line point
					GetCurrentTipCenterPosition(ref startPoint);
					startPoint[2] = m_bossTop[2];
					first_tm = CreateMoveRequest(startPoint, "", "");
					ConvertAngleTo2DVector(curAngle, ref vector2D);
					NCMath.delta(m_bossTop, m_learnRadiusTop, vector2D, ref startPoint);
					CreateMoveRequest(startPoint, "", "");
					startPoint[2] = m_learnCenterTop[2];
					// After the last probe the tip backs out to the start point and rises to the
					// boss top height. In LEARN mode a suspend request then follows as the end
					// tag.
					CreatePrehitMeasureRequest(startPoint, m_learnCenterTop, false, "", "");
					CreateMoveRequest(startPoint, "", "");
					startPoint[2] = m_bossTop[2];
					tag = CreateMoveRequest(startPoint, "", "");
					if (m_measMode == MeasurementMode.LEARN) 
					{
						tag = this.CreateSuspendRequest();
					}
					m_executeManager.Execute(first_tm, tag);
					break;
				default:
					break;
			}
			return true;
		} //end Learn(int step)	
		//----------------------------------------------------
		public override void CopyLearnedToNominal() 
		{
			// The nominal values come from the learned actuals through the snap helpers, not
			// copied raw.
			m_nominal.Position = this.getSnapValue(m_actual.Position);
			m_nominal.Angle = this.getSnapAngleValue(m_actual.Angle);
			m_nominal.Normal = this.getSnapVectorValue(m_actual.Normal);
		}
		//----------------------------------------------------
		public override bool ComputeGeometry(bool learning) 
		{
			double[] center;
			double[] normal;
			normal = new double[3];
			normal[0] = normal[1] = 0.0;
			normal[2] = 1.0;
			double angle;
			int stat;
			double[] c1;
			double radius1;
			double[] c2;
			double radius2;
			double beta;
			double p;
			double[] u;
			double[] delta;
			double[] telta;
			int i;
			double[] measurePoint = new double[3];
			double[] lastPoint = new double[3];
			center = new double[3];
			
			// Get the first and the last point found
			m_pointBuffer.GetUncompedPoint(0, ref measurePoint);
            // Only the Z values of these two points survive; their XY is overwritten by the circle
            // fits below.
            m_pointBuffer.GetUncompedPoint(m_numPointsInBuffer - 1, ref lastPoint);

			// Points 0 to 2 are fitted as the lower circle and the last three as the upper circle.
			// This relies on each level contributing at least three consecutive buffer points,
			// which the four-per-level learn order provides.
			if (!m_pointBuffer.PartialTransferBuffer2D(false, 0, 1, 2, 0, 2)) 
			{
				return false;
			}
			stat = NCMath.FitCircle(out measurePoint[0], out measurePoint[1], out radius1, out beta);
			if (stat != 0) 
			{
				AddError(ErrorLevel.FATAL, FailureReason.CIRCLE_FIT_FAILED);
				return false;
			}
			if (!m_pointBuffer.PartialTransferBuffer2D(false, 0, 1, 2, m_numPointsInBuffer - 3, m_numPointsInBuffer - 1)) 
			{
				return false;
			}
			stat = NCMath.FitCircle(out lastPoint[0], out lastPoint[1], out radius2, out beta);
			if (stat != 0) 
			{
				AddError(ErrorLevel.FATAL, FailureReason.CIRCLE_FIT_FAILED);
				return false;
			}
			// Equal radii (a cylinder) or equal heights give no slope, and the apex formula would
			// divide by zero.
			if (Math.Abs(radius1 - radius2) < 0.0001) 
			{
				return false;
			}
			if (Math.Abs(measurePoint[2] - lastPoint[2]) < 0.01) 
			{
				return false;
			}
			center[0] = measurePoint[0];
			center[1] = measurePoint[1];
			// Apex height by extrapolating the radius to zero. Example: r1=10 at z=0 and r2=5 at
			// z=10 give (5*0-10*10)/(5-10)=20. The slope p is -0.5, so it flips to 0.5 with the
			// axis pointing down, and the angle is atan(0.5), about 26.57 degrees.
			center[2] = (radius2 * measurePoint[2] - radius1 * lastPoint[2]) / (radius2 - radius1);
			p = (radius2 - radius1) / (lastPoint[2] - measurePoint[2]);
			if(p<0)
			{
				p *= -1.0;
				normal[2] *= -1.0;
			}
			angle = NCMath.DAtan(p);
			// The first cone fit runs on uncompensated 3D points to get an apex, axis and
			// half-angle estimate for compensation.
			m_pointBuffer.TransferBuffer3D(false);
			stat = NCMath.FitCone(ref center, ref normal, ref angle, out radius1);
			if (stat != 0) 
			{
				AddError(ErrorLevel.FATAL, FailureReason.CIRCLE_FIT_FAILED);
				return false;
			}
			NCMath.normalize(3, ref normal);
			// cos of the half-angle converts a point's distance from the apex into the distance
			// along the axis where that point's surface normal meets the axis.
			p = NCMath.DCos(angle);
			if (Math.Abs(p) < 0.0001)
			{
				return false;
			}
			u = new double[3];
			delta = new double[3];
			telta = new double[3];
			// For each point, telta is the axis point at distance d/cos(angle) from the apex. The
			// line from the point to telta is the surface normal, and it is pointed inward for ID
			// and outward for OD before the tip radius is compensated along it.
			for (i = 0; i < m_numPointsInBuffer; i++) 
			{
				// Compensate points
				m_pointBuffer.GetUncompedPoint(i, ref lastPoint);
				double delta_r = NCMath.PointPointDistance(center, lastPoint);
				double r = delta_r/p;
				NCMath.delta(center, r, normal, ref telta);
				if (m_IDOD == DiameterType.ID) 
				{
					u[0] = telta[0] - lastPoint[0];
					u[1] = telta[1] - lastPoint[1];
					u[2] = telta[2] - lastPoint[2];
				}
				else
				{
					u[0] = lastPoint[0] - telta[0];
					u[1] = lastPoint[1] - telta[1];
					u[2] = lastPoint[2] - telta[2];
				}
				NCMath.normalize(3, ref u);
				m_pointBuffer.CompensatePoint(i, u);
			}
			// The refit uses the compensated points; its out value becomes the form error.
			m_pointBuffer.TransferBuffer3D(true);
			stat = NCMath.FitCone(ref center, ref normal, ref angle, out radius1);
			if (stat != 0) 
			{
				AddError(ErrorLevel.FATAL, FailureReason.CIRCLE_FIT_FAILED);
				return false;
			}
			// The axis is flipped to point toward +Z, so the direction is consistent whichever way
			// the first estimate came out.
			if (normal[2] < 0.0) NCMath.dscale(3, -1.0, ref normal);
			if (learning) 
			{
				// During learning the levels are re-expressed relative to the fitted apex along
				// the axis, so BuildExecutionQueue can reuse them as heights in the feature frame.
				m_levels[0] = NCMath.ProjectedDistance(center, normal, m_learnCenterBottom, ref u);
				m_levels[1] = NCMath.ProjectedDistance(center, normal, m_learnCenterTop, ref u);
			}
			// The centre is converted as a point (true) and the axis as a direction (false).
			FeatureToPart(true, center, ref center);
			FeatureToPart(false, normal, ref normal);
			((FeatureCone)m_actual).Normal = normal;
			((FeatureCone)m_actual).Position = center;
			((FeatureCone)m_actual).Angle = angle;
			m_formError = radius1;
			m_numPointsMeasured = m_numPointsInBuffer;
			if (!learning) 
				m_isMeasured = true;
			return true;
		}
		//----------------------------------------------------
		public override bool Compute(bool learning) 
		{
			double radius, distance;
			double[] startPoint = new double[3];
			double[] endPoint = new double[3];
			radius = m_tip.Radius_Measured;
			// With an empty buffer there is nothing to fit.
			if (m_numPointsInBuffer < 1) 
			{
				return false;
			}
			// Taught points are still being collected, so nothing is computed yet.
			if (m_currentLearnPoint >= 0) 
			{
				return true; // Not time to compute, more points to grab
			}
			if (m_numPointsInBuffer < 1) 
			{
				return false;
			}
			// Still learning.
			// This occurs whenever the first learn point is after the start of the
			// probe command, but before the end of the command
			if(learning)
			{
				// Steps 1 to 7 and 11 to 17 advance to the next probe. After step 8 or 18 the code
				// falls through to the cone fit.
				if ((m_learningStep > 0 && m_learningStep < 8)
					|| m_learningStep > 10
					&& m_learningStep < 18) 
				{
					this.Learn(m_learningStep + 1);
					return true;
				}
			}
				//----------------------------------------------------
			bool learnOk = this.ComputeGeometry(learning);
			// Learning: on success the fit becomes nominal, and LEARN_AND_MEASURE immediately
			// queues a full measurement with a suspend. Execution: on success the status is
			// EXECUTED, and LEARN_AND_MEASURE also copies the measured cone to nominal.
			if(m_status == CommandStatus.LEARNING) 
			{
				if (!learnOk) 
					m_status = CommandStatus.FAILED;
				else 
				{
					CopyLearnedToNominal();
					if (m_measMode == MeasurementMode.LEARN_AND_MEASURE) 
					{
						this.BuildExecutionQueue(true, false);
						m_status = CommandStatus.Measuring; // Then executing queue
					}
					else 
					{
						m_status = CommandStatus.EXECUTED; // We're learning and not executing, so report only
					}
				}
			}
			else 
			{
				if (!learnOk) 
					m_status = CommandStatus.FAILED;
				else 
				{
					if (m_measMode == MeasurementMode.LEARN_AND_MEASURE) 
					{
						CopyLearnedToNominal();
					}
					m_status = CommandStatus.EXECUTED;
				}
			}
			// Now that we're done, reset the buffer
			m_numPointsInBuffer = 0;
			m_pointBuffer.Reset();
			return learnOk;
		}
		//----------------------------------------------------
		protected int MeasureOneLevelConeInside(
			double[] center, 
			double startAngle, 
			double endAngle, 
			int numPointsToMeasure, 
			double probeRadius, 
			int level,
			ref double[] lastMove, 
			ref int tagStart)
		{
			int tag = 0;	
			double[] measurePoint = new double[3];
			double[] startPoint = new double[3];
			double dAngle = 0.0;
			// Example with four points: a full sweep gives 90-degree spacing ending at start+270.
			// A partial sweep spreads the points evenly with both ends included.
			if(endAngle == startAngle 
				|| Math.Abs(Math.Abs(endAngle - startAngle) - 360.0) < 0.001) 
			{
				dAngle = 360.0 / (double)(numPointsToMeasure);
				endAngle = startAngle + 360.0 - dAngle;
			}
			else
				dAngle = (endAngle - startAngle) / (double)(numPointsToMeasure - 1);

			// Odd levels run the sweep backward so consecutive levels zigzag instead of jumping
			// back to the start angle.
			if(level % 2 == 1)
			{
				double curAngle = startAngle;
				startAngle = endAngle;
				endAngle = curAngle;
				dAngle = -dAngle;
			}
			
			// Example: z=20 and a 45-degree angle give a cone radius of 20. With prehit 2 and
			// probe radius 1, the approach point lies at radius 17.88 and height 22.12, and the
			// probe target at radius 21.41 and height 18.59, along the inward normal of the wall.
			double z, measureRad, stylusCompZ, skipRad, skipCompZ, skipZ, startRad, startZ ;
			z = center[2];
			measureRad = z * NCMath.DTan(m_nominal.Angle);
			stylusCompZ = (m_motion.m_prehit + probeRadius) * NCMath.DCos(m_nominal.Angle);
			// In case of a very large tip, need to adjust for large measure prehit
			if(stylusCompZ > measureRad) 
			{
				// The clamp keeps the approach radius from going negative; at worst the approach
				// sits on the axis.
				stylusCompZ = measureRad;
			}
			skipRad = stylusCompZ * NCMath.DTan(m_nominal.Angle);
			skipCompZ = measureRad - stylusCompZ;
			skipZ = center[2] + skipRad;
			stylusCompZ = m_motion.m_prehit * NCMath.DCos(m_nominal.Angle);
			skipRad = stylusCompZ * NCMath.DTan(m_nominal.Angle);
			startRad = measureRad + stylusCompZ;
			startZ = center[2] - skipRad;
			// Start fromfirst measurePoint
			int tmpTag = 0;
			for (int j = 0; j<numPointsToMeasure; ++j) 
			{
				double[] angle = new double[3];
				ConvertAngleTo2DVector(startAngle, ref angle);
				startAngle = startAngle + dAngle;
				measurePoint[0] = center[0] + (angle[0] * skipCompZ);
				measurePoint[1] = center[1] + (angle[1] * skipCompZ);
				measurePoint[2] = skipZ;
				startPoint[0] = center[0] + (angle[0] * startRad);
				startPoint[1] = center[1] + (angle[1] * startRad);
				startPoint[2] = startZ;
				// Only the first point of level 0 opens with a StartMove, whose tag is returned
				// through tagStart. Every later point uses the move-then-probe helper.
				if (j == 0 && level == 0) 
				{
					this.StartMove(measurePoint, ref tagStart);
					tag = CreatePrehitMeasureRequest(measurePoint, startPoint, false, "", "");
				}
				else 
					this.MoveToPrehitAndMeasure(measurePoint, startPoint, ref tmpTag, ref tag, false);
			}
			// Finish top center point
			measurePoint.CopyTo(lastMove,0);
			// Returns the last probe's tag, and lastMove receives the last approach point for the
			// caller's EndMove.
			return tag;
		}
		//----------------------------------------------------
		protected bool BuildExecutionQueueConeInside(bool suspendAfter) 
		{
			int firstTag = -1;
			double[] measurePoint = new double[3];
			double radius = m_tip.Radius_Measured;
			double startAngle = m_sweeps[0];
			double endAngle = m_sweeps[1];
			// Level spacing: levels 2 and 12 with three levels give a spacing of 5. This relies on
			// m_numLevels being at least two, as TestParameters requires.
			double height = (m_levels[1]- m_levels[0])/(m_numLevels - 1);//If multiple levels to measure are needed for cone
			double[] lastMove = new double[3];
			int tag = 0;
			for (int level = 0; level < m_numLevels; ++level)
			{
				int tagStart = 0;
				measurePoint[2] = m_levels[0] + (height *level);
				tag = MeasureOneLevelConeInside(measurePoint, startAngle, endAngle, 
					m_pointsPerLevel, radius, level, ref lastMove, ref tagStart);
				// Only level 0 produces the StartMove tag, so firstTag marks the beginning of the
				// whole queue.
				if (level == 0) firstTag = tagStart;
			}
			// EndMove starts from the final approach point. An optional suspend becomes the last
			// tag, and Execute runs the queue from firstTag to that tag.
			EndMove(lastMove, ref tag);
			if (suspendAfter) 
			{
				tag = this.CreateSuspendRequest();
			}
			m_executeManager.Execute(firstTag, tag);
			m_status = CommandStatus.Measuring;
			return true;
		}
		//----------------------------------------------------
		protected void MeasureOneLevelConeOutside(
			double[] center, 
			int numPointsToMeasure,
			int level,
			ref double[] lastMove)
		{
			int tag = 0;
			double[] measurePoint = new double[3];
			double[] startPoint = new double[3];
			double dAngle;
			double probeRadius = m_tip.Radius_Measured;
			// Even levels start at m_sweeps[0] and odd levels at m_sweeps[1], so each level begins
			// where the previous one ended.
			double startAngle = m_sweeps[level % 2];
			double endAngle = m_sweeps[(level + 1) % 2];
			
			// Full-circle example with four points: even levels go 0, 90, 180, 270. Odd levels
			// start at 360+270 and step by -90, covering the same angles in reverse.
			if(Math.Abs(endAngle - startAngle) < 0.001
				|| Math.Abs((Math.Abs(endAngle - startAngle) - 360.0)) < 0.001) 
			{
				dAngle = 360.0 / (double)numPointsToMeasure;
				if(level % 2 == 0)
					endAngle = startAngle + ((double)(numPointsToMeasure - 1) * dAngle);
				else
				{
					startAngle = endAngle + ((double)(numPointsToMeasure - 1) * dAngle);
					dAngle = -dAngle;
				}
			}
			else 
				dAngle = (endAngle - startAngle) / (double)(numPointsToMeasure - 1);
			double z, measureRad, stylusCompZ, skipRad, skipCompZ, startRad, startZ ;
			z = center[2];
			// Example: z=10, a 30-degree angle, prehit 2 and probe radius 1 give a cone radius of
			// 5.77, an approach radius of 8.37 and a target radius of 4.91. The Z offsets are
			// scaled by m_thirdAxis[2].
			measureRad = Math.Abs(z) * NCMath.DTan(m_nominal.Angle);
			skipRad = measureRad + ((m_motion.m_prehit + probeRadius)*NCMath.DCos(m_nominal.Angle)); // Skip outside
			startRad = measureRad + ((- m_motion.m_prehit + probeRadius)*NCMath.DCos(m_nominal.Angle));
			double stepZ = skipRad - measureRad;
			skipCompZ = center[2] + (m_thirdAxis[2] * stepZ * NCMath.DTan(m_nominal.Angle));
			startZ = center[2] + (m_thirdAxis[2] * (startRad - measureRad) * NCMath.DTan(m_nominal.Angle));
			// Do we need to skip around?
			int numSkipMove = 0;
			double skipAngle;
			double maxSkipAngle;
			// Between points the tip moves on an arc at the approach radius. A chord spanning at
			// most 2*acos(prehitRad/skipRad) stays outside prehitRad, and 30 degrees is used when
			// the ratio is 1 or more.
			double prehitRad = measureRad + probeRadius + (0.5*m_motion.m_prehit);//to make the skip angle smaller
			//----------------------------------------------------
			double ratio = prehitRad/skipRad;
			maxSkipAngle = ratio < 1.0? (2.0 * NCMath.DAcos(ratio)) : 30.0;//make it small, less than 300um
			// Example: a 43.6-degree limit with 90-degree spacing gives int(2.06)+1=3 moves at
			// 90/4=22.5-degree steps. maxSkipAngle keeps the sign of dAngle, so reversed levels
			// arc backward.
			if(maxSkipAngle < Math.Abs(dAngle))
			{
				numSkipMove = (int)(Math.Abs(dAngle)/maxSkipAngle) + 1;
				maxSkipAngle = dAngle/((double)numSkipMove + 1);
			}
			// Start fromfirst measurePoint
			int tmpTag = 0;
			int tm = 0;
			for (int j = 0; j<numPointsToMeasure; ++j) 
			{
				double[] angle = new double[3];
				ConvertAngleTo2DVector(startAngle, ref angle);
				measurePoint[0] = center[0] + (angle[0] * skipRad);
				measurePoint[1] = center[1] + (angle[1] * skipRad);
				measurePoint[2] = skipCompZ;
				startPoint[0] = center[0] + (angle[0] * startRad);
				startPoint[1] = center[1] + (angle[1] * startRad);
				startPoint[2] = startZ;
				// The first point of level 0 needs no move of its own, because the caller's
				// StartMove already brought the tip there.
				if (j == 0 && level == 0) CreatePrehitMeasureRequest(measurePoint, startPoint, false, "", "");
				else this.MoveToPrehitAndMeasure(measurePoint, startPoint, ref tmpTag, ref tm, false);
				// Move around before the next point
				if (j < numPointsToMeasure-1 && !m_localClearancePlane) 
				{
					// Stage movements
					for (int r = 0; r < numSkipMove; ++ r) 
					{
						double tmpAngle = startAngle + ((r + 1) * maxSkipAngle);
						ConvertAngleTo2DVector(tmpAngle, ref angle);
						measurePoint[0] = center[0] + (angle[0] * skipRad);
						measurePoint[1] = center[1] + (angle[1] * skipRad);
						measurePoint[2] = skipCompZ;
						tag = CreateMoveRequest(measurePoint, "", "");
					}
				}
				startAngle = startAngle + dAngle;
			}
			// Finish top center point
			measurePoint.CopyTo(lastMove,0);			
		}
		//----------------------------------------------------
		protected bool BuildExecutionQueueConeOutside(bool suspendAfter) 
		{
			double[] measurePoint = new double[3];
			double[] startPoint =  new double[3];
			double probeRadius = m_tip.Radius_Measured;
			int tag = 0, firstTag = 0;
			double[] lastMove = new double[3];
			double z = m_levels[0];
			// startPoint is still zero here, so the start move lies at the bottom level's approach
			// radius along the start angle, raised to the top level height.
			double startRadius = Math.Abs(z) * NCMath.DTan(m_nominal.Angle) + ((m_motion.m_prehit + probeRadius) * NCMath.DCos(m_nominal.Angle));
			double startAngle = m_sweeps[0];
			double[] vector2D = new double[3];
			ConvertAngleTo2DVector(startAngle, ref vector2D);//to 3D later
			NCMath.delta(startPoint, startRadius, vector2D, ref measurePoint);
			measurePoint[2] = m_levels[1];
			StartMove(measurePoint, ref firstTag);
			// Same level spacing as the inside queue. Each level writes its final approach point
			// back into measurePoint for EndMove.
			double stepHeight = (m_levels[1]- m_levels[0])/(m_numLevels - 1);
			for (int j = 0; j < m_numLevels; ++ j) 
			{
				startPoint[2] = m_levels[0] + (stepHeight * j);
				MeasureOneLevelConeOutside(startPoint, m_pointsPerLevel, j, ref measurePoint);
			}
			//Finish top center point
			EndMove(measurePoint, ref tag);
			m_status = CommandStatus.Measuring;
			if (suspendAfter) 
			{
				tag = this.CreateSuspendRequest();
			}
			m_executeManager.Execute(firstTag, tag);
			return true;
		}			
		//----------------------------------------------------
		public override bool BuildExecutionQueue(bool suspendAfter, bool finding) 
		{
			// Only a suspending run reinitialises the last position.
			if (suspendAfter) InitializeLastPosition();
			m_isMeasured = false;
			m_numPointsInBuffer = 0;
			m_pointBuffer.Reset();
			double radius = m_tip.Radius_Measured;
			
			// Fewer than six total points is a fatal error before any transform or motion is set
			// up.
			if(m_numPointsToMeasure < 6)
			{
				AddError(ErrorLevel.FATAL, FailureReason.MINMUM_POINTS_TO_MEASURE);
				return false;
			}
			
			// The feature transform is rebuilt from the nominal cone position before the clearance
			// check and the queue builders use it.
			SetPartTransform();
			BuildFeatureTransform(m_nominal.Position);
			// The clearance check is skipped while finding.
			if(!finding && !ClearanceHeightOkay(false))
				return false;
			m_currentLearnPoint = -1; // Not used for execution
			if(m_IDOD == DiameterType.ID)
				return BuildExecutionQueueConeInside(suspendAfter);
			return BuildExecutionQueueConeOutside(suspendAfter);
		}
		//----------------------------------------------------
		public override bool Execute(bool suspend) 
		{
			// A suspending run reloads the learn offset first. Execution always uses
			// DRIVE_AND_MEASURE and never the finding path.
			if (suspend) 
				GetLearnOffset();
			m_measMode = MeasurementMode.DRIVE_AND_MEASURE;
			return this.BuildExecutionQueue(suspend, false);
		}
		//----------------------------------------------------
		public override bool IsFeature() 
		{
			return true;
		}
		//----------------------------------------------------
		public override bool MeasuredUsableX() 
		{		
			// Each axis is usable only when its report flag is set; XmlOutput gates the X, Y and Z
			// outputs on these.
			return m_report.ReportAxis.ReportX;
		}
		//----------------------------------------------------
		public override bool MeasuredUsableY() 
		{
			return m_report.ReportAxis.ReportY;
		}
		//----------------------------------------------------
		public override bool MeasuredUsableZ()
		{		
			return m_report.ReportAxis.ReportZ;
		}
		//----------------------------------------------------
		public override bool DefinesPointInFace(MeasurementFace face)
		{
			// A cone defines neither a point nor a line in any face.
			return false;
		}
		//----------------------------------------------------
		public override bool DefinesLineInFace(MeasurementFace face)
		{
			return false;
		}
		//----------------------------------------------------

		protected override void BuildReportParameters() 
		{
			// Nominal and actual report points are read before the base class builds its
			// parameters.
			double[] nominalCenter = NominalReportPoint;   // These are the ideal feature position
			double[] actualCenter = ActualReportPoint;    // These are the actual feature position

			base.BuildReportParameters();
			EvaluationStruct ev = m_report.getX();
			EvaluateParameter(ref ev, nominalCenter[0], actualCenter[0], true);
			ev = m_report.getY();
			EvaluateParameter(ref ev, nominalCenter[1], actualCenter[1], true);
			ev = m_report.getZ();
			EvaluateParameter(ref ev, nominalCenter[2], actualCenter[2], true);
			EvaluationStruct evAlign = m_report.getAlign();
			// Alignment is evaluated against a nominal of zero.
			EvaluateParameter(ref evAlign, 0.0, ActualAlign, true);
			EvaluationStruct evAng = m_report.getAngle();
			// The actual angle goes through NCConvert.ConvertReportAngleClose with the nominal
			// before evaluation.
			ActualAngle = NCConvert.ConvertReportAngleClose(NominalAngle, ActualAngle);
			EvaluateParameter(ref evAng, NominalAngle, ActualAngle, true);
			EvaluateFormParameter();
		}
		//----------------------------------------------------
		public override Command Clone() 
		{
			ProgramsManager pgrm = Core.ProgramsManager;
			// The copy is created through ProgramsManager with the same type and tip, and the
			// nominal settings are copied onto it. Actual values are copied only if this command
			// has executed.
			CommandFeature newCommand = (pgrm.CreateCommand(Type, false, false, m_tip) as CommandFeature);
			CloneCommand(newCommand);
			newCommand.IDOD = IDOD;
			newCommand.PointsToMeasure = PointsToMeasure;
			newCommand.NominalAngle = NominalAngle;
			newCommand.NominalMeasurePoint = NominalMeasurePoint;
			newCommand.NominalNormal = NominalNormal;
			newCommand.Levels[0] = Levels[0];
			newCommand.Levels[1] = Levels[1];
			newCommand.NumberLevels = NumberLevels;
			if (this.IsExecuted) 
			{
				newCommand.ActualAngle = ActualAngle;
				newCommand.ActualMeasurePoint = ActualMeasurePoint;
				newCommand.ActualNormal = ActualNormal;
			}
			newCommand.CloneReport(m_report);
			CloneCommonProperties(newCommand);
			return newCommand;
		}
		//----------------------------------------------------		
		public override void Save(XmlDocument xmlDoc, XmlNode xmlParent) 
		{
			// Write the base class stuff first
			SaveCommons(xmlDoc, xmlParent);
			//------------------------------
			// I choose to save it this way so the XML file is easier to read.
			XmlElement xmlChild = null;
			// Writes Center, Angle, PointsToMeasure, LevelHeight and Angles elements in order.
			// Report parameters are saved only when the file version is above 0, and the search
			// distance only for find commands when the version is above 8.
			xmlChild = xmlDoc.CreateElement("Center");
			xmlParent.AppendChild(xmlChild);
			XMLUtilities.AddAttribute(xmlDoc, xmlChild,
				"Nominal", m_nominal.Position, true, 3);
			xmlChild = xmlDoc.CreateElement("Angle");
			xmlParent.AppendChild(xmlChild);
			XMLUtilities.AddAttribute(xmlDoc, xmlChild,
				"Nominal", NominalAngle, true);
			xmlChild = xmlDoc.CreateElement("PointsToMeasure");
			xmlParent.AppendChild(xmlChild);
			XMLUtilities.AddAttribute(xmlDoc, xmlChild,
				"NumberLevels", NumberLevels, true);
			XMLUtilities.AddAttribute(xmlDoc, xmlChild,
				"PointsPerLevel", PointsPerLevel, true);
			xmlChild = xmlDoc.CreateElement("LevelHeight");
			xmlParent.AppendChild(xmlChild);
			XMLUtilities.AddAttribute(xmlDoc, xmlChild,
				"BottomLevel", Levels[0], true);
			XMLUtilities.AddAttribute(xmlDoc, xmlChild,
				"TopLevel", Levels[1], true);
			xmlChild = xmlDoc.CreateElement("Angles");
			xmlParent.AppendChild(xmlChild);
			Save2DAngle(xmlDoc, xmlChild, "StartAngle", Sweeps[0]);
			Save2DAngle(xmlDoc, xmlChild, "EndAngle", Sweeps[1]);
			if (ProgramsManager.FileVersion > 0) 
			{
				SaveReportParameters(xmlDoc, xmlParent as XmlElement);
			}
			if (Type == CommandType.CONE_FIND) 
			{
				if (ProgramsManager.FileVersion > 8) 
				{
					xmlChild = xmlDoc.CreateElement("Search");
					xmlParent.AppendChild(xmlChild);
					XMLUtilities.AddAttribute(xmlDoc, xmlChild,
						"Distance", m_searchDistance, true);
				}
			}
		}
		//----------------------------------------------------
		public override void Load(XmlDocument xmlDoc, XmlElement xmlParent) 
		{
			double tmp=0.0;
			XmlElement child = null;
			LoadCommons(xmlDoc, xmlParent);
			double[] nominalCenter=new double[3];
			// Each value is applied only when its element is found; otherwise the current value
			// stays.
			if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Center", "Nominal", 
				ref nominalCenter))
				m_nominal.Position = nominalCenter;
			if (XMLUtilities.GetElementValue(xmlDoc, xmlParent,"Angle", "Nominal", 
				out tmp))
				NominalAngle = tmp;
			int nTmp = 0;
			if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "PointsToMeasure", 
				"NumberLevels", out nTmp)) 
			{
				NumberLevels = nTmp;
			}
			if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "PointsToMeasure", 
				"PointsPerLevel", out nTmp))
			{
				PointsPerLevel = nTmp;
			}
			if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "LevelHeight",
				"BottomLevel", out tmp))
				Levels[0] = tmp;
			if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "LevelHeight",
				"TopLevel", out tmp))
				Levels[1] = tmp;
			double[] startEnd = new double[2];
			child = XMLUtilities.GetElement(xmlDoc, xmlParent, "Angles");
			Load2DAngle(xmlDoc, child, "StartAngle", ref startEnd[0]);
			Load2DAngle(xmlDoc, child, "EndAngle", ref startEnd[1]);
			// A near-zero or near-360 sweep is normalised to a full turn. For example, start 90
			// and end 90 become 90 and 450.
			if(Math.Abs(startEnd[1] - startEnd[0]) < GlobalUtility.FLOAT_MIN
				|| Math.Abs(Math.Abs(startEnd[1] - startEnd[0]) - 360.0) < GlobalUtility.FLOAT_MIN)
				startEnd[1] = startEnd[0] + 360.0;
			Sweeps = startEnd;
			LoadReportParameters(xmlDoc, xmlParent);
			if (Type == CommandType.CONE_FIND) 
			{
				// The search distance is read only for find commands from loaded files above
				// version 8.
				if (ProgramsManager.LoadedFileVersion > 8) 
				{
					XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Search",
						"Distance", out tmp);
					m_searchDistance = tmp;
				}
			}
		}
		//----------------------------------------------------
		public override void XmlOutput(XmlDocument xmlDoc, XmlNode xmlNode) 
		{
			// Positions are converted to inch units for export; the axis vector is written as-is.
			XmlElement xmlCmd = XMLUtilities.CreateElement(xmlDoc, xmlNode, "FeatureCmd", 
				"Type", PCDObjectTypes.PCD_FEATURE_CONE);
			XMLUtilities.AddProperty(xmlDoc, xmlCmd, "ID", DisplayName);
			//
			// Cone items are in inches
			//
			XMLUtilities.CreateElementXYZ(xmlDoc,xmlCmd,"TheoCentroid",
				GlobalUtility.ArrayToInchUnit(m_nominal.Position));
			XMLUtilities.CreateElementIJK(xmlDoc,xmlCmd,"TheoVector",
				m_nominal.Normal);
			XMLUtilities.CreateElementXYZ(xmlDoc,xmlCmd,"MeasCentroid",
				GlobalUtility.ArrayToInchUnit(m_actual.Position));
			
			if (MeasuredUsableX()) 
			{	
				XMLUtilities.AddLocationOutput(
					xmlDoc, xmlNode, PCDObjectTypes.PCD_OUTPUT_X, "X", DisplayName, 
					m_nominal.Position[0], m_actual.Position[0],
					m_report.getX().m_plusTol,
					m_report.getX().m_minusTol, DisplayName);
			}
			if (MeasuredUsableY()) 
			{
				XMLUtilities.AddLocationOutput(
					xmlDoc, xmlNode, PCDObjectTypes.PCD_OUTPUT_Y, "Y", DisplayName, 
					m_nominal.Position[1], m_actual.Position[1],
					m_report.getY().m_plusTol,
					m_report.getY().m_minusTol, DisplayName);
			}
			if (MeasuredUsableZ()) 
			{
				XMLUtilities.AddLocationOutput(
					xmlDoc, xmlNode, PCDObjectTypes.PCD_OUTPUT_Z, "Z", DisplayName, 
					m_nominal.Position[2], m_actual.Position[2],
					m_report.getZ().m_plusTol,
					m_report.getZ().m_minusTol, DisplayName);
			}
			// Angle and form are always exported, unlike X, Y and Z. Form is reported against a
			// nominal of zero.
			XMLUtilities.AddLocationOutput(
				xmlDoc, xmlNode, PCDObjectTypes.PCD_OUTPUT_A, "Angle", DisplayName, 
				m_nominal.Angle, m_actual.Angle,
				m_report.getAngle().m_plusTol,
				m_report.getAngle().m_minusTol, DisplayName);
			XMLUtilities.AddLocationOutput(
				xmlDoc, xmlNode, PCDObjectTypes.PCD_OUTPUT_P, "ConeForm", DisplayName, 
				0.0, FormError,
				m_report.getForm().m_plusTol,
				m_report.getForm().m_minusTol, DisplayName);
		}
		//----------------------------------------------------
		public override double[] Actual2DVector 
		{ 
			get 
			{ 
				// Both 2D vector getters return the cone axis.
				return ((FeatureCone)m_actual).Normal;
			} 
		}
		//----------------------------------------------------
		public override double[] Nominal2DVector 
		{ 
			get 
			{ 
				return ((FeatureCone)m_nominal).Normal;
			} 
		}
		//----------------------------------------------------
		public override double[] NominalDirection
		{
			get 
			{ 
				return ((FeatureCone)m_nominal).Normal;
			}
			set
			{ 
				((FeatureCone)m_nominal).Normal = value;
			}
		}
		//----------------------------------------------------
		public override double[] ActualDirection
		{
			get 
			{ 
				return ((FeatureCone)m_actual).Normal;
			}
			set
			{ 
				((FeatureCone)m_actual).Normal = value;
			}
		}
		//----------------------------------------------------
		public override bool	NeedReported()
		{
			// Cones are always included in reports.
			return true;
		}
	}
}
