/*
 * Measures a cylindrical bore or boss with the probe tip. A short learn sequence turns a few
 * operator-placed points into rough levels, a radius and a feature frame, and a full measurement
 * then probes several points on each of two or more levels and fits a cylinder. During learning,
 * StartLearn arms three learn points and LearnMeasure turns them into m_levels, m_learnRadius and
 * a feature transform. Learn(step) queues one probe sequence per call, and Compute, when run with
 * learning set, advances the step until the last one fits a circle and copies it to the nominal.
 * BuildExecutionQueue queues the per-level hits, and Compute's DOING_MEAS branch hands them to
 * ComputeGeometry, which fits the cylinder before and after tip compensation. m_commandType picks
 * the bore or boss path while learning, and m_IDOD picks it when measuring and when deriving learn
 * clearance heights.
 */
using System;
using System.Xml;
using Garrolor.Software.NCGage.HelperLib;
using CtrlrInterface;
using Utilities;
using GlobalResource;
using NCLiteCore.Features;
using NCLiteCore.MathRoutines;
using NCLiteCore.ExecuteManager;
using Utility.NC.Metrology;


namespace NCLiteCore.Commands
{
	/// <summary>
	/// The fields below carry results of LearnMeasure into Learn, SetLearnClearancePlane and
	/// ClearanceHeightOkay, so LearnMeasure must run before those during learning.
	/// </summary>
	public class CommandCylinder: CommandFeature
	{
		#region Local Variables
		/// <summary>
		/// Radius of the circle the learn hits use: the search distance for a bore, or for a boss
		/// the in-plane distance from the bottom-level point to the top point's axis, widened when
		/// points are measured manually.
		/// </summary>
		private double m_learnRadius;
		/// <summary>
		/// Part-coordinate point the learn feature transform is built on; ClearanceHeightOkay(true)
		/// and the bore learn clearance plane use its height along the probe normal.
		/// </summary>
		private double[] m_learnCenter=new double[3];
		/// <summary>
		/// Third boss learn point in part coordinates; its height along the normal sets
		/// m_safeHeight and the boss learn clearance plane.
		/// </summary>
		private double[] m_bossTop = new double[3];

		/// <summary>
		/// Learn steps 11 to 14 and 99 use it as the feature-frame depth at which moves between hit
		/// angles travel; example: bottom point height 10 and boss top height 35 along the normal
		/// give 25.
		/// </summary>
		private double m_safeHeight = 0.0; // height difference between the top of the boss minus the bottom of the boss (From the data points)
		/// <summary>
		/// Optional third bore learn point in feature coordinates with its depth zeroed; steps 6 to
		/// 8 place their hits relative to it.
		/// </summary>
		private double[] m_boreSidePointInFeature = new double[3];
		#endregion

		/**
		 * @brief	Constructor.
		 *
		 * @param [in,out]	executeManager	Manager for execute.
		 * @param	commandID				Identifier for the command.
		 * @param	ctype					The ctype.
		 * @param	tip						The tip.
		 */
        public CommandCylinder( ref ExecuteManagerClass executeManager, int commandID, CommandType ctype, TipObject tip )
            : base( ref executeManager, commandID, tip )
		{
			// Set the starting variables
			m_categoryType = CommandType.CYLINDER;
			m_createdType = CommandType.CYLINDER;

			// Nominal and actual both hold cylinder geometry; CopyLearnedToNominal moves snapped
			// actual values into the nominal.
			m_nominal = new FeatureCylinder();
			m_actual = new FeatureCylinder();
			
			// The passed type, not the CYLINDER category, selects the bore or boss learn path in
			// the constructor, StartLearn, LearnMeasure and TestParameters.
			m_commandType = ctype;
			
			// Set form title text
			m_formErrorName = StringRes.FORM_Cylindricity;

			// Set points to measure to default starting points
			m_numPointsToMeasure = 8;
			m_numPointsInBuffer = 0;
			// Four points on each of two levels matches the default of 8 and meets the minimum of
			// 3 per level and 2 levels enforced by TestParameters and BuildExecutionQueue.
			m_pointsPerLevel = 4;
			m_numLevels = 2;
			
			// -1 means no learn point is being collected; Compute returns early whenever this is 0
			// or higher.
			m_currentLearnPoint = -1;
			m_totalLearnPoints = 0;

			// Bore learning takes a top point and a bottom point inside the hole, plus an optional
			// third point that either repeats the bottom position or marks a side position.
			if (m_commandType == CommandType.CYLINDER_BORE)
			{
				m_learningMessages = new String[3];
				m_learnPointType = new LearnPointType[3];
				
				m_learningMessages[0] = StringRes.MSG_CONE_INSIDE_POSITION_TOP;
				m_learningMessages[1] = StringRes.MSG_CONE_INSIDE_POSITION_BOTTOM;
				m_learningMessages[2] = StringRes.MSG_CYLINDER_BORE_POSITION_BOTTOM_EDGE_OR_EXECUTE;
				
				m_learnPointType[0] = LearnPointType.POINT;
				m_learnPointType[1] = LearnPointType.POINT;
				m_learnPointType[2] = LearnPointType.POINT;

                // The search distance becomes the bore learn radius and must be positive to pass
                // TestParameters; Load may replace it for newer files.
                m_searchDistance = Core.get_GlobalManager().SearchDistance;
			}
			else // boss and circle boss command
			{
				m_learningMessages = new String[3];
				m_learnPointType = new LearnPointType[3];

				// With manual points the two level points are of type MEASURED; in both branches
				// the third point is a POINT at the top of the boss.
				if ( Core.ManualPoints() == true )
				{
					m_learningMessages[0] = StringRes.MSG_CYLINDER_BOSS_MEASURE_BOTTOM_LEVEL;
					m_learningMessages[1] = StringRes.MSG_CYLINDER_BOSS_MEASURE_TOP_LEVEL;
					m_learningMessages[2] = StringRes.MSG_CIRCLE_BOSS_MEASURE_TOP;

					m_learnPointType[0] = LearnPointType.MEASURED;
					m_learnPointType[1] = LearnPointType.MEASURED;
					m_learnPointType[2] = LearnPointType.POINT;
				}
				else
				{
				
					m_learningMessages[0] = StringRes.MSG_CYLINDER_BOSS_POSITION_BOTTOM_LEVEL;
					m_learningMessages[1] = StringRes.MSG_CYLINDER_BOSS_POSITION_TOP_LEVEL;
					m_learningMessages[2] = StringRes.MSG_CIRCLE_BOSS_MEASURE_TOP;

					m_learnPointType[0] = LearnPointType.POINT;
					m_learnPointType[1] = LearnPointType.POINT;
					m_learnPointType[2] = LearnPointType.POINT;
				}
			}
		}

		/**
		 * @brief	Starts a learn.
		 *
		 * @returns	True if it succeeds, false if it fails.
		 */
		public override bool StartLearn()
		{
			GetLearnOffset();
			CommonStartLearn ();

            // Both paths collect three learn points, numbered from 0.
            if (m_commandType == CommandType.CYLINDER_BORE)
			{
				m_currentLearnPoint = 0;
				m_totalLearnPoints = 3;
			}
			else  // Boss and Circle Boss
			{
				m_currentLearnPoint = 0;
				m_totalLearnPoints = 3;  // add an extra point to specify the top of the boss

				// This test reads the m_manualPoints field, while the constructor and LearnMeasure
				// ask Core.ManualPoints(); the single request is run on its own, its index being
				// both start and end.
				if (m_manualPoints)
				{
                    int r = CreateManualMeasureRequest(false);
                    m_executeManager.Execute(r, r);
				}
			}
			
			TriggerUI();
			return true;
		}

