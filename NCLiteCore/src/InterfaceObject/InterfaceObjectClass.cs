/*
 * Base class for objects that each stand for one machine command. Derived constructors turn
 * program-frame targets into CNC coordinates with AdjustTarget. Execute sends the command through
 * the MachineAPI taken from Core. ProcessResponse, or Execute for synchronous reads, stores the
 * returned axes, and AdjustReturnPoint maps them back through the reverse chain. Status starts
 * Pending and ends Complete or Error, and the get methods hand out results only once it is
 * Complete. Core's MachineManager and GlobalManager are shared by all objects, and GlobalManager's
 * last commanded angles decide the pivot mapping for later targets.
 */
using System;
using CtrlrInterface;
using HexSw = Garrolor.Software.NCGage;
using NCLiteCore.MathRoutines;
using Kinematics;
using Utilities;
using Utilities.CommandDef;

namespace NCLiteCore.InterfaceObject
{

	public class InterfaceObjectClass
	{
		protected int m_tagNumber = 0;
		protected ObjectType m_objectType = ObjectType.Unknown;
		protected InterfaceObjectStatus m_objectStatus = InterfaceObjectStatus.Pending;
		protected TipObject m_tip;
		protected Transform m_transform;
		/// <summary>
		/// Result buffers, always three elements, filled by derived classes and read through the
		/// array properties and the get methods.
		/// </summary>
		protected double[] m_returnPoint = new double[3];
		protected double[] m_returnABC = new double[3];
		protected double[] m_returnVector = new double[3];
		protected double[] m_returnUVW = new double[3];

		protected double m_moveSpeed;
		protected bool m_calibrating;
		/// <summary>
		/// Holds the last code from the MachineAPI or a response, starting at Success.
		/// </summary>
		protected ErrorCode m_Ecd = ErrorCode.Success;
		protected string m_gName;
		protected CtrlrInterface.MachineAPI m_machineapi;
		/// <summary>
		/// Compared with ConstCounter in both adjust methods to decide whether the machine axis
		/// offset is applied to X.
		/// </summary>
		protected string m_wkoName;
		protected MachineAxes m_workOffsetAxes = new MachineAxes();
		protected bool m_movePointsSimulation = false;
		protected bool m_randomNoiseSimulation = false;
		
		/// <summary>
		/// These three ids go into the CommandInformation that Move, PrehitMeasure and
		/// MoveRotaryTable objects send with their command.
		/// </summary>
		private string m_belongedCommandId = string.Empty;
		private string m_subFeatureId = string.Empty;
	    private string m_unitId = string.Empty;

		public InterfaceObjectClass (int tagNumber, ObjectType objtype, TipObject tip, 
				WorkOffsets workoffset, Transform xform)
		{
			m_tagNumber = tagNumber; m_objectType = objtype;
			m_tip = tip;
			m_objectStatus = InterfaceObjectStatus.Pending;
			m_calibrating = false;
			m_moveSpeed = 0;
			
			m_returnVector[0] = m_returnVector[1] = m_returnVector[2] = 0;
			m_returnABC[0] = m_returnABC[1] = m_returnABC[2] = 0;
			
			// workoffset and xform are dereferenced here, so neither may be null.
			workoffset.gAxes.CopyTo (ref m_workOffsetAxes);
			m_wkoName = workoffset.gName;
			
			m_transform = new Transform ();
			xform.CopyTo (ref m_transform);

			// Virtual call from the constructor, so an override runs before the derived
			// constructor body and sees its fields at their initial values.
			InitDependentSettings ();

		}
		/// <summary>
		/// Must have run before any Execute, because every derived Execute calls through
		/// m_machineapi.
		/// </summary>
		protected virtual void InitDependentSettings()
		{
			m_movePointsSimulation = Core.MovePointsSimulation ();
			m_randomNoiseSimulation = Core.RandomNoiseSimulation ();
			
			MachineManager machinemanager = Core.MachineManager;
			m_machineapi = machinemanager.GetMachineAPI ();
		}

		public string BelongedCommandId
		{
			get { return m_belongedCommandId; }
			set { m_belongedCommandId = value; }
		}

		public string SubFeatureId
		{
			get { return m_subFeatureId; }
			set { m_subFeatureId = value; }
		}

	    public string UnitId
	    {
	        get { return m_unitId; }
	        set { m_unitId = value; }
	    }

