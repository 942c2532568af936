using System;

namespace MathRoutines
{
	/// <summary>
	/// Frame stored as a 4x3 array: row 0 is the origin, rows 1-3 are the X, Y and Z axis vectors
	/// in parent coordinates. Inverse, aaforw and the angle readers treat rows 1-3 as orthonormal,
	/// so callers that set rows directly must keep them unit length and mutually perpendicular.
	/// </summary>
	public class Transform
	{
		private double[,] m_data;
		// debug stuff
		public string m_row0;
		public string m_row1;
		public string m_row2;
		public string m_row3;

		// constructors
		// 4 rows and 3 columns- 12 total numbers

		public Transform()
		{
			m_data = new double[4,3];
			Reset();
		}

		public Transform( double[] normal, double[] point, int third )
		{
			m_data = new double[4,3];
			NewMat( normal, point, third );
		}

		// make a transform from the zAxis (for axial motions only!)
		public Transform( double[] zAxis )
		{
			m_data = new double[4,3];
			Reset();

			// make sure we create normal perpendicular to mostly z motion
			double[] origin = new double[3];
			double[] xAxis = new double[3];
			double[] yAxis = new double[3];

			xAxis[0] = 1.0;
			yAxis[1] = 1.0;

			// Other axis points could have caused the normals to be skewed
			double xDot = Math.Abs( NCMath.dot( 3, xAxis, zAxis ) );
			double yDot = Math.Abs( NCMath.dot( 3, yAxis, zAxis ) );
			// zAxis itself is not normalized until after both crosses, so the cross lengths scale
			// with it; the normalize calls below absorb that.
			if ( yDot > xDot )
			{
				NCMath.cross( zAxis, xAxis, ref yAxis );
				NCMath.cross( yAxis, zAxis, ref xAxis );
			}
			else
			{
				NCMath.cross( yAxis, zAxis, ref xAxis );
				NCMath.cross( zAxis, xAxis, ref yAxis );
			}

			NCMath.normalize( 3, ref xAxis );
			NCMath.normalize( 3, ref yAxis );
			// normalize takes zAxis by ref, so the caller's array is rescaled in place as well.
			NCMath.normalize( 3, ref zAxis );
			Set( origin, xAxis, yAxis, zAxis );
		}

		/*
		*  ACCESSOR METHODS
		 */

		public double[] Origin
		{
			get { return new[] { m_data[0,0], m_data[0,1], m_data[0,2] }; }
			set
			{
				m_data[0, 0] = value[0];
				m_data[0, 1] = value[1];
				m_data[0, 2] = value[2];
			}
		}

		public double[] XVector { get { return new[] { m_data[1, 0], m_data[1, 1], m_data[1, 2] }; } }

		public double[] YVector { get { return new[] { m_data[2, 0], m_data[2, 1], m_data[2, 2] }; } }

		public double[] ZVector { get { return new[] { m_data[3, 0], m_data[3, 1], m_data[3, 2] }; } }

		public bool GetRow( int i, ref double[] xyz )
		{
			if ( i < 0 || i > 3 )
			{
				return false;
			}
			xyz[0] = m_data[i, 0];
			xyz[1] = m_data[i, 1];
			xyz[2] = m_data[i, 2];
			return true;
		}

		public bool SetRow( int i, double[] xyz )
		{
			if ( i < 0 || i > 3 )
			{
				return false;
			}
			m_data[i, 0] = xyz[0];
			m_data[i, 1] = xyz[1];
			m_data[i, 2] = xyz[2];
			return true;
		}

		public bool GetColumn( int i, ref double[] xyz )
		{
			if ( i < 0 || i > 2 )
			{
				return false;
			}
			xyz[0] = m_data[0, i];
			xyz[1] = m_data[1, i];
			xyz[2] = m_data[2, i];
			return true;
		}

		public bool SetColumn( int i, double[] xyz )
		{
			if ( i < 0 || i > 2 )
			{
				return false;
			}
			m_data[0, i] = xyz[0];
			m_data[1, i] = xyz[1];
			m_data[2, i] = xyz[2];
			return true;
		}

		public void Reset()
		{
			m_data[0,0] = 0;
			m_data[0,1] = 0;
			m_data[0,2] = 0;
			m_data[1,0] = 1;
			m_data[1,1] = 0;
			m_data[1,2] = 0;
			m_data[2,0] = 0;
			m_data[2,1] = 1;
			m_data[2,2] = 0;
			m_data[3,0] = 0;
			m_data[3,1] = 0;
			m_data[3,2] = 1;
		}

