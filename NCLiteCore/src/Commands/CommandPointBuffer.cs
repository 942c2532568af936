using System;
using System.Collections.Generic;

using Garrolor.Software.NCGage.HelperLib;
using Utilities;

using NCLiteCore.MathRoutines;

namespace NCLiteCore.Commands
{
	/// <summary>
	/// Stores copies of the inputs, so later changes to the caller's arrays do not reach the
	/// record.
	/// </summary>
	public class LineRecord
	{
		public double[] m_center = new double[3];
		public double[] m_vector = new double[3];
		public double[] m_abcAngles = new double[3];

		public LineRecord(double[] center, double[] vector, double[] abcAngles)
		{
			center.CopyTo(m_center, 0);
			vector.CopyTo(m_vector, 0);
			abcAngles.CopyTo(m_abcAngles, 0);
		}
	}

	/// <summary>
	/// Class to hold a single point in a PointBuffer
	/// </summary>
	public class MeasuredPoint
	{
		/// <summary>
		/// Holds one hit: the uncompensated position, machine angles, vector, wrist angles and tip;
		/// the compensated position is valid only after Compensate.
		/// </summary>
		private bool m_isComped;
		private double[] m_uncompedXYZ;
		private double[] m_compedXYZ;
		private double[] m_ijk;
		private double[] m_abc;

		//Wrist angles of revolute heads
		private double[] m_uvw;

		private TipObject m_tip;
		private double m_wristAngle = 0;


		public MeasuredPoint(double[] xyz, double[] abc, double[] ijk, double[] uvw, TipObject tip)
		{
			m_isComped = false;
			this.m_uncompedXYZ = new double[3];
			this.m_compedXYZ = new double[3];
			m_abc = new double[3];
			m_ijk = new double[3];
			m_uvw = new double[3];

			this.m_tip = tip;
			// The wrist angle is captured at construction, so later changes to the tip do not
			// alter it.
			m_wristAngle = tip.AngleLocation;

			xyz.CopyTo(this.m_uncompedXYZ, 0);
			abc.CopyTo(this.m_abc, 0);
			ijk.CopyTo(this.m_ijk, 0);
			uvw.CopyTo(this.m_uvw, 0);
		}

		/// <summary>
		/// Without wrist angles the UVW array stays all zero.
		/// </summary>
		public MeasuredPoint(double[] xyz, double[] abc, double[] ijk, TipObject tip)
		{
			m_isComped = false;
			this.m_uncompedXYZ = new double[3];
			this.m_compedXYZ = new double[3];
			m_abc = new double[3];
			m_ijk = new double[3];
			m_uvw = new double[3];

			this.m_tip = tip;
			m_wristAngle = tip.AngleLocation;

			xyz.CopyTo(this.m_uncompedXYZ, 0);
			abc.CopyTo(this.m_abc, 0);
			ijk.CopyTo(this.m_ijk, 0);
		}

		/// <summary>
		/// Returns a clone of this object.
		/// </summary>
		/// <param name="bComp">Clone as compensated</param>
		/// <returns></returns>
		public MeasuredPoint Clone(bool bComp)
		{
			// The clone drops UVW, and the chosen position goes into the uncomped slot, so the
			// clone is not compensated.
			if (bComp)
				return new MeasuredPoint(this.CompedPoint, this.ABC, this.Vector, this.Tip);
			else
				return new MeasuredPoint(this.UncompedPoint, this.ABC, this.Vector, this.Tip);
		}

