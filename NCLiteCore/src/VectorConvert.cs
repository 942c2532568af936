/*
 * Converts between an angle and a direction vector using NCMath trigonometry, in two pairs of
 * inverse methods: one pair fixed to the X and Y slots, the other writing into caller-chosen slots
 * with optional sign flips.
 */
using NCLiteCore.MathRoutines;



namespace NCLiteCore
{
    public static class VectorConvert
    {
        //-----------------------------------------------------------------------------------
        public static void ConvertAngleToFeatureVector(double angle, ref double[] vector)
        {
            //-----------------------------------------------------------------------------------
            vector[0] = NCMath.DCos(angle);
            vector[1] = NCMath.DSin(angle);
            // The array must already hold at least three elements; z is cleared so the vector
            // stays in the XY plane.
            vector[2] = 0.0;

            return;
        }
        //-----------------------------------------------------------------------------------
        public static double ConvertFeatureVectorToAngle(double[] vector)
        {
            // Reads only x and y, so any z value is ignored.
            return NCMath.DAtan2(vector[1], vector[0]);
        }
        //-----------------------------------------------------------------------------------
        public static void ConvertAngleTo2DVector(double angle, ref double[] vector, int major, int minor, int third, int majorSign, int minorSign)
        {
            //-----------------------------------------------------------------------------------
            vector[major] = majorSign * NCMath.DCos(angle);
            vector[minor] = minorSign * NCMath.DSin(angle);
            // For example, major=2, minor=0, third=1 and minorSign=-1 give vector[2]=cos,
            // vector[0]=-sin and vector[1]=0.
            vector[third] = 0.0;
        }
        //-----------------------------------------------------------------------------------
        public static double Convert2DVectorToAngle(double[] vector, int major, int minor, int third, int majorSign, int minorSign)
        {
            double returnAngle = 0.0;

            // With signs of +1 or -1, multiplying by the same signs undoes the flips from
            // ConvertAngleTo2DVector, so the same slot and sign arguments recover the angle.
            returnAngle = NCMath.DAtan2(vector[minor] * minorSign, vector[major] * majorSign);
            return returnAngle;
        }
    }
}
