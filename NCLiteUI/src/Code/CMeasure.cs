/*
 * Builds and runs the panel of measurement-command buttons. The buttons it shows depend on the
 * machine type, control model and OEM, and each button is enabled or disabled from the current
 * program, the default probe tip, offline mode and licensing. InitializeIcons builds the button
 * list and wires each entry to a click handler, and InitControlStates later decides which of those
 * buttons are enabled. Most handlers go through OpenMeasureFeature: it tears down the current form
 * with Destroy, reuses one lazily created CFeature held in m_feature, shows it in create mode for
 * a command type, and notifies the host that a new form is open. Move point and clearance plane
 * take the same path, but they pass the panel's EditingStatus and keep ShowFeature's result in
 * m_Move.
 */
using System.Collections.Generic;

namespace NCLiteUI.Code
{
    /// <summary>
    /// A CProgram subclass whose handlers mostly differ only in the command type they pass on, so
    /// adding a command means adding a button entry, a handler and an enable rule in
    /// InitControlStates.
    /// </summary>
    public class CMeasure : CProgram
    {
		/// <summary>
		/// Shared feature form, created on first use by OpenMeasureFeature, MovePoint_Click or
		/// ClearancePlane_Click and then reused on every later click; DefineMoveRotaryAxes_Click
		/// does not touch it.
		/// </summary>
		private NCLiteUI.Code.CFeature m_feature = null;
		/// <summary>
		/// Receives what ShowFeature returns for MOVE_POINT and MOVE_PLANE; no other handler here
		/// assigns it, so it keeps the result of whichever of those two ran last.
		/// </summary>
		private baseFeature m_Move = null;

        public CMeasure()
        {
            // The constructor's only work is to set the inherited help-topic string to an anchor
            // inside start.htm.
            m_helpContent = "start.htm#Creating_Feature_Commands";
        }

		#region Private Members

		/// <summary>
		/// True for the Velvitra-type controls TNC640 and iTNC530. On those controls, the
		/// update-tool-length button is neither created nor enabled.
		/// </summary>
		private bool IsRemoveUpdateToolOffSet( NCLiteCore.MachineManager mgr )
		{
			// The test is on the control model, not on the OEM. InitializeIcons uses the result to
			// decide whether the update-tool-length button is built, and InitControlStates uses
			// the same result to decide whether to set it, so the two callers stay in step only
			// while both go through this method.
			return mgr.CtrlManufacturer == Utilities.eControlModel.TNC640 || mgr.CtrlManufacturer == Utilities.eControlModel.iTNC530;
		}
		/// <summary>
		/// Reduces to isMillTurn, so Keyway, Key and Flat appear under exactly the same condition
		/// as CircleShaft; InitControlStates tests isMillTurn directly for those three buttons.
		/// </summary>
		private bool IsSupportRotaryFeature()
		{
			NCLiteCore.MachineManager mgr = NCLiteCore.Core.MachineManager;
			return mgr.isMillTurn();
		}
		#region Init Buttons