		/// <summary>
		/// Compensates this point
		/// </summary>
		/// <param name="ijkFeature">Feature IJK vector</param>
		/// <param name="ijkMachine">Machine IJK vector</param>
		public void Compensate(double[] ijkFeature, double[] ijkMachine)
		{
			// With a null tip the point stays uncompensated and CompedPoint falls back to the raw
			// position.
			if (m_tip != null)
			{
				m_isComped = true;

				Bugout.WriteFile(DebugLevels.Debug,
					"CommandPointBuffer Compensate ijkFeature {0} {1} {2} ",
					ijkFeature[0], ijkFeature[1], ijkFeature[2]);

				Bugout.WriteFile(DebugLevels.Debug,
					"CommandPointBuffer Compensate ijkMachine {0} {1} {2} ",
					ijkMachine[0], ijkMachine[1], ijkMachine[2]);

				double[] tipNormal = m_tip.NormalVector;

				Bugout.WriteFile(DebugLevels.Debug,
					"CommandPointBuffer Compensate tipNormal {0} {1} {2} ",
					tipNormal[0], tipNormal[1], tipNormal[2]);

				// theta is computed but not used in the compensation below.
				double theta = NCMath.AngleBetween3D(tipNormal, ijkMachine);

				// The radius depends on the approach direction in machine space, while the offset
				// is applied along the feature-space vector.
				double probeRadius = m_tip.GetEffectiveRadius(ijkMachine);
				Bugout.WriteFile(DebugLevels.Debug, "CommandPointBuffer Compensate probeRadius {0}", probeRadius);

				// comped = raw - r·ijk; for example raw (10,0,0), r 1 and ijk (1,0,0) gives
				// (9,0,0).
				m_compedXYZ[0] = m_uncompedXYZ[0] - probeRadius * ijkFeature[0];
				m_compedXYZ[1] = m_uncompedXYZ[1] - probeRadius * ijkFeature[1];
				m_compedXYZ[2] = m_uncompedXYZ[2] - probeRadius * ijkFeature[2];

				Bugout.WriteFile(DebugLevels.Debug,
					"CommandPointBuffer Compensate m_uncompedXYZ {0} {1} {2} ",
					m_uncompedXYZ[0], m_uncompedXYZ[1], m_uncompedXYZ[2]);

				Bugout.WriteFile(DebugLevels.Debug,
					"CommandPointBuffer Compensate m_compedXYZ {0} {1} {2} ",
					m_compedXYZ[0], m_compedXYZ[1], m_compedXYZ[2]);
			}
		}

		public double[] CompedPoint
		{
			get
			{
				double[] retValue = new double[3];

				// An uncompensated point returns its raw position with a console warning instead
				// of failing.
				if (!m_isComped)
				{
					Console.WriteLine("ERROR - USING CompedPoint ON AN UNCOMPED POINT!!!!");
					m_uncompedXYZ.CopyTo(retValue, 0);
				}
				else
					m_compedXYZ.CopyTo(retValue, 0);

				return retValue;
			}
			set
			{
				// The setter does not set m_isComped, so the getter still returns raw values until
				// Compensate runs.
				value.CopyTo(this.m_compedXYZ, 0);
			}
		}

		public double[] UncompedPoint
		{
			get
			{
				double[] retValue = new double[3];
				m_uncompedXYZ.CopyTo(retValue, 0);
				return retValue;
			}
			set
			{
				value.CopyTo(this.m_uncompedXYZ, 0);
			}
		}

		public double[] Vector
		{
			get
			{
				double[] retValue = new double[3];
				m_ijk.CopyTo(retValue, 0);
				return retValue;
			}
			set
			{
				value.CopyTo(this.m_ijk, 0);
			}
		}

		public double[] ABC
		{
			get
			{
				double[] retValue = new double[3];
				m_abc.CopyTo(retValue, 0);
				return retValue;
			}
			set
			{
				value.CopyTo(this.m_abc, 0);
			}
		}

		public double[] UVW
		{
			get
			{
				double[] retValue = new double[3];
				m_uvw.CopyTo(retValue, 0);
				return retValue;
			}

			set
			{
				value.CopyTo(this.m_uvw, 0);
			}
		}

		public bool IsComped
		{
			get { return this.m_isComped; }
		}

		public TipObject Tip
		{
			get { return m_tip; }
			set { m_tip = value; }
		}
	}

