using NCLiteCore.MathRoutines;

namespace NCLiteCore
{
   /// <summary>
   /// For use in VectorCompensation object
   /// </summary>
   public class VectorError : System.IComparable
   {
      /// <summary>
      /// Set both vector and error.
      /// </summary>
      /// <param name="ijk">The XYZ triple.</param>
      /// <param name="r">The error.</param>
      public void Set(double[] ijk, double r)
      {
         // The first three slots take the vector; the input must hold at most five values, and any
         // fourth or fifth entry is overwritten by the error and a zero ranking.
         ijk.CopyTo(m_vector, 0);
         m_vector[3] = r;
         m_vector[4] = 0.0;
      }
      public void Set(double i, double j, double k, double r)
      {
         m_vector[0] = i;
         m_vector[1] = j;
         m_vector[2] = k;
         m_vector[3] = r;
         m_vector[4] = 0.0;
      }

      /// <summary>
      /// This overload leaves the vector untouched and stores the index plus 0.1 in the error slot,
      /// so that truncating Error back to int gives the index again; e is stored as the ranking.
      /// </summary>
      public void Set(int i, double e)
      {
         m_vector[3] = i + 0.1;
         m_vector[4] = e;
      }

      /// <summary>
      /// Normalize the vector.
      /// </summary>
      public void normalize()
      {
         NCMath.normalize(3, ref m_vector);
      }

      /// <summary>
      /// Set the ranking.
      /// </summary>
      /// <param name="vector">The preferred axis.</param>
      public void SetRanking(double[] vector)
      {
         // Ranking is one minus the dot product. For unit vectors it runs from 0 (aligned with the
         // preferred axis) up to 2 (opposite), so an ascending sort puts the best-aligned vector
         // first.
         m_vector[4] = 1.0 - NCMath.dot(3, vector, m_vector);
      }

      /// <summary>
      /// Get the angle between two vectors.
      /// </summary>
      /// <param name="vector">The other vector.</param>
      public double AngleBetween(double[] vector)
      {
         double d = NCMath.dot(3, vector, m_vector);

         // Rounding can push the dot product of unit vectors just past plus or minus one; clamping
         // here keeps the arc cosine from receiving an out-of-range argument.
         if (d <= -1.0)
            return 180.0;

         if (d >= 1.0)
            return 0.0;

         return NCMath.DAcos(d);
      }

      /// <summary>
      /// The I component of the vector.
      /// </summary>
      public double I
      {
         get
         {
            return m_vector[0];
         }
      }

      /// <summary>
      /// The J component of the vector.
      /// </summary>
      public double J
      {
         get
         {
            return m_vector[1];
         }
      }

      /// <summary>
      /// The K component of the vector.
      /// </summary>
      public double K
      {
         get
         {
            return m_vector[2];
         }
      }

      /// <summary>
      /// The error associated with the given vector.
      /// </summary>
      public double Error
      {
         get
         {
            return m_vector[3];
         }
      }

      /// <summary>
      /// The ranked position.
      /// </summary>
      public double Ranking
      {
         get
         {
            return m_vector[4];
         }
      }

      #region IComparable Members
      /// <summary>
      /// Sorting is by ranking only. The argument must be a VectorError, or the cast throws.
      /// </summary>
      public int CompareTo(System.Object obj)
      {
         VectorError ve = (VectorError) obj;

         return this.Ranking.CompareTo(ve.Ranking);
      }

      #endregion

      /// <summary>
      /// Slots 0 to 2 hold I, J and K, slot 3 holds the error and slot 4 holds the ranking.
      /// </summary>
      private double[] m_vector = new double [5];
   }
}
