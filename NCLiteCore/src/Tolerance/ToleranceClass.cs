/*
 * Holds a list of Dimension entries for a measured feature, each tied to an axis. SetDimension
 * updates the first entry whose axis matches, or appends a new one, so the list keeps the order in
 * which axes were first added. BuildDefaultToleranceList adds zero-valued entries chosen from the
 * feature's command type and the measurement face. It appends without looking for existing
 * entries, so running it after SetDimension, or running it twice, can leave two entries on one
 * axis, and SetDimension then updates only the earlier one.
 */
using System.Collections.Generic;

using Utilities;
using Utility.NC.Metrology;

namespace NCLiteCore.Tolerance
{
   public class ToleranceClass
   {
      #region Methods
      /// <summary> Method to set the dimensions.</summary>
      public void SetDimension(DimensionAxes axis, double nominal, double lower, double upper, double actual)
      {
         // Records whether an existing entry was updated, so the append below runs only when no
         // entry has this axis.
         bool found = false;

         foreach (Dimension d in m_dimensionList)
         {
            if (d.DimensionAxis == axis)
            {
               found = true;
               d.Nominal = nominal;
               d.Actual = actual;
               d.LowerTol = lower;
               d.UpperTol = upper;
               // Stopping at the first match means a later entry on the same axis is never
               // touched.
               break;
            }
         }

         // If not found, add it.

         if (!found)
         {
            // The constructor takes nominal, actual, lower, upper and axis, in a different order
            // from this method's parameters; new entries also get the default format of width 10
            // with 4 decimal places.
            Dimension d = new Dimension(nominal,
               actual,
               lower,
               upper,
               axis);

            d.Nominal = nominal;
            d.Actual = actual;
            d.LowerTol = lower;
            d.UpperTol = upper;
            m_dimensionList.Add(d);
         }
      }

      /// <summary>
      /// Build the default tolerance list.
      /// </summary>
      private void BuildDefaultToleranceList(CommandType featType, MeasurementFace face)
      {
         DimensionAxes axis1 = DimensionAxes.NA;
         DimensionAxes axis2 = DimensionAxes.NA;
         DimensionAxes revServedAxis3 = DimensionAxes.NA;
         // The face decides which axes serve as the two center axes and which is the third; any
         // face outside the ZX pair uses the XY layout.
         if (face == MeasurementFace.XY || face == MeasurementFace.MINUS_XY)
         {
            axis1 = DimensionAxes.X;
            axis2 = DimensionAxes.Y;
            revServedAxis3 = DimensionAxes.Z;
         }
         else if (face == MeasurementFace.ZX || face == MeasurementFace.MINUS_ZX)
         {
            axis1 = DimensionAxes.Z;
            axis2 = DimensionAxes.X;
            revServedAxis3 = DimensionAxes.Y;
         }
         else
         {
            axis1 = DimensionAxes.X;
            axis2 = DimensionAxes.Y;
            revServedAxis3 = DimensionAxes.Z;
         }

         // These flags pick which groups of entries to add; a command type that matches none of
         // the branches leaves all of them false and adds nothing.
         bool needCentersAndDia = false;
         bool needCenters = false;
         bool needDia = false;
         bool needScalars = false;
         bool needAngles = false;

         //Measured Features                          
         if (featType == CommandType.ARC_LIST_POINTS ||
            featType == CommandType.ARC3D_LIST_POINTS ||
             featType == CommandType.CIRCLE_LIST_POINTS)
         {
            needCenters = true;
            needScalars = true;
         }
         else if (featType == CommandType.LINE_LIST_POINTS ||
            featType == CommandType.LINE3D_LIST_POINTS)
         {
            needCenters = true;
            needScalars = true;
         }
         else if (featType == CommandType.PLANE_LIST_POINTS ||
            featType == CommandType.SPHERE_LIST_POINTS)
         {
            needCentersAndDia = true;
            needAngles = true;
         }
         else if (featType == CommandType.CYL_RADIAL_LIST_POINTS)
         {
            needDia = true;
         }
         else if (featType == CommandType.MEASURE_POINT)
         {
            needDia = true;
         }
         else if (featType == CommandType.MEASURE_VECTOR ||
            featType == CommandType.CONE_LIST_POINTS ||
            featType == CommandType.CYL_LIST_POINTS)
         {
            needCentersAndDia = true;
         }
         else if (featType == CommandType.PARALLELOGRAM)
         {
            needCenters = true;
            needAngles = true;
         }
         else if (featType == CommandType.CIRCULAR_ARRAY ||
            featType == CommandType.LINEAR_ARRAY ||
            featType == CommandType.RECTANGULAR_ARRAY)
         {
            needAngles = true;
         }
         else if (featType == CommandType.SLOT_LIST_POINTS)
         {
            needCentersAndDia = true;
            needScalars = true;
         }
         else if (featType == CommandType.DISTANCE ||
            featType == CommandType.ANGLE_BETWEEN)
         {
            needScalars = true;
         }

         // Center-and-diameter always uses X, Y and Z, whatever the face, and replaces the
         // separate center and diameter groups; for example, PLANE_LIST_POINTS adds X, Y and Z,
         // then YABT.
         if (needCentersAndDia)
         {
            Dimension d1 = new Dimension(0.0,
               0.0,
               0.0,
               0.0,
               DimensionAxes.X);

            Dimension d2 = new Dimension(0.0,
               0.0,
               0.0,
               0.0,
               DimensionAxes.Y);

            Dimension d3 = new Dimension(0.0,
               0.0,
               0.0,
               0.0,
               DimensionAxes.Z);

            m_dimensionList.Add(d1);
            m_dimensionList.Add(d2);
            m_dimensionList.Add(d3);
         }
         else
         {
            // Example: CIRCLE_LIST_POINTS on a ZX face adds Z and X here, then RADIUS below.
            if (needCenters)
            {
               Dimension d1 = new Dimension(0.0,
                  0.0,
                  0.0,
                  0.0,
                  axis1);

               Dimension d2 = new Dimension(0.0,
                  0.0,
                  0.0,
                  0.0,
                  axis2);

               m_dimensionList.Add(d1);
               m_dimensionList.Add(d2);
            }

            // Uses the face's third axis, so MEASURE_POINT on an XY face adds a single Z entry.
            if (needDia)
            {
               Dimension d3 = new Dimension(0.0,
                  0.0,
                  0.0,
                  0.0,
                  revServedAxis3);

               m_dimensionList.Add(d3);
            }
         }

         // Scalar and angle entries follow the axis entries, with RADIUS placed before YABT.
         if (needScalars)
         {
            Dimension d4 = new Dimension(0.0,
               0.0,
               0.0,
               0.0,
               DimensionAxes.RADIUS);

            m_dimensionList.Add(d4);
         }

         if (needAngles)
         {
            Dimension d5 = new Dimension(0.0,
               0.0,
               0.0,
               0.0,
               DimensionAxes.YABT);

            m_dimensionList.Add(d5);
         }
      }
      #endregion
      #region Properties

      /// <summary> Field to store dimension information.</summary>
      private List<Dimension> m_dimensionList = new List<Dimension>();
      #endregion
   }
}
