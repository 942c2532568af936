/*
 * Compares doubles within a margin of 1e-08 and turns a deviation and its tolerance band into a
 * short text bar. GetDimensionPercentage maps the deviation onto the band, with 0 at the minus
 * tolerance and 100 at the plus tolerance, and returns -150 or 150 as markers beyond the limits.
 * DrawGraphic turns that percentage into seven marks after a leading space.
 */
using NCLiteCore.MathRoutines;

namespace NCLiteCore
{
   /// <summary>
   /// Utility functions for Tolerance Drawing.
   /// </summary>
   public static class ToleranceDrawingUtility
   {
      /// <summary>
      /// The margin used by every comparison below; two values within it of each other count as
      /// equal.
      /// </summary>
      private const double DOUBLE_DIM_LSD = 1e-08;

      public static bool DOUBLE_DIM_GE(double a1, double a2)
      {
         return a1 >= a2 - DOUBLE_DIM_LSD;
      }

      public static bool DOUBLE_DIM_GT(double a1, double a2)
      {
         return a1 > a2 + DOUBLE_DIM_LSD;
      }

      public static bool DOUBLE_DIM_LT(double a1, double a2)
      {
         return a1 < a2 - DOUBLE_DIM_LSD;
      }

      public static bool DOUBLE_DIM_LE(double a1, double a2)
      {
         return a1 <= a2 + DOUBLE_DIM_LSD;
      }

      public static bool DOUBLE_DIM_EQ(double a1, double a2)
      {
         return a1 >= a2 - DOUBLE_DIM_LSD && a1 <= a2 + DOUBLE_DIM_LSD;
      }

      public static double GetDimensionPercentage(double dev, double ptol, double mtol)
      {
         int roundingFactor = 4;
         double result = 0;

         //if deviation is bigger than positive tolerance, within the
         //negative tolerance. A special case.
         double rDev = NCMath.Round(dev, roundingFactor);
         double rPtol = NCMath.Round(ptol, roundingFactor);
         double rMtol = NCMath.Round(mtol, roundingFactor);

         // A deviation below the minus limit counts as out only when that limit is negative; with
         // a zero minus limit, a negative deviation falls through to the formula, so dev -0.02,
         // ptol 0.05 and mtol 0 give -40.
         if (DOUBLE_DIM_LE(rDev, rMtol) && rMtol < 0)
         {
            result = -150.0;
         }
         else if (DOUBLE_DIM_GT(rDev, rPtol))
         {
            result = 150.0;
         }
         else
         {
            // Example: dev 0.01, ptol 0.05 and mtol -0.05 give (0.06 * 100) / 0.1 = 60.
            if (rDev <= rMtol && !DOUBLE_DIM_EQ(rMtol, 0.0))
               return result;
            else
               result = (rDev - rMtol) * 100.0 / (rPtol - rMtol);
         }
         return result;
      }

      public static string DrawGraphic(double dev, double ptol, double mtol)
      {
         int i;
         double interval;
         string strGraph = (" ");

         int barCount = 7;
         if (barCount > 0)
            interval = 100.0 / barCount;
         else
            interval = 0.0;

         double dim_percentage;
         dim_percentage = ToleranceDrawingUtility.GetDimensionPercentage(dev, ptol, mtol);

         // There are seven slots of 100/7 each; 60 lands in slot 4, (57.1, 71.4], giving "
         // ----#--", while -150 gives " <------" and 150 gives " ------>".
         for (i = 0; i < barCount; i++)
         {
            if ((i == 0) && DOUBLE_DIM_LT(dim_percentage, 0.0))
            {
               strGraph += "<";
            }
            else if ((i == 0) && DOUBLE_DIM_EQ(dim_percentage, 0.0))
            {
               strGraph += "#";
            }
            else if ((i == barCount - 1) && DOUBLE_DIM_GT(dim_percentage, 100.0))
            {
               strGraph += ">";
            }
            else if ((i == barCount - 1) && DOUBLE_DIM_EQ(dim_percentage, 100.0))
            {
               strGraph += "#";
            }
            else if (DOUBLE_DIM_LE(dim_percentage, (i + 1) * interval) &&
               DOUBLE_DIM_GT(dim_percentage, i * interval))
            {
               strGraph += "#";
            }
            else
            {
               strGraph += "-";
            }
         }
         return strGraph;
      }
   }
}