		public double[,] Data { get { return m_data; } }

		/*
		*  MUTATIVE METHODS
		*/

		// set methods
		public void SetOrigin( double[] origin )
		{
			m_data[0, 0] = origin[0];
			m_data[0, 1] = origin[1];
			m_data[0, 2] = origin[2];
		}

		public void Set( double[] origin, double[] xAxis, double[] yAxis, double[] zAxis )
		{
			m_data[0, 0] = origin[0];
			m_data[0, 1] = origin[1];
			m_data[0, 2] = origin[2];
			m_data[1, 0] = xAxis[0];
			m_data[1, 1] = xAxis[1];
			m_data[1, 2] = xAxis[2];
			m_data[2, 0] = yAxis[0];
			m_data[2, 1] = yAxis[1];
			m_data[2, 2] = yAxis[2];
			m_data[3, 0] = zAxis[0];
			m_data[3, 1] = zAxis[1];
			m_data[3, 2] = zAxis[2];
		}

		// function to take an origin and a unit direction to create forward matrix
		// make sure index is [row, col]
		public void NewMat( double[] ijk, double[] xyz, int third )
		{
			int i;
			int j;
			int axis;
			int a2;
			int a3;
			double e;
			double ii;
			double jj;
			double kk;
			double[,] matrix = new double[4,3];

			NCMath.normalize( 3, ref ijk );
			ii = ijk[0];
			jj = ijk[1];
			kk = ijk[2];

			// third selects which row receives the normal: 0/3 = X, 1/4 = Y, 2/5 = Z. Values 3-5
			// also flip the normal's sign below.
			axis = third;

			// Check if third axis was sent as offset (3, 4, 5)
			// or zero based (0, 1, 2).
			if ( axis > 2 )
			{
				axis -= 3;
			}

			// a2 and a3 are the two other axes in cyclic order, e.g. third = 2 gives a2 = 0, a3 =
			// 1, so the result stays right-handed.
			a2 = ( axis + 1 ) % 3;
			a3 = ( axis + 2 ) % 3;

			// clear out whole transformation matix
			for ( i = 0; i < 3; ++i )
			{
				for ( j = 0; j < 4; ++j )
				{
					matrix[j, i] = 0.0;
				}
			}
			matrix[a2 + 1, a2] = 1.0;
			matrix[a3 + 1, a3] = 1.0;
			matrix[axis + 1, axis] = 1.0;

			e = Math.Sqrt( ii * ii + jj * jj + kk * kk );

			// set close enough to be permuted to a perpendicular vector
			if ( Math.Abs( Math.Abs( matrix[a3 + 1, 0] * ii + matrix[a3 + 1, 1] * jj + matrix[a3 + 1, 2] * kk ) - e )
				<= 0.01 )
			{
				matrix[a3 + 1, 0] = matrix[axis + 1, 0];
				matrix[a3 + 1, 1] = matrix[axis + 1, 1];
				matrix[a3 + 1, 2] = matrix[axis + 1, 2];
			}

			// Backwards/negative normal solution
			if ( third > 2 )
			{
				matrix[axis + 1, 0] = -ii;
				matrix[axis + 1, 1] = -jj;
				matrix[axis + 1, 2] = -kk;
			}
				// Forward normal solution
			else
			{
				matrix[axis + 1, 0] = ii;
				matrix[axis + 1, 1] = jj;
				matrix[axis + 1, 2] = kk;
			}

			// Complete the remaining transform with the cross product
			// of the two known alignment vectors
			// First X component
			matrix[a2 + 1, a2] = matrix[a3 + 1, a3] * matrix[axis + 1, axis] - matrix[a3 + 1, axis] * matrix[axis + 1, a3];
			matrix[a2 + 1, a3] = matrix[a3 + 1, axis] * matrix[axis + 1, a2] - matrix[a3 + 1, a2] * matrix[axis + 1, axis];
			matrix[a2 + 1, axis] = matrix[a3 + 1, a2] * matrix[axis + 1, a3] - matrix[a3 + 1, a3] * matrix[axis + 1, a2];

			// Second Y component
			matrix[a3 + 1, a2] = matrix[a2 + 1, axis] * matrix[axis + 1, a3] - matrix[a2 + 1, a3] * matrix[axis + 1, axis];
			matrix[a3 + 1, a3] = matrix[a2 + 1, a2] * matrix[axis + 1, axis] - matrix[a2 + 1, axis] * matrix[axis + 1, a2];
			matrix[a3 + 1, axis] = matrix[a2 + 1, a3] * matrix[axis + 1, a2] - matrix[a2 + 1, a2] * matrix[axis + 1, a3];

			// Normalize the remaining vector calculated
			for ( j = 1; j < 4; ++j )
			{
				e = Math.Sqrt( matrix[j, a2] * matrix[j, a2] + matrix[j, a3] * matrix[j, a3] + matrix[j, axis] * matrix[j, axis] );
				for ( i = 0; i < 3; ++i )
				{
					if ( e > 0.0 )
					{
						m_data[j, i] = matrix[j, i] / e;
					}
				}
			}
			// set the origin
			if ( xyz != null )
			{
				m_data[0, 0] = xyz[0];
				m_data[0, 1] = xyz[1];
				m_data[0, 2] = xyz[2];
			}
		}

