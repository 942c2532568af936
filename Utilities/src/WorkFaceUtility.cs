/*
 * Converts between MeasurementFace values and axis-aligned unit normals, either into a new array
 * or into an array the caller supplies. It also classifies a normal back into a face, and anything
 * not close to an axis becomes Skew.
 */
namespace Utilities
{
	public static class WorkFaceUtility
	{
		/// <summary>
		/// Returns a new three-element vector with one axis set to 1 or -1. Any face not listed,
		/// such as Skew, gives (0, 0, 0).
		/// </summary>
		public static double[] GetFaceVector(this MeasurementFace face)
		{
            double[] vector = new double[3];
			switch (face)
			{
				case MeasurementFace.ZPlus:
                    vector[2] = 1.0;
					break;
				case MeasurementFace.ZMinus:
                    vector[2] = -1.0;
					break;
				case MeasurementFace.XPlus:
                    vector[0] = 1.0;
					break;
				case MeasurementFace.XMinus:
                    vector[0] = -1.0;
					break;
				case MeasurementFace.YPlus:
                    vector[1] = 1.0;
					break;
				case MeasurementFace.YMinus:
                    vector[1] = -1.0;
					break;
			}
			return vector;
		}

        /// <summary>
        /// Z is tested before X and Y against a 0.99 threshold, so (0.995, 0, 0.995) returns ZPlus
        /// and (0.7, 0, 0.7) returns Skew. faceNormal needs at least three elements.
        /// </summary>
        public static MeasurementFace GetFace(double[] faceNormal)
        {
            MeasurementFace mFace = MeasurementFace.Skew;
            if (faceNormal[2] >= 0.99)
                mFace = MeasurementFace.ZPlus;
            else if (faceNormal[2] <= -0.99)
                mFace = MeasurementFace.ZMinus;
            else if (faceNormal[0] >= 0.99)
                mFace = MeasurementFace.XPlus;
            else if (faceNormal[0] <= -0.99)
                mFace = MeasurementFace.XMinus;
            else if (faceNormal[1] >= 0.99)
                mFace = MeasurementFace.YPlus;
            else if (faceNormal[1] <= -0.99)
                mFace = MeasurementFace.YMinus;

            return mFace;
        }

        /// <summary>
        /// Writes into the caller's array, which must already hold at least three elements. Zeroing
        /// first clears any axis left from an earlier call, and Skew leaves all three components at
        /// 0.
        /// </summary>
        public static void GetVector(MeasurementFace face , ref double[] vector)
        {
            //先全部設為 0 再轉換
            vector[0] = vector[1] = vector[2] = 0;
            switch (face)
            {
                case MeasurementFace.XPlus:
                    vector[0] = 1.0;
                    break;
                case MeasurementFace.YPlus:
                    vector[1] = 1.0;
                    break;
                case MeasurementFace.ZPlus:
                    vector[2] = 1.0;
                    break;
                case MeasurementFace.XMinus:
                    vector[0] = -1.0;
                    break;
                case MeasurementFace.YMinus:
                    vector[1] = -1.0;
                    break;
                case MeasurementFace.ZMinus:
                    vector[2] = -1.0;
                    break;
            }
        }
	}
}
