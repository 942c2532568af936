using System;
using Kinematics;
using Utilities;
using GlobalResource;
using NCLiteCore.ExecuteManager;
using Garrolor.Software.NCGage.HelperLib;
using NCLiteCore.MathRoutines;

namespace NCLiteCore.Commands.SetWorkOffsetCommand
{
 public class CommandSetAngleLineWorkOffset : Commands.CommandLine
 {
  #region Attributes

  private MachineAxesEnum m_rotaryAxis=MachineAxesEnum.X;

  #endregion

  #region Construction
  public CommandSetAngleLineWorkOffset(ref NCLiteCore.ExecuteManager.ExecuteManagerClass executeManager,int commandID,
     Utility.NC.Metrology.CommandType ctype,TipObject tip
     ):base(ref executeManager,commandID,ctype,tip)
  {
   InitGuideMessages();	
  }
		
  private void InitGuideMessages()
  {
		
   MachineManager machine=Core.MachineManager;

   if (Core.ManualPoints())
   {
    m_learningMessages=new string[2];
    m_learnPointType=new LearnPointType[2];
    m_learningMessages[0]=StringRes.MSG_LINE_ALIGNMENT_ZERO+Environment.NewLine+StringRes.MSG_LINE_MEASURE_FIRST;
    m_learningMessages[1]=StringRes.MSG_LINE_MEASURE_SECOND;

    m_learnPointType[0]=LearnPointType.PointFeatureOrPart;
    m_learnPointType[1]=LearnPointType.PointFeatureOrPart;
   }
   else
   {
    m_learningMessages=new string[3];
    m_learnPointType=new LearnPointType[3];
    m_learningMessages[0]=StringRes.MSG_LINE_ALIGNMENT_ZERO+Environment.NewLine+StringRes.MSG_LINE_POSITION_FIRST;
    m_learningMessages[1]=StringRes.MSG_LINE_POSITION_SECOND;
    m_learningMessages[2]=StringRes.MSG_LINE_POSITION_DIRECTION;

    m_learnPointType[0]=LearnPointType.SlideFeatureOrPart;
    m_learnPointType[1]=LearnPointType.SlideFeatureOrPart;
    m_learnPointType[2]=LearnPointType.SlideFeatureOrPart;
   }
  }
  #endregion

  #region Learn

  /// test to see if command will work with current clearance plane
  public override bool ClearanceHeightOkay(bool learning)
  { 
   // applies just as well
   return true;
  }
  #endregion

  private bool StartLearnOtherAxis()
  {
   CommonStartLearn();

   m_currentLearnPoint=0;

   // Off the main face the measuring direction comes from the probe vector, so two points suffice.
   m_totalLearnPoints=2;

   if (m_manualPoints)
   {
    int move=CreateManualMeasureRequest(false);
    // Use the execute manager to start execution
    m_executeManager.Execute(move,move);
   }
   else
   {
    m_setStatusDone=false;
   }

   TriggerUI();

   return true;
  }

  public override bool StartLearn()
  {
   GetLearnOffset();
	  if(IsNotMainWorkFace())
   {
    return StartLearnOtherAxis();
   }
   else
   {
    return StartLearnMainAxis();
   }
  }

  

  private bool StartLearnMainAxis()
  {
   CommonStartLearn();
			
   m_currentLearnPoint=0;
			
   if (Core.ManualPoints())
    m_totalLearnPoints=2;
   else
    m_totalLearnPoints=3;

   if (m_manualPoints)
   {
    int move=CreateManualMeasureRequest(false);
    // Use the execute manager to start execution
    m_executeManager.Execute(move,move);
   }
   else
   {
    m_setStatusDone=false;
   }

   TriggerUI();

   return true;
  }