		public override bool ShowStartMeasureButton
		{
			get
			{
                // For a bore the button appears once the top and bottom points are taken (index 2
                // and up), so the third point is optional, as its learning message offers.
                if (CommandType.CYLINDER_BORE == m_commandType)
                {
                    return m_currentLearnPoint >= 2;
                }
                else
                {
                    return base.ShowStartMeasureButton;
                }
			}
		}
		/**
		 * @brief	Measures the learned.
		 *
		 * @returns	True if it succeeds, false if it fails.
		 */
		public override bool LearnMeasure()
		{
            // Captured before the reset below: index 3 on a bore means all three points were
            // taken, so the optional side point exists in the buffer.
            bool learnSearchButton = ( m_currentLearnPoint == 3 && m_commandType == CommandType.CYLINDER_BORE );

			// Ends point collection so that Compute no longer returns early and processes the
			// learn hits queued below.
			m_currentLearnPoint = -1;
			m_totalLearnPoints = 0;

			double[] p1 = new double[3];
			double[] p2 = new double[3];
			// Probe normal in part coordinates; a point's dot product with it gives its height
			// along the probe axis, which is how every level below is derived.
			double[] nml = m_tip.NormalVector;
			MachineToPart(false, nml, ref nml);

			if ( m_commandType == CommandType.CYLINDER_BORE )
			{
				// Bore point 0 is the top and becomes levels[1]; point 1 is the bottom, becomes
				// levels[0] and is also the learn center.
				m_pointBuffer.GetUncompedPoint(0,ref p1);
				m_levels[1] = NCMath.dot(3, nml, p1);
                  
				m_pointBuffer.GetUncompedPoint(1,ref m_learnCenter);
				m_levels[0] = NCMath.dot(3, nml, m_learnCenter);

                // Bore learn hits in steps 1 to 4 run between the feature origin and a point at
                // this radius.
                m_learnRadius = m_searchDistance ;

				// The feature frame is centered on the bottom point, and the clearance check must
				// pass before any move is queued.
				BuildFeatureTransform(m_learnCenter);
				if(!ClearanceHeightOkay(true))
					return false;
                
				SetLearnClearancePlane();
				// An unmoved probe (third point equal to the bottom point) gives the four-angle
				// sequence of steps 1 to 4; any other position starts the three-hit sequence of
				// steps 6 to 8 from that point.
				if ( learnSearchButton )
				{
					double[] p3 = new double[3];
					m_pointBuffer.GetUncompedPoint(2, ref p3);
					// if the user didn't move the probe then do the learn
					// and return, else perform the learn_one common sequence
					if (NCMath.arrayEquals(p3, m_learnCenter)) Learn(1);
					else
					{
						PartToFeature(true, p3, ref m_boreSidePointInFeature);
						// Zeroing the depth puts the side point on the learn-center level, the
						// depth all other bore learn hits use.
						m_boreSidePointInFeature[2] = 0;
						Learn(6);
					}
				}
				else Learn(1);
			}
			else  // CYLINDER_BOSS and CIRCLE_BOSS commands
			{
				// Boss points are ordered bottom, top, boss top, the reverse of the bore's level
				// order.
				m_pointBuffer.GetUncompedPoint(0,ref p1);
				m_levels[0] = NCMath.dot(3,nml,p1);			//Bottom level
				
				m_pointBuffer.GetUncompedPoint(1,ref p2);
				m_levels[1] = NCMath.dot(3,nml,p2);			//Top level

				m_pointBuffer.GetUncompedPoint(2,ref m_bossTop);
                double bossTopDot = NCMath.dot(3,nml,m_bossTop);		//boss top position
                // Height of the boss top above the bottom level along the normal.
                m_safeHeight = bossTopDot - m_levels[0];

				double[] p3 = new double[3];
				// The distance of the bottom point from the line through the boss top along the
				// normal is its in-plane offset from the top, so the learn circle passes near that
				// point.
				m_learnRadius =  NCMath.PointLineDistance(
					m_bossTop, nml, p1, ref p3);

				if ( Core.ManualPoints() == true )
				{
                    // Example: a radius of 20 with a measured tip radius of 1 becomes 20 + 1 + 5 =
                    // 26.
                    double expandRadius = 0.25 * m_learnRadius;
					// add additional amount to clear the curvature in the boss shape
					m_learnRadius += m_tip.Radius_Measured + expandRadius;
				}
					

                // Moves the boss top back along the normal by the safe height, putting the learn
                // center on the top's axis at the bottom-level height.
                NCMath.delta(m_bossTop, -m_safeHeight, nml, ref m_learnCenter);
				
				BuildFeatureTransform(m_learnCenter);
				if(!ClearanceHeightOkay(true))
					return false;
				
				SetLearnClearancePlane();
				// Starts the boss sequence at step 11; Compute continues it through 14 and then
				// 99.
				Learn(11);
			}

			TriggerUI();
			return true;
		}
		
		/**
		 * @brief	Query if 'stage' is test pass.
		 *
		 * @param	stage	The stage.
		 *
		 * @returns	True if test pass, false if not.
		 */
		public override CommandTestFailure TestParameters( CommandTestStage stage )
		{
			// These count, search-distance and sweep checks run at every stage.
			if ( m_pointsPerLevel < 3 || m_numLevels < 2 )
				return CommandTestFailure.NOT_ENOUGH_POINTS;
			if ( m_commandType == CommandType.CYLINDER_BORE && m_searchDistance <= 0.0 )
				return CommandTestFailure.SEARCH_DISTANCE_TOO_SMALL;
			if (!SweepAnglesOkay())
				return CommandTestFailure.START_AND_END_ANGLES_NOT_SET;

			// During learning the levels are recomputed from the first two learn points in a
			// temporary frame whose third coordinate is depth along the probe axis.
			if( stage == CommandTestStage.LEARN_PARAMS )
			{
                double[] pt = new double[3];
                double[] p1 = new double[3];
                double[] p2 = new double[3];

				// The points are taken back to machine coordinates and then into a frame built
				// from the zero point pt, so index 2 can be read as depth.
				m_pointBuffer.GetUncompedPoint(0, ref p1);
				m_pointBuffer.GetUncompedPoint(1, ref p2);

				// Set up position transforming so that the matrix is X,Y and depth
                m_transform.aaback(true, p1, ref p1);
                m_transform.aaback(true, p2, ref p2);
                Transform tfm2 = new Transform();
                BuildTmpFeatureTransformBasedMachineCoords(pt, ref tfm2);

                tfm2.aaforw(true, p1, ref p1);
                tfm2.aaforw(true, p2, ref p2);

                // Bore point 0 is the top, so levels[0] takes the second point; for a boss point 0
                // is the bottom.
                if ( m_commandType == CommandType.CYLINDER_BORE )
                {
                    m_levels[0] = p2[2];
                    m_levels[1] = p1[2];
                }
                else
                {
                    m_levels[0] = p1[2];
                    m_levels[1] = p2[2];
                }

				// dir is 1 when the tip direction's third component is negative; then levels[1]
				// must exceed levels[0] by at least 0.5, otherwise the difference only has to be
				// at least -0.5. Example: dir 1 with levels 10 and 10.3 fails.
				int dir = m_tip.TipDirection[m_third] < 0.0 ? 1 : -1;
				if((dir>0 && m_levels[1]-m_levels[0] < 0.5)
					|| (dir<0 && m_levels[1] - m_levels[0] < -0.5))
					return CommandTestFailure.LEVEL_HEIGHTS_NOT_SET_PROPERLY;

				// Don't allow boss commands to have bottom and top positions near in X and Y
				if ( m_commandType == CommandType.CYLINDER_BORE )
				{
					// Top and bottom bore points may differ in-plane by at most a quarter of the
					// search distance; with a distance of 8, an offset of 2.1 fails.
					double dist2d = NCMath.PointPointDistance2D( 2, p1, p2 );
                    if ( dist2d > ( 0.25 * m_searchDistance ) )
                        return CommandTestFailure.SEARCH_DISTANCE_LARGE ;
				}
				else
				{
					// The boss top must lie at least 0.1 away in-plane from both level points; the
					// learn radius is the bottom point's in-plane distance from the top, so a
					// smaller gap would give a radius near zero.
					double[] pt3 = new double[3];
					m_pointBuffer.GetUncompedPoint(2, ref pt3);
					tfm2.aaforw(true, pt3, ref pt3);
					if (NCMath.PointPointDistance2D(2, p1, pt3) < 0.1)
						return CommandTestFailure.LEVEL_1_TOO_CLOSE_TO_TOP;
					if (NCMath.PointPointDistance2D(2, p2, pt3) < 0.1)
						return CommandTestFailure.LEVEL_1_TOO_CLOSE_TO_TOP;
				}
			}
			else
			{
				// Outside learning only the absolute gap is checked, so either level order passes
				// when they are 0.5 or more apart.
				if( System.Math.Abs(m_levels[1] - m_levels[0]) < 0.5)
					return CommandTestFailure.LEVEL_HEIGHTS_TOO_CLOSE;
			}

			if ( stage==CommandTestStage.FINDING_PARAMS || stage==CommandTestStage.MEAS_PARAMS )
			{
				if( m_commandType == CommandType.CYLINDER_BORE )
				{
                    // A bore needs a nominal diameter above 1.2 tip diameters; for example, tip
                    // diameter 2 requires more than 2.4.
                    if (m_nominal.Diameter <= (1.2 * m_tip.Diameter_Measured))
						return CommandTestFailure.DIAMETER_TOO_CLOSE;
				}
				else
				{				
					if (m_nominal.Diameter <= 0.0)
						return CommandTestFailure.DIAMETER_TOO_CLOSE;
				}
			}

			// need to do the preheat
			CommandTestFailure result = TestPrehit();
			if (result != CommandTestFailure.COMMAND_OK)
				return result;

			result = TestClearancePlane(stage);
			if (result != CommandTestFailure.COMMAND_OK)
				return result;

			return result;
		}

