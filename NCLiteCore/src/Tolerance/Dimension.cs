using Utilities;

namespace NCLiteCore.Tolerance
{
   public class Dimension
   {
      private double m_nominal;
      private double m_lowerTol;
      private double m_upperTol;
      private double m_actual;
      private DimensionAxes m_dimensionAxis;

      private uint m_numPlaces;     // Number of decimal places.
      private uint m_totalWidth;    // Total output width.
      private string m_formatString;// For string conversions.

      public Dimension()
      {
         m_nominal = 0.0;
         m_lowerTol = 0.0;
         m_upperTol = 0.0;
         m_actual = 0.0;
         m_dimensionAxis = DimensionAxes.Z;

         SetFormat(10, 4);   // Defaults
      }

      public Dimension(double nom, double act, double lower,
         double upper, DimensionAxes axis)
      {
         m_nominal = nom;
         m_lowerTol = lower;
         m_upperTol = upper;
         m_actual = act;
         m_dimensionAxis = axis;
         SetFormat(10, 4);   // Defaults
      }
      #region Methods

      /// <summary>
      /// Set the number format for output.
      /// </summary>
      /// <param name="totalWidth">Total output width.</param>
      /// <param name="numPlaces">Number of decimal places.</param>
      public void SetFormat(uint totalWidth, uint numPlaces)
      {
         m_totalWidth = totalWidth;
         m_numPlaces = numPlaces;

         // Width is clamped to 8..20, and decimal places to 1..width-5. Together these keep
         // wholeWidth-1 at two or more.
         if (m_totalWidth > 20) m_totalWidth = 20;
         if (m_totalWidth < 8) m_totalWidth = 8;

         if (m_numPlaces < 1) m_numPlaces = 1;
         if (m_numPlaces > (m_totalWidth - 5)) m_numPlaces = m_totalWidth - 5;

         int wholeWidth = ((int) (m_totalWidth - m_numPlaces)) - 1;

         // Example: width 10 with 4 places gives wholeWidth 5 and the format "####0.0000".
         m_formatString = new string('#', wholeWidth - 1) + "0." +
            new string('0', (int) m_numPlaces);
      }
      #endregion
      #region Properties

      /// <summary>
      /// The axis associated with this dimension.
      /// </summary>
      public DimensionAxes DimensionAxis
      {
         get
         {
            return m_dimensionAxis;
         }

         set
         {
            m_dimensionAxis = value;
         }
      }

      /// <summary> 
      /// Gets or sets the nominal value.
      /// </summary>
      /// <value> 
      /// The value to assign to the nominal property.
      /// </value>
      public double Nominal
      {
         set
         {
            m_nominal = value;
         }

         get
         {
            return m_nominal;
         }
      }

      /// <summary> 
      /// Gets or sets the actual value.
      /// </summary>
      /// <value> 
      /// The value to assign to the actual property.
      /// </value>
      public double Actual
      {
         set
         {
            m_actual = value;
         }

         get
         {
            return m_actual;
         }
      }

      /// <summary> 
      /// Gets or sets the LowerTol value.
      /// </summary>
      /// <value> 
      /// The value to assign to the LowerTol property.
      /// </value>
      public double LowerTol
      {
         set
         {
            m_lowerTol = value;
         }

         get
         {
            return m_lowerTol;
         }
      }

      /// <summary> 
      /// Gets or sets the UpperTol value.
      /// </summary>
      /// <value> 
      /// The value to assign to the UpperTol property.
      /// </value>
      public double UpperTol
      {
         set
         {
            m_upperTol = value;
         }

         get
         {
            return m_upperTol;
         }
      }

      /// <summary> 
      /// Retrieves the Deviation value.
      /// </summary>
      /// <returns> 
      /// The value associated with the Deviation property.
      /// </returns>
      /// <remarks>
      /// This is a read-only property.
      /// </remarks>
      public double Deviation
      {
         get
         {
            return m_actual - m_nominal;
         }
      }

      /// <summary> 
      /// Returns the error (positive or negative) if out of tolerance,
      ///  or zero if it is within tolerance.
      /// </summary>
      /// <returns> 
      /// The value associated with the Deviation property.
      /// </returns>
      /// <remarks>
      /// This is a read-only property.
      /// </remarks>
      public double OutOfTol
      {
         get
         {
            double dev = m_actual - m_nominal;
            // Out-of-tolerance amounts are measured from the nearest limit. Example: lower -0.01
            // with dev -0.03 gives -0.02.
            if (dev < m_lowerTol)
               return dev - m_lowerTol;
            if (dev > m_upperTol)
               return dev - m_upperTol;
            return 0.0;
         }
      }

      /// <summary> 
      /// Retrieves true if out of tolerance.
      /// </summary>
      /// <returns> 
      /// The value associated with the IsOutOfTol property.
      /// </returns>
      /// <remarks>
      /// This is a read-only property.
      /// </remarks>
      public bool IsOutOfTol
      {
         get
         {
            return (0.0 != OutOfTol);
         }
      }
      #endregion

      #region Private
      /// <summary>
      /// Format the double value into a string.
      /// </summary>
      /// <param name="value">The number to format.</param>
      /// <returns>Fromathed string. </returns>
      private string Format(double value)
      {
         string strValue = value.ToString(m_formatString);
         // Values are right-aligned to the total width. A longer string is left as it is, not cut.
         int len = ((int) m_totalWidth) - strValue.Length;

         if (len > 0)
            strValue = new string(' ', len) + strValue;

         return strValue;
      }

      private string MapTolerance()
      {
         int beforePos = 0;

         // If the upper tolerance is not above the lower one, the marker stays at position 0.
         if ((m_upperTol > m_lowerTol) && (m_totalWidth > 1))
         {
            // The star position scales deviation by the tolerance band and is clamped into
            // 0..width-1, measured from the lower limit. The lower limit therefore puts it at the start.
            beforePos = (int) (m_totalWidth * ((Deviation - m_lowerTol) / (m_upperTol - m_lowerTol)));
            if (beforePos < 0)
               beforePos = 0;

            if (beforePos >= m_totalWidth)
               beforePos = (int) (m_totalWidth - 1);
         }

         string s;
         if (beforePos > 0)
            s = new string('-', beforePos);
         else
            s = "";

         s += "*";

         // The line always has exactly m_totalWidth characters.
         int afterPos = (int) (m_totalWidth - beforePos - 1);
         if (afterPos > 0)
            s += new string('-', afterPos);

         return (s);
      }
      #endregion

      public override string ToString()
      {
         string resultString = Format(m_nominal) + " " +
            Format(m_actual) + " " +
            Format(m_lowerTol) + " " +
            Format(m_upperTol) + " " +
            Format(Deviation) + " ";

         // An out-of-tolerance dimension shows its error value. Otherwise a star marks where the
         // deviation lies.
         if (IsOutOfTol)
            resultString += Format(OutOfTol);
         else
            resultString += MapTolerance();

         return resultString;
      }
   }
}