  private bool LearnMeasureForMainAxes()
  {
   m_currentLearnPoint=-1;
   m_totalLearnPoints=0;
   m_setStatusDone=true;

   DetermineAxes();

   // a vector based on point measurements
   double[] aVect=new double[3];

   // the line normal
   double[] bVect=new double[3];

   // the direction to measure in
   double[] cVect=new double[3];

   m_pointBuffer.GetUncompedPoint(0,ref m_firstPoint);

   m_pointBuffer.GetUncompedPoint(1,ref m_secondPoint);

   m_learnExecuting=true;

   if (!ClearanceHeightOkay(true))
    return false;

   if (Core.ManualPoints())
    m_pointBuffer.GetVector(0,ref cVect);
   else
   {
    // in this case, the second point was given a vector to follow, use point 3 instead of 3s projected
    m_pointBuffer.GetUncompedPoint(2,ref bVect);
    NCMath.vminus(3,m_secondPoint,bVect,ref cVect);
   }

   // aVect=m_firstPoint-m_secondPoint
   NCMath.vminus(3,m_firstPoint,m_secondPoint,ref aVect);

   // set z axis to zero so that you don't throw off the projection onto 2D wire
   aVect[m_third]=0;
   NCMath.normalize(3,ref aVect);

   m_nominal.Position=m_firstPoint;
   m_nominal.Axis=aVect;

   m_length=NCMath.PointPointDistance2D(
    m_third,m_firstPoint,m_secondPoint);

   // the normal is the cross product of direction of third axis with the line direction
   NCMath.cross(aVect,m_thirdAxis,ref bVect);

   // bnc152 - Reverse the line normal if pointed in wring direction
   if (NCMath.dot(3,bVect,cVect)<0)
   {
    NCMath.dscale(3,-1,ref bVect);
    m_measureToRight=true;
   }
   else
    m_measureToRight=false;

   // compensate first point
   m_pointBuffer.CompensatePoint(0,bVect);
   m_pointBuffer.GetCompedPoint(0,ref m_firstPoint);
   m_nominal.Position=m_firstPoint;
      
   m_numPointsInBuffer=0;
   m_pointBuffer.Reset();

   // bnc139 - Ensure clearance plane is set on FIRST run through, even in batch.
   // NOTE: Must do this before BuildExecutionQueue, otherwise the clearance will not be included in queue
   SetLearnClearancePlane();
  	
   // build the execution queue based on measurement mode (dynamic/static), point count and use of clearanceplane
   bool suspendOnComplete=true;
   if (m_measMode==MeasurementMode.Dynamic)
    suspendOnComplete=false;
   bool calcFindingOffset = true;
   if (Core.ManualPoints())
    calcFindingOffset=false;
   m_learningStep=1;
   m_useClearancePlane=false;

   BuildExecutionQueue(suspendOnComplete,calcFindingOffset);

   m_status=CommandStatus.Learning;
   // update UI
   TriggerUI();
   return true;
  }

  private bool LearnMeasureOtherAxis()
  {
   m_currentLearnPoint=-1;
   m_totalLearnPoints=0;
   m_setStatusDone=true;

   DetermineAxes();

   // a vector based on point measurements
   double[] aVect=new double[3];

   // a vector based on probe tip offset
   double[] bVect=new double[3];

   double[] cVect=new double[3];

   m_pointBuffer.GetUncompedPoint(0,ref m_firstPoint);

   m_pointBuffer.GetUncompedPoint(1,ref m_secondPoint);

   m_learnExecuting=true;

   
    // The negated probe offset is used as the measurement direction on this face, in place of a
    // third point.
    m_tip.Probe_Offset_Nominal.CopyTo(bVect,0);
    NCMath.dscale( 3, -1.0, ref bVect ); // this is underlying measurement vector
  
   NCMath.PureVector(ref bVect);

    NCMath.vminus( 3, m_firstPoint, m_secondPoint, ref aVect );
    NCMath.normalize( 3, ref aVect );

    m_nominal.Position = m_firstPoint;
    m_nominal.Axis = aVect;

    m_length = NCMath.PointPointDistance( m_firstPoint, m_secondPoint );

    // compensate first point
    m_pointBuffer.CompensatePoint( 0, bVect );
    m_pointBuffer.GetCompedPoint( 0, ref m_firstPoint );
    m_nominal.Position = m_firstPoint;

    m_numPointsInBuffer = 0;
    m_pointBuffer.Reset();

    // build the execution queue based on measurement mode (dynamic/static), point count and use of clearanceplane
    bool suspendOnComplete = true;
    if ( m_measMode == MeasurementMode.Dynamic )
     suspendOnComplete = false;
    bool calcFindingOffset = true;
    if ( Core.ManualPoints() )
     calcFindingOffset = false;
    m_learningStep = 1;
    m_useClearancePlane = false;
    BuildExecutionQueue( suspendOnComplete, calcFindingOffset );

    m_status = CommandStatus.Learning;
    // update UI
    TriggerUI();

    return true;
  }