		/**
		 * @brief	Gets the safe height.
		 *
		 * @returns	The safe height.
		 */
		public override double GetSafeHeight()
		{
			// Nominal position height along the probe normal, raised by one tip diameter and the
			// prehit distance.
			double[] nml = m_tip.NormalVector;
			MachineToPart(false, nml, ref nml);
			return NCMath.dot(3, nml, m_nominal.Position)
				+ m_tip.Diameter_Measured + m_motion.m_prehit;
		}
		
		
		/**
		 * @brief	Query if 'learning' is clearance height okay.
		 *
		 * @param	learning	true if learning.
		 *
		 * @returns	True if clearance height okay, false if not.
		 */
		public override bool ClearanceHeightOkay(bool learning)
		{
			// Checks that the start height plus one tip diameter and the prehit stays at or under
			// the command's clearance plane. Example: center height 50, tip diameter 2 and prehit
			// 3 give 55, which fails against a plane at 54.
			double[] nml = m_tip.NormalVector;
			MachineToPart(false, nml, ref nml);
			double dp = 0;
			
			if (learning)
				dp = NCMath.dot(3,nml,m_learnCenter);
			else
				dp = NCMath.dot(3,nml,NominalMeasurePoint);

			dp += m_tip.Diameter_Measured + m_motion.m_prehit;

			FeaturePlane pln = new FeaturePlane();
			ProgramsManager prgMgr= Core.get_ProgramsManager();
			prgMgr.ClearancePlaneForCommand(this, ref pln);

			// The failure status and error are set here, so callers only need to stop.
			if (dp>pln.Height)
			{
				m_status = CommandStatus.EXECUTED_FAILED;
				AddError(ErrorLevel.CMD_TEST, FailureReason.CLEARANCE_HEIGHT_IS_NOT_HIGH_ENOUGH);
				return false;
			}
			return true;
		}
		
		/**
		 * @brief	Sets the learn clearance plane.
		 */
		public override void SetLearnClearancePlane()
		{
			// Set the clearance plane
			ProgramsManager prgMgr= Core.get_ProgramsManager();
			prgMgr.ClearancePlaneForCommand(this, ref m_clearancePlane);
			// When the command's clearance plane is not in use, a learn height is derived instead:
			// three prehits above the bore learn center, or one prehit above the boss top, chosen
			// by m_IDOD.
			if (!m_clearancePlane.ClearancePlaneUse)
			{
				double[] nml = m_tip.NormalVector;
				MachineToPart(false, nml, ref nml);
				if (m_IDOD == DiameterType.INSIDE) 
					m_clearancePlane.Height = NCMath.dot(3,nml,m_learnCenter)+3.0 * m_motion.m_prehit;
				else 
					m_clearancePlane.Height = NCMath.dot(3,nml,m_bossTop) + m_motion.m_prehit;
			}
			
			// Set even when the height was derived here, so learn moves always use a clearance
			// plane.
			m_useClearancePlane = true;
		}
		