	/// <summary>
	/// PointBuffer object.
	/// This is stored on a Commmand/Feature so that all commands will know their points / intersection points.
	/// </summary>
	public class CommandPointBuffer
	{
		/// <summary>
		/// Points are kept in hit order; index 0 is the first hit taken.
		/// </summary>
		private List<MeasuredPoint> m_pointList;
		/// <summary>
		/// Must be set before CompensatePoint, which uses it for the machine transform.
		/// </summary>
		public Command m_cmd;

		/// <summary>
		/// 
		///  Constructor class.
		/// 
		/// </summary>
		public CommandPointBuffer()
		{
			m_pointList = new List<MeasuredPoint>();
		}

		public void Reset()
		{
			m_pointList.Clear();
		}

		public void CopyTo(out CommandPointBuffer newPointBuffer)
		{
			newPointBuffer = new CommandPointBuffer();

			newPointBuffer.m_cmd = m_cmd;

			foreach (MeasuredPoint point in this.m_pointList)
			{
				// Only uncomped positions and tips are copied; compensation and UVW are lost.
				newPointBuffer.AddPoint(point.UncompedPoint, point.ABC, point.Vector, point.Tip);
			}
		}

		/// <summary>
		/// Transforms a list of MeasrePoints
		/// </summary>
		/// <param name="comped">Should returned points be compensated</param>
		/// <param name="pts"></param>
		public void getPoints(bool bComped, out List<MeasuredPoint> pts)
		{
			pts = new List<MeasuredPoint>();
			foreach (MeasuredPoint point in this.m_pointList)
			{
				pts.Add(point.Clone(bComped));
			}
		}

		public int AddPoint(List<MeasuredPoint> mpList)
		{
			foreach (MeasuredPoint mp in mpList)
			{
				m_pointList.Add(mp);
			}

			return m_pointList.Count;
		}

		/// <summary>
		/// Adds a new point
		/// </summary>
		/// <returns>Number of points in the point buffer</returns>
		public int AddPoint(MeasuredPoint mp)
		{
			m_pointList.Add(mp);
			return m_pointList.Count;
		}

		/// <summary>
		/// Adds a new point
		/// </summary>
		/// <param name="xyz">XYZ Coordinate</param>
		/// <param name="ijk">IJK Vector</param>
		/// <returns>Number of points in the point buffer</returns>
		public int AddPoint(double[] xyz, double[] abc, double[] ijk, TipObject tip)
		{
			MeasuredPoint mp = new MeasuredPoint(xyz, abc, ijk, tip);
			m_pointList.Add(mp);

			return m_pointList.Count;
		}

		/// <summary>
		/// Adds a new point
		/// </summary>
		/// <param name="xyz">XYZ Coordinate</param>
		/// <param name="ijk">IJK Vector</param>
		/// <param name="uvw">UVW Wrist angles</param>
		/// <returns>Number of points in the point buffer</returns>
		public int AddPoint(double[] xyz, double[] abc, double[] ijk, double[] uvw, TipObject tip)
		{
			MeasuredPoint mp = new MeasuredPoint(xyz, abc, ijk, uvw, tip);
			m_pointList.Add(mp);

			return m_pointList.Count;
		}

		public void SetPoint(int index, double[] xyz, double[] abc, double[] ijk, TipObject tip)
		{
			this.m_pointList[index].UncompedPoint = xyz;
			this.m_pointList[index].ABC = abc;
			this.m_pointList[index].Vector = ijk;
			this.m_pointList[index].Tip = tip;
		}

		/// <summary>
		/// Remove a point from the point buffer.
		/// </summary>
		/// <param name="index">Index</param>
		/// <returns>Number of points remaining in the point buffer.</returns>
		public int RemovePoint(int index)
		{
			m_pointList.RemoveAt(index);
			return m_pointList.Count;
		}

