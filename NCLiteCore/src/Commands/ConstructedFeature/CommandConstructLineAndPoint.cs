/*
 * Derives a new feature from exactly two source feature commands held in m_Features. The line
 * command takes two point features. Its position is the first point, its axis is the normalized
 * difference of the two construction points, and its length is the distance between the two
 * measure points. The point command's m_pointType selects one of three results: the intersection
 * of two lines or axes, the midpoint of two points, or a point projected onto a line or axis.
 * Construct computes nominal values (only when overrideNominal is set) and actual values, while
 * Execute recomputes only actual values once both sources have them. Save and Load store the
 * sources by display name together with the nominal geometry, and XmlOutput writes a FeatureCmd
 * element plus location rows carrying the report tolerances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace NCLiteCore.Commands.ConstructedFeature
{
    using Kinematics;

    using Garrolor.Software.NCGage.HelperLib;
    using NCLiteCore;
    using MathRoutines;
    using System.ComponentModel;
    using GlobalResource;
    using Utilities;
    using Utility.NC.Metrology;

    #region Construct Line

    /// <summary>
    /// Line built from two point features; the constructor gives m_nominal and m_actual FeatureLine
    /// instances, and the two length fields hold point-to-point distances for each side.
    /// </summary>
    public class CommandConstructLine : ConstructCommand
	{
		#region member variable

		/// <summary>
		/// Nominal distance between the sources' nominal measure points. It is set by Construct
		/// only when overrideNominal is true, read back by Load from the Grid element, and zeroed
		/// by Abort.
		/// </summary>
		double m_nominalLength = 0.0f;
		/// <summary>
		/// Actual distance between the sources' actual measure points. ClearConstructionResults
		/// zeroes it at the start of every Construct, so it stays 0 whenever the actual branch is
		/// not reached.
		/// </summary>
		double m_actualLength = 0.0f;

		#endregion member variable

		#region Properties

		public double NominalLength
		{
			get { return m_nominalLength; }
			set { m_nominalLength = value; }
		}

		public double ActualLength
		{
			get { return m_actualLength; }
			set { m_actualLength = value; }
		}

        #endregion Properties

        /// <summary>
        /// Assigns the construction category and line command type ids, and gives nominal and
        /// actual their own FeatureLine objects.
        /// </summary>
        public CommandConstructLine(int commandID, TipObject tip)
			: base(commandID, tip)
		{
			m_categoryType = CommandType.CONSTRUCTION_CATEGORY_ID;
			m_commandType = CommandType.CONSTRUCT_LINE_CMD_ID;

			m_nominal = new Features.FeatureLine();
			m_actual = new Features.FeatureLine();
		}

		/// <summary>
		/// Resets only the actual side to zero vectors and zero length. Nominal values and m_status
		/// are left alone, so a failed Construct keeps the previous nominal line and status.
		/// </summary>
		public override void ClearConstructionResults()
		{
            m_actual.Position = new double[3];
            m_actual.Axis = new double[3];
			m_actualLength = 0;
        }

		/// <summary>
		/// Returns true only when exactly two non-null sources are both point features. Example: a
		/// first construction point of (10,0,0) and a second of (0,0,0) give position (10,0,0), a
		/// unit axis along X (its sign set by vminus's operand order) and, if the measure points
		/// match, a length of 10.
		/// </summary>
		public override bool Construct(bool overrideNominal)
		{
			bool retVal = false;
            ClearConstructionResults();

            // Cleared before validation so that every early return below leaves the command marked
            // incomplete.
            m_isCreationCompleted = false;

            // Too many features and too few features get different messages. Both return false
            // without calling TriggerUI or building report parameters.
            if (m_Features.Count > 2)
            {
                m_cmdMsg = StringRes.MSG_OVER_FEATURE_COUNT;
                return retVal;
            }
            else if (m_Features.Count < 2)
            {
                m_cmdMsg = StringRes.PCD_SELECT_FEATURES_TO_CONSTRUCT;
                return retVal;
            }

            Command command = m_Features[0];
			Command sndCommand = m_Features[1];

			// A null source returns false silently: m_cmdMsg is not set and the UI is not
			// triggered.
			if (command == null || sndCommand == null)
				return retVal;

            if (command.BasicType == FeatureBasicType.POINT_FEATURE && sndCommand.BasicType == FeatureBasicType.POINT_FEATURE) 			
			{
				double[] v = new double[3];
				// Point-Point
				{

					// normalize rescales the difference to unit length, e.g. (3,4,0) becomes
					// (0.6,0.8,0).
					MathRoutines.NCMath.vminus(3, command.NominalConstructionPoint, sndCommand.NominalConstructionPoint, ref v);
					MathRoutines.NCMath.normalize(3, ref v);
                                      
                    // Nominal geometry is replaced only on request; otherwise a loaded or
                    // previously set nominal line is kept and only actual values change.
                    if (overrideNominal)
					{
						m_nominal.Position = command.NominalConstructionPoint;
						m_nominal.Axis = v;
						// The length uses the measure points, while the position and axis use the
						// construction points.
						m_nominalLength = NCMath.PointPointDistance(command.NominalMeasurePoint, sndCommand.NominalMeasurePoint);
					}

					// Success depends only on the two sources being points. It is set before the
					// actual check, so Construct can return true with m_status unchanged when the
					// sources lack actual data.
					retVal = true;
                    m_isCreationCompleted = true;

					// The actual line is computed when each source is either not a CommandFeature
					// or reports ACTUAL_VALUES_AVAILABLE; sources that are not CommandFeature pass
					// without a status check.
					if ((!(command is CommandFeature) || command != null && command.Status == CommandStatus.ACTUAL_VALUES_AVAILABLE) &&
                        (!(sndCommand is CommandFeature) || command != null && sndCommand.Status == CommandStatus.ACTUAL_VALUES_AVAILABLE))
                    {
						MathRoutines.NCMath.vminus(3, command.ActualConstructionPoint, sndCommand.ActualConstructionPoint, ref v);
						MathRoutines.NCMath.normalize(3, ref v);

						m_actual.Position = command.ActualConstructionPoint;
						m_actual.Axis = v;
						m_actualLength = NCMath.PointPointDistance(command.ActualMeasurePoint, sndCommand.ActualMeasurePoint);

						// Status is raised only here, so a skipped actual branch leaves m_status
						// at its previous value.
						m_status = CommandStatus.ACTUAL_VALUES_AVAILABLE;
					}              
				}
			}


			if (!retVal)
			{
				m_cmdMsg = StringRes.MSG_CONSTRUCTION_FAILED;
			}

            // Reached on both success and failure of the point-type check, unlike the early
            // returns above, which skip the UI refresh.
            TriggerUI();

            // Calls the base implementation directly, so this class's override below, which adds
            // X/Y/Z and angle evaluations, is not run from here.
            base.BuildReportParameters();

			return retVal;
		}

        /// <summary>
        /// Puts the command back to the unconstructed state: zero lengths, fresh feature objects,
        /// an empty source list, NOT_YET_MEASURED and creation not complete.
        /// </summary>
        public override void Abort()
		{
			m_nominalLength = 0.0f;
			m_actualLength = 0.0f;
			m_nominal = new Features.FeatureLine();
			m_actual = new Features.FeatureLine();

			m_Features.Clear();
			m_status = CommandStatus.NOT_YET_MEASURED;
			m_isCreationCompleted = false;
		}

		/// <summary>
		/// Recomputes only the actual line, leaving nominal untouched. It returns false with
		/// RE_MEASURE_REQUIRED for a wrong count or a null source. Otherwise it returns true, even
		/// when the sources are not both points, and in that case the status is left as it was.
		/// </summary>
		public override bool Execute(bool suspendAfter)
		{
			if (m_Features.Count != 2)
			{
				m_status = CommandStatus.RE_MEASURE_REQUIRED;
				return false;
			}

			Command cmd1 = m_Features[0];
			Command cmd2 = m_Features[1];

			if (cmd1 == null || cmd2 == null)
			{
				m_status = CommandStatus.RE_MEASURE_REQUIRED;
				return false;
			}

            // Both sources must report actual values here, including those that are not
            // CommandFeature, which is stricter than Construct. Otherwise the status becomes
            // FEATURES_NOT_MEASURED.
            if (cmd1.Status == CommandStatus.ACTUAL_VALUES_AVAILABLE && cmd2.Status == CommandStatus.ACTUAL_VALUES_AVAILABLE) 
			{
				// 2 point - line command -construct line

                if (cmd1.BasicType == FeatureBasicType.POINT_FEATURE && cmd2.BasicType == FeatureBasicType.POINT_FEATURE)
				{
					double[] v = new double[3];

					MathRoutines.NCMath.vminus(3, cmd1.ActualConstructionPoint, cmd2.ActualConstructionPoint, ref v);
					MathRoutines.NCMath.normalize(3, ref v);

					m_actual.Position = cmd1.ActualConstructionPoint;
					m_actual.Axis = v;
					m_actualLength = NCMath.PointPointDistance(cmd1.ActualMeasurePoint, cmd2.ActualMeasurePoint);
                    					
					m_status = CommandStatus.ACTUAL_VALUES_AVAILABLE;
				}
            }
            else
			{
				m_status = CommandStatus.FEATURES_NOT_MEASURED;
			}

			return true;
		}

        #region TestParameters and test data generation
        /***
         * Checks that the parameters of the command are valid
         * Used by Programs Manager to help identify commands with bad parameters
         * (Could be caused by associated GD&T changing)
         * Returns CommandTestFailure.NONE if everything is OK - otherwise returns
         * enum that indicates what the problem is.  Commands should override this method if they
         * have parameters which can become invalid so that the operator knows he can
         * have commands in his program with incorrect settings.
         * 
         * CommandTestFailure.MISSING_FEATURE_COMMAND - A feature command is missing from the list
         * CommandTestFailure.MISSING_GD&T_OBJECT - A GD&T Object associated with the command is missing
         * CommandTestFailure.GD&T_MISMATCH - Attempted to associate with a GD&T object that doesn't have
         *			the same type as command 
         * */
        public override CommandTestFailure TestParameters(CommandTestStage stage)
		{
			// No checks are made; every stage reports NONE.
			return CommandTestFailure.NONE;
        }
        #endregion

        /// <summary>
        /// Acts only when the target is a CommandConstructLine; any other target, or null, is left
        /// untouched and base.CopyTo is skipped. Sources are re-added by display name, not as
        /// command objects.
        /// </summary>
        public override void CopyTo(ref Command featCmd)
		{
			if (featCmd != null && featCmd is CommandConstructLine)
			{
				CommandConstructLine concline = featCmd as CommandConstructLine;

				// Clearing first stops the copied pair from being appended after existing entries,
				// since Construct and Execute reject any count other than two.
				concline.ClearFeatures();

				concline.AddFeature(this.FirstCommand.DisplayName);
				concline.AddFeature(this.SecondCommand.DisplayName);


                // Nominal and actual geometry and both lengths are transferred before base.CopyTo,
                // so the base copy runs last.
                concline.NominalMeasurePoint = m_nominal.Position;
                concline.NominalDirection = NominalDirection;
                concline.NominalLength = m_nominalLength;

                concline.ActualMeasurePoint = m_actual.Position;
                concline.ActualDirection = ActualDirection;
                concline.ActualLength = m_actualLength;

				concline.CloneReport(this.m_report);

                base.CopyTo(ref featCmd);

			}
		}

		/// <summary>
		/// Create a duplicate command instance of this comand
		/// This method is also used for undo/redo operations when 
		/// </summary>
		/// <returns></returns>
		public override Command Clone()
		{
			// Creates a fresh command of the same type through the programs manager, copies the
			// comment, then fills in everything else with CopyTo. The as-cast gives null if the
			// manager returns a different type.
			ProgramsManager pmgr = Core.ProgramsManager;

			CommandConstructLine newCmd = pmgr.CreateCommand(this.Type, false, false, this.m_tip) as CommandConstructLine;
	        newCmd.Comment = this.Comment;				
            // CopyTo takes a ref Command, so the typed instance is passed through a base-typed
            // local.
            Command command = newCmd;
            CopyTo(ref command);

			return newCmd;
		}

        #region Report Parameters
        public override string ReportCommandName
        {
            get
            {
                return DisplayName;
            }
        }

        /// <summary>
        /// Adds evaluations pairing nominal with actual values for the X, Y and Z of the report
        /// points and for two direction angles. Angle index 0 feeds the angle-to-Z entry and index
        /// 1 the angle-to-X entry.
        /// </summary>
        protected override void BuildReportParameters()
        {
            base.BuildReportParameters();

            double[] nominalReportPoint = NominalReportPoint;
            double[] actualReportPoint = ActualReportPoint;

            // The same local is reloaded from the report before each coordinate is evaluated by
            // ref.
            EvaluationStruct x = m_report.getX();
            EvaluateParameter(ref x, nominalReportPoint[0], actualReportPoint[0]);
            x = m_report.getY();
            EvaluateParameter(ref x, nominalReportPoint[1], actualReportPoint[1]);
            x = m_report.getZ();
            EvaluateParameter(ref x, nominalReportPoint[2], actualReportPoint[2]);

            EvaluationStruct angle = m_report.getAngleToZ();
            EvaluateParameter(ref angle, Nominal3DDirectionAngles[0], Actual3DDirectionAngles[0]);
            angle = m_report.getAngleToX();
            EvaluateParameter(ref angle, Nominal3DDirectionAngles[1], Actual3DDirectionAngles[1]);
        }

        #endregion

        #region saving and loading
        /// <summary>
		/// For use with Undo/Redo and Load/Save
		/// The Save method initializes the XmlDocument and then this method is called
		/// Assumes the outputted element(s) will be attached to the XmlDocument
		/// </summary>
		/// <param name="xmlDoc">The XmlDocument this element(s) will be attached to</param>
		public override void Save(XmlDocument xmlDoc, XmlNode xmlParent)
		{
			XmlElement node = null;

            SaveCommons(xmlDoc, xmlParent);

			// Sources are stored by display name, which Load passes back to AddFeature.
			// FirstCommand and SecondCommand are dereferenced here, so both must be non-null.
			node = xmlDoc.CreateElement("FirstFeature");
			xmlParent.AppendChild(node);
			XMLUtilities.AddAttribute(xmlDoc, node, "Name", this.FirstCommand.DisplayName);

			node = xmlDoc.CreateElement("SecondFeature");
			xmlParent.AppendChild(node);
			XMLUtilities.AddAttribute(xmlDoc, node, "Name", this.SecondCommand.DisplayName);

			node = xmlDoc.CreateElement("Position");
			xmlParent.AppendChild(node);
			XMLUtilities.AddAttribute(xmlDoc, node, "Nominal", 
                m_nominal.Position, true, 3);

			node = xmlDoc.CreateElement("Direction");
			xmlParent.AppendChild(node);
            XMLUtilities.AddAttribute(xmlDoc, node, "Nominal",
                NominalDirection, true, 3);

			// The length sits under an element named Grid, and Load reads the same name, so the
			// two must change together.
			node = xmlDoc.CreateElement("Grid");
			xmlParent.AppendChild(node);
			XMLUtilities.AddAttribute(xmlDoc, node, "Length", this.m_nominalLength);


			if (ProgramsManager.FileVersion > 0)
			{
				SaveReportParameters(xmlDoc, xmlParent as XmlElement);
			}
        }



		/// <summary>
		/// For use with Undo/Redo and Load/Save
		/// The Load method verifies that the user selected data is valid and then calls this load method
		/// Virtual to allow Commands to override means of loading data
		/// </summary>
		/// <param name="xmlDoc">The XmlDocument that will be loaded from</param>
		/// <param name="xmlParent">Current Element the Cmd is loading from</param>
		/// <returns></returns>
		public override void Load(XmlDocument xmlDoc, XmlElement xmlParent)
		{
			LoadCommons(xmlDoc, xmlParent);

			string szLoadName = "";


			if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "FirstFeature", "Name", out szLoadName))
				AddFeature(szLoadName);
			if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "SecondFeature", "Name", out szLoadName))
				AddFeature(szLoadName);


			double[] temp = new double[3];
			// Position and Direction are each optional: a missing element leaves the current
			// nominal value in place.
			if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Position", "Nominal", ref temp))
                m_nominal.Position = temp;

            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Direction", "Nominal", ref temp))
                NominalDirection = temp;

            // The return value is ignored, so m_nominalLength takes whatever the method assigns to
            // its out parameter, even when Grid is absent.
            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Grid", "Length", out m_nominalLength);

			// Read without the FileVersion check that Save applies.
			LoadReportParameters(xmlDoc, xmlParent);


        }
		#endregion


		/// <summary>
		/// Writes a line-type FeatureCmd element with theoretical and measured centroids passed
		/// through ArrayToInchUnit and with the nominal normal as the vector. It then appends X, Y,
		/// Z and angle location rows, each holding nominal, actual, and the report's plus and minus
		/// tolerances.
		/// </summary>
		public override void XmlOutput(XmlDocument xmlDoc, XmlNode xmlNode)
		{
			XmlElement cmdElement = XMLUtilities.CreateElement(xmlDoc, xmlNode, "FeatureCmd", "Type", PCDObjectTypes.PCD_TYPE_LINE);
			XMLUtilities.AddProperty(xmlDoc, cmdElement, "ID", this.DisplayName);
            XMLUtilities.CreateElementXYZ(xmlDoc, cmdElement, "TheoCentroid", GlobalUtility.ArrayToInchUnit(m_nominal.Position));
			// The vector written is m_nominal.Normal, not the Axis that Construct sets, and no
			// measured vector is written.
			XMLUtilities.CreateElementIJK(xmlDoc, cmdElement, "TheoVector", m_nominal.Normal);
            XMLUtilities.CreateElementXYZ(xmlDoc, cmdElement, "MeasCentroid", GlobalUtility.ArrayToInchUnit(m_actual.Position));

			// Location rows go on xmlNode, so they are siblings of cmdElement rather than its
			// children.
			XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.PCD_TYPE_LOCATION_X, "X", this.DisplayName, // ID (name) cat 2
                m_nominal.Position[0], 
                m_actual.Position[0], 
                m_report.getX().m_plusTol, m_report.getX().m_minusTol, this.DisplayName); // ID3

			XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.PCD_TYPE_LOCATION_Y, "Y", this.DisplayName, //cat 2
                m_nominal.Position[1], 
                m_actual.Position[1],
                m_report.getY().m_plusTol,m_report.getY().m_minusTol, this.DisplayName);

			XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.PCD_TYPE_LOCATION_Z, "Z", this.DisplayName, //cat 2
                m_nominal.Position[2], 
                m_actual.Position[2],
                m_report.getZ().m_plusTol,m_report.getZ().m_minusTol, this.DisplayName);

			// This row uses the features' Angle values and the getAngle tolerances. It is separate
			// from the angle-to-Z and angle-to-X evaluations built in BuildReportParameters.
			XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.PCD_TYPE_LOCATION_ANGLE, "Angle", this.DisplayName, //cat 2
                m_nominal.Angle, 
                m_actual.Angle, 
                m_report.getAngle().m_plusTol, m_report.getAngle().m_minusTol, this.DisplayName);
		}

		public override bool NeedReported()
		{
			return true;
		}

        /// <summary>
        /// The getter copies the nominal axis before converting it into two angles, so the
        /// conversion works on a separate array. The setter rebuilds the axis from two angles.
        /// </summary>
        public double[] Nominal3DDirectionAngles
        {
            get
            {
                double[] angles = new double[2];
                double[] vector = new double[3];
                m_nominal.Axis.CopyTo(vector, 0);
                Convert3DVectorToAngles(vector, ref angles);
                return angles;
            }
            set
            {
                double[] vector = new double[3];
                ConvertAnglesTo3DVector(value, ref vector);
                m_nominal.Axis = vector;
            }
        }

        /// <summary>
        /// Read-only actual counterpart, used for the actual side of the angle evaluations.
        /// </summary>
        public double[] Actual3DDirectionAngles
        {
            get
            {
                double[] angles = new double[2];
                double[] vector = new double[3];
                m_actual.Axis.CopyTo(vector, 0);
                Convert3DVectorToAngles(vector, ref angles);
                return angles;
            }
        }
    }
    #endregion


    #region Construct Point

    /// <summary>
    /// Point built from two sources; m_pointType selects an intersection, a midpoint, or a
    /// projection onto a line or axis.
    /// </summary>
    public class CommandConstructPoint : ConstructCommand
	{
		/// <summary>
		/// Defaults to ConstIntersect. Save writes it by name, and Load parses it back with
		/// Enum.Parse, which throws on an unknown name.
		/// </summary>
		TypeOfPointConstruction m_pointType;

		#region properties

		public TypeOfPointConstruction PointType
		{
			get { return m_pointType; }
			set { m_pointType = value; }
		}

		#endregion

        /// <summary>
        /// Assigns the construct-point category and command ids, gives nominal and actual
        /// FeaturePoint objects, and starts as an intersection.
        /// </summary>
        public CommandConstructPoint(int commandID, TipObject tip)
			: base(commandID, tip)
		{
			m_categoryType = CommandType.CONSTRUCT_POINT_CATEGORY_ID;
			m_commandType = CommandType.CONSTRUCT_POINT_CMD_ID;	// Construct Point
			m_nominal = new Features.FeaturePoint();
			m_actual = new Features.FeaturePoint();
			m_pointType = TypeOfPointConstruction.ConstIntersect;
		}

		/// <summary>
		/// Only the actual position is reset; nominal values and status survive.
		/// </summary>
		public override void ClearConstructionResults()
		{

            m_actual.Position = new double[3];
		}


		/// <summary>
		/// Returns true when the selected type yields a nominal result. The actual result is set
		/// only when both sources qualify. TriggerUI is called inside each successful case, and
		/// again below only on failure.
		/// </summary>
		public override bool Construct(bool overrideNominal)
		{
			bool found = false;
            ClearConstructionResults();

			MachineManager machineMgr = Core.MachineManager;
			Program currProg = ProgramsManager.GetCurrentProgram();
			CommandMoveRotaryAxes cmdMove1 = null;
			CommandMoveRotaryAxes cmdMove2 = null;
			bool isSame = true;
            m_isCreationCompleted = false;

            // Too many and too few features get different messages and return false before any UI
            // refresh or report build.
            if (m_Features.Count > 2)
            {
                m_cmdMsg = StringRes.MSG_OVER_FEATURE_COUNT;
                return found;
            }
            else if (m_Features.Count < 2)
            {
                m_cmdMsg = StringRes.PCD_SELECT_FEATURES_TO_CONSTRUCT;
                return found;
            }

            Command command = m_Features[0];
			Command sndCommand = m_Features[1];
			if (command == null || sndCommand == null)
				return found;

			switch(m_pointType)
			{
				case TypeOfPointConstruction.ConstIntersect:
                    // Each source must be an axis feature or a line command.
                    if ((command.BasicType == FeatureBasicType.AXIS_FEATURE || command.Type == CommandType.LINE_CMD_ID) &&
                        (sndCommand.BasicType == FeatureBasicType.AXIS_FEATURE || sndCommand.Type == CommandType.LINE_CMD_ID))
					{
							bool result = false;
							double[] ip1 = new double[3];
							double[] ip2 = new double[3];
							
							double[] planeTestLocation = new double[3];
							double[] planeTestDir = new double[3];

							double[] qtmpv1 = new double[3];
							double[] qtmpv2 = new double[3];
							double[] qtmpv3 = new double[3];
							double[] qtmpv4 = new double[3];

							// Convert to machine space
							command.NominalConstructionPoint.CopyTo(qtmpv1, 0);
							command.NominalDirection.CopyTo(qtmpv2, 0);

							sndCommand.NominalConstructionPoint.CopyTo(qtmpv3, 0);
							sndCommand.NominalDirection.CopyTo(qtmpv4, 0);

							// On machines with more than three axes, each source's rotary axes
							// definition is looked up. When the two differ by display name, points
							// (flag true) and directions (flag false) are converted from part to
							// machine space so both lines share one frame; when they match, part
							// coordinates are used as they are. Both lookups must return non-null
							// here.
							if (machineMgr.IsAxesMoreThan3Machine)
							{
								cmdMove1 = currProg.getRotaryAxesDefByCommand(command);
								cmdMove2 = currProg.getRotaryAxesDefByCommand(sndCommand);

								isSame = (cmdMove1.DisplayName == cmdMove2.DisplayName);
								if (!isSame)
								{
									cmdMove1.PartToMachine(true, qtmpv1, ref qtmpv1);
									cmdMove1.PartToMachine(false, qtmpv2, ref qtmpv2);

									cmdMove2.PartToMachine(true, qtmpv3, ref qtmpv3);
									cmdMove2.PartToMachine(false, qtmpv4, ref qtmpv4);
								}
                            }

							// The normalized cross product of the two directions is the normal of
							// a plane parallel to both lines; e.g. (1,0,0) and (0,1,0) give
							// (0,0,1).
							NCMath.cross(qtmpv2, qtmpv4, ref planeTestDir);
							NCMath.normalize(3, ref planeTestDir);

							// Of the two points returned, only ip1 is used; it is projected onto
							// the plane through qtmpv1 with normal planeTestDir. When the
							// conversion above ran, the stored position stays in machine
							// coordinates.
							result = NCMath.LineLineIntersect3D(qtmpv1, qtmpv2, qtmpv3, qtmpv4, ref ip1, ref ip2);
							if (result == true)
							{
                                NCMath.PointProjectPlane(qtmpv1, planeTestDir, ip1, ref planeTestLocation);
							
								if (overrideNominal)
									m_nominal.Position = planeTestLocation;

								found = true;
                                m_isCreationCompleted = true;
                                TriggerUI();
                            }


                            // The actual branch runs whether or not the nominal intersection
                            // succeeded, and it reuses the temporary arrays and the rotary
                            // definitions found above.
                            if ((!(command is CommandFeature) || command is CommandFeature && command.Status == CommandStatus.ACTUAL_VALUES_AVAILABLE) &&
                                (!(sndCommand is CommandFeature) || sndCommand is CommandFeature && sndCommand.Status == CommandStatus.ACTUAL_VALUES_AVAILABLE))
								{
									// Convert to machine space
									command.ActualConstructionPoint.CopyTo(qtmpv1, 0);
									command.ActualDirection.CopyTo(qtmpv2, 0);

									sndCommand.ActualConstructionPoint.CopyTo(qtmpv3, 0);
									sndCommand.ActualDirection.CopyTo(qtmpv4, 0);

									// Conversion repeats only when the nominal pass found
									// differing definitions. The null checks cover the case where
									// no definitions were looked up.
									if(machineMgr.IsAxesMoreThan3Machine && !isSame && cmdMove1 != null
										&& cmdMove2 != null)
									{
										cmdMove1.PartToMachine(true, qtmpv1, ref qtmpv1);
										cmdMove1.PartToMachine(false, qtmpv2, ref qtmpv2);

										cmdMove2.PartToMachine(true, qtmpv3, ref qtmpv3);
										cmdMove2.PartToMachine(false, qtmpv4, ref qtmpv4);
									}

									NCMath.cross(qtmpv2, qtmpv4, ref planeTestDir);
									NCMath.normalize(3, ref planeTestDir);

									result = NCMath.LineLineIntersect3D(qtmpv1, qtmpv2, qtmpv3, qtmpv4, ref ip1, ref ip2);
									if (result == true)
									{
                                        NCMath.PointProjectPlane(qtmpv1, planeTestDir, ip1, ref planeTestLocation);
							
										m_actual.Position = planeTestLocation;

										m_status = CommandStatus.ACTUAL_VALUES_AVAILABLE;
									}
								}
					}
					break;
				// Averages each coordinate; e.g. (0,0,0) and (10,4,2) give (5,2,1).
				case TypeOfPointConstruction.ConstMidpoint:
					// 2 point - point command -construct midpoint
					if (command.BasicType == FeatureBasicType.POINT_FEATURE && sndCommand.BasicType == FeatureBasicType.POINT_FEATURE)
					{
						double[] ptMid = MathMidPoint(command.NominalConstructionPoint, sndCommand.NominalConstructionPoint);

						if (overrideNominal)
							m_nominal.Position = ptMid;

						found = true;
                        m_isCreationCompleted = true;
                        TriggerUI();

                        if ((!(command is CommandFeature) || command is CommandFeature && command.Status == CommandStatus.ACTUAL_VALUES_AVAILABLE) &&
                            ((!(sndCommand is CommandFeature)) || sndCommand is CommandFeature && sndCommand.Status == CommandStatus.ACTUAL_VALUES_AVAILABLE))
						{

							ptMid = MathMidPoint(command.ActualConstructionPoint, sndCommand.ActualConstructionPoint);

							m_actual.Position = ptMid;
							m_status = CommandStatus.ACTUAL_VALUES_AVAILABLE;
						}
					}
					break;
				case TypeOfPointConstruction.ConstLinePointIntersect:
					// point command projected onto a line or axis feature
                    if ((command.BasicType == FeatureBasicType.POINT_FEATURE) && (sndCommand.BasicType == FeatureBasicType.AXIS_FEATURE || sndCommand.Type == CommandType.LINE_CMD_ID) && command.ValidAxis == sndCommand.ValidAxis)
					{					
						double[] offsetPoint = new double[3];
						// Takes the line's point and direction plus the point to project, and
						// writes the result into offsetPoint, which is reused for the actual
						// result below.
						NCMath.ProjectedDistance(sndCommand.NominalConstructionPoint, sndCommand.NominalDirection, command.NominalConstructionPoint, ref offsetPoint);

						if (overrideNominal)
							m_nominal.Position = offsetPoint;
						found = true;
                        m_isCreationCompleted = true;
                        TriggerUI();
					
						if ((!(command is CommandFeature) || command is CommandFeature && command.Status == CommandStatus.ACTUAL_VALUES_AVAILABLE) &&
                            (!(sndCommand is CommandFeature) || sndCommand is CommandFeature && sndCommand.Status == CommandStatus.ACTUAL_VALUES_AVAILABLE))
                        {
							NCMath.ProjectedDistance(sndCommand.ActualConstructionPoint, sndCommand.ActualDirection, command.ActualConstructionPoint, ref offsetPoint);
					
							m_actual.Position = offsetPoint;
							m_status = CommandStatus.ACTUAL_VALUES_AVAILABLE;
						} 
					}
					break;
			}

			// Reached with found false when a case's type test fails or for Const3Line, which has
			// no case in the switch.
			if (!found)
			{
				m_cmdMsg = StringRes.MSG_CONSTRUCTION_FAILED;
                TriggerUI();

            }

			// Calls the base implementation directly, bypassing this class's X/Y/Z override.
			base.BuildReportParameters();

			return found;
		}

        /// <summary>
        /// Restores the unconstructed state; m_pointType is kept, so the next construction uses the
        /// same kind.
        /// </summary>
        public override void Abort()
		{
			m_nominal = new Features.FeaturePoint();
			m_actual = new Features.FeaturePoint();

			m_Features.Clear();
			m_status = CommandStatus.NOT_YET_MEASURED;
			m_isCreationCompleted = false;
		}

		/// <summary>
		/// Averages the first three components of each input, so both arrays need at least three
		/// entries.
		/// </summary>
		double[] MathMidPoint(double[] point1, double[] point2)
		{
			double[] ptMid = new double[3];
			ptMid[0] = (point1[0] + point2[0])/2;
			ptMid[1] = (point1[1] + point2[1])/2;
			ptMid[2] = (point1[2] + point2[2])/2;
			
			return ptMid;
		}

		/// <summary>
		/// Recomputes the actual position only, from the sources' ActualMeasurePoint and
		/// ActualDirection. It returns false with RE_MEASURE_REQUIRED for a wrong count or a null
		/// source, and true otherwise, including after a failed intersection.
		/// </summary>
		public override bool Execute(bool suspendAfter)
		{
			if (m_Features.Count != 2)
			{
				m_status = CommandStatus.RE_MEASURE_REQUIRED;
				return false;
			}

			Command cmd1 = m_Features[0];
			Command cmd2 = m_Features[1];

			if (cmd1 == null || cmd2 == null)
			{
				m_status = CommandStatus.RE_MEASURE_REQUIRED;
				return false;
			}

            if (cmd1.Status == CommandStatus.ACTUAL_VALUES_AVAILABLE && cmd2.Status == CommandStatus.ACTUAL_VALUES_AVAILABLE) 
			{
				switch(m_pointType)
				{
					case TypeOfPointConstruction.ConstIntersect:
                        if ((cmd1.BasicType == FeatureBasicType.AXIS_FEATURE || cmd1.Type == CommandType.LINE_CMD_ID) &&
                            (cmd2.BasicType == FeatureBasicType.AXIS_FEATURE || cmd2.Type == CommandType.LINE_CMD_ID))
						{
							// 2 line command-construct point	
							bool result = false;
							double[] ip1 = new double[3];
							double[] ip2 = new double[3];
							
							double[] planeTestLocation = new double[3];
							double[] planeTestDir = new double[3];

							// The plane normal comes from the nominal directions, while the
							// intersected lines use actual values, and no part-to-machine
							// conversion is applied in this path.
							NCMath.cross( cmd1.NominalDirection, cmd2.NominalDirection, ref planeTestDir);
							NCMath.normalize(3, ref planeTestDir);

							result = NCMath.LineLineIntersect3D(cmd1.ActualMeasurePoint, cmd1.ActualDirection,
								cmd2.ActualMeasurePoint, cmd2.ActualDirection, ref ip1, ref ip2);
							if (result == true)
							{
                                NCMath.PointProjectPlane(cmd1.ActualMeasurePoint, planeTestDir, ip1, ref planeTestLocation);
							
								m_actual.Position = planeTestLocation;
								
								m_status = CommandStatus.ACTUAL_VALUES_AVAILABLE;
							}
							else
							{
								// A failed intersection adds a severe error and requests
								// remeasurement, yet Execute still returns true.
								this.AddError(ErrorLevel.ERROR_SEVERE, FailureReason.PCD_REASON_SUPPORT_FAILURE);
								m_status = CommandStatus.RE_MEASURE_REQUIRED;
								
							}
							
						}
						break;
					case TypeOfPointConstruction.ConstMidpoint:
						// 2 point - point command -construct midpoint
						if (cmd1.BasicType == FeatureBasicType.POINT_FEATURE && cmd2.BasicType == FeatureBasicType.POINT_FEATURE)
						{
							double[] ptMid = MathMidPoint(cmd1.ActualMeasurePoint, cmd2.ActualMeasurePoint);

                            m_actual.Position = ptMid;
							m_status = CommandStatus.ACTUAL_VALUES_AVAILABLE;
						}
						break;
					case TypeOfPointConstruction.ConstLinePointIntersect:
						// point command projected onto a line or axis feature
                        if ((cmd1.BasicType == FeatureBasicType.POINT_FEATURE) && (cmd2.BasicType == FeatureBasicType.AXIS_FEATURE || cmd2.Type == CommandType.LINE_CMD_ID))
						{					
							double[] offsetPoint = new double[3];
							NCMath.ProjectedDistance(cmd2.ActualMeasurePoint, cmd2.ActualDirection, cmd1.ActualMeasurePoint, ref offsetPoint);
							m_actual.Position = offsetPoint;

							m_status = CommandStatus.ACTUAL_VALUES_AVAILABLE;
						}
						break;

				}
            }

            else
            {
                // Set when either source lacks actual values, whatever the point type.
                m_status = CommandStatus.FEATURES_NOT_MEASURED;
            }

			return true;
		}

		#region TestParameters and test data generation
		/***
		 * Checks that the parameters of the command are valid
		 * Used by Programs Manager to help identify commands with bad parameters
		 * (Could be caused by associated GD&T changing)
		 * Returns CommandTestFailure.NONE if everything is OK - otherwise returns
		 * enum that indicates what the problem is.  Commands should override this method if they
		 * have parameters which can become invalid so that the operator knows he can
		 * have commands in his program with incorrect settings.
		 * 
		 * CommandTestFailure.MISSING_FEATURE_COMMAND - A feature command is missing from the list
		 * CommandTestFailure.MISSING_GD&T_OBJECT - A GD&T Object associated with the command is missing
		 * CommandTestFailure.GD&T_MISMATCH - Attempted to associate with a GD&T object that doesn't have
		 *			the same type as command 
		 * */
		public override CommandTestFailure TestParameters(CommandTestStage stage)
		{
			// No checks are made; every stage reports NONE.
			return CommandTestFailure.NONE;
		}
		#endregion

		/// <summary>
		/// Acts only on a CommandConstructPoint target. It also copies PointType, so the target
		/// constructs the same kind of point.
		/// </summary>
		public override void CopyTo(ref Command featCmd)
		{
			if (featCmd != null && featCmd is CommandConstructPoint)
			{
				CommandConstructPoint concpt = featCmd as CommandConstructPoint;

				concpt.ClearFeatures();

				concpt.AddFeature(this.FirstCommand.DisplayName);
				concpt.AddFeature(this.SecondCommand.DisplayName);

				concpt.PointType = this.m_pointType;
                concpt.NominalMeasurePoint = m_nominal.Position;

                concpt.ActualMeasurePoint = m_actual.Position;


				concpt.CloneReport(this.m_report);
				base.CopyTo(ref featCmd);
			}
		}

		/// <summary>
		/// Create a duplicate command instance of this comand
		/// This method is also used for undo/redo operations when 
		/// </summary>
		/// <returns></returns>
		public override Command Clone()
		{
			ProgramsManager pmgr = Core.ProgramsManager;

			// Creates a same-type command through the programs manager and fills it with CopyTo;
			// the as-cast gives null for any other type.
			CommandConstructPoint newCmd = pmgr.CreateCommand(this.Type, false, false, this.m_tip) as CommandConstructPoint;
	        newCmd.Comment = this.Comment;				
            Command command = newCmd;
            CopyTo(ref command);

			return newCmd;
		}

        #region Report Parameters
        public override string ReportCommandName
        {
            get
            {
                return DisplayName;
            }
        }

        /// <summary>
        /// A point reports only X, Y and Z, with no angle evaluations.
        /// </summary>
        protected override void BuildReportParameters()
        {
            base.BuildReportParameters();

            double[] nominalReportPoint = NominalReportPoint;
            double[] actualReportPoint = ActualReportPoint;

            EvaluationStruct x = m_report.getX();
            EvaluateParameter(ref x, NominalReportPoint[0], actualReportPoint[0]);
            x = m_report.getY();
            EvaluateParameter(ref x, NominalReportPoint[1], actualReportPoint[1]);
            x = m_report.getZ();
            EvaluateParameter(ref x, NominalReportPoint[2], actualReportPoint[2]);
        }

        #endregion

		#region saving and loading
		/// <summary>
		/// For use with Undo/Redo and Load/Save
		/// The Save method initializes the XmlDocument and then this method is called
		/// Assumes the outputted element(s) will be attached to the XmlDocument
		/// </summary>
		/// <param name="xmlDoc">The XmlDocument this element(s) will be attached to</param>
		public override void Save(XmlDocument xmlDoc, XmlNode xmlParent)
		{
			XmlElement node = null;

            SaveCommons(xmlDoc, xmlParent);

			node = xmlDoc.CreateElement("FirstFeature");
			xmlParent.AppendChild(node);
			XMLUtilities.AddAttribute(xmlDoc, node, "Name", this.FirstCommand.DisplayName);

			node = xmlDoc.CreateElement("SecondFeature");
			xmlParent.AppendChild(node);
			XMLUtilities.AddAttribute(xmlDoc, node, "Name", this.SecondCommand.DisplayName);

			node = xmlDoc.CreateElement("PointType");
			xmlParent.AppendChild(node);
			XMLUtilities.AddAttribute(xmlDoc, node, "ConstrutType", m_pointType.ToString());

			node = xmlDoc.CreateElement("Position");
			xmlParent.AppendChild(node);
			XMLUtilities.AddAttribute(xmlDoc, node, "Nominal", m_nominal.Position, true, 3);

			if (ProgramsManager.FileVersion > 0)
			{
				SaveReportParameters(xmlDoc, xmlParent as XmlElement);
			}
		}

		/// <summary>
		/// For use with Undo/Redo and Load/Save
		/// The Load method verifies that the user selected data is valid and then calls this load method
		/// Virtual to allow Commands to override means of loading data
		/// </summary>
		/// <param name="xmlDoc">The XmlDocument that will be loaded from</param>
		/// <param name="xmlParent">Current Element the Cmd is loading from</param>
		/// <returns></returns>
		public override void Load(XmlDocument xmlDoc, XmlElement xmlParent)
		{
			// Sources are re-added in saved order; a missing PointType or Position keeps the
			// current value, and report parameters are read without Save's FileVersion check.
			LoadCommons(xmlDoc, xmlParent);

			string szLoadName = "";
			if ( XMLUtilities.GetElementValue(xmlDoc, xmlParent, "FirstFeature", "Name", out szLoadName) )
				AddFeature(szLoadName);
			if ( XMLUtilities.GetElementValue(xmlDoc, xmlParent, "SecondFeature", "Name", out szLoadName) )
				AddFeature(szLoadName);

			string strType = "";
			if ( XMLUtilities.GetElementValue(xmlDoc, xmlParent, "PointType", "ConstrutType", out strType) )
				m_pointType = (TypeOfPointConstruction)Enum.Parse(typeof(TypeOfPointConstruction), strType);

			double[] temp = new double[3];
			if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Position", "Nominal", ref temp))
				m_nominal.Position = temp;

			LoadReportParameters(xmlDoc, xmlParent);

		}

		#endregion

		/// <summary>
		/// Maps the point type to an output type, and any value not listed stays PCD_TYPE_NONE.
		/// Const3Line is mapped here although Construct has no case for it.
		/// </summary>
		public override void XmlOutput(XmlDocument xmlDoc, XmlNode xmlNode)
		{
			PCDObjectTypes type = PCDObjectTypes.PCD_TYPE_NONE;
			if (m_pointType == TypeOfPointConstruction.ConstIntersect)
				type = PCDObjectTypes.PCD_TYPE_INTERSECT; 
			else if (m_pointType == TypeOfPointConstruction.ConstMidpoint)
                type = PCDObjectTypes.PCD_TYPE_MIDPOINT;
            else if (m_pointType == TypeOfPointConstruction.ConstLinePointIntersect)
                type = PCDObjectTypes.PCD_TYPE_PROJECT;
			else if (m_pointType == TypeOfPointConstruction.Const3Line)
                type = PCDObjectTypes.PCD_TYPE_3Lines;

			XmlElement cmdElement = XMLUtilities.CreateElement(xmlDoc, xmlNode, "FeatureCmd", "Type", type);
			XMLUtilities.AddProperty(xmlDoc, cmdElement, "ID", this.DisplayName);
			XMLUtilities.CreateElementXYZ(xmlDoc, cmdElement, "TheoCentroid", GlobalUtility.ArrayToInchUnit(m_nominal.Position));
			XMLUtilities.CreateElementIJK(xmlDoc, cmdElement, "TheoVector", m_nominal.Normal);
			XMLUtilities.CreateElementXYZ(xmlDoc, cmdElement, "MeasCentroid", GlobalUtility.ArrayToInchUnit(m_actual.Position));
	
			// Location rows go on xmlNode beside cmdElement, each carrying nominal, actual and the
			// report's tolerances.
			XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.PCD_TYPE_LOCATION_X, "X", this.DisplayName, // ID (name) cat 2
                m_nominal.Position[0], 
                m_actual.Position[0], 
                m_report.getX().m_plusTol, m_report.getX().m_minusTol, this.DisplayName); // ID3

			XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.PCD_TYPE_LOCATION_Y, "Y", this.DisplayName, //cat 2
                m_nominal.Position[1], 
                m_actual.Position[1],
                m_report.getY().m_plusTol,m_report.getY().m_minusTol, this.DisplayName);

			XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.PCD_TYPE_LOCATION_Z, "Z", this.DisplayName, //cat 2
                m_nominal.Position[2], 
                m_actual.Position[2],
                m_report.getZ().m_plusTol,m_report.getZ().m_minusTol, this.DisplayName);						
		}

		public override bool NeedReported()
		{
			return true;
		}
    }
    #endregion
}