		/**
		 * @brief	Learns the given step.
		 *
		 * @param	step	The step.
		 *
		 * @returns	True if it succeeds, false if it fails.
		 */
		public override bool Learn( int step )
		{
			// The step is stored so that Compute can choose the next step after this one's result
			// arrives.
			m_learningStep = step;
			m_status = CommandStatus.LEARNING;

			double[] movePt = new double[3];
			double[] hitPt = new double[3];
			double[] bossTop = new double[3];
			double[] nml = new double[3];
			double[] sweepVec = new double[3];
			double[] retPosition = new double[3];
			double tipRad = m_tip.Radius_Measured;
			int mindex = 0;
			int sindex = 0;
			
			// Four hit angles are spread over the sweep; sangle is reloaded from m_sweeps on every
			// call.
			double sangle = m_sweeps[0];
			double eangle = m_sweeps[1];
			double step_angle = 0.0;
			int numAngles = 4;
			
			// A zero or full-turn sweep gives four hits 90 degrees apart; example: start 30 gives
			// 30, 120, 210 and 300.
			if ( System.Math.Abs(eangle - sangle) < 0.001 || System.Math.Abs(System.Math.Abs(eangle - sangle) - 360.0) < 0.001)
			{
				step_angle = 360.0/numAngles;
				eangle = sangle + (numAngles-1)*step_angle;
			}
			else
			{
				// A partial sweep includes both ends; example: 30 to 150 gives a step of 40 and
				// angles 30, 70, 110 and 150.
				step_angle = (eangle - sangle)/(numAngles-1);
				
				// A bore with a partial sweep and a local clearance plane stops here with a
				// clearance error before any move is queued.
				if ( m_commandType == CommandType.CYLINDER_BORE && m_localClearancePlane )
				{
					m_status = CommandStatus.EXECUTED_FAILED;
					AddError ( ErrorLevel.CMD_TEST, FailureReason.CLEARANCE_PLANE_IS_NOT_HIGH_ENOUGH );
					return false;
				}
			}

			switch(step)
			{
				case 1: //CYLINDER_BORE

					// Step 1 clears the buffer so the learn fit uses only the hits from this
					// sequence.
					m_numPointsInBuffer = 0;
					m_pointBuffer.Reset();

					// Positions are in feature coordinates at depth 0, the learn-center level;
					// bossTop is still all zeros here and serves as the feature origin the prehit
					// request starts from.
					movePt[0] = m_learnRadius * NCMath.DCos(sangle);
					movePt[1] = m_learnRadius * NCMath.DSin(sangle);
					movePt[2] = 0.0;
					mindex = CreatePrehitMeasureRequest(bossTop, movePt, false, "", "" );
					m_executeManager.Execute( mindex, mindex );

				break;
				case 2: //CYLINDER_BORE

					// Steps 2 to 4 add 1, 2 or 3 angle steps to the reloaded start angle, matching
					// the angles the first step's sweep defined.
					sangle += step_angle;
					movePt[0] = m_learnRadius * NCMath.DCos(sangle);
					movePt[1] = m_learnRadius * NCMath.DSin(sangle);
					movePt[2] = 0.0;
					mindex = CreatePrehitMeasureRequest(bossTop, movePt, false, "", "" );
					m_executeManager.Execute( mindex, mindex );

				break;
				case 3: //CYLINDER_BORE

					sangle += (2*step_angle);
					movePt[0] = m_learnRadius * NCMath.DCos(sangle);
					movePt[1] = m_learnRadius * NCMath.DSin(sangle);
					movePt[2] = 0.0;
					mindex = CreatePrehitMeasureRequest(bossTop, movePt, false, "", "" );
					m_executeManager.Execute( mindex, mindex );

				break;
				case 4: //CYLINDER_BORE

					sangle += (3*step_angle);
					movePt[0] = m_learnRadius * NCMath.DCos(sangle);
					movePt[1] = m_learnRadius * NCMath.DSin(sangle);
					movePt[2] = 0.0;
					mindex = CreatePrehitMeasureRequest(bossTop, movePt, false, "", "" );
					m_executeManager.Execute( mindex, mindex );

				break;
				case 6: //CYLINDER_BORE 
					m_numPointsInBuffer = 0;
					m_pointBuffer.Reset();

                    // Direction between the feature origin and the side point (bossTop is still
                    // zero), used to place the first side hit along the radial line through that
                    // point.
                    double[] delta = new double[3];
                    NCMath.vminus(3, bossTop, m_boreSidePointInFeature, ref delta);
                    NCMath.normalize(3, ref delta);
                    movePt[0] = m_boreSidePointInFeature[0] + (m_learnRadius * delta[0]);
                    movePt[1] = m_boreSidePointInFeature[1] + (m_learnRadius * delta[1]);
					movePt[2] = 0.0;
					mindex = CreatePrehitMeasureRequest(m_boreSidePointInFeature, movePt, false, "", "" );
					m_executeManager.Execute( mindex, mindex );
                    break;
                case 7:
                    double[] cross_delta1 = new double[3];
                    NCMath.vminus(3, bossTop, m_boreSidePointInFeature, ref cross_delta1);
                    NCMath.normalize(3, ref cross_delta1);
                    double[] delta1 = new double[3];
                    // Steps 7 and 8 use the in-plane perpendicular of that radial direction,
                    // obtained by crossing it with the z axis, and hit on either side of the side
                    // point.
                    NCMath.cross(cross_delta1, new double[] { 0.0, 0.0, 1.0 }, ref delta1);
                    NCMath.normalize(3, ref delta1);

                    movePt[0] = m_boreSidePointInFeature[0] + (m_learnRadius * delta1[0]);
                    movePt[1] = m_boreSidePointInFeature[1] + (m_learnRadius * delta1[1]);
                    movePt[2] = 0.0;
					mindex = CreatePrehitMeasureRequest(m_boreSidePointInFeature, movePt, false, "", "" );
					m_executeManager.Execute( mindex, mindex );
                    break;
                case 8:
                    double[] cross_delta2 = new double[3];
                    NCMath.vminus(3, bossTop, m_boreSidePointInFeature, ref cross_delta2);
                    NCMath.normalize(3, ref cross_delta2);
                    double[] delta2 = new double[3];
                    NCMath.cross(cross_delta2, new double[] { 0.0, 0.0, 1.0 }, ref delta2);
                    NCMath.normalize(3, ref delta2);

                    movePt[0] = m_boreSidePointInFeature[0] - (m_learnRadius * delta2[0]);
                    movePt[1] = m_boreSidePointInFeature[1] - (m_learnRadius * delta2[1]);
                    movePt[2] = 0.0;
					mindex = CreatePrehitMeasureRequest(m_boreSidePointInFeature, movePt, false, "", "" );
					m_executeManager.Execute( mindex, mindex );
					break;

                case 11: //Boss 1 angle
					m_numPointsInBuffer = 0;
					m_pointBuffer.Reset();

					// Boss step 11 reads the current position; if it is below the safe depth, a
					// raise to that depth is queued first.
					GetCurrentPosition(ref retPosition, ref bossTop);

					int preindex = -1;
					if (retPosition[2] < m_safeHeight)
					{
						retPosition[2] = m_safeHeight;
						preindex = CreateMoveRequest(retPosition, "", "");
					}

					movePt[0] = m_learnRadius * NCMath.DCos(sangle);
					movePt[1] = m_learnRadius * NCMath.DSin(sangle);
					movePt[2] = m_safeHeight;
					mindex = CreateMoveRequest(movePt, "", "");
					// Without a raise, the queue starts at the move to the first angle.
					if (preindex < 0) preindex = mindex;

					// The hit starts at the learn radius on depth 0 and is aimed at hitPt, the
					// all-zero feature origin, so boss hits are directed inward toward the axis.
					movePt[2] = 0.0;
					sindex = CreatePrehitMeasureRequest(movePt,hitPt,false, "", "" );
					m_executeManager.Execute( preindex, sindex );
				break;
                // Each later boss step rises to the safe depth over the previous angle, moves
                // across to the next angle and descends to hit; preindex here is the variable
                // declared under case 11.
                case 12: //Boss 2 angle
					movePt[0] = m_learnRadius * NCMath.DCos(sangle);
					movePt[1] = m_learnRadius * NCMath.DSin(sangle);
					movePt[2] = m_safeHeight;
					preindex = CreateMoveRequest(movePt, "", "");

					sangle += step_angle;
					movePt[0] = m_learnRadius * NCMath.DCos(sangle);
					movePt[1] = m_learnRadius * NCMath.DSin(sangle);
					movePt[2] = m_safeHeight;
					CreateMoveRequest(movePt, "", "");
					
					movePt[2] = 0.0;
					sindex = CreatePrehitMeasureRequest(movePt,hitPt,false, "", "" );
					m_executeManager.Execute( preindex, sindex );
				break;
                case 13: //Boss 3 angle
					movePt[0] = m_learnRadius * NCMath.DCos(sangle + step_angle);
					movePt[1] = m_learnRadius * NCMath.DSin(sangle + step_angle);
					movePt[2] = m_safeHeight;
					preindex = CreateMoveRequest(movePt, "", "");

					sangle += (2*step_angle);
					movePt[0] = m_learnRadius * NCMath.DCos(sangle);
					movePt[1] = m_learnRadius * NCMath.DSin(sangle);
					movePt[2] = m_safeHeight;
					CreateMoveRequest(movePt, "", "");
					
					movePt[2] = 0.0;
					sindex = CreatePrehitMeasureRequest(movePt,hitPt,false, "", "" );
					m_executeManager.Execute( preindex, sindex );
				break;
                case 14: //Boss 4 angle
					movePt[0] = m_learnRadius * NCMath.DCos(sangle + (2*step_angle));
					movePt[1] = m_learnRadius * NCMath.DSin(sangle + (2*step_angle));
					movePt[2] = m_safeHeight;
					preindex = CreateMoveRequest(movePt, "", "");

					sangle += (3*step_angle);
					movePt[0] = m_learnRadius * NCMath.DCos(sangle);
					movePt[1] = m_learnRadius * NCMath.DSin(sangle);
					movePt[2] = m_safeHeight;
					CreateMoveRequest(movePt, "", "");
					
					movePt[2] = 0.0;
					sindex = CreatePrehitMeasureRequest(movePt,hitPt,false, "", "" );
					m_executeManager.Execute( preindex, sindex );
				break;
                // retPosition is a freshly zeroed local on this call, so this move targets the
                // feature origin at depth 0.
                case 98: // Move back to the surface and go to suspend state
					mindex = CreateMoveRequest(retPosition, "","");
					int sindex1;
					// With no measurement mode the sequence ends in a suspend request; otherwise
					// it ends with the move.
					if (m_measMode == MeasurementMode.NONE)
						sindex1 = CreateSuspendRequest();
					else
						sindex1 = mindex;
					
					m_executeManager.Execute( mindex, sindex1 );
				break;
                case 99: // Move back to the surface and go to suspend state

					// The boss sequence ends by rising to the safe depth over the fourth hit
					// angle.
					movePt[0] = m_learnRadius * NCMath.DCos(sangle + (3*step_angle));
					movePt[1] = m_learnRadius * NCMath.DSin(sangle + (3*step_angle));
					movePt[2] = m_safeHeight;
					mindex = CreateMoveRequest(movePt, "", "");
					
					if (m_measMode == MeasurementMode.NONE)
						sindex1 = CreateSuspendRequest();
					else
						sindex1 = mindex;

					m_executeManager.Execute( mindex, sindex1 );
				break;
                // Steps 5, 9 and 10 queue nothing.
                case 5: //CYLINDER_BORE
				break;
                case 9:
				case 10:
				break;							
			}
			return true;
		}