  public override bool LearnMeasure()
  {
   // Convert command mode to measurement mode for when scanning occurs
   if (m_numPointsToMeasure > 2)
    m_measMode = MeasurementMode.Dynamic;
   else
    m_measMode = MeasurementMode.Static;
   if(IsNotMainWorkFace())
   {
    return LearnMeasureOtherAxis();
   }
   else
   {
    return LearnMeasureForMainAxes();
   }
  }

  private CommandTestFailure TestParametersOtherAxis(Utilities.CommandTestStage stage)
  {
    if ( m_numPointsToMeasure < 2 )
     return CommandTestFailure.Occurrence;
    else
    {
     CommandTestFailure rsp;

     if ( stage == CommandTestStage.BeforeLearningMeasure )
     {
      DetermineAxes( );

      // a vector based on point measurements
      double[ ] aVect = new double[ 3 ];

      // a vector based on point positions
      double[ ] bVect = new double[ 3 ];

      // This vectors is the spin axis in the feature coords
      double[ ] dVect = new double[ 3 ];

      m_pointBuffer.GetUncompedPoint( 0 , ref aVect );
      m_pointBuffer.GetUncompedPoint( 1 , ref bVect );

      // Make a vector of point 2 - point 1
      NCMath.vminus( 3 , aVect , bVect , ref dVect );

      // normalize the vector
      double normalVal = NCMath.normalize( 3 , ref dVect );

      // A length at or below 0.5 between the two points means they are too close to define a line.
      if ( normalVal <= 0.5 )
       return CommandTestFailure.ConstraintOne;
      // test that points are not too close together

      // the line must not run along the third axis
      if ( System.Math.Abs(NCMath.dot( 3 , dVect , m_thirdAxis )) > .866 )
       return CommandTestFailure.WrongAxisDirection;
     }

     rsp = TestPrehit( );

     if ( rsp != CommandTestFailure.CommandTestOkay )
      return rsp;

     return rsp;
    }
  }

  public override CommandTestFailure TestParameters( Utilities.CommandTestStage stage )
  {
   MachineManager manager=Core.MachineManager;
   CommandTestFailure rsp=CommandTestFailure.CommandTestOkay;
   if (manager.isMillTurn())
   {
    SetProbeTipInWristAngle();

    // test that the wrist angle is not too far off from C0 not sure if this is valid for mill turn machines
    if (rsp==CommandTestFailure.CommandTestOkay)
     if (stage==Utilities.CommandTestStage.BeforeLearning)
      if (m_currentLearnPoint==0)
      {
       rsp=TestWristPosition();
       if (rsp!=CommandTestFailure.CommandTestOkay)
        rsp=CommandTestFailure.WrongGeoExecute;
      }

    if ( rsp == CommandTestFailure.CommandTestOkay )
    {
     double[] axis=GetProbeVectorInPartCoordinates();
     PartToMachine(false,axis,ref axis);
     NCMath.normalize(3,ref axis);
     // On mill-turn machines the probe must be within about 25 degrees of the machine Z axis,
     // since |z| >= 0.9 is required.
     if (axis[2]<0.9 && axis[2]>-0.9)
      rsp = CommandTestFailure.WrongGeoExecute;
    }
   }
   if ( rsp == CommandTestFailure.CommandTestOkay )
   {
    if(IsNotMainWorkFace())
    {
     return TestParametersOtherAxis(stage);
    }
    else
    {
     return TestParametersMainAxis(stage);
    }
   }
   else
    return rsp;
  }