		protected override void InitializeIcons()
		{
			// The machine manager is read once here and reused for every machine-dependent
			// condition in the list below.
			NCLiteCore.MachineManager mgr = NCLiteCore.Core.MachineManager;
			List<ButtonDefinition> buttonList = new List<ButtonDefinition>();
			// Becomes null on TNC640 and iTNC530 controls; the variable is dropped into the list
			// near the end, after ReadVar, so its slot holds null on those controls.
			ButtonDefinition updateToolLenth = IsRemoveUpdateToolOffSet( mgr ) ? null : new ButtonDefinition( eButtonNames.UpdateToolLength.ToString( ),
																								ImageResource.IconResource.Update_cutting_tool_length,
																								eButtonType.eCommon,
																								GlobalResource.StringRes.PCD_TITLE_UPDATE_TOOL_OFFSET,
																								new ButtonDefinition.EventClick( UpdateToolLength_Click ) );
			// Built unconditionally, but it is placed in the list only on rotary-capable
			// (mill-turn) machines whose OEM is not Velvitra. Otherwise a null takes its slot.
			ButtonDefinition curve3D = new ButtonDefinition( eButtonNames.Curve3D.ToString( ),
																						ImageResource.IconResource.CURVE3D,
																						eButtonType.eCommon,
														GlobalResource.StringRes.PCD_CURVE_3D,
														new ButtonDefinition.EventClick( Curve3D_Click ) );

			// Every conditional entry yields null instead of being left out, so the array always
			// has the same slots in the same order and SetupFormIcons receives the nulls. Example:
			// on a machine where IsAxesMoreThan3Machine and isMillTurn are both false, the
			// MoveRotaryAxes, CircleShaft, Keyway, Key, Flat, Curve3D and ConstructCylinder slots
			// are all null. ConstructCylinder needs both mill-turn and a TNC640 control, so on a
			// mill-turn TNC640 it is present while the update-tool-length slot is null.
			buttonList.AddRange( new ButtonDefinition[]{
                      mgr.IsAxesMoreThan3Machine? new ButtonDefinition( eButtonNames.MoveRotaryAxes.ToString( ),
                                                                        ImageResource.IconResource.MoveRotaryAxis,
                                                                        eButtonType.eCommon,
														                GlobalResource.StringRes.PCD_MOVE_ROTARY_AXES,
														                new ButtonDefinition.EventClick( DefineMoveRotaryAxes_Click ) ):null,
					new ButtonDefinition( NCLiteUI.Code.Move.CMove.eMoveButtons.MovePoint.ToString( ),
																ImageResource.IconResource.Move_movePoint_96,
																eButtonType.eCommon,
														GlobalResource.StringRes.PCD_TITLE_MOVE_POINT,
														new ButtonDefinition.EventClick( MovePoint_Click ) ),
					new ButtonDefinition( NCLiteUI.Code.Move.CMove.eMoveButtons.ClearancePlane.ToString( ),
																ImageResource.IconResource.Move_clearancePlane_96,
																eButtonType.eCommon,
														GlobalResource.StringRes.PCD_CLEARANCE_PLANE,
														new ButtonDefinition.EventClick( ClearancePlane_Click ) ),
					new ButtonDefinition( eButtonNames.Point.ToString( ),
																ImageResource.IconResource.Measure_point_96,
																eButtonType.eCommon,
														GlobalResource.StringRes.PCD_MSG_POINT.ToUpper( ),
														new ButtonDefinition.EventClick( Point_Click ) ),
					new ButtonDefinition( eButtonNames.CircleBore.ToString( ),
																ImageResource.IconResource.Measure_circleBore_96,
																eButtonType.eCommon,
														GlobalResource.StringRes.PCD_CIRCLE_BORE,
														new ButtonDefinition.EventClick( CircleBore_Click ) ),
					new ButtonDefinition( eButtonNames.CircleBoss.ToString( ),
																ImageResource.IconResource.Measure_circleBoss_96,
																eButtonType.eCommon,
														GlobalResource.StringRes.PCD_CIRCLE_BOSS,
														new ButtonDefinition.EventClick( CircleBoss_Click ) ),
					mgr.isMillTurn()?new ButtonDefinition( eButtonNames.CircleShaft.ToString( ),
																    ImageResource.IconResource.Measure_circleShaft,
																    eButtonType.eCommon,
														            GlobalResource.StringRes.PCD_CIRCLE_SHAFT,
														            new ButtonDefinition.EventClick( CircleShaft_Click ) ):null,
					new ButtonDefinition( eButtonNames.Web.ToString( ),
																ImageResource.IconResource.Measure_web_96,
																eButtonType.eCommon,
														GlobalResource.StringRes.PCD_WEB.ToUpper( ),
														new ButtonDefinition.EventClick( Web_Click ) ),
					new ButtonDefinition( eButtonNames.Pocket.ToString( ),
																ImageResource.IconResource.Measure_pocket_96,
																eButtonType.eCommon,
														GlobalResource.StringRes.PCD_MSG_POCKET.ToUpper( ),
														new ButtonDefinition.EventClick( Pocket_Click ) ),
					new ButtonDefinition( eButtonNames.CornerOutside.ToString( ),
																ImageResource.IconResource.Measure_cornerOutside_96,
																eButtonType.eCommon,
														GlobalResource.StringRes.PCD_OUTSIDE_CORNER,
														new ButtonDefinition.EventClick( CornerOutside_Click ) ),
					new ButtonDefinition( eButtonNames.CornerInside.ToString( ),
																ImageResource.IconResource.Measure_cornerInside_96,
																eButtonType.eCommon,
														GlobalResource.StringRes.PCD_INSIDE_CORNER,
														new ButtonDefinition.EventClick( CornerInside_Click ) ),
					new ButtonDefinition( eButtonNames.Plane.ToString( ),
																ImageResource.IconResource.Measure_plane_96,
																eButtonType.eCommon,
														GlobalResource.StringRes.PCD_PLANE,
														new ButtonDefinition.EventClick( Plane_Click ) ),
					new ButtonDefinition( eButtonNames.Line.ToString( ),
																ImageResource.IconResource.Measure_line_96,
																eButtonType.eCommon,
														GlobalResource.StringRes.LINE_FEATURE.ToUpper( ),
														new ButtonDefinition.EventClick( Line_Click ) ),
					new ButtonDefinition( eButtonNames.CylinderBore.ToString( ),
																ImageResource.IconResource.Measure_cylinderBore_96,
																eButtonType.eCommon,
														GlobalResource.StringRes.PCD_CYLINDER_BORE,
														new ButtonDefinition.EventClick( CylinderBore_Click ) ),
					new ButtonDefinition( eButtonNames.CylinderBoss.ToString( ),
																ImageResource.IconResource.Measure_cylinderBoss_96,
																eButtonType.eCommon,
														GlobalResource.StringRes.PCD_CYLINDER_BOSS,
														new ButtonDefinition.EventClick( CylinderBoss_Click ) ),
					new ButtonDefinition( eButtonNames.ConeBore.ToString( ),
																ImageResource.IconResource.Measure_coneBore_96,
																eButtonType.eCommon,
														GlobalResource.StringRes.PCD_CONE_INSIDE,
														new ButtonDefinition.EventClick( ConeInside_Click ) ),
					new ButtonDefinition( eButtonNames.ConeBoss.ToString( ),
																ImageResource.IconResource.Measure_coneBoss_96,
																eButtonType.eCommon,
														GlobalResource.StringRes.PCD_CONE_OUTSIDE,
														new ButtonDefinition.EventClick( ConeOutside_Click ) ),
					new ButtonDefinition( eButtonNames.Sphere.ToString( ),
																ImageResource.IconResource.Measure_sphere_96,
																eButtonType.eCommon,
														GlobalResource.StringRes.MSG_SPHERE.ToUpper( ),
														new ButtonDefinition.EventClick( Sphere_Click ) ),
					IsSupportRotaryFeature( )?new ButtonDefinition( eButtonNames.Keyway.ToString( ),
																ImageResource.IconResource.Measure_Keyway,
																eButtonType.eCommon,
														        GlobalResource.StringRes.PCD_KEYWAY,
														        new ButtonDefinition.EventClick( Keyway_Click ) ) :null,
					IsSupportRotaryFeature( )?new ButtonDefinition( eButtonNames.Key.ToString( ),
																ImageResource.IconResource.Measure_Key,
																eButtonType.eCommon,
														GlobalResource.StringRes.PCD_KEY.ToUpper( ),
														new ButtonDefinition.EventClick( Key_Click ) ):null,
					IsSupportRotaryFeature( )?new ButtonDefinition( eButtonNames.Flat.ToString( ),
																ImageResource.IconResource.Measure_Flat,
																eButtonType.eCommon,
														GlobalResource.StringRes.PCD_FLAT,
														new ButtonDefinition.EventClick( Flat_Click ) ):null,
		   IsSupportRotaryFeature( ) && Utilities.NCGUtility.OEM != Utility.NC.Metrology.eOEMType.Velvitra?curve3D :null,
		   new ButtonDefinition(eButtonNames.ConstructPoint.ToString( ), 
                                ImageResource.IconResource.CONSTRUCTPOINT,
                                                                            eButtonType.eCommon,
														        GlobalResource.StringRes.PCD_TIP_CONSTRUCT_POINT,
														        new ButtonDefinition.EventClick( ConstructPoint_Click ) ),
		   new ButtonDefinition(eButtonNames.ConstructLine.ToString( ),
                                ImageResource.IconResource.CONSTRUCTLINE,
                                                                            eButtonType.eCommon,
														        GlobalResource.StringRes.PCD_TIP_CONSTRUCT_LINE,
														        new ButtonDefinition.EventClick( ConstructLine_Click ) ),

		   new ButtonDefinition(eButtonNames.ConstructCircle.ToString( ),
                                ImageResource.IconResource.CONSTRUCTCIRCLE,
                                                                            eButtonType.eCommon,
														        GlobalResource.StringRes.PCD_TIP_CONSTRUCT_CIRCLE,
														        new ButtonDefinition.EventClick( ConstructCircle_Click ) ),
			mgr.isMillTurn() && mgr.CtrlManufacturer == Utilities.eControlModel.TNC640?new ButtonDefinition(eButtonNames.ConstructCylinder.ToString( ),
                                                                                                          ImageResource.IconResource.CONSTRUCTCYLINDER,             
                                                                                                                                      eButtonType.eCommon,
														                                    GlobalResource.StringRes.PCD_TIP_CONSTRUCT_CYLINDER,
														                                    new ButtonDefinition.EventClick( ConstructCylinder_Click ) ):null,

		   new ButtonDefinition(eButtonNames.AngleEvaluation.ToString( ),
                                ImageResource.IconResource.DIMENSIONANGLE,
                                                                                                                                    eButtonType.eCommon,
														                                    GlobalResource.StringRes.PCD_MSG_NODE_ANGLE,
														                                    new ButtonDefinition.EventClick( AngleEvaluation_Click ) ),
		   new ButtonDefinition(eButtonNames.DistanceEvaluation.ToString( ), 
                                ImageResource.IconResource.DIMENSIONDISTANCE,
                                                                              eButtonType.eCommon,
														                        GlobalResource.StringRes.PCD_NAME_DISTANCE,
														                        new ButtonDefinition.EventClick( DistanceEvaluation_Click ) ),
		   new ButtonDefinition(eButtonNames.Concentricity.ToString( ),
                                ImageResource.IconResource.LOCATIONCONCENTRICITY,
                                                                                        eButtonType.eCommon,
														                                GlobalResource.StringRes.PCD_MSG_CONCENTRICITY,
														                                new ButtonDefinition.EventClick( ConcentricityEvaluation_Click ) ),
           new ButtonDefinition( eButtonNames.UpdateWko.ToString( ),
                                                        ImageResource.IconResource.WORKOFFSET_UPDATE_96,
                                                        eButtonType.eCommon,
														GlobalResource.StringRes.PCD_NAME_UPDATE_WORK_OFFSET,
														new ButtonDefinition.EventClick( UpdateWko_Click ) ),
					new ButtonDefinition( eButtonNames.WriteVar.ToString( ),
                                                                    ImageResource.IconResource.WriteVariable,
                                                                    eButtonType.eCommon,
														            GlobalResource.StringRes.PCD_NAME_WRITE_VAR,
														            new ButtonDefinition.EventClick( WriteVar_Click ) ),
						Utilities.NCGUtility.OEM != Utility.NC.Metrology.eOEMType.Velvitra?new ButtonDefinition( eButtonNames.ReadVar.ToString( ),
                                                                    ImageResource.IconResource.ReadVariable,
                                                                    eButtonType.eCommon,
														            GlobalResource.StringRes.PCD_NAME_READ_VAR,
														            new ButtonDefinition.EventClick( ReadVar_Click ) ):null,
					updateToolLenth,
					new ButtonDefinition( eButtonNames.Help.ToString( ),
                                                                        ImageResource.IconResource.HELP,
                                                                        eButtonType.eHelp,
														                        string.Empty,
														                        new ButtonDefinition.EventClick( Help_Click ) ),
					new ButtonDefinition( eButtonNames.Return.ToString( ),
                                                                        ImageResource.IconResource.Return_96,
                                                                        eButtonType.eReturn,
														GlobalResource.StringRes.PCD_RETURN,
														new ButtonDefinition.EventClick( Return_Click ) ), } );
			// Reads the same MachineManager again; the G68 button is appended after Return, so
			// when coordinate rotation is supported it is the last entry in the list.
			NCLiteCore.MachineManager machineMgr = NCLiteCore.Core.MachineManager;
			if( machineMgr.SupportCoordinateRotation )
			{
				// Built only inside this branch, so InitControlStates also checks
				// SupportCoordinateRotation before it sets this button.
				ButtonDefinition g68Define = new ButtonDefinition( eButtonNames.G68.ToString( ),
                                                                        ImageResource.IconResource.WORKOFFSET_G68_96,                                                                                                                                eButtonType.eCommon,
														                                                               GlobalResource.StringRes.PCD_TITLE_G68,
														                                                               new ButtonDefinition.EventClick( G68_Click ) );
				buttonList.Add( g68Define );
			}

			// The complete list, nulls and any G68 entry included, is handed to SetupFormIcons,
			// and only after that does CustomizeIcons run.
			SetupFormIcons( buttonList );
			CustomizeIcons();
		}
		
