/*
 * Holds a fixed-size table of VectorError entries, each pairing an i,j,k direction with an error
 * value, and looks up the error for any other direction. The table is filled by Allocate plus
 * DefineError, by SetupErrorMap, or by Load, and one of these must run before GetError, since the
 * array is otherwise null. GetError normalizes the query, ranks a copy of the table against it
 * with Rank, and either returns a near entry's error or blends the best-ranked entries by inverse
 * angle. Save and Load carry the table through XML attributes.
 */
using System;

using Garrolor.Software.NCGage.HelperLib;
using NCLiteCore.MathRoutines;

namespace NCLiteCore
{
    //
    // The VectorCompensation class carries an array of angle errors that are associated to 
    // "i,j,k" unit vectors.
    //
    public class VectorCompensation
    {
        VectorError[] m_vectormap;

        /// <summary>
        /// Chooses the lookup in GetError: true uses the two-entry ring blend in GetRingError,
        /// false uses the exact-match scan plus the N-entry blend.
        /// </summary>
        bool m_isRing = true;

        /// <summary>
        /// Count of usable entries; DefineError ignores indices at or above it, and Save and Load
        /// loop up to it.
        /// </summary>
        int m_mapSize = 0;

        /// <summary>
        /// Leaves the map unallocated, so Allocate, Load or SetupErrorMap must follow before any
        /// lookup.
        /// </summary>
        public VectorCompensation( bool isRing )
        {
            m_isRing = isRing;
            m_mapSize = 0;
        }

        public VectorCompensation( int n, bool isRing )
        {
            m_isRing = isRing;
            Allocate( n );
        }

        /// <summary>
        /// Replaces any previous table and fills every slot with a fresh entry so later Set calls
        /// never hit an empty slot.
        /// </summary>
        public void Allocate( int n )
        {
            m_vectormap = new VectorError[n];
            m_mapSize = n;

            for( int i = 0; i < n; i++ )
                m_vectormap[i] = new VectorError();
        }

        public void DefineError( int i, double[] ijk, double e )
        {
            // Out-of-range indices at or above the size are dropped silently; a negative index is
            // not guarded here.
            if( i >= m_mapSize )
                return;

            m_vectormap[i].Set( ijk, e );
        }

        public void DefineError( int i, double e )
        {
            if( i >= m_mapSize )
                return;

            m_vectormap[i].Set( i, e );
        }

        //
        // Ranking of vectors computes correlations with all of the error vectors
        // within the vector map. This generates an angle between All error vectors 
        // relative to the input vector and ranks the first and second errors (i.e. angles)
        //
        public void Rank( ref VectorError[] vectorErrors, double[] vector )
        {
            // Each entry's ranking is set against the query before sorting, so the order after
            // Array.Sort depends on VectorError's comparison and on this query.
            foreach (VectorError v in vectorErrors)
            {
                v.SetRanking( vector );
            }

            Array.Sort( vectorErrors );
        }

        public void Rank()
        {
            Array.Sort( m_vectormap );
        }

        double GetRingError( double[] ijk )
        {
            // The table is sorted on a copy so the stored order of m_vectormap is left as it is.
            NCMath.normalize( 3, ref ijk );

            VectorError[] errorMap = new VectorError[m_vectormap.Length];
            m_vectormap.CopyTo( errorMap, 0 );
            Rank( ref errorMap, ijk );

            double a = errorMap[0].AngleBetween( ijk );
            double e = errorMap[0].Error;

            // A best-ranked entry closer than 3.0 is used as is, with no blending.
            if( a < 3.0 )
                return e;

            // there's no error corresponding to this vector so blend
            double b = errorMap[1].AngleBetween( ijk );
            double f = errorMap[1].Error;

            // Inverse-angle weights normalized to sum to one, e.g. a=5, b=15 gives ar=0.2,
            // br≈0.0667, sm≈0.2667, so weights 0.75 and 0.25; with e=2 and f=6 the result is
            // 1.5+1.5=3.
            double ar = 1.0 / a;
            double br = 1.0 / b;
            double sm = ar + br;
            ar /= sm;
            br /= sm;

            double err = e * ar + f * br;

            Bugout.WriteFile( DebugLevels.DBG_INFO, "GetError IJK= " + ijk[0].ToString() + " " + ijk[1].ToString() + " " + ijk[2].ToString(), false);
            Bugout.WriteFile( DebugLevels.DBG_INFO, "         err= " + err.ToString(), false );

            return err;
        }