  private CommandTestFailure TestParametersMainAxis( Utilities.CommandTestStage stage )
  {
   if (m_numPointsToMeasure<2)
    return CommandTestFailure.Occurrence;
   else
   {
    CommandTestFailure rsp;

    if (stage==CommandTestStage.BeforeLearningMeasure)
    {
     DetermineAxes();

     // a vector based on point measurements
     double[] aVect=new double[3];

     // a vector based on point positions
     double[] bVect=new double[3];

     // a vector based on actual cross of the motion axis and the nominal vector
     double[] cVect=new double[3];

     // This vectors is the spin axis in the feature coords
     double[] dVect=new double[3];

     m_pointBuffer.GetUncompedPoint(0,ref aVect);
     m_pointBuffer.GetUncompedPoint(1,ref bVect);

     // Make a vector of point 2 - point 1
     NCMath.vminus(3,aVect,bVect,ref dVect);

     // remove z component
     dVect[m_third]=0;

     // normalize the vector
     double normalVal=NCMath.normalize(3,ref dVect);
     double angle=Convert2DVectorToAngle(dVect);
     // Accepts a direction within 45 degrees of 0 or of 180 on the main face. Anything else is
     // measured along the wrong motion axis.
     if (angle>45 && angle<315)
     {
      if (System.Math.Abs(angle-180)>45)
      {
       return CommandTestFailure.WrongMotionAxis;
      }
     }

     // fit the wire
     double err=100;
     if (!Core.ManualPoints())
     {
      // Index 2 is read here for the direction point, as learning reads the third point from
      // index 2.
      m_pointBuffer.GetUncompedPoint(2,ref cVect);
      cVect[m_third]=0;
      err=NCMath.PointLineDistance2D(m_third,aVect,dVect,cVect,ref bVect);
     }

     if (normalVal<=0.5)
      return CommandTestFailure.ConstraintOne;
     // test that points are not too close together

     if (err<=0.5)
      return CommandTestFailure.ConstraintTwo;
     // test that the direction point is off the line
    }

    rsp=TestPrehit();
    if (rsp!=CommandTestFailure.CommandTestOkay)
     return rsp;

    rsp=TestClearancePlane(stage);
    if (rsp!=CommandTestFailure.CommandTestOkay)
     return rsp;

    return rsp;
   }
  }
  #region Compute
  private bool GetHeight(ref double zval)
  {
   MachineManager mManager=Core.MachineManager;
   if (!mManager.IsConnected())
    return false;

   MachineAxes mCounters=new MachineAxes();
   mManager.GetCounters(ref mCounters);

   zval=mCounters.Z;

   TipObject probe=m_tip;

   if (probe!=null)
   {
    double[] probeOffset=new double[3];
    // The measured offset is used when the tip is calibrated, and the nominal one otherwise.
    if (m_tip.IsCalibrated)
     probeOffset=probe.Probe_Offset_Measured;
    else
     probeOffset=probe.Probe_Offset_Nominal;

    // bNC092 - Effect the z from tip vector
    zval += probeOffset[2];

    return true;
   }
   return false;
  }

  public override bool ComputeGeometry( bool learning )
  {
   bool okay = false;
	  if(IsNotMainWorkFace())
   {
    okay = ComputeLineGeometryForOtherAxis(learning);
   }
   else
   {
    okay = base.ComputeGeometry( learning );
   }
   // The offset check runs only once every requested point is in the buffer, so partial results
   // during learning never flip the axis or add errors.
   if(okay == true && m_pointBuffer.NumberPoints == m_numPointsToMeasure)
   {
    double[] mCounters = new double[3];
    Kinematics.MachineAxes mCounters2;
    GetMachineCounter(out mCounters2);
    mCounters2.ABC.CopyTo(mCounters, 0);
    Bugout.WriteFile( DebugLevels.D , String.Format( "Set wko table Get A {0} B {1} C {2}-- Target Axis {3}" , mCounters[0] , mCounters[1] , mCounters[2] , m_rotaryAxis ) , false );
    double measAngle = Actual2DDirectionAngle;
    Bugout.WriteFile( DebugLevels.D , String.Format( "Measured Angle: {0}" , measAngle ) , false );
    // Subtracts the current rotary counter so the stored offset is the edge angle relative to the
    // table's present position. The index offset of 6 maps the rotary enum value onto the A, B, C
    // slots read from the counters, so it relies on the three rotary members following six others
    // in that enum.
    double angle = measAngle - mCounters[(int)m_rotaryAxis - 6];
    angle = NCMath.MapAngle0To360( angle );
    Console.WriteLine( "Line: Angle is MapAngle0To360 = {0}" , angle );

	Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile(Garrolor.Software.NCGage.HelperLib.DebugLevels.D, String.Format("Set table Measured Angle {0}", angle), false);

    // After mapping to 0..360, an angle within 45 degrees of 180 means the fitted line points the
    // opposite way, so its axis is reversed. Angles between 45 and 135 or between 225 and 315 are
    // reported as a wrong motion axis. Example: 170 is flipped, 100 raises the error and 20 is
    // kept.
    if ( angle > 45 && angle < 315 )
    {
     if ( System.Math.Abs( angle - 180 ) <= 45 )
     {
      double[] axis = new double[ 3 ];
      m_actual.Axis.CopyTo( axis , 0 );
      NCMath.dscale( 3 , -1 , ref axis );
      m_actual.Axis = axis;
     }
     else
     {
      AddError( Utilities.ErrorLevel.Occurrence , FailureReason.WrongMotionAxis );
     }
    }
   }
   return okay;
  }