		/// <summary>
		/// Values pass through getSnapValue and getSnapVectorValue before they become the nominal.
		/// </summary>
		public override void CopyLearnedToNominal()
		{
			// Set Nominal to actual
			m_nominal.Position = getSnapValue(m_actual.Position);
			m_nominal.Diameter = getSnapValue(m_actual.Diameter);
			m_nominal.Normal = getSnapVectorValue(m_actual.Normal);
		}

		
		/**
		 * @brief	Computes the geometry.
		 *
		 * @param	learning	true if learning.
		 *
		 * @returns	True if it succeeds, false if it fails.
		 */
		public override bool ComputeGeometry(bool learning)
		{			
			double r_1;
			double form_err;
			double[] p = new double[3];
			double[] n = new double[3];

			// The axis guess is the feature frame's z axis.
			n[0] = n[1] = 0.0;
			n[2] = 1.0;
			
			// The first point seeds the axis point's depth; the circle fit below overwrites only
			// its x and y.
			m_pointBuffer.GetUncompedPoint( 0, ref p );
			m_pointBuffer.PartialTransferBuffer2D(false,0,1,2,0,2);
			// The in-plane circle fit supplies the starting center and radius for the cylinder
			// fit, which then refines point, direction and radius from the uncompensated points.
			if(NCMath.FitCircle(out p[0], out p[1], out r_1, out form_err)!=0)
			{
				AddError( ErrorLevel.CMD_TEST, FailureReason.FAILED_TO_FIT_TO_CIRCLE );
				return false;
			}
			m_pointBuffer.TransferBuffer3D(false);
			if(NCMath.FitCylinder(ref p, ref n, ref r_1, out form_err )!=0)
			{
				AddError( ErrorLevel.CMD_TEST, FailureReason.FAILED_TO_FIT_TO_CIRCLE );
				return false;
			}			
			
			double[] cpt = new double[3];
			double[] hpt = new double[3];
			double[] dir = new double[3];

			// Check for compensation of all points
			for(int i=0;i<m_numPointsInBuffer;i++)
			{
				// Each point is compensated along the line through its foot on the fitted axis,
				// pointing toward the axis for a bore and away from it for a boss.
				m_pointBuffer.GetUncompedPoint( i, ref cpt );
				NCMath.PointLineDistance( p, n, cpt, ref hpt );
				if(m_IDOD == DiameterType.INSIDE)
				{
					dir[0] = hpt[0]-cpt[0];
					dir[1] = hpt[1]-cpt[1];
					dir[2] = hpt[2]-cpt[2];
				}
				else
				{
					dir[0] = cpt[0]-hpt[0];
					dir[1] = cpt[1]-hpt[1];
					dir[2] = cpt[2]-hpt[2];
				}
				NCMath.normalize(3,ref dir);
				m_pointBuffer.CompensatePoint( i, dir );
			}

			// Adjust the radius for com correction
			if (m_IDOD == DiameterType.INSIDE)
				r_1 += m_tip.Radius_Measured;
			else
				r_1 -= m_tip.Radius_Measured;
			// The uncompensated radius is adjusted by one tip radius (added for a bore, subtracted
			// for a boss) to seed the refit on compensated points; example: 10 becomes 11 or 9
			// with tip radius 1.
			m_pointBuffer.TransferBuffer3D(true);
			if(NCMath.FitCylinder(ref p, ref n, ref r_1, out form_err )!=0)
			{
				AddError( ErrorLevel.CMD_TEST, FailureReason.FAILED_TO_FIT_TO_CIRCLE );
				return false;
			}

			// The reported position is the foot of m_nominal.Position on the fitted axis with
			// depth set to 0; the point is converted with translation and the normal without.
			NCMath.PointLineDistance( p, n, m_nominal.Position, ref p);
			p[2] = 0.0;
			FeatureToPart( true, p, ref p );				
			FeatureToPart( false, n, ref n );
			m_actual.Position = p;
			m_actual.Normal = n;
			m_actual.Radius = r_1;
			m_formError = form_err;

			// Only a non-learning computation marks the feature as measured.
			if (!learning)
				m_isMeasured = true;

			return true;
		}