		/// <summary>
		/// Compensates the point at the specified index given the feature IJK vector for this point
		/// </summary>
		/// <param name="index">Index of the point to be compensated.</param>
		/// <param name="ijkFeature">IJK Vector in feature coordinates</param>
		/// <returns>True on sucess, False on failure</returns>
		public bool CompensatePoint(int index, double[] ijkFeature)
		{
			// An out-of-range index returns false instead of throwing; the same rule holds in the
			// getters below.
			if (index < 0 || index >= m_pointList.Count)
				return false;

			Bugout.WriteFile(DebugLevels.Debug, "[Command Point Buffer] Target Comp IJK under feature/part coordinates is {0}", ijkFeature);
			double[] ijkMachine = new double[3];
			m_cmd.FeatureToMachine(false, ijkFeature, ref ijkMachine);
			Bugout.WriteFile(DebugLevels.Debug, "[Command Point Buffer] Target Comp IJK under machine coordinates is {0}", ijkFeature);

			m_pointList[index].Compensate(ijkFeature, ijkMachine);

			return true;
		}

		/// <summary>
		/// Retrives the compensated point at the specified index.
		/// </summary>
		/// <param name="index">Point buffer index.</param>
		/// <param name="xyz">Outputs a reference to an array containing the compensated xyz values</param>
		/// <returns>True it successfull, false if error.</returns>
		public bool GetCompedPoint(int index, ref double[] xyz)
		{
			if (index < 0 || index >= m_pointList.Count)
				return false;

			m_pointList[index].CompedPoint.CopyTo(xyz, 0);
			return true;
		}

		/// <summary>
		/// Retrives the uncompensated point at the specified index.
		/// </summary>
		/// <param name="index">Point buffer index.</param>
		/// <param name="xyz">Outputs a reference to an array containing the uncompensated xyz values</param>
		/// <returns>True it successfull, false if error.</returns>
		public bool GetUncompedPoint(int index, ref double[] xyz)
		{
			if (index < 0 || index >= m_pointList.Count)
				return false;

			m_pointList[index].UncompedPoint.CopyTo(xyz, 0);
			return true;
		}

		public bool ChangeUncompedPoint(int index, double[] xyz)
		{
			if (index < 0 || index >= m_pointList.Count)
				return false;

			m_pointList[index].UncompedPoint = xyz;
			return true;
		}

		/// <param name="index">Point buffer index.</param>
		/// <param name="ijk">Outputs a reference to an array containing the vector</param>
		/// <returns>True it successfull, false if error.</returns>
		public bool GetVector(int index, ref double[] ijk)
		{
			if (index < 0 || index >= m_pointList.Count)
				return false;

			m_pointList[index].Vector.CopyTo(ijk, 0);
			return true;
		}

		/// <param name="index">Point buffer index.</param>
		/// <param name="abc">Outputs a reference to an array containing the ABC angles</param>
		/// <returns>True it successfull, false if error.</returns>
		public bool GetABC(int index, ref double[] abc)
		{
			if (index < 0 || index >= m_pointList.Count)
				return false;

			m_pointList[index].ABC.CopyTo(abc, 0);
			return true;
		}

		/// <param name="index">Point buffer index.</param>
		/// <param name="uvw">Outputs a reference to an array containing the UVW</param>
		/// <returns>True it successfull, false if error.</returns>
		public bool GetUVW(int index, ref double[] uvw)
		{
			if (index < 0 || index >= m_pointList.Count)
				return false;

			m_pointList[index].UVW.CopyTo(uvw, 0);
			return true;
		}

		#region transform methods

		/// <summary>
		/// Transfers all points by the matrix xform.  
		/// </summary>
		/// <param name="xform">The transformation matrix to use when transferring the points.</param>
		public void TransferPoints(Transform xform)
		{
			double[] pt = new double[3];

			foreach (MeasuredPoint mp in m_pointList)
			{
				// Only uncomped positions are transformed, so any earlier compensation becomes
				// stale.
				xform.aaforw(true, mp.UncompedPoint, ref pt);
				mp.UncompedPoint = pt;
			}
		}