  private bool ComputeLineGeometryForOtherAxis( bool learning )
  {

   // adjust for probe tip offset
   double[] vvect = new double[3];
   double[] n = new double[ 3 ];
   m_tip.Probe_Offset_Nominal.CopyTo( vvect , 0 );
   NCMath.dscale( 3 , -1.0 , ref vvect ); // this is underlying measurement vector
   NCMath.PureVector( ref vvect );
   for ( int i = 0; i < m_numPointsInBuffer; i++ )
    m_pointBuffer.CompensatePoint( i , vvect );

   m_pointBuffer.TransferBuffer2D( true , m_major , m_minor , m_third );
   double normal1;
   double normal2;
   double point1;
   double point2;
   double err;
   if ( NCMath.FitLine( out normal1 , out normal2 , out point1 , out point2 , out err ) != 0 )
   {
    AddError( Utilities.ErrorLevel.Occurrence , FailureReason.PointAlignment );
    return false;
   }
   else
   {
    double[] aVect = new double[ 3 ];
    m_pointBuffer.GetUncompedPoint( 0 , ref aVect );
    aVect[ m_major ] = normal1;
    aVect[ m_minor ] = normal2;
    n[ m_major ] = point1;
    n[ m_minor ] = point2;
    n[ m_third ] = 0.0;
    // The fitted direction is oriented to agree with the nominal axis, so the angle does not jump
    // by 180 between runs.
    if ( NCMath.dot( 3 , n , m_nominal.Axis ) < 0.0 )
     NCMath.dscale( 3 , -1.0 , ref n );
    m_actual.Axis = n;
    m_formError = err;

    // need first point before taking it to a line
    if ( learning )
     m_nominal.Position = m_firstPoint;

    double[] newpos = new double[ 3 ];
    NCMath.ProjectedDistance( aVect , n , m_nominal.Position , ref newpos );
    m_actual.Position = newpos;

    if ( learning ) // physical figures from the scan
    {
     // now get the nominal line length, from the p1 to the projected p2 for alignment
     m_length = NCMath.ProjectedDistance2D( m_third , newpos , n , m_secondPoint , ref newpos );
    }
   }
   return true;
  }