		public bool Calibrating
		{
			get {return m_calibrating;}
			set {m_calibrating = value;}
		}
		public int Tag
		{
			get {return m_tagNumber;}
			set {m_tagNumber = value;}
		}
		public MachineAxes WorkOffsetAxes
		{
			get {return m_workOffsetAxes;}
			set {value.CopyTo (ref m_workOffsetAxes);}
		}
		public ObjectType Type
		{
			get {return m_objectType;}
			set {m_objectType = value;}
		}
		public InterfaceObjectStatus Status
		{
			get {return m_objectStatus;}
			set {m_objectStatus = value;}
		}
		/// <summary>
		/// The getter returns a new array, so changing it leaves the stored point alone. The setter
		/// uses Array.CopyTo, which throws if value has more than three elements and leaves the
		/// later slots unchanged if it has fewer.
		/// </summary>
		public double[] Point
		{
			get {
				double[] pt = new double[3];
				m_returnPoint.CopyTo (pt, 0);
				return pt;}
			set {value.CopyTo (m_returnPoint, 0);}
		}
		public double[] ABC
		{
			get {
				double[] abc = new double[3];
				m_returnABC.CopyTo (abc, 0);
				return abc;}
			set {value.CopyTo (m_returnABC, 0);}
		}
		public double[] Vector {
			get {
				double[] v = new double[3];
				m_returnVector.CopyTo (v, 0);
				return v;}
			set {value.CopyTo (m_returnVector, 0);}
		}
        public double[] UVW {
			get {
				double[] v = new double[3];
				m_returnUVW.CopyTo (v, 0);
				return v;}
			set {value.CopyTo (m_returnUVW, 0);}
		}

		public TipObject Tip
		{
			get {return m_tip;}
		}

		public ErrorCode ecd
		{
			get { return m_Ecd; }
			set { m_Ecd = value; }
		}

		/// <summary>
		/// The base object sends nothing, returns Success and leaves Status as it was.
		/// </summary>
		public virtual ErrorCode Execute()
		{
			return ErrorCode.Success;
		}
			
		/// <summary>
		/// Any non-Success result sets Error and keeps that code in m_Ecd, and Success sets
		/// Complete. Either way the result is passed back unchanged.
		/// </summary>
		public virtual ErrorCode ProcessResponse(CmdMsg msg)
		{
			ErrorCode ecd = msg.Result;
			if (ecd != ErrorCode.Success)
			{
				m_objectStatus = InterfaceObjectStatus.Error;
				m_Ecd = ecd;
			}
			else
			{
				m_objectStatus = InterfaceObjectStatus.Complete;
			}
			return ecd;
		}