		/**
		 * @brief	API to compute the nominal position of the feature
		 * 			actual parameters are set with the measured points from compute.
		 *
		 * @param	learning	Flag is set when featuring learning.
		 *
		 * @returns	True if it succeeds, false if it fails.
		 */
		public override bool Compute(bool learning)
		{
			bool retValue = true;

			// An empty buffer fails.
			if ( m_numPointsInBuffer < 1 )
			{
				return false;
			}

			double tipRad = m_tip.Radius_Measured;

			double[] p = new double[3];
			double[] n = new double[3];
			
			// While learn points are still being collected, the result is treated as success
			// without any processing.
			if (m_currentLearnPoint >= 0)
			{
				return true;
			}
			else if (m_numPointsInBuffer < 1)
			{
				return false;
			}


			// Each learn hit's result queues the next step: bore 1 to 4 then 98, bore side 6 to 8
			// then 98, boss 11 to 14 then 99.
			if (learning)
			{
				// This section is for process_send_loc_meas
				switch( m_learningStep )
				{
					case 1:
						Learn(2);
					break;
					case 2:
						Learn(3);
					break;
					case 3:
						Learn(4);
					break;
					case 4:
						Learn(98);
					break;
					case 6:
						Learn(7);
					break;
					case 7:
						Learn(8);
					break;
					case 8:
						Learn(98);
					break;
					case 11:
						Learn(12);
					break;
					case 12:
						Learn(13);
					break;
					case 13:
						Learn(14);
					break;
					case 14:
						Learn(99);
					break;
				}
				// Learn has just updated m_learningStep, so this test passes right after the last
				// hit queues 98 or 99, and the fit below runs on the hits collected; earlier steps
				// return to wait for the next hit.
				if( m_learningStep != 98 && m_learningStep != 99)
					return true;
			}

			if ( m_status == CommandStatus.LEARNING )
			{
				// The learn result is a circle fitted in the feature plane; its center at depth 0
				// goes to part coordinates and the radius is corrected by the tip radius, e.g. a
				// fit of 10 with tip radius 1 gives 11 for a bore and 9 for a boss.
				m_pointBuffer.TransferBuffer2D( false, 0, 1, 2 );

				double lx, ly, lr, form_err;
				if ( NCMath.FitCircle(out lx, out ly, out lr, out form_err) != 0)
				{
					AddError( ErrorLevel.CMD_TEST, FailureReason.FAILED_TO_FIT_TO_CIRCLE );
					m_status = CommandStatus.EXECUTED_FAILED;
					return false;
				}

				double[] tpcen = new double[3];		
				tpcen[0] = lx;
				tpcen[1] = ly;
				tpcen[2] = 0.0;
				FeatureToPart(true,tpcen,ref tpcen);
				
				m_actual.Position = tpcen;
				m_actual.Normal = GetProbeVectorInPartCoordinates();
				if ( m_IDOD == DiameterType.INSIDE )
					m_actual.Radius = lr + tipRad;
				else
					m_actual.Radius = lr - tipRad;
				
				CopyLearnedToNominal();

				// Graphical mode goes straight on to the full measurement, queued with a final
				// suspend; other modes finish the command here.
				if ( m_measMode == MeasurementMode.GRAPHICAL )
				{
					m_status = CommandStatus.DOING_MEAS;
					BuildExecutionQueue(true,false);
				}
				else
				{
					m_status = CommandStatus.EXECUTED_SUCCESSFULLY;
				}
			}
			else if (m_status == CommandStatus.DOING_MEAS)
			{
				// Full-measurement hits are fitted as a cylinder; in graphical mode the fit also
				// becomes the new nominal.
				retValue = ComputeGeometry(learning);

				if (retValue)
				{
					if ( m_measMode == MeasurementMode.GRAPHICAL )
					{
					  CopyLearnedToNominal();
					}
					m_status = CommandStatus.EXECUTED_SUCCESSFULLY;
				}
				else
					m_status = CommandStatus.EXECUTED_FAILED;
			}

			// For a successful command each compensated hit is converted from feature to part
			// coordinates, written into the hit's UncompedPoint and logged.
			if (m_status == CommandStatus.EXECUTED_SUCCESSFULLY)
			{
				// add the point to the list of points to be saved
            Bugout.WriteFile(DebugLevels.NCGAGE, "----------Output Measured positions of the command {0} --------------", DisplayName);
				m_pointBuffer.getPoints(true, out m_hitPoints);
				int count=0;
				foreach (MeasuredPoint pt in m_hitPoints)
				{
					double[] position = new double[3];
					FeatureToPart(true, pt.CompedPoint, ref position);
					pt.UncompedPoint = position;

					string sss = string.Format("({0}, {1}, {2})",position[0],position[1],position[2]);
				Bugout.WriteFile(DebugLevels.NCGAGE, "Comped {0} - {1}", count, sss);
					count++;
				}
            Bugout.WriteFile(DebugLevels.NCGAGE, "----------End of Output for the command {0} --------------", DisplayName);
			}
			return retValue;
		}
		
		
		/**
		 * @brief	Builds an execution queue bore.
		 *
		 * @param	suspendAfter	true to suspend after.
		 * @param	finding		 	true to finding.
		 *
		 * @returns	True if it succeeds, false if it fails.
		 */
		protected bool BuildExecutionQueueBore( bool suspendAfter, bool finding )
		{
			double[] pt=new double[3];
			double[] nPt = new double[3];
			int startIndex=0;
			int endIndex=0;
			double tipRad = m_tip.Radius_Measured;
			// Spacing between levels; m_numLevels is at least 2 because BuildExecutionQueue checks
			// it first. Example: levels 5 and 25 with 3 levels give 10.
			double dh = (m_levels[1]-m_levels[0])/(m_numLevels-1);
			double[] nml = m_tip.NormalVector;
			MachineToPart(false, nml, ref nml);
			// First-level depth relative to the feature origin at the nominal position; example:
			// levels[0] 5 with nominal height 30 gives -25, so 3 levels sit at -25, -15 and -5.
			double sheight = m_levels[0] - NCMath.dot(3, nml, m_nominal.Position);

			// First Level
			for ( int i = 0; i < m_numLevels; i++ )
			{
				// level of the features
				pt[2] = sheight + dh * i;
				
				int tryindex = 0;
				int lastIndex = 0;
				MeasureOneLevelBore( pt, m_pointsPerLevel, tipRad, i, 
					ref tryindex, ref lastIndex, false, finding, m_featureTransform );
				// Only the first level's first request and the last level's final request are
				// kept, giving the full range to run.
				if ( i == 0 ) startIndex = tryindex;
				else if ( i == m_numLevels-1 ) endIndex = lastIndex;

            }
			// An appended suspend request replaces the end index so the run stops after it.
			if ( suspendAfter )
				endIndex = CreateSuspendRequest();

			ExecuteQueue(startIndex, endIndex, CommandStatus.DOING_MEAS, true);
			return true;
		}
		
		/**
		 * @brief	Builds an execution queue boss.
		 *
		 * @param	suspendAfter	true to suspend after.
		 * @param	finding		 	true to finding.
		 *
		 * @returns	True if it succeeds, false if it fails.
		 */
		protected bool BuildExecutionQueueBoss( bool suspendAfter, bool finding )
		{
			double[] pt=new double[3];
			pt[0]=pt[1]=pt[2]=0;
			
			double[] nPt = new double[3];
			int startIndex=0;
			int endIndex=0;

			double tipRad = m_tip.Radius_Measured;
			// The start radius lies outside the boss by the prehit plus one tip radius; nPt is the
			// start point at the sweep's start angle in the feature plane.
			double rad = m_nominal.Radius + m_motion.m_prehit + tipRad;

			double sangle = m_sweeps[0];
			double[] vvv2d = new double[3];
			ConvertAngleTo2DVector(sangle, ref vvv2d);
			NCMath.delta(pt, rad, vvv2d, ref nPt);

            double dh = (m_levels[1] - m_levels[0]) / (m_numLevels - 1);

			// don't change the 0 in this code...
            double tipRad2 = 0.0;

			double[] nml = m_tip.NormalVector;
			MachineToPart(false, nml, ref nml);
			
			// Same depth origin as the bore queue: the first level relative to the nominal
			// position's height.
			double sheight = m_levels[0] - NCMath.dot(3, nml, m_nominal.Position);
			// First Level
            for(int j=0; j < m_numLevels; j++)
            {
				// level of the features
				pt[2] = sheight + dh*j;

				int tryindex = 0;
				int lastIndex = 0;
				// nPt is passed by reference and shared across all levels.
				MeasureOneLevelBoss( pt, m_pointsPerLevel, tipRad2, j,
					ref tryindex, ref lastIndex, ref nPt, finding );
				if( j==0 )
					startIndex = tryindex;
				else if( j==m_numLevels-1 )
					endIndex = lastIndex;
			}

			if (suspendAfter)
				endIndex = CreateSuspendRequest();
			ExecuteQueue(startIndex, endIndex, CommandStatus.DOING_MEAS, true);
			return true;
		}
		
		/**
		 * @brief	API to queue the sequence of machine commands for this feature.
		 *
		 * @param	suspendAfter	This Boolean is set when the command will suspend to query the DMIS
		 * 						controller for its position. If set, the last step of the execution is a suspend
		 * 						request. The next start measure command takes the machine from this point.
		 * @param	finding  	Flags if the command is in finding parameters mode.
		 *
		 * @returns	True if it succeeds, false if it fails.
		 */
		public override bool BuildExecutionQueue(bool suspendAfter, bool finding)
		{
			if (suspendAfter)
				InitializeLastPosition();

			// Clears earlier results so a new run starts from an empty buffer.
			m_isMeasured = false;

			m_numPointsInBuffer = 0;
			m_pointBuffer.Reset();

			double tipRad = m_tip.Radius_Measured; 
			
			// A bore whose nominal radius is under 1.2 tip radii fails without adding an error,
			// unlike the point-count check below.
			if (m_nominal.Radius < 1.2 * tipRad && m_IDOD == DiameterType.INSIDE)
				return false;

			if( m_numLevels < 2 || m_pointsPerLevel < 3)
			{
				AddError ( ErrorLevel.CMD_TEST, FailureReason.NOT_ENOUGH_POINTS );
				return false;
			}
			// Clearance is checked only for normal measurement, not when finding parameters.
			if (!finding && !ClearanceHeightOkay(false))
				return false;

			SetPartTransform();
			// The feature frame is rebuilt at the nominal position, which both queue builders
			// measure level depths from.
			BuildFeatureTransform(m_nominal.Position);

			// -1 keeps Compute from treating the coming hits as learn points.
			m_currentLearnPoint = -1;

			// m_IDOD, not the command type, picks the bore or boss queue.
			if(m_IDOD == DiameterType.INSIDE)
				return BuildExecutionQueueBore(suspendAfter, finding);
			else
				return BuildExecutionQueueBoss(suspendAfter, finding);
		}

