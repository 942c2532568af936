/*
 * Creates double arrays filled with a sentinel value and tells whether any element has since been
 * given a real value.
 */
namespace Utilities
{
    //陣列變數要先宣告陣列或實體化才能使用, 故不能像一般的變數或結構使用
    public static class VarUtility
    {
        /// <summary>
        /// Marks an element as unset.
        /// </summary>
        private const double NON_VALUE = -1e+20;

        //將宣告的陣列實體化
        public static void NewDoubleArray(ref double[] var, int nCount)
        {
            // A negative nCount throws OverflowException, and zero gives an empty array.
            var = new double[nCount];
            //初始化, 避免 Get 到不該存在的值
            for (int i = 0; i < nCount; i++)
            {
                var[i] = NON_VALUE;
            }
        }

        //直接回傳一個實體化了的陣列
        public static double[] NewDoubleArray(int nCount)
        {
            double[] temp = null;
            NewDoubleArray(ref temp, nCount);
            return temp;
        }

        /// <summary>
        /// Returns true at the first element that differs from the sentinel. A null or empty array
        /// gives false, and an element deliberately set to -1e20 still counts as unset.
        /// </summary>
        public static bool isDoubleArrayUsed(double[] var)
        {
            bool r = false;
            if (var != null)
            {
                for (int i = 0; i < var.Length; i++)
                {
                    if (var[i] != NON_VALUE)
                    {
                        r = true;
                        break;
                    }
                }
            }
            return r;
        }
    }
}