		//  Compute the Given's transformation
		public void GivRot( double a, double b, out double c, out double s )
		{
			double norm;
			double AA1;
			double BB1;
			// Scaling by |a|+|b| before squaring keeps the hypotenuse from overflowing or
			// underflowing; e.g. a = 3, b = 4 gives norm 5, c = 0.6, s = 0.8. Both zero yields the
			// identity rotation c = 1, s = 0.
			norm = Math.Abs( a ) + Math.Abs( b );
			if ( norm == 0.0 )
			{
				c = 1.0;
				s = 0.0;
				return;
			}

			AA1 = a / norm;
			BB1 = b / norm;
			norm = norm * Math.Sqrt( AA1 * AA1 + BB1 * BB1 );
			c = a / norm;
			s = b / norm;
		}

		// MakeMat(real xi1, xj1, short third)
		// The idea here is to rotate in the third plane and leave the third axis alone
		//
		// 	J *	U =	[ 1 0 0 ][ CosT -SinT  0 ][GivI1    0 0 ][X] = [C  -S  0]	xi1 = C; xj1 = S;
		// 		[ 0 1 0 ][ SinT  CosT  0 ][  0 GivJ1 0 ][Y]	   [Cs  Cc  0]	xj1*xi2 = xi1*xj2
		// 		[ 0 0 1 ][   0    0  1 ][   0   0 1 ][Z]	   [0   0  1]

		private void MakeMat( double xi1, double xj1, int third )
		{
			int i;
			int j;
			int axis;
			int a2;
			int a3;
			double AA1;
			double BB1;
			double[] temp = new double[3];
			double[,] utmp = new double[3,3];

			GivRot( xi1, xj1, out AA1, out BB1 );

			axis = third;

			// Check if third axis was sent as offset (3, 4, 5)
			// or zero based (0, 1, 2).
			if ( axis > 2 )
			{
				axis -= 3;
			}

			a2 = ( axis + 1 ) % 3;
			a3 = ( axis + 2 ) % 3;

			for ( i = 0; i < 3; ++i )
			{
				for ( j = 0; j < 3; ++j )
				{
					utmp[j, i] = 0.0;
				}
			}
			// Plane rotation in the a2/a3 plane that leaves the third axis fixed.
			utmp[a2, a2] = AA1;
			utmp[a2, a3] = BB1;
			utmp[a3, a2] = -BB1;
			utmp[a3, a3] = AA1;
			utmp[axis, axis] = 1.0;
			// Each new axis row is a combination of the current axis rows, so the rotation is
			// applied in this frame's local coordinates; the origin is left unchanged.
			for ( j = 0; j < 3; ++j )
			{
				for ( i = 0; i < 3; ++i )
				{
					temp[i] = m_data[1, i] * utmp[j, 0] + m_data[2, i] * utmp[j, 1] + m_data[3, i] * utmp[j, 2];
				}
				utmp[j, 0] = temp[0];
				utmp[j, 1] = temp[1];
				utmp[j, 2] = temp[2];
			}
			for ( j = 0; j < 3; ++j )
			{
				for ( i = 0; i < 3; ++i )
				{
					m_data[j + 1, i] = utmp[j, i];
				}
			}
		}

		// angle based version
		public void BuildMat( double angle, int third )
		{
			// Angle is in degrees, given NCMath.DSin/DCos.
			double sin_theta = NCMath.DSin( angle );
			double cos_theta = NCMath.DCos( angle );

			MakeMat( cos_theta, sin_theta, third );
		}

		// sin/cosine version
		public void BuildMat( double x, double y, int third )
		{
			MakeMat( x, y, third );
		}