		/// <summary>
		/// Transfers all points into the math utiltiy buffer as 3D points.
		/// </summary>
		/// <param name="comped">Determines wether to transfer the 3d points as compensated or uncomped</param>
		public void TransferBuffer3D(bool comped)
		{
			// The math buffer is resized to the point count before filling, with indexes from 0.
			NCMath.SetPointBufferSize(this.m_pointList.Count, 3);

			int index = 0;
			foreach (MeasuredPoint mp in m_pointList)
			{
				if (comped)
					NCMath.AddPointToMath(index, mp.CompedPoint[0], mp.CompedPoint[1], mp.CompedPoint[2]);
				else
					NCMath.AddPointToMath(index, mp.UncompedPoint[0], mp.UncompedPoint[1], mp.UncompedPoint[2]);

				++index;
			}
		}

		/// <summary>
		/// Transfers a range of points into the math utiltiy buffer as 3D points.
		/// </summary>
		/// <param name="comped">Determines wether to transfer the 3d points as compensated or uncomped</param>
		/// <param name="startIndex">First index to transfer as 3D points</param>
		/// <param name="count">Number of points to transfer as 3D points</param>
		public void TransferBuffer3D(bool comped, int startIndex, int count)
		{
			NCMath.SetPointBufferSize(count, 3);

			int index = 0;
			// GetRange throws if startIndex plus count runs past the list.
			foreach (MeasuredPoint mp in m_pointList.GetRange(startIndex, count))
			{
				if (comped)
					NCMath.AddPointToMath(index, mp.CompedPoint[0], mp.CompedPoint[1], mp.CompedPoint[2]);
				else
					NCMath.AddPointToMath(index, mp.UncompedPoint[0], mp.UncompedPoint[1], mp.UncompedPoint[2]);

				++index;
			}
		}

		/// <summary>
		/// Transfers all points into the math utiltiy buffer as 2D points.
		/// </summary>
		/// <param name="comped">Determines wether to transfer the 2d points as compensated or uncomped</param>
		public void TransferBuffer2D(bool comped, int major, int minor, int third)
		{
			// Three values are still passed per point, although the buffer is sized with width 2.
			NCMath.SetPointBufferSize(this.m_pointList.Count, 2);

			int index = 0;
			foreach (MeasuredPoint mp in m_pointList)
			{
				if (comped)
					NCMath.AddPointToMath(index, mp.CompedPoint[major], mp.CompedPoint[minor], mp.CompedPoint[third]);
				else
					NCMath.AddPointToMath(index, mp.UncompedPoint[major], mp.UncompedPoint[minor], mp.UncompedPoint[third]);

				++index;
			}
		}

		/// <summary>
		/// Transfers a range of points into the math utiltiy buffer as 2D points.
		/// </summary>
		/// <param name="comped">Determines wether to transfer the 2d points as compensated or uncomped</param>
		/// <param name="start">First index to transfer as 2D points</param>
		/// <param name="end">Last index to transfer as 2D points</param>
		public bool PartialTransferBuffer2D(bool comped, int major, int minor, int third, int start, int end)
		{
			// Needs at least two points, with both indexes inclusive; for example start 2 and end
			// 5 transfers 4 points.
			if (start < 0 || end >= m_pointList.Count || start >= end)
				return false;

			NCMath.SetPointBufferSize((end - start) + 1, 2);

			int index = -1;
			foreach (MeasuredPoint mp in m_pointList)
			{
				++index;
				if (index < start || index > end)
					continue;

				if (comped)
				{
					// Math buffer indexes are rebased so the first transferred point lands at 0.
					NCMath.AddPointToMath(index - start,
						mp.CompedPoint[major], mp.CompedPoint[minor], mp.CompedPoint[third]);
				}
				else
				{
					NCMath.AddPointToMath(index - start,
						mp.UncompedPoint[major], mp.UncompedPoint[minor], mp.UncompedPoint[third]);
				}
			}
			return true;
		}
		#endregion

		/// <summary>
		/// Returns the number of points in the point buffer.
		/// </summary>
		/// <returns>The number of points in the buffer</returns>
		public int NumberPoints
		{
			get { return m_pointList.Count; }
		}

		public bool CheckPointValid(int index)
		{
			// An A angle of 9999.0 marks an invalid hit; an index out of range throws.
			return (m_pointList[index].ABC[0] != 9999.0) ? true : false;
		}
	}
}