		/**
		 * @brief	Executes this command.
		 *
		 * @param	suspend	Flag if the command should leave the probe on the pass after its execution.
		 *
		 * @returns	True if it succeeds, false if it fails.
		 */
		public override bool Execute(bool suspend)
		{
			// A suspended run takes the learn offset first; NOT_GRAPHICAL keeps Compute from
			// queuing another run or overwriting the nominal after the fit.
			if (suspend) GetLearnOffset();
			m_measMode = MeasurementMode.NOT_GRAPHICAL;
			return BuildExecutionQueue(suspend, false);
		}

		/**
		 * @brief	Query if this command is a feature.
		 *
		 * @returns	True if feature, false if not.
		 */
		public override bool IsFeature()
		{
			return true;
		}
		
		/**
		 * @brief	Query if 'm_report.ReportAxis.ReportX' is report usable x.
		 *
		 * @returns	True if report usable x, false if not.
		 */
		public override bool MeasuredUsableX()
		{
			// XmlOutput reads these flags to decide which location outputs to write.
			return m_report.ReportAxis.ReportX;
		}

		/**
		 * @brief	Query if 'm_report.ReportAxis.ReportY' is report usable y.
		 *
		 * @returns	True if report usable y, false if not.
		 */
		public override bool MeasuredUsableY()
		{
			return m_report.ReportAxis.ReportY;
		}

		/**
		 * @brief	Query if 'm_report.ReportAxis.ReportZ' is report usable z.
		 *
		 * @returns	True if report usable z, false if not.
		 */
		public override bool MeasuredUsableZ()
		{
			return m_report.ReportAxis.ReportZ;
		}

		public override bool DefinesPointInFace( MeasurementFace face )
		{
			return false;
		}

		public override bool DefinesLineInFace( MeasurementFace face )
		{
			return false;
		}

		/**
		 * @brief	Builds the report parameters.
		 */
		protected override void BuildReportParameters()
		{
			// Report points are read before the base call and feed the X, Y and Z deviations.
			double[] nomOut = NominalReportPoint;
			double[] measOut = ActualReportPoint;

			base.BuildReportParameters();
		
			EvaluationStruct xDevi = m_report.getX();
			EvaluateParameter ( ref xDevi, nomOut[0], measOut[0], true);

			EvaluationStruct yDevi = m_report.getY();
			EvaluateParameter ( ref yDevi, nomOut[1], measOut[1], true);

			EvaluationStruct zDevi = m_report.getZ();
			EvaluateParameter ( ref zDevi, nomOut[2], measOut[2], true);

			EvaluationStruct dDevi = m_report.getD();
			EvaluateParameter ( ref dDevi, NominalDiameter, ActualDiameter, true);

			int majorAxis=0, minorAxis=1, thirdAxis=2;
			// The face decides which slots receive the nominal and actual direction angles; the
			// minor-axis slot stays 0.
			AxesUtility.DetermineAxes(Face, out majorAxis, out minorAxis, out thirdAxis);

			double[] nn = new double[3];
			nn[thirdAxis] = NominalVectorAngles[0];
			nn[majorAxis] = NominalVectorAngles[1];

			double[] aa = new double[3];
			aa[thirdAxis] = ActualVectorAngles[0];
			aa[majorAxis] = ActualVectorAngles[1];

			EvaluationStruct angXDevi = m_report.getAngleToX();
			// Each actual angle is brought close to its nominal before evaluation; the last
			// argument is false only for the minor axis.
			aa[0] = NCConvert.ConvertReportAngleClose(nn[0],aa[0]);
			EvaluateParameter ( ref angXDevi, nn[0], aa[0], minorAxis!=0);
			
			EvaluationStruct angYDevi = m_report.getAngleToY();
			aa[1] = NCConvert.ConvertReportAngleClose(nn[1],aa[1]);
			EvaluateParameter ( ref angYDevi, nn[1], aa[1], minorAxis!=1);

			EvaluationStruct angZDevi = m_report.getAngleToZ();
			aa[2] = NCConvert.ConvertReportAngleClose(nn[2],aa[2]);
			EvaluateParameter ( ref angZDevi, nn[2], aa[2], minorAxis!=2);

			EvaluateFormParameter();
		}

		public override Command Clone()
		{
			ProgramsManager prgMgr= Core.get_ProgramsManager();
			// A fresh command of the same type is filled value by value; IDOD follows the type,
			// and actual values are copied only once executed.
			CommandFeature gcmd = prgMgr.CreateCommand( this.Type, false, false, m_tip ) as CommandFeature;

			CloneCommand( gcmd );

			if (Type==CommandType.CYLINDER_BORE)
			{
				gcmd.IDOD=DiameterType.INSIDE;
			}
			else
			{
				gcmd.IDOD=DiameterType.OUTSIDE;
			}

			gcmd.PointsToMeasure = PointsToMeasure;

			gcmd.NominalDiameter = NominalDiameter;
			gcmd.NominalMeasurePoint = NominalMeasurePoint;
			gcmd.Levels[0] = Levels[0];
			gcmd.Levels[1] = Levels[1];
			gcmd.NumberLevels = NumberLevels;

			gcmd.NominalNormal = NominalNormal;

			if (IsExecuted)
			{
				gcmd.ActualDiameter = ActualDiameter;
				gcmd.ActualMeasurePoint = ActualMeasurePoint;
			}

			gcmd.CloneReport(m_report);

			CloneCommonProperties( gcmd );
			
			return gcmd;
		}
		
		
		/**
		 * @brief	API to save the learned parameters to the DOM.
		 *
		 * @param [in,out]	xmlDoc   	The xml document.
		 * @param [in,out]	xmlParent	The xml parent node to write to.
		 */
		public override void Save( XmlDocument xmlDoc, XmlNode xmlParent )
		{
			XmlElement xmlChild=null;

			this.SaveCommons(xmlDoc, xmlParent);

			xmlChild = xmlDoc.CreateElement("Center");
			xmlParent.AppendChild(xmlChild);
			XMLUtilities.AddAttribute(xmlDoc,xmlChild,"Nominal",m_nominal.Position, true, 3);
			
			xmlChild = xmlDoc.CreateElement("Diameter");
			xmlParent.AppendChild(xmlChild);
			XMLUtilities.AddAttribute(xmlDoc,xmlChild,"Nominal",m_nominal.Diameter, true);

			xmlChild = xmlDoc.CreateElement("PointsToMeasure");
			xmlParent.AppendChild(xmlChild);
			XMLUtilities.AddAttribute(xmlDoc,xmlChild,"NumberLevels",NumberLevels, true);
			XMLUtilities.AddAttribute(xmlDoc,xmlChild,"PointsPerLevel",PointsPerLevel, true);

			xmlChild = xmlDoc.CreateElement("LevelHeight");
			xmlParent.AppendChild(xmlChild);
			// Levels[0] is written as TopLevel and Levels[1] as BottomLevel; Load reads them back
			// with the same mapping, so values round-trip unchanged.
			XMLUtilities.AddAttribute(xmlDoc,xmlChild,"TopLevel",Levels[0], true);
			XMLUtilities.AddAttribute(xmlDoc,xmlChild,"BottomLevel",Levels[1], true);

			xmlChild = xmlDoc.CreateElement("Angles");
			xmlParent.AppendChild(xmlChild);
			Save2DAngle(xmlDoc, xmlChild, "StartAngle", Sweeps[0]);
			Save2DAngle(xmlDoc, xmlChild, "EndAngle", Sweeps[1]);

			// Report parameters are written only for file versions above 0, and the bore search
			// distance only above 8.
			if (ProgramsManager.FileVersion > 0 ) 
			{
				SaveReportParameters(xmlDoc, xmlParent as XmlElement);
			}

			if ( Type == CommandType.CYLINDER_BORE )
			{
                if ( ProgramsManager.FileVersion > 8 )
                {
                    xmlChild = xmlDoc.CreateElement("Search");
			        xmlParent.AppendChild(xmlChild);
                    XMLUtilities.AddAttribute(xmlDoc,xmlChild,"Distance",m_searchDistance, true);
                }
            }
		}
		