  private bool BuildExecutionQueueOtherAxis( bool suspendAfter , bool finding )
  {
   if ( suspendAfter )
    InitializeLastPosition( );

   // Set before the early failure return, so status is marked done even when too few points are
   // given.
   m_setStatusDone = true;

   DetermineAxes( ); // we don't use min,med,max, and it's just a good place to do this
   if ( m_numPointsToMeasure < 2 )
   {
    AddError( Utilities.ErrorLevel.Occurrence , FailureReason.PointMissing );
    return ( false );
   }

   if ( finding )
   {
    m_learningStep = 1;
   }
   double radiusOfSphere = m_tip.Radius_Measured;

   double[] aVect = new double[ 3 ];
   double[] th = new double[ 3 ];
   double[] worldCounterPoint = new double[ 3 ];
   double[] p1 = new double[ 3 ];
   double[] p2 = new double[ 3 ];
   double[] surfaceNormalWorld = new double[ 3 ];
   int firstMove = -1;
   int nextMove = 0;
   p1 = m_nominal.Position;
   surfaceNormalWorld[ m_major ] = m_nominal.Axis[ m_minor ]; // rotate by 90 degrees
   surfaceNormalWorld[ m_minor ] = -m_nominal.Axis[ m_major ];
   surfaceNormalWorld[ m_third ] = 0;

   // This is always zero, because the third component was just set to 0 and index 2 is the third
   // axis on this path.
   if ( surfaceNormalWorld[ 2 ] < 0.0 )
    NCMath.dscale( 3 , -1.0 , ref surfaceNormalWorld );

   int numPoints = m_numPointsToMeasure;

   double measureDistance = m_motion.m_prehit - radiusOfSphere;
   if ( finding )
   {
    measureDistance = SearchDistance;
    // The finding pass starts one prehit back along the normal and uses only two points.
    NCMath.delta( p1 , -m_motion.m_prehit , surfaceNormalWorld , ref p1 );
    numPoints = 2;
   }

   // numPoints is at least 2 here, so the division is safe. Example: a length of 40 with 3 points
   // gives 20 between hits.
   double increment = m_length / ( numPoints - 1 );

   // make motion vector from adjusted points

   int once = 0;
   int firstTimeMove = -1;
   for ( int i = 0; i < numPoints; i++ )
   {
    NCMath.delta( p1 , i * increment , m_nominal.Axis , ref th );
    // adjust for search dist and tip and nominal position
    NCMath.delta( th , m_motion.m_prehit + radiusOfSphere , surfaceNormalWorld , ref aVect );
    // Out side point for the prehit
    NCMath.delta( th , -1.0 * measureDistance , surfaceNormalWorld , ref worldCounterPoint );

    if ( i == 0 )
    {
     double z = 0.0;
     if ( !GetHeight( ref z ) )
      return false;
     // When the tool is above the approach height, it moves in XY at the current Z first and then
     // descends. When it is below, only Z rises first, so it never travels sideways below the
     // target height.
     if ( z > aVect[ 2 ] )
     {
      p2[ 0 ] = aVect[ 0 ]; // do this pattern to make sure that, as joints change, we do not move bad paths
      p2[ 1 ] = aVect[ 1 ];
      p2[ 2 ] = z;
      firstTimeMove = CreateMoveRequest(p2, "G0", "");
     }
     else if ( z < aVect[ 2 ] )
     {
      firstTimeMove = CreateOneAxisMoveRequest( MachineAxesEnum.Z , aVect[ 2 ] );
     }
    }
    MoveToPrehitAndMeasure( aVect , worldCounterPoint , ref once , ref nextMove , false );

    if ( i == 0 )
    {
     // The queue starts at the height move if one was created, and otherwise at the first probing
     // move.
     if ( !( firstTimeMove < 0 ) ) // move up
      firstMove = firstTimeMove;
     else // or just move to the first move
      firstMove = once;
    }
   }

   m_currentLearnPoint = -1;
   if ( suspendAfter )
    nextMove = CreateSuspendRequest( );
   ExecuteQueue( firstMove , nextMove , CommandStatus.Measuring , true );

   return true;
  }

  protected override double[] GetThirdAxisInFeatureCoord()
  {
   double[] vTemp=new double[3];
   PartToFeature(false,m_thirdAxis,ref vTemp);
   return vTemp;
  }

  public override bool BuildExecutionQueue(bool suspendAfter, bool finding)
  {
   m_useClearancePlane = false;
   if(IsNotMainWorkFace())
   {
    return BuildExecutionQueueOtherAxis(suspendAfter, finding);
   }
   else
   {
    return base.BuildExecutionQueue(suspendAfter, finding);
   }
  }
  #endregion

  #region workOffset