		// vector version
		// the vector is transformed into this X/Y plane before
		// getting its x/y components.
		public void BuildMat( double[] Vector, int third )
		{
			double[] temp = new double[3];
			// The vector is taken as a direction only (isPoint false), so the origin does not
			// affect the resulting angle.
			aaforw( false, Vector, ref temp ); // xform the normal/vector into the new coordinate space
			MakeMat( temp[0], temp[1], third );
		}

		// function to build inverse of this transformation
		// constructs the rotation matrix from the unit axis vectors
		// constructs the translation component from the translated origin
		public Transform Inverse()
		{
			Transform inverse = new Transform();

			// For an orthonormal frame the inverse rotation is the transpose.
			inverse.m_data[1, 0] = m_data[1, 0];
			inverse.m_data[1, 1] = m_data[2, 0];
			inverse.m_data[1, 2] = m_data[3, 0];
			inverse.m_data[2, 0] = m_data[1, 1];
			inverse.m_data[2, 1] = m_data[2, 1];
			inverse.m_data[2, 2] = m_data[3, 1];
			inverse.m_data[3, 0] = m_data[1, 2];
			inverse.m_data[3, 1] = m_data[2, 2];
			inverse.m_data[3, 2] = m_data[3, 2];
			// The new origin is the old origin rotated into local axes and negated: -(R * o).
			// Passing tempI as both input and output is allowed because aaforw copies its input
			// first.
			double[] tempI = new[] { m_data[0, 0], m_data[0, 1], m_data[0, 2] };
			aaforw( false, tempI, ref tempI );
			inverse.m_data[0, 0] = -tempI[0];
			inverse.m_data[0, 1] = -tempI[1];
			inverse.m_data[0, 2] = -tempI[2];
			return inverse;
		}

		// function to transform position and packaged normal from 
		// current into this local coordinate system
		public void aaforw( bool isPoint, double[] inVal, ref double[] outVal )
		{
			// packaged normal or point (direction from source origin)
			double[] tempIn = new double[3];
			// Points are made relative to the origin first; directions ignore translation.
			for ( int i = 0; i < 3; i++ )
			{
				if ( isPoint )
				{
					tempIn[i] = inVal[i] - m_data[0, i]; // point
				}
				else
				{
					tempIn[i] = inVal[i]; // vector
				}
			}

			// this instance is the target coordinate
			for ( int i = 0; i < 3; i++ )
			{
				outVal[i] = 0.0;
				for ( int j = 0; j < 3; j++ )
				{
					// Dotting with each axis row projects the vector onto the local X, Y and Z.
					outVal[i] += m_data[i + 1, j] * tempIn[j];
				}
			}
		}

		// function to transform position and packaged normal from 
		// current into parent coordinate system
		public void aaback( bool isPoint, double[] inVal, ref double[] outVal )
		{
			// Copying first lets inVal and outVal be the same array.
			double[] tempIn = new double[3];

			// packaged normal or point (direction from source origin)
			for ( int i = 0; i < 3; i++ )
			{
				tempIn[i] = inVal[i];
			}

			// this instance is the source coordinate
			for ( int i = 0; i < 3; i++ )
			{
				outVal[i] = 0.0;
				for ( int j = 1; j < 4; j++ )
				{
					// Sums the axis rows weighted by local components, the transpose of aaforw, so
					// aaback undoes aaforw for orthonormal rows.
					outVal[i] += m_data[j, i] * tempIn[j - 1];
				}
			}
			if ( isPoint )
			{
				for ( int i = 0; i < 3; i++ )
				{
					outVal[i] += m_data[0, i];
				}
			}
		}

		public static Transform operator *( Transform lhs, Transform rhs )
		{
			// Result maps rhs-local coordinates to lhs's parent: rhs's origin is placed as a point
			// and its axes as directions through lhs.
			Transform ret = new Transform();

			double[] rhsOrig = new double[3];
			double[] leftRet = new double[3];

			//first transform the origin
			rhsOrig = rhs.Origin;
			lhs.aaback( true, rhsOrig, ref leftRet );
			ret.Origin = leftRet;

			// transform each vector from left to right
			for ( int i = 1; i < 4; i++ )
			{
				// rhsOrig is reused as a scratch buffer; Origin returned a fresh array, so rhs is
				// not modified.
				rhs.GetRow( i, ref rhsOrig );
				lhs.aaback( false, rhsOrig, ref leftRet );
				ret.SetRow( i, leftRet );
			}

			return ret;
		}

		public static Transform operator /( Transform lhs, Transform rhs )
		{
			// Equivalent to lhs * inverse(rhs); relies on rhs being orthonormal.
			return lhs * rhs.Inverse();
		}