		/// <summary>
		/// Maps the raw machine point in m_returnPoint and the angles in m_returnABC back to the
		/// program frame, so both must be filled first. In order, it applies the simulation shifts,
		/// CNC-to-pivot using the raw angles, the axis offset, tip position (skipped while
		/// calibrating), work offset angle removal, and finally m_transform.aaforw. This reverses
		/// the steps of AdjustTarget.
		/// </summary>
		protected void AdjustReturnPoint()
		{
			Console.WriteLine (String.Format ("InterfaceObject.cs -- Return Point ({0}, {1}, {2}), Id={3}",
				m_returnPoint[0], m_returnPoint[1], m_returnPoint[2], this.Tag));

			Console.WriteLine (String.Format ("InterfaceObject.cs -- Return Angle ({0}, {1}, {2}), Id={3}",
				m_returnABC[0], m_returnABC[1], m_returnABC[2], this.Tag));

			// Debugging purpose
			if (m_movePointsSimulation) {
				// Opposite of the -100, -200, -300 shift in AdjustTarget.
				m_returnPoint [0] = m_returnPoint [0] + 100;
				m_returnPoint [1] = m_returnPoint [1] + 200;
				m_returnPoint [2] = m_returnPoint [2] + 300;
			}
			
			// Random Noise for debugging
			if (m_randomNoiseSimulation) {
				
				// NextDouble lies in [0, 1), so each axis moves by a value in (-0.05, 0.05]. For
				// example, 0.2 gives (0.5 - 0.2) * 0.1 = +0.03.
				Random random = new Random ();
				
				m_returnPoint[0] = m_returnPoint[0] + ((0.5 - random.NextDouble()) * 0.1);
				m_returnPoint[1] = m_returnPoint[1] + ((0.5 - random.NextDouble()) * 0.1);
				m_returnPoint[2] = m_returnPoint[2] + ((0.5 - random.NextDouble()) * 0.1);
			}
				
			if (m_objectType == ObjectType.Measure)
				HexSw.HelperLib.Bugout.WriteFile (HexSw.HelperLib.DebugLevels.Full,
					"UNCOMPED " + m_returnPoint[0].ToString () + " "
					+ m_returnPoint[1].ToString () + " "
					+ m_returnPoint[2].ToString (), false);
			
			MachineManager machineManager = Core.MachineManager;
			// Uses the angles as returned, before the work offset angles are taken off further
			// down, with the point serving as both input and output.
			machineManager.AdjustPointCncToPivot (m_returnABC, m_returnPoint, ref m_returnPoint);
			
			// Adds back the X offset that AdjustTarget subtracts. For example, with an offset of
			// 5, a machine X of 95 becomes 100.
			if (m_wkoName == HexSw.HelperLib.GlobalConstParameters.ConstCounter)
			{
				double axisOffset;
				machineManager.GetAxisOffset (out axisOffset);
				m_returnPoint[0] = m_returnPoint[0] + axisOffset;
				HexSw.HelperLib.Bugout.WriteFile(HexSw.HelperLib.DebugLevels.Debug, "Machine Coords: offset = {0}, InPoint: ({1}, {2}, {3})",
					                        axisOffset, m_returnPoint[0], m_returnPoint[1], m_returnPoint[2]);
			}
			
			// While calibrating, the tip position step is skipped so the point stays at the
			// connection position.
			if (!m_calibrating && m_tip != null)
			{
				m_tip.GetTipPosition (m_returnPoint, ref m_returnPoint);
			}
			
			// Remove the work offset angles
			m_returnABC[0] -= m_workOffsetAxes.A;
			m_returnABC[1] -= m_workOffsetAxes.B;
			m_returnABC[2] -= m_workOffsetAxes.C;
			
			// The transform runs last here, whereas AdjustTarget applies aaback first, so the two
			// chains run in opposite order.
			if (m_transform != null)
				m_transform.aaforw(true, m_returnPoint, ref m_returnPoint);

			if (m_objectType == ObjectType.Measure)
			    HexSw.HelperLib.Bugout.WriteFile(HexSw.HelperLib.DebugLevels.Full,
				                                   "COMPED " + m_returnPoint [0].ToString () + " "
				                                   + m_returnPoint [1].ToString () + " "
				                                   + m_returnPoint [2].ToString (), false);

			Console.WriteLine (String.Format ("InterfaceObject.cs -- Adjusted Return Point ({0}, {1}, {2}), Id={3}", 
				 
				m_returnPoint[0], m_returnPoint[1], m_returnPoint[2], this.Tag));

			Console.WriteLine (String.Format ("InterfaceObject.cs -- Adjusted Return Angle ({0}, {1}, {2}), Id={3}",
				m_returnABC[0], m_returnABC[1], m_returnABC[2], this.Tag));
		}
		
		/// <summary>
		/// This function should be called after the target has been adjusted.
		/// </summary>
		/// <param name='axis'>
		/// Axis.
		/// </param>
		/// <param name='angle'>
		/// Angle.
		/// </param>
		protected void AdjustTargetRotAngle(MachineAxesEnum axis, ref double angle)
		{
			// The work offset's angle of that rotary axis (MachineAxes is indexed by MachineAxesEnum).
			double workAngle=0;
			m_workOffsetAxes.GetAxis(axis, ref workAngle);
			// The work offset angle is added here and taken off again by AdjustReturnPoint. For
			// example, a target of 30 with a work offset of 15 on that axis is sent as 45.
			angle = angle + workAngle;
		}