        public double GetError( double[] ijk )
        {
            if( m_isRing )
                return GetRingError( ijk );

            NCMath.normalize( 3, ref ijk );

            VectorError[] errorMap = new VectorError[m_vectormap.Length];
            m_vectormap.CopyTo( errorMap, 0 );

            // Returns the first entry in table order within 0.5 of the query, which need not be
            // the closest one.
            foreach (VectorError verr in errorMap)
            {
                double deltaAngle = verr.AngleBetween( ijk );
                if (deltaAngle <= 0.5)
                {
                    Bugout.WriteFile(DebugLevels.DBG_LEVEL, "[Vector Comp]Found a matched Vector!", false);
                    return verr.Error;
                }
            }

            Bugout.WriteFile(DebugLevels.DBG_LEVEL, "[Vector Comp] Error Vector isn't found in the map, Need interpolation!", false);

            Rank( ref errorMap, ijk );

            // INTERPOLATION
            Bugout.WriteFile( DebugLevels.DBG_INFO, "GetError " + ijk[0].ToString() + " " + ijk[1].ToString() + " " + ijk[2].ToString(), false );

            // These lines read errorMap[0] to errorMap[2], so this path needs at least three
            // entries in the table.
            Bugout.WriteFile( DebugLevels.DBG_INFO, " Close 0 " + errorMap[0].I.ToString() + " " + errorMap[0].J.ToString() + " " + errorMap[0].K.ToString() + " Rank " + errorMap[0].Ranking.ToString(), false );
            Bugout.WriteFile( DebugLevels.DBG_INFO, " Close 1 " + errorMap[1].I.ToString() + " " + errorMap[1].J.ToString() + " " + errorMap[1].K.ToString() + " Rank " + errorMap[1].Ranking.ToString(), false );
            Bugout.WriteFile( DebugLevels.DBG_INFO, " Close 2 " + errorMap[2].I.ToString() + " " + errorMap[2].J.ToString() + " " + errorMap[2].K.ToString() + " Rank " + errorMap[2].Ranking.ToString(), false );
            var numForInterpolation = Core.NumberInterpolation();
            // With a count of 1 the best-ranked entry's error is returned with no weighting; the
            // count must not exceed the table length.
            if (numForInterpolation == 1)
            {
                return errorMap[0].Error;
            }
            // determine relative weightings
            double[] angl = new double[numForInterpolation];
            double[] err = new double[numForInterpolation];
            double[] recipAng = new double[numForInterpolation];

            double sum = 0.0;
            for (int i = 0; i < numForInterpolation; i++)
            {
                angl[i] = errorMap[i].AngleBetween(ijk);
                err[i] = errorMap[i].Error;
                // An entry closer than 0.5 returns its own error, which also keeps 1/angle away
                // from zero.
                if (angl[i] < 0.5)
                    return err[i];
                recipAng[i] = 1.0 / angl[i];
                sum += recipAng[i];
            }
            // reciprocate the relative weights 
            double wtSum = 0.0;
            // Weighted mean by inverse angle: angles 1, 2, 4 with errors 3, 6, 12 give reciprocals
            // 1, 0.5, 0.25 (sum 1.75), so (3+3+3)/1.75 ≈ 5.143.
            for (int i = 0; i < numForInterpolation; i++)
                wtSum += err[i] * recipAng[i] / sum;

            Bugout.WriteFile(DebugLevels.DBG_INFO, "         err= " + wtSum.ToString(), false);
            return wtSum;
        }

        public void Save(System.Xml.XmlDocument xmlDoc, System.Xml.XmlElement xmlElem)
        {
            // Writes the entry count, then one "ValueN" attribute per entry under "ijkError", each
            // holding I, J, K and Error in that order.
            XMLUtilities.AddAttribute(xmlDoc, xmlElem, "NumberOfPoints", m_mapSize, true);

            System.Xml.XmlElement listElem = XMLUtilities.AddElement(xmlDoc, xmlElem, "ijkError");
            for (int i = 0; i < m_mapSize; i++)
            {
                var maps = new double[4];
                maps[0] = m_vectormap[i].I;
                maps[1] = m_vectormap[i].J;
                maps[2] = m_vectormap[i].K;
                maps[3] = m_vectormap[i].Error;
                XMLUtilities.AddAttribute(xmlDoc, listElem, "Value" + i.ToString(System.Globalization.CultureInfo.InvariantCulture), maps, true, 4);
            }
        }
        /// <summary>
        /// Reads the count first and reallocates, then expects attributes Value0 up to the count
        /// minus one, each with the four values in the order Save writes them.
        /// </summary>
        public void Load(System.Xml.XmlDocument xmlDoc, System.Xml.XmlElement xmlElem, int fileVersion)
        {
            int mapSize;
            XMLUtilities.GetAttribute(xmlDoc, xmlElem, "NumberOfPoints", out mapSize);
            m_mapSize = mapSize;

            Allocate(m_mapSize);
            System.Xml.XmlElement errElem = XMLUtilities.GetElement(xmlDoc, xmlElem, "ijkError");
            for (int ie = 0; ie < m_mapSize; ie++)
            {
                var vals = new double[4];
                XMLUtilities.GetAttribute(xmlDoc, errElem, "Value" + ie.ToString(System.Globalization.CultureInfo.InvariantCulture), out vals, 4);
                m_vectormap[ie].Set(vals[0], vals[1], vals[2], vals[3]);
            }
        }

        /// <summary>
        /// Returns the live array, not a copy, so changes made by callers reach the stored table.
        /// </summary>
        public VectorError[] ErrorMap
        {
            get { return m_vectormap; }
        }

        public void SetupErrorMap(System.Collections.Generic.KeyValuePair<double[], double>[] errList)
        {
            // m_mapSize follows the new list length, so DefineError and Save use the new size after
            // this call.
            Allocate(errList.Length);
            for (int i = 0; i < errList.Length; i++)
            {
                VectorError me = new VectorError();
                var err = errList[i];
                me.Set(err.Key, err.Value);
                m_vectormap.SetValue(me, i);
            }
        }
    }
}