		#endregion Init Buttons

		/// <summary>
		/// Common path for every command that opens in create mode: tear down, make sure the shared
		/// CFeature exists, show it, then notify the host.
		/// </summary>
		private void OpenMeasureFeature( Utility.NC.Metrology.CommandType type )
		{
			// Destroy runs before ShowFeature, so the current form is torn down before the feature
			// form is shown for the new command.
			Destroy();
			if( m_feature == null )
			{
				m_feature = new NCLiteUI.Code.CFeature( );
			}
			// FormStatus.eCreate marks this as a new command, unlike MovePoint_Click and
			// ClearancePlane_Click, which pass the panel's own EditingStatus; the return value is
			// ignored here.
			m_feature.ShowFeature( this, type, FormStatus.eCreate, null );

			// The host is handed the shared feature object, not this panel, as the form that is
			// now open.
			OpenNewFormNotify( m_feature );
		}
		#region Button Event Handler
		/// <summary>
		/// This handler and every handler below return eEventType.eNone once their form has been
		/// opened. This button exists only when IsRemoveUpdateToolOffSet is false.
		/// </summary>
		private eEventType UpdateToolLength_Click( )
		{
			OpenMeasureFeature( Utility.NC.Metrology.CommandType.UpdateToolLength );
			return eEventType.eNone;
		}
		private eEventType WriteVar_Click( )
		{
			OpenMeasureFeature( Utility.NC.Metrology.CommandType.WriteNumericVar );
			return eEventType.eNone;
		}
		/// <summary>
		/// Reachable only when the OEM is not Velvitra, since the ReadVar button is built only for
		/// other OEMs.
		/// </summary>
		private eEventType ReadVar_Click( )
		{
			OpenMeasureFeature( Utility.NC.Metrology.CommandType.ReadNumericVar );
			return eEventType.eNone;
		}
		/// <summary>
		/// Reachable only on rotary-capable machines whose OEM is not Velvitra, because the button
		/// is otherwise left out of the list.
		/// </summary>
		private eEventType Curve3D_Click( )
		{
			OpenMeasureFeature( Utility.NC.Metrology.CommandType.FEATURE_CURVE3D );
			return eEventType.eNone;
		}