		/// <summary>
		/// Turns a program-frame point into CNC coordinates in place. It applies
		/// m_transform.aaback, then the tip connection position, the simulation shift, pivot-to-CNC
		/// and, for ConstCounter, subtracts the axis offset from X. Derived constructors call it,
		/// so it uses the angles last commanded at construction time, not at Execute.
		/// </summary>
		protected void AdjustTarget(ref double[] xyz)
		{
			Console.WriteLine (String.Format ("InterfaceObject.cs -- Target is ({0}, {1}, {2}), Id={3}", 
				xyz[0], xyz[1], xyz[2], this.Tag));
			
			HexSw.HelperLib.Bugout.WriteFile(HexSw.HelperLib.DebugLevels.Debug, "Object: {0}, AdjustTarget>OutPoint({1}, {2}, {3})", ToString(), xyz[0], xyz[1], xyz[2]);

			if (m_transform != null)
			{
				// Fills m_row0 to m_row3, which are used here only for console and Bugout output.
				m_transform.BuildDebugStrings();
				Console.WriteLine(m_transform.m_row0 ?? "");
				Console.WriteLine(m_transform.m_row1 ?? "");
				Console.WriteLine(m_transform.m_row2 ?? "");
				Console.WriteLine($"{m_transform.m_row3} --- {Type}{Tag} - {BelongedCommandId}");

				HexSw.HelperLib.Bugout.WriteFile(HexSw.HelperLib.DebugLevels.Debug, m_transform.m_row0 ?? "", false);
				HexSw.HelperLib.Bugout.WriteFile(HexSw.HelperLib.DebugLevels.Debug, m_transform.m_row1 ?? "", false);
				HexSw.HelperLib.Bugout.WriteFile(HexSw.HelperLib.DebugLevels.Debug, m_transform.m_row2 ?? "", false);
				HexSw.HelperLib.Bugout.WriteFile(HexSw.HelperLib.DebugLevels.Debug, $"{m_transform.m_row3} --- {Type}{Tag}", false);

				m_transform.aaback (true, xyz, ref xyz);

				Console.WriteLine (String.Format ("InterfaceObject.cs -- m_transform Convert point to ({0}, {1}, {2})", xyz[0], xyz[1], xyz[2]));
				HexSw.HelperLib.Bugout.WriteFile(HexSw.HelperLib.DebugLevels.Debug, String.Format ("InterfaceObject.cs -- m_transform Convert point to ({0}, {1}, {2})", xyz[0], xyz[1], xyz[2]), false);
			}
			else
			{
				HexSw.HelperLib.Bugout.WriteFile(HexSw.HelperLib.DebugLevels.Debug, $"InterfaceObject.cs - AdjustTarget Warning ***m_transform is NULL***, Id={Tag}", false);
			}
			
			if (m_tip != null)
			{
				m_tip.GetConnectionPosition (xyz, ref xyz);
			}
			
			// Debugging purpose
			if (m_movePointsSimulation) {
				xyz [0] = xyz [0] - 100;
				xyz [1] = xyz [1] - 200;
				xyz [2] = xyz [2] - 300;
			}
	
			MachineManager machineManager = Core.MachineManager;
			GlobalManager gManager = Core.GlobalManager;

			double[] abc = new double[3];
			// The pivot-to-CNC step depends on these angles, which ReadCounter and MoveRotaryTable
			// objects update.
			abc = gManager.LastCommandedAngles;

			machineManager.AdjustPointPivotToCnc(abc, xyz, ref xyz);

			if (m_wkoName == HexSw.HelperLib.GlobalConstParameters.ConstCounter)
			{
				double axisOffset;
				machineManager.GetAxisOffset (out axisOffset);
				// Opposite of the addition in AdjustReturnPoint.
				xyz[0] = xyz[0] - axisOffset;	
				Console.WriteLine($"GetAxisOffset - {axisOffset}");
				
				HexSw.HelperLib.Bugout.WriteFile(HexSw.HelperLib.DebugLevels.Debug, "Machine Coords: Offset ={0}, OutPoint: ({1}, {2},{3})", 
					                        axisOffset, xyz[0], xyz[1], xyz[2]);
			}
						
			Console.WriteLine (String.Format ("InterfaceObject.cs -- AdjustTarget ({0}, {1}, {2}), Id={3}",
				xyz[0], xyz[1], xyz[2], this.Tag));
		}

		/// <summary>
		/// Fills the caller's array, which needs at least three elements, only when Status is
		/// Complete. Otherwise it returns false and leaves the array untouched.
		/// </summary>
		public bool
		getPoint(ref double[] point)
		{
			if (m_objectStatus == InterfaceObjectStatus.Complete)
			{
				point[0] = m_returnPoint[0];
				point[1] = m_returnPoint[1];
				point[2] = m_returnPoint[2];
				return true;
			}
			else return false;
		}			

		/// <summary>
		/// m_returnVector is zero from the constructor unless the Vector setter or the prehit
		/// Measure constructor sets it. The same Complete rule as getPoint applies.
		/// </summary>
		public bool
		getVector(ref double[] vector)
		{
			if (m_objectStatus == InterfaceObjectStatus.Complete)
			{
				vector[0] = m_returnVector[0];
				vector[1] = m_returnVector[1];
				vector[2] = m_returnVector[2];
				return true;
			}
			else return false;
		}			

		/// <summary>
		/// Returns the angles after AdjustReturnPoint has removed the work offset angles, under the
		/// same Complete rule.
		/// </summary>
		public bool
		getABC(ref double[] abc)
		{
			if (m_objectStatus == InterfaceObjectStatus.Complete)
			{
				abc[0] = m_returnABC[0];
				abc[1] = m_returnABC[1];
				abc[2] = m_returnABC[2];
				return true;
			}
			else return false;
		}			

		/// <summary>
		/// The UVW values are stored as read by ReadCounter and are not adjusted.
		/// </summary>
		public bool
		getUVW(ref double[] uvw)
		{
			if (m_objectStatus == InterfaceObjectStatus.Complete)
			{
				uvw[0] = m_returnUVW[0];
				uvw[1] = m_returnUVW[1];
				uvw[2] = m_returnUVW[2];
				return true;
			}
			else return false;
		}			
	}
}