  public override bool UpdateWorkOffset(string gName,double[] wof)
  {
   // Only allow updates whilst is completed status
   if (m_status!=CommandStatus.Completed)
    return false;

   double angle = wof[0];
   // -1e+20 marks every axis as unset, so only the rotary axis written below changes in the offset
   // table.
   MachineAxes vMachine=new MachineAxes(-1e+20,-1e+20,-1e+20,-1e+20,-1e+20,-1e+20,-1e+20,-1e+20,-1e+20);
   MachineManager mm=Core.MachineManager;

   // the offset angle must be between -360 and 360
   if (angle>360)
    angle-=360;

   int iIndex = (int)m_rotaryAxis;
   MapOffsetToRange(ref angle, m_rotaryAxis);
   vMachine.SetAxis(iIndex, angle);

   // The program's copy and the active offset are updated only after the machine accepts the
   // value, which keeps them consistent with the controller.
   ErrorCode err=mm.SetMachineWorkOffset (gName,vMachine);

   if (err==ErrorCode.NoError)
   {
    WorkOffsets wo=new WorkOffsets();
    wo.gName=gName;
    wo.gAxes=vMachine;

    Program prog=ProgramsManager.GetCurrentProgram();
    prog.UpdateWorkOffset(wo);

    // See if we are changing the active work offset    
    GlobalManager gm=Core.GlobalManager;
    // The null check comes first because there may be no active work offset at all.
    if ((gm.ActiveWorkOffset!=null) && (gName==gm.ActiveWorkOffset.gName))
    {
     gm.ChangeActiveWorkOffset(wo);
    }

    return true;
   }

   return false;
  }

  #endregion

  #region Prorperties
  public MachineAxesEnum RotaryAxis
  {
   get
   {
    return m_rotaryAxis;
   }
   set
   {
    m_rotaryAxis=value;
    // Must update face and axes orientation since the machine model will return false if you're on the other side
    if (m_rotaryAxis==MachineAxesEnum.MA)
     Face=MeasurementFace.MaxX;
    else if (m_rotaryAxis==MachineAxesEnum.MB)
     Face=MeasurementFace.MinY;
    else if (m_rotaryAxis==MachineAxesEnum.MC)
    {
     m_rotaryAxis=MachineAxesEnum.MC;
    }

    DetermineAxes();

    // Three learn points are needed only on the main face in automatic mode, where the third point
    // gives the measuring side.
    if (IsNotMainWorkFace() || Core.ManualPoints())
    {
     m_totalLearnPoints=2;
    }
    else
    {
     m_totalLearnPoints=3;
    }
   }
  }

  public override double Actual2DDirectionAngle
  {
   get
   {
    double reference=0;
    double[] machAxis=new double[3];
    double[] crossAxis=new double[3];
    double[] axisCross=new double[3];

    MachineManager mManager=Core.MachineManager;
    KinematicsModel model=mManager.GetActiveModel();

    // The sign of the angle depends on the rotary axis direction reported by the kinematics model.
    // The code below assumes clockwise is the positive rotation and negates the angle otherwise.
    bool clockwise=model.GetClockwise(m_rotaryAxis);

    MachineAxes counter=new MachineAxes();
    mManager.GetCounters(ref counter);

    if (m_rotaryAxis==MachineAxesEnum.MA)
    {
     reference = 0;
     machAxis[1]=1;
     crossAxis[0]=1;

    }
    else if (m_rotaryAxis==MachineAxesEnum.MB)
    {
     reference = 90;
     machAxis[2]=1;
     crossAxis[1]=1;
    }
    else
    {
     reference = 0;
     machAxis[0]=1;
     crossAxis[2]=1;
    }

    // because we're representing rotations about the z-axis, but we've done all out calculations
    // on the xy plane, we must make the reference axis our rotation axis
    double computedAngle=NCMath.AngleBetween2D(m_third,m_actual.Axis,machAxis);
    // note about the cross:
    // cross is bidirectional, so we can't just rely on the resulting vector to tell us which
    // way the 2D angle goes. We need to rely on the special case in 2D rotational systems
    // that "right hand cross vectors" operate a counter clockwise rorations. We can test
    // if computedAngle is increasing or decreasing properly by checking if the cross vector
    // we calculated has the same direction as the axis of rotation that we fed cross
    NCMath.cross(machAxis,m_actual.Axis,ref axisCross);
    // testing if the direction of rotation stayed consistent
    if ((axisCross[2]*crossAxis[2])<0)
     computedAngle *= -1;

    int iIndex = (int)m_rotaryAxis;
    double actualWorldAngle=0;
    counter.GetAxis(iIndex,ref actualWorldAngle);

    // flip this angle, since we know that clockwise is a positive rotation
    if (!clockwise)
     computedAngle *= -1;

    // the angle is based on the actual world angle.
    computedAngle += actualWorldAngle;
    computedAngle -= reference;

    // Wraps into 0..360. This works for a single wrap only, so the sum of the angle and the
    // counter must stay within -360..720.
    if (computedAngle<0)
     computedAngle+=360;
    if (computedAngle>=360)
     computedAngle-=360;

    // bNC093 - Check if we're outside the axis limits
    AxisDef axis = mManager.GetMachineAxis(m_rotaryAxis);
    if (axis!=null)
    {
     // If the angle lies outside the axis travel limits, the opposite direction of the same edge
     // is used instead, since a line is symmetric under 180 degrees.
     if (computedAngle<axis.NegtiveLimit || computedAngle>axis.PlusLimit)
      computedAngle-=180;
    }

    // bNC071 - Map the angle back to the positive angles if negative
    MapOffsetToRange(ref computedAngle, m_rotaryAxis);  
    return computedAngle;
   }
   set
   {
   }
  }