		/// <summary>
		/// Repeats the steps of OpenMeasureFeature by hand, because it passes EditingStatus instead
		/// of eCreate and keeps ShowFeature's result in m_Move.
		/// </summary>
		private eEventType MovePoint_Click( )
		{
			Destroy( );

			if( m_feature == null )
			{
				m_feature = new NCLiteUI.Code.CFeature( );
			}

			// Overwrites any value m_Move held from an earlier move-point or clearance-plane
			// click.
			m_Move = m_feature.ShowFeature( this, Utility.NC.Metrology.CommandType.MOVE_POINT, EditingStatus, null );

			OpenNewFormNotify( m_feature );
			return eEventType.eNone;
		}

        /// <summary>
        /// Unlike the other handlers, this one builds a new CFeature on every click and keeps it
        /// only in a local, so the shared m_feature is neither created nor reused here.
        /// </summary>
        private eEventType DefineMoveRotaryAxes_Click()
        {
            Destroy();

            Code.CFeature feature = new NCLiteUI.Code.CFeature();
            // MOVE_POINT_TNC640 is opened with EditingStatus, like the other move handlers; the
            // button that calls this exists only when IsAxesMoreThan3Machine is true.
            feature.ShowFeature(this, Utility.NC.Metrology.CommandType.MOVE_POINT_TNC640, EditingStatus, null);
            OpenNewFormNotify(feature);
            return eEventType.eNone;
        }
		/// <summary>
		/// Same sequence as MovePoint_Click with MOVE_PLANE; it also stores its result in m_Move,
		/// replacing any earlier move-point result.
		/// </summary>
		private eEventType ClearancePlane_Click( )
		{
			Destroy( );
			if( m_feature == null )
			{
				m_feature = new NCLiteUI.Code.CFeature( );
			}
            m_Move = m_feature.ShowFeature( this, Utility.NC.Metrology.CommandType.MOVE_PLANE, EditingStatus, null );
			OpenNewFormNotify( m_feature );

			return eEventType.eNone;
		}
		/// <summary>
		/// Each measure handler below only maps its button to one CommandType and leaves all form
		/// handling to OpenMeasureFeature.
		/// </summary>
		private eEventType Point_Click( )
		{
			OpenMeasureFeature( Utility.NC.Metrology.CommandType.MEASURE_POINT );
			return eEventType.eNone;
		}

		private eEventType CircleBore_Click( )
		{
			OpenMeasureFeature( Utility.NC.Metrology.CommandType.MEASURE_CIRCLE_BORE );
			return eEventType.eNone;
		}

		private eEventType CircleBoss_Click( )
		{			
			OpenMeasureFeature( Utility.NC.Metrology.CommandType.MEASURE_CIRCLE_BOSS );
			return eEventType.eNone;
		}

		/// <summary>
		/// Reachable only on mill-turn machines, the only case in which the CircleShaft button is
		/// built.
		/// </summary>
		private eEventType CircleShaft_Click( )
		{
			OpenMeasureFeature( Utility.NC.Metrology.CommandType.MEASURE_CIRCLE_SHAFT );
			return eEventType.eNone;
		}

		private eEventType Web_Click( )
		{
			OpenMeasureFeature( Utility.NC.Metrology.CommandType.MEASURE_WEB );
			return eEventType.eNone;
		}

		private eEventType Pocket_Click( )
		{
			OpenMeasureFeature( Utility.NC.Metrology.CommandType.MEASURE_POCKET );
			return eEventType.eNone;
		}

		private eEventType CornerOutside_Click( )
		{
			OpenMeasureFeature( Utility.NC.Metrology.CommandType.MEASURE_OUTSIDE_CORNER );
			return eEventType.eNone;
		}

		private eEventType CornerInside_Click( )
		{
			OpenMeasureFeature( Utility.NC.Metrology.CommandType.MEASURE_INSIDE_CORNER );
			return eEventType.eNone;
		}

		private eEventType Plane_Click( )
		{
			OpenMeasureFeature( Utility.NC.Metrology.CommandType.MEASURE_PLANE );			
			return eEventType.eNone;
		}

		private eEventType Line_Click( )
		{
			OpenMeasureFeature( Utility.NC.Metrology.CommandType.MEASURE_LINE );
			return eEventType.eNone;
		}

		private eEventType CylinderBore_Click( )
		{
			OpenMeasureFeature( Utility.NC.Metrology.CommandType.MEASURE_CYLINDER_BORE );
			return eEventType.eNone;
		}

		private eEventType CylinderBoss_Click( )
		{
			OpenMeasureFeature( Utility.NC.Metrology.CommandType.MEASURE_CYLINDER_BOSS );
			return eEventType.eNone;
		}

		private eEventType ConeInside_Click( )
		{
			OpenMeasureFeature( Utility.NC.Metrology.CommandType.MEASURE_CONE_INSIDE );
			return eEventType.eNone;
		}