		/// <summary>
		/// Copies values into the existing target array; tr must already be constructed.
		/// </summary>
		public void CopyTo( ref Transform tr )
		{
			tr.m_data[0, 0] = m_data[0, 0];
			tr.m_data[0, 1] = m_data[0, 1];
			tr.m_data[0, 2] = m_data[0, 2];
			tr.m_data[1, 0] = m_data[1, 0];
			tr.m_data[1, 1] = m_data[1, 1];
			tr.m_data[1, 2] = m_data[1, 2];
			tr.m_data[2, 0] = m_data[2, 0];
			tr.m_data[2, 1] = m_data[2, 1];
			tr.m_data[2, 2] = m_data[2, 2];
			tr.m_data[3, 0] = m_data[3, 0];
			tr.m_data[3, 1] = m_data[3, 1];
			tr.m_data[3, 2] = m_data[3, 2];
		}

		// return euler angles
		public void GetRollPitchYaw( ref double[] rpy )
		{
			double Rx;
			double Ry;
			double Rz;

			// Row 1 x/y components give the yaw angle; when both are near zero the frame is
			// gimbal-locked, pitch is fixed at 90 degrees and only roll is recovered.
			double sb = m_data[2, 0];
			double cb = m_data[1, 0];
			if ( Math.Abs( cb ) < 1.0e-10 && Math.Abs( sb ) < 1.0e-10 )
			{
				Ry = 90 * Math.PI / 180;
				Rz = 0.0;
				cb = m_data[2, 1];
				sb = -m_data[2, 2];
				Rx = Math.Atan2( sb, cb );
			}
			else
			{
				Rz = Math.Atan2( sb, cb );
				cb = m_data[2, 1] * Math.Cos( Rz ) - m_data[1, 1] * Math.Sin( Rz );
				sb = m_data[1, 2] * Math.Sin( Rz ) - m_data[2, 2] * Math.Cos( Rz );
				Rx = Math.Atan2( sb, cb );
				cb = m_data[3, 1] * Math.Sin( Rx ) + m_data[3, 2] * Math.Cos( Rx );
				sb = -m_data[3, 0];
				Ry = Math.Atan2( sb, cb );
			}
			// All three results are in degrees; rpy must have room for at least 3 values.
			rpy[0] = 180.0 * Rx / Math.PI;
			rpy[1] = 180.0 * Ry / Math.PI;
			rpy[2] = 180.0 * Rz / Math.PI;
		}

		public void GetEulerXZX( ref double[] xzx )
		{
			double Rx;
			double Ry;
			double Rz;
			// Main case when the X axis is not along world X; otherwise the first and last
			// rotations share an axis, so the middle angle is 0 or 180 degrees and the whole turn
			// is assigned to the first angle.
			if ( 1.0 - Math.Abs( m_data[1, 0] ) > 1.0e-10 )
			{
				Ry = Math.Acos( m_data[1, 0] );
				Rx = Math.Atan2( m_data[3, 0], m_data[2, 0] );
				Rz = Math.Atan2( m_data[1, 2], -m_data[1, 1] );
			}
			else if ( m_data[1, 0] < 0.0 )
			{
				Ry = Math.PI;
				Rx = -Math.Atan2( m_data[3, 1], m_data[3, 2] );
				Rz = 0.0;
			}
			else // m_data[1,0] must == 1.0
			{
				Ry = 0.0;
				Rx = Math.Atan2( m_data[3, 1], m_data[3, 2] );
				Rz = 0.0;
			}
			xzx[0] = 180.0 * Rx / Math.PI;
			xzx[1] = 180.0 * Ry / Math.PI;
			xzx[2] = 180.0 * Rz / Math.PI;
		}

		/**
		 * helper method to constuct strings for all 3 basic axes
		 * of this transform object - used for debugging only
		 */

		public void BuildDebugStrings()
		{
			// create the strings to display in the windows
			m_row0 = "(" + m_data[0, 0] + ", " + m_data[0, 1] + ", " + m_data[0, 2] + ")";
			m_row1 = "(" + m_data[1, 0] + ", " + m_data[1, 1] + ", " + m_data[1, 2] + ")";
			m_row2 = "(" + m_data[2, 0] + ", " + m_data[2, 1] + ", " + m_data[2, 2] + ")";
			m_row3 = "(" + m_data[3, 0] + ", " + m_data[3, 1] + ", " + m_data[3, 2] + ")";
		}
	}
}