  public override void SetProbeTipInWristAngle()
  {
   SetProbeTipInCurrentWristAngle();
  }

  public override void SetPartTransform()
  {
   SetPartTransformAsNone();
  }

  protected override void GetLearnOffset()
  {
   // Define base table offsets for base movement around rotary
   m_workOffset = new WorkOffsets();
  }
  #endregion

  #region trigger measurement override
  public override void Trigger()
  {
   SetProbeTipInWristAngle();
   base.Trigger();
  }
  #endregion

  #region build transform override
  protected override void BuildFeatureTransform(double[] origin)
  {
   BuildFeatureTransformBasedMachineCoords(origin);
  }
  #endregion
  
  private bool IsNotMainWorkFace()
  {
   MeasurementFace tipMainFace=MainWorkFace(m_tip);
   // Faces are folded so that the Max and Min faces of the same axis compare equal. For example,
   // face 4 and face 1 both give 1, so only a change of axis counts as a different face.
   int straightFace=(int)tipMainFace>=3?(int)tipMainFace-3:(int)tipMainFace-0;
   int thisFace=(int)Face>=3?(int)Face-3:(int)Face-0;
   return (thisFace!=straightFace);
  }

  protected MeasurementFace MainWorkFace(TipObject tip)
  {
   // Try to find our main work axis based off the probe offset vector
   double[] probeVect=new double[3];
   tip.Probe_Offset_Nominal.CopyTo(probeVect,0);
   // A negative measured length means the offset vector is reversed relative to the probe's real
   // direction, so it is negated before the face test.
   if (tip.Measured_Length<0)
    NCMath.dscale(3,-1,ref probeVect);
   NCMath.normalize(3,ref probeVect);
   MachineManager mach=Core.MachineManager;
   if (mach.isMillTurn())
   {
   }
   // Picks the face the probe points into, using the first component whose magnitude exceeds 0.8
   // and checking Z before Y before X. A tilted probe with no dominant component falls back to
   // MaxZ.
   if (probeVect[2]<-0.8)
    return MeasurementFace.MaxZ;
   else if (probeVect[2]>0.8)
    return MeasurementFace.MinZ;
   else if (probeVect[1]<-0.8)
    return MeasurementFace.MaxY;
   else if (probeVect[1]>0.8)
    return MeasurementFace.MinY;   
   else if (probeVect[0]<-0.8)
    return MeasurementFace.MaxX;	
   else if (probeVect[0]>0.8)
    return MeasurementFace.MinX;
   else
    return MeasurementFace.MaxZ;
  }

 
  #region final message, guide messages
  /// <value>Return message that indicates execute step</value>
  public override string FinalGuideMessage
  {
   get{return StringRes.MSG_GO_MEASURE_EXECUTE;}
  }
  #endregion
 }
}