		private eEventType ConeOutside_Click( )
		{
			OpenMeasureFeature( Utility.NC.Metrology.CommandType.MEASURE_CONE_OUTSIDE );
			return eEventType.eNone;
		}

		private eEventType Sphere_Click( )
		{
			OpenMeasureFeature( Utility.NC.Metrology.CommandType.MEASURE_SPHERE );
			return eEventType.eNone;
		}

		/// <summary>
		/// Keyway, Key and Flat are reachable only when IsSupportRotaryFeature is true, that is, on
		/// mill-turn machines.
		/// </summary>
		private eEventType Keyway_Click( )
		{
			OpenMeasureFeature(Utility.NC.Metrology.CommandType.MEASURE_KEYWAY);
			return eEventType.eNone;
		}

		private eEventType Key_Click()
		{
			OpenMeasureFeature(Utility.NC.Metrology.CommandType.MEASURE_KEY);
			return eEventType.eNone;
		}

		private eEventType Flat_Click()
		{
			OpenMeasureFeature(Utility.NC.Metrology.CommandType.MEASURE_FLAT);
			return eEventType.eNone;
		}

		/// <summary>
		/// The construct commands open through the same create-mode path as the measure commands;
		/// InitControlStates gates them on licensing alone.
		/// </summary>
		private eEventType ConstructPoint_Click( )
		{
			OpenMeasureFeature( Utility.NC.Metrology.CommandType.MEASURE_POINT_CONSTRUCT );
			return eEventType.eNone;
		}

		private eEventType ConstructLine_Click()
		{
			OpenMeasureFeature(Utility.NC.Metrology.CommandType.MEASURE_LINE_CONSTRUCT);
			return eEventType.eNone;
		}

		private eEventType ConstructCircle_Click()
		{
			OpenMeasureFeature(Utility.NC.Metrology.CommandType.MEASURE_CIRCLE_CONSTRUCT);
			return eEventType.eNone;
		}

        /// <summary>
        /// The button behind this exists only on mill-turn machines with a TNC640 control.
        /// </summary>
        private eEventType ConstructCylinder_Click()
        {
            OpenMeasureFeature(Utility.NC.Metrology.CommandType.MEASURE_CYLINDER_CONSTRUCT);
            return eEventType.eNone;
        }


		/// <summary>
		/// The evaluation commands, like the constructs, are enabled from license flags only, with
		/// no CommandOKToLearn check.
		/// </summary>
		private eEventType AngleEvaluation_Click( )
		{
			OpenMeasureFeature( Utility.NC.Metrology.CommandType.MEASURE_ANGLE_EVALUATION );
			return eEventType.eNone;
		}

		private eEventType DistanceEvaluation_Click( )
		{
			OpenMeasureFeature( Utility.NC.Metrology.CommandType.MEASURE_DISTANCE_EVALUATION );
			return eEventType.eNone;
		}
		private eEventType ConcentricityEvaluation_Click( )
		{
			OpenMeasureFeature( Utility.NC.Metrology.CommandType.ConcentricityEvaluation );
			return eEventType.eNone;
		}
		/// <summary>
		/// Reachable only when the machine supports coordinate rotation, because the G68 button is
		/// added only in that case.
		/// </summary>
		private eEventType G68_Click( )
		{
			OpenMeasureFeature( Utility.NC.Metrology.CommandType.WORKOFFSET_G68 );
			return eEventType.eNone;
		}
		private eEventType UpdateWko_Click( )
		{
            OpenMeasureFeature( Utility.NC.Metrology.CommandType.UPDATE_WORK_OFFSET );           
			return eEventType.eNone;
		}

		#endregion
		/// <summary>
		/// Delegates to the inherited ShowHelp; the constructor set the inherited help string
		/// before this runs.
		/// </summary>
		private eEventType Help_Click( )
		{
			ShowHelp();
			return eEventType.eNone;
		}

		/// <summary>
		/// CloseAndReturn closes this panel and gives back the form to go to, and the host is then
		/// told to open that form.
		/// </summary>
		protected override eEventType Return_Click( )
		{
			baseCode prod = CloseAndReturn( this );
			OpenNewFormNotify( prod );

			return eEventType.eNone;
		}

		/// <summary>
		/// Passes the error straight to the base class; InitControlStates calls it when the table
		/// check under the current rotary axes fails.
		/// </summary>
		protected override void ShowErrorMessage( Utilities.EventArgs.ErrorReportArgs e )
		{
			base.ShowErrorMessage( e );
		}

		#endregion Private Member
		