		/**
		 * @brief	API to load the learned parameters from the DOM.
		 *
		 * @param 	xmlDoc   	The xml document.
		 * @param 	xmlParent	The xml parent node to load data from.
		 */
		public override void Load( XmlDocument xmlDoc, XmlElement xmlParent )
		{
			double dvalue=0.0;
			XmlElement xmlChild=null;

			this.LoadCommons(xmlDoc, xmlParent);

			double[] I_value = new double[3];

			// Each value is replaced only when its element is found, so missing entries keep their
			// current values.
			if (XMLUtilities.GetElementValue(xmlDoc,xmlParent,"Center","Nominal",ref I_value))
				m_nominal.Position = I_value;
			
			if (XMLUtilities.GetElementValue(xmlDoc,xmlParent,"Diameter","Nominal",out dvalue))
				m_nominal.Diameter = dvalue;

			int ivalue=0;
			if (XMLUtilities.GetElementValue(xmlDoc,xmlParent,"PointsToMeasure","NumberLevels",out ivalue))
				NumberLevels = ivalue;
			if (XMLUtilities.GetElementValue(xmlDoc,xmlParent,"PointsToMeasure","PointsPerLevel",out ivalue))
				PointsPerLevel = ivalue;

			if (XMLUtilities.GetElementValue(xmlDoc,xmlParent,"LevelHeight","TopLevel",out dvalue))
				Levels[0] = dvalue;
			if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "LevelHeight", "BottomLevel", out dvalue))
				Levels[1] = dvalue;

			double[] sweep = new double[2];

			xmlChild = XMLUtilities.GetElement(xmlDoc,xmlParent,"Angles");
			Load2DAngle(xmlDoc, xmlChild,"StartAngle",ref sweep[0]);
			Load2DAngle(xmlDoc, xmlChild,"EndAngle",ref sweep[1]);

			// Sweeps under 2.5 degrees apart are read as a full turn; example: start 10 and end 11
			// become 10 and 370.
			if (System.Math.Abs(sweep[1]-sweep[0]) < 2.5) sweep[1] = sweep[0]+360.0;
			Sweeps = sweep;

			LoadReportParameters(xmlDoc, xmlParent);

			// Uses the loaded file's version, so older files keep the search distance set in the
			// constructor.
			if ( m_commandType == CommandType.CYLINDER_BORE )
			{
                if ( ProgramsManager.LoadedFileVersion > 8 )
                {
                    xmlChild = XMLUtilities.GetElement(xmlDoc,xmlParent,"Search");
                    XMLUtilities.GetAttribute(xmlDoc,xmlChild,"Distance",out m_searchDistance);
                }
            }
		}


		/// <summary>
        /// from interface features xml
		/// </summary>
		/// <param name="xmlDoc"></param>
		/// <param name="xmlNode"></param>
        public override void XmlOutput(XmlDocument xmlDoc, XmlNode xmlNode)
        {
			// Centroids are written through ArrayToInchUnit; X, Y and Z location outputs appear
			// only when their report flags allow, while diameter and cylindricity (nominal 0
			// against FormError) are always written.
			XmlElement xmlChild = XMLUtilities.CreateElement( xmlDoc, xmlNode, "FeatureCmd", "Type", PCDObjectTypes.FORMCLR );
			XMLUtilities.AddProperty( xmlDoc, xmlChild, "ID", DisplayName );

			XMLUtilities.CreateElementXYZ( xmlDoc, xmlChild, "TheoCentroid",
				GlobalUtility.ArrayToInchUnit(m_nominal.Position) );
			
			XMLUtilities.CreateElementIJK( xmlDoc, xmlChild, "TheoVector", m_nominal.Normal );

            XMLUtilities.CreateElementXYZ( xmlDoc, xmlChild, "MeasCentroid",
                GlobalUtility.ArrayToInchUnit(m_actual.Position) );

			if (MeasuredUsableX())
			{
				XMLUtilities.AddLocationOutput( xmlDoc, xmlNode, PCDObjectTypes.LOC1OUTPUT, "X", DisplayName,
					m_nominal.Position[0], m_actual.Position[0],
					m_report.getX().m_plusTol, m_report.getX().m_minusTol, DisplayName );
			}
			if (MeasuredUsableY())
			{
				XMLUtilities.AddLocationOutput( xmlDoc, xmlNode, PCDObjectTypes.LOC2OUTPUT, "Y", DisplayName,
					m_nominal.Position[1], m_actual.Position[1],
					m_report.getY().m_plusTol, m_report.getY().m_minusTol, DisplayName );
			}
			if (MeasuredUsableZ())
			{
				XMLUtilities.AddLocationOutput( xmlDoc, xmlNode, PCDObjectTypes.LOC3OUTPUT, "Z", DisplayName,
					m_nominal.Position[2], m_actual.Position[2],
					m_report.getZ().m_plusTol, m_report.getZ().m_minusTol, DisplayName );
			}

			XMLUtilities.AddLocationOutput( xmlDoc, xmlNode, PCDObjectTypes.LOC4OUTPUT, "D", DisplayName,
				m_nominal.Diameter, m_actual.Diameter,
				m_report.getD().m_plusTol, m_report.getD().m_minusTol, DisplayName );
			
			XMLUtilities.AddLocationOutput( xmlDoc, xmlNode, PCDObjectTypes.LOC5OUTPUT, "Cylindricity", DisplayName,
				0, FormError,
				m_report.getForm().m_plusTol, m_report.getForm().m_minusTol, DisplayName );
		}

		public override double Nominal2DDirectionAngle { get { return Convert2DVectorToAngle(m_nominal.Normal); } }
		public override double Actual2DDirectionAngle
		{
			get
			{
				double theo = Convert2DVectorToAngle(m_nominal.Normal);
				double dev = Convert2DVectorToAngle(m_actual.Normal);
				// Keeps the actual angle within 180 of the nominal; example: nominal 10 and actual
				// 350 give -10.
				if (dev-theo>180) dev -= 360;
				else if (dev-theo<-180) dev += 360;
				return dev;
			}
		}
		public override double[] Actual2DVector { get { return m_actual.Normal; } }
		public override double[] Nominal2DVector { get { return m_nominal.Normal; } }
		public override double[] NominalDirection
		{
			get { return m_nominal.Normal; }
			set { m_nominal.Normal = value; }
		}
		public override double[] ActualDirection
		{
			get { return m_actual.Normal; }
			set { m_actual.Normal = value; }
		}
		public override bool NeedReported()
		{
			return true;
		}
	}
}