		#region Control state management
		/// <summary>
		/// License control logic: Initialize all the buttons.
		/// </summary>
		public override void InitControlStates()
		{
			// Only the normal button mode goes on; in any other mode no button state is changed.
			if( FormButtonType != eButtonInformationType.eNormal )
			{
				// this is for Preview dialog s//
				return;
			}
			// The default tip can be null; the condition below tests that before it reads
			// IsCalibrated.
			NCLiteCore.TipObject defaultTip = NCLiteCore.Core.TipManager.GetDefaultTip( );
			string errMsg = null;
			// The panel locks down if any one of these is true: the program does not allow measure
			// features, there is no default tip, the tip is uncalibrated while online, or the
			// program has no work offset. The null test runs before IsCalibrated, so the ||
			// short-circuit never reads a property of a null tip. Example: offline with an
			// uncalibrated tip passes this test, while online the same tip locks the panel.
			if( !NCLiteCore.ProgramsManager.GetCurrentProgram( ).isMeasureFeatureAllowed( null ) ||
				defaultTip == null ||
				!( defaultTip.IsCalibrated || NCLiteCore.Core.GlobalManager.OfflineMode ) ||
				!NCLiteCore.ProgramsManager.GetCurrentProgram( ).HasWorkOffset
			  )
			{
				// Everything is disabled first and the move, navigation and help buttons are
				// turned back on afterwards; in the other order the blanket disable would undo
				// these calls.
				SetAllButtonsEnabled( false );
				EnableButton( eButtonNames.ProbeSetup.ToString( ), true );
				EnableButton( eButtonNames.MoveRotaryAxes.ToString(), true);
				EnableButton( NCLiteUI.Code.Move.CMove.eMoveButtons.MovePoint.ToString( ), true );
				EnableButton( NCLiteUI.Code.Move.CMove.eMoveButtons.ClearancePlane.ToString( ), true );
				EnableButton( eButtonNames.Return.ToString( ), true );
				EnableButton( eButtonNames.Help.ToString( ), true );
			}
			else if( !NCLiteCore.ProgramsManager.GetCurrentProgram( ).CheckTableNotUnderCurMoveRotaryAxes(out errMsg) )
			{
				// The message comes from the out parameter of CheckTableNotUnderCurMoveRotaryAxes
				// and is shown before the buttons are locked.
				Utilities.EventArgs.ErrorReportArgs reportErr = new Utilities.EventArgs.ErrorReportArgs( );
				reportErr.errmsg = errMsg;
				ShowErrorMessage( reportErr );
				// Uses the same lockdown set as the first branch, so after the error is shown the
				// user can still move, go back or open help.
				SetAllButtonsEnabled( false );
				EnableButton( eButtonNames.ProbeSetup.ToString( ), true );
				EnableButton( eButtonNames.MoveRotaryAxes.ToString( ), true );
				EnableButton( NCLiteUI.Code.Move.CMove.eMoveButtons.MovePoint.ToString( ), true );
				EnableButton( NCLiteUI.Code.Move.CMove.eMoveButtons.ClearancePlane.ToString( ), true );
				EnableButton( eButtonNames.Return.ToString( ), true );
				EnableButton( eButtonNames.Help.ToString( ), true );

			}
			else
			{
				// point		
				NCLiteCore.ProgramsManager progMgr = NCLiteCore.Core.ProgramsManager;
				// The managers and the default tip are fetched again for this branch; the tip is
				// the same default tip already tested for null above.
				NCLiteCore.MachineManager mgr = NCLiteCore.Core.MachineManager;
				NCLiteCore.TipObject tip = NCLiteCore.Core.TipManager.GetDefaultTip( );

				// Rule for Point and the circles: (command learnable with this tip AND function
				// licensed) OR offline. Example: online, learnable but unlicensed gives false and
				// the button is disabled; offline gives true whatever the other two checks return.
				SetButtonsEnabled( eButtonNames.Point.ToString( ), ( progMgr.CommandOKToLearn( Utility.NC.Metrology.CommandType.MEASURE_POINT, tip, null ) &&
                                                                       LicenseModelLib.LicenseCategory.Instance.FunctionEnabled( Utility.NC.Metrology.eNCGFunctions.FEATURE_MEASURE_POINT ) ) ||
                                                                      NCLiteCore.Core.GlobalManager.OfflineMode );

                SetButtonsEnabled(eButtonNames.CircleBore.ToString(), (progMgr.CommandOKToLearn(Utility.NC.Metrology.CommandType.MEASURE_CIRCLE_BORE, tip, null) &&
                                                                          LicenseModelLib.LicenseCategory.Instance.FunctionEnabled(Utility.NC.Metrology.eNCGFunctions.FEATURE_MEASURE_CIRCLEBORE)) ||
                                                                         NCLiteCore.Core.GlobalManager.OfflineMode);
                SetButtonsEnabled(eButtonNames.CircleBoss.ToString(), (progMgr.CommandOKToLearn(Utility.NC.Metrology.CommandType.MEASURE_CIRCLE_BOSS, tip, null) &&
                                                                          LicenseModelLib.LicenseCategory.Instance.FunctionEnabled(Utility.NC.Metrology.eNCGFunctions.FEATURE_MEASURE_CIRCLEBOSS)) ||
                                                                         NCLiteCore.Core.GlobalManager.OfflineMode);
			
				// CircleShaft is set only on mill-turn machines, the same condition under which
				// InitializeIcons builds it.
				if(mgr.isMillTurn())
				{
					SetButtonsEnabled(eButtonNames.CircleShaft.ToString(),(progMgr.CommandOKToLearn(Utility.NC.Metrology.CommandType.MEASURE_CIRCLE_SHAFT, tip, null)&&
                                                                            LicenseModelLib.LicenseCategory.Instance.FunctionEnabled(Utility.NC.Metrology.eNCGFunctions.FEATURE_MEASURE_CIRCLESHAFT))||
																           NCLiteCore.Core.GlobalManager.OfflineMode);
				}

                // From Web onward, the rule also has !OfflineMode inside the AND. Offline, the
                // trailing OR still makes the result true; online, the inner term is true, so the
                // result again comes down to learnable AND licensed.
                SetButtonsEnabled(eButtonNames.Web.ToString(), (progMgr.CommandOKToLearn(Utility.NC.Metrology.CommandType.MEASURE_WEB, tip, null) &&
                                                                   !NCLiteCore.Core.GlobalManager.OfflineMode&&
                                                                  LicenseModelLib.LicenseCategory.Instance.FunctionEnabled(Utility.NC.Metrology.eNCGFunctions.FEATURE_MEASURE_WEB)) ||
                                                                 NCLiteCore.Core.GlobalManager.OfflineMode);
                SetButtonsEnabled(eButtonNames.Pocket.ToString(), (progMgr.CommandOKToLearn(Utility.NC.Metrology.CommandType.MEASURE_POCKET, tip, null) &&
                                                                  !NCLiteCore.Core.GlobalManager.OfflineMode &&
                                                                  LicenseModelLib.LicenseCategory.Instance.FunctionEnabled(Utility.NC.Metrology.eNCGFunctions.FEATURE_MEASURE_POCKET)) ||
                                                                 NCLiteCore.Core.GlobalManager.OfflineMode);


                SetButtonsEnabled(eButtonNames.CornerOutside.ToString(), (progMgr.CommandOKToLearn(Utility.NC.Metrology.CommandType.MEASURE_OUTSIDE_CORNER, tip, null) &&
                                                                         !NCLiteCore.Core.GlobalManager.OfflineMode &&
                                                                         LicenseModelLib.LicenseCategory.Instance.FunctionEnabled(Utility.NC.Metrology.eNCGFunctions.FEATURE_MEASURE_OUTSIDE_CORNER)) ||
                                                                        NCLiteCore.Core.GlobalManager.OfflineMode);

                SetButtonsEnabled(eButtonNames.CornerInside.ToString(), (progMgr.CommandOKToLearn(Utility.NC.Metrology.CommandType.MEASURE_INSIDE_CORNER, tip, null) &&
                                                                !NCLiteCore.Core.GlobalManager.OfflineMode &&
                                                                 LicenseModelLib.LicenseCategory.Instance.FunctionEnabled(Utility.NC.Metrology.eNCGFunctions.FEATURE_MEASURE_INSIDE_CORNER)) ||
                                                                NCLiteCore.Core.GlobalManager.OfflineMode);

                SetButtonsEnabled(eButtonNames.Plane.ToString(), (progMgr.CommandOKToLearn(Utility.NC.Metrology.CommandType.MEASURE_PLANE, tip, null) &&
                                                                 !NCLiteCore.Core.GlobalManager.OfflineMode &&
                                                                  LicenseModelLib.LicenseCategory.Instance.FunctionEnabled(Utility.NC.Metrology.eNCGFunctions.FEATURE_MEASURE_PLANE)) ||
                                                                 NCLiteCore.Core.GlobalManager.OfflineMode );

                SetButtonsEnabled(eButtonNames.Line.ToString(), (progMgr.CommandOKToLearn(Utility.NC.Metrology.CommandType.MEASURE_LINE, tip, null) &&
                                                                 !NCLiteCore.Core.GlobalManager.OfflineMode &&
                                                                  LicenseModelLib.LicenseCategory.Instance.FunctionEnabled(Utility.NC.Metrology.eNCGFunctions.FEATURE_MEASURE_LINE)) ||
                                                                 NCLiteCore.Core.GlobalManager.OfflineMode);

                SetButtonsEnabled(eButtonNames.CylinderBore.ToString(), (progMgr.CommandOKToLearn(Utility.NC.Metrology.CommandType.MEASURE_CYLINDER_BORE, tip, null) &&
                                                                 !NCLiteCore.Core.GlobalManager.OfflineMode &&
                                                                  LicenseModelLib.LicenseCategory.Instance.FunctionEnabled(Utility.NC.Metrology.eNCGFunctions.FEATURE_MEASURE_CYLINDERBORE)) ||
                                                                 NCLiteCore.Core.GlobalManager.OfflineMode);

                SetButtonsEnabled(eButtonNames.CylinderBoss.ToString(), (progMgr.CommandOKToLearn(Utility.NC.Metrology.CommandType.MEASURE_CYLINDER_BOSS, tip, null) &&
                                                                         !NCLiteCore.Core.GlobalManager.OfflineMode &&
                                                                        LicenseModelLib.LicenseCategory.Instance.FunctionEnabled(Utility.NC.Metrology.eNCGFunctions.FEATURE_MEASURE_CYLINDERBOSS)) ||
                                                                         NCLiteCore.Core.GlobalManager.OfflineMode);

                SetButtonsEnabled(eButtonNames.ConeBore.ToString(), (progMgr.CommandOKToLearn(Utility.NC.Metrology.CommandType.MEASURE_CONE_INSIDE, tip, null) &&
                                                                !NCLiteCore.Core.GlobalManager.OfflineMode &&
                                                                LicenseModelLib.LicenseCategory.Instance.FunctionEnabled(Utility.NC.Metrology.eNCGFunctions.FEATURE_MEASURE_CONEBORE)) ||
                                                                NCLiteCore.Core.GlobalManager.OfflineMode );

                SetButtonsEnabled(eButtonNames.ConeBoss.ToString(), (progMgr.CommandOKToLearn(Utility.NC.Metrology.CommandType.MEASURE_CONE_OUTSIDE, tip, null) &&
                                                                     !NCLiteCore.Core.GlobalManager.OfflineMode &&
                                                                     LicenseModelLib.LicenseCategory.Instance.FunctionEnabled(Utility.NC.Metrology.eNCGFunctions.FEATURE_MEASURE_CONEBOSS)) ||
                                                                     NCLiteCore.Core.GlobalManager.OfflineMode);

                // The license flag checked for Sphere is SINGLE_BALL, not a FEATURE_MEASURE_ name
                // like the other measure buttons.
                SetButtonsEnabled(eButtonNames.Sphere.ToString(), (progMgr.CommandOKToLearn(Utility.NC.Metrology.CommandType.MEASURE_SPHERE, tip, null) &&
                                                               !NCLiteCore.Core.GlobalManager.OfflineMode &&
                                                               LicenseModelLib.LicenseCategory.Instance.FunctionEnabled(Utility.NC.Metrology.eNCGFunctions.SINGLE_BALL)) ||
                                                               NCLiteCore.Core.GlobalManager.OfflineMode );
				// Each of these braceless ifs guards only the single statement after it, so
				// Keyway, Key and Flat each repeat their own isMillTurn test.
				if (mgr.isMillTurn())
                    SetButtonsEnabled(eButtonNames.Keyway.ToString(), (progMgr.CommandOKToLearn(Utility.NC.Metrology.CommandType.MEASURE_KEYWAY, tip, null) &&
                                                                      !NCLiteCore.Core.GlobalManager.OfflineMode &&
                                                                        LicenseModelLib.LicenseCategory.Instance.FunctionEnabled(Utility.NC.Metrology.eNCGFunctions.FEATURE_MEASURE_KEYWAY)) ||
                                                                       NCLiteCore.Core.GlobalManager.OfflineMode);
				if (mgr.isMillTurn())
                    SetButtonsEnabled(eButtonNames.Key.ToString(), (progMgr.CommandOKToLearn(Utility.NC.Metrology.CommandType.MEASURE_KEY, tip, null) &&
                                                                   !NCLiteCore.Core.GlobalManager.OfflineMode &&
                                                                    LicenseModelLib.LicenseCategory.Instance.FunctionEnabled(Utility.NC.Metrology.eNCGFunctions.FEATURE_MEASURE_KEY)) ||
                                                                    NCLiteCore.Core.GlobalManager.OfflineMode);
				if (mgr.isMillTurn())
                    SetButtonsEnabled(eButtonNames.Flat.ToString(), (progMgr.CommandOKToLearn(Utility.NC.Metrology.CommandType.MEASURE_FLAT, tip, null) &&
                                                                           !NCLiteCore.Core.GlobalManager.OfflineMode &&
                                                                            LicenseModelLib.LicenseCategory.Instance.FunctionEnabled(Utility.NC.Metrology.eNCGFunctions.FEATURE_MEASURE_FLAT)) ||
                                                                           NCLiteCore.Core.GlobalManager.OfflineMode);
				// Curve3D is gated by a license category instead of a single function flag. The
				// button may be absent, because it is not added for machines without rotary
				// feature support or for the Velvitra OEM.
				SetButtonsEnabled( eButtonNames.Curve3D.ToString( ), ( progMgr.CommandOKToLearn( Utility.NC.Metrology.CommandType.FEATURE_CURVE3D, tip, null ) &&
                                                                      !NCLiteCore.Core.GlobalManager.OfflineMode &&
                                                                       LicenseModelLib.LicenseCategory.Instance.IsLicensedCategory( LicenseModelLib.eFunctionCategory.CURVE3D_MEASURE_OPERATE )) ||
                                                                       NCLiteCore.Core.GlobalManager.OfflineMode );

				// Construct buttons follow the license flag alone, with no offline override and no
				// CommandOKToLearn check. Example: offline with FEATURE_ADV_LCSYS_POINT off leaves
				// ConstructPoint disabled.
				SetButtonsEnabled( eButtonNames.ConstructPoint.ToString( ), LicenseModelLib.LicenseCategory.Instance.FunctionEnabled( Utility.NC.Metrology.eNCGFunctions.FEATURE_ADV_LCSYS_POINT ) );
                SetButtonsEnabled(eButtonNames.ConstructLine.ToString(), LicenseModelLib.LicenseCategory.Instance.FunctionEnabled(Utility.NC.Metrology.eNCGFunctions.FEATURE_ADV_LCSYS_LINE));
				SetButtonsEnabled( eButtonNames.ConstructCircle.ToString( ), LicenseModelLib.LicenseCategory.Instance.FunctionEnabled( Utility.NC.Metrology.eNCGFunctions.FEATURE_ADV_LCSYS_CIRCLE ) );
				if(  mgr.isMillTurn( ) )
				{
					// On mill-turn machines without a TNC640 control, ConstructCylinder is not
					// built, so the search returns null and the null test skips it; when the
					// button exists, its Enabled property is set directly from the license flag.
					ButtonDefinition constructBtn = searchButtonBy(eButtonNames.ConstructCylinder.ToString( ) );
					if( constructBtn != null )
						constructBtn.Enabled = LicenseModelLib.LicenseCategory.Instance.FunctionEnabled( Utility.NC.Metrology.eNCGFunctions.FEATURE_ADV_LCSYS_CYLINDER );
				}
				// Evaluation buttons are on exactly when their AUTO_EVAL function is licensed,
				// whether online or offline.
				SetButtonsEnabled( eButtonNames.AngleEvaluation.ToString( ), LicenseModelLib.LicenseCategory.Instance.FunctionEnabled( Utility.NC.Metrology.eNCGFunctions.AUTO_EVAL_ANGLE ) );
				SetButtonsEnabled( eButtonNames.DistanceEvaluation.ToString( ), LicenseModelLib.LicenseCategory.Instance.FunctionEnabled( Utility.NC.Metrology.eNCGFunctions.AUTO_EVAL_DIST ) );
				// G68 is set only when SupportCoordinateRotation is true, the same condition under
				// which it was appended to the list.
				if( mgr.SupportCoordinateRotation )
					SetButtonsEnabled( eButtonNames.G68.ToString( ), LicenseModelLib.LicenseCategory.Instance.FunctionEnabled( Utility.NC.Metrology.eNCGFunctions.WORKOFFSET_TILTED ) );
				// Work-offset update, WriteVar, ReadVar and Concentricity below each follow one
				// license flag, with no offline override.
				SetButtonsEnabled( eButtonNames.UpdateWko.ToString( ), LicenseModelLib.LicenseCategory.Instance.FunctionEnabled( Utility.NC.Metrology.eNCGFunctions.WORKOFFSET_UPDATE ) );
				// Uses the same check that kept the update-tool-length button from being built on
				// TNC640 and iTNC530 controls.
				if( !IsRemoveUpdateToolOffSet( mgr ) )
					SetButtonsEnabled( eButtonNames.UpdateToolLength.ToString( ), LicenseModelLib.LicenseCategory.Instance.FunctionEnabled( Utility.NC.Metrology.eNCGFunctions.TOOLLENGTH ) );
				SetButtonsEnabled( eButtonNames.WriteVar.ToString( ), LicenseModelLib.LicenseCategory.Instance.FunctionEnabled( Utility.NC.Metrology.eNCGFunctions.WRITEVARIABLE ) );
				SetButtonsEnabled( eButtonNames.ReadVar.ToString( ), LicenseModelLib.LicenseCategory.Instance.FunctionEnabled( Utility.NC.Metrology.eNCGFunctions.READVARIABLE ) );
				SetButtonsEnabled( eButtonNames.Concentricity.ToString( ), LicenseModelLib.LicenseCategory.Instance.FunctionEnabled( Utility.NC.Metrology.eNCGFunctions.EVAL_CONCENTRICITY ) );
				// Return and Help are always enabled once the lockdown branches have been passed.
				SetButtonsEnabled( eButtonNames.Return.ToString( ), true );
				SetButtonsEnabled( eButtonNames.Help.ToString( ), true );
				// MovePoint is turned on only when the PRODUCTS function is licensed and the
				// program still allows measure features; otherwise this branch leaves it as it
				// was, and it does not set ClearancePlane or MoveRotaryAxes.
				NCLiteCore.Program curProd = NCLiteCore.ProgramsManager.GetCurrentProgram( );
				if( LicenseModelLib.LicenseCategory.Instance.FunctionEnabled( Utility.NC.Metrology.eNCGFunctions.PRODUCTS ) )
				{
					if( curProd.isMeasureFeatureAllowed( null ) )
						SetButtonsEnabled( NCLiteUI.Code.Move.CMove.eMoveButtons.MovePoint.ToString( ), true );
				}
			}
		}
		#endregion
	}
}
