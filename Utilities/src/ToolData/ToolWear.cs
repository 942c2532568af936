/*
 * Keeps the geometry, wear and maximum wear of one axis. The values can be read, but they change
 * only through UpdateToolWear, which copies new values and reports whether any of the three
 * differed.
 */
namespace Utilities.ToolData
{
    public class ToolWear
    {
        private double _geom;
        private double _wear;
        private double _wearMax;

        public double geom
        {
            get { return _geom; }
        }

        public double wear
        {
            get { return _wear; }
        }

        public double wearMax
        {
            get { return _wearMax; }
        }

        /// <summary>
        /// Each field is compared with exact floating-point inequality, so 0.1 against 0.1000001
        /// counts as a change. A NaN argument reports a change on every call because NaN never
        /// equals itself.
        /// </summary>
        public bool UpdateToolWear(double g, double w, double max)
        {
            bool bChanged = false;
            //update data if changed
            if (_geom != g)
            {
                _geom = g;
                bChanged = true;
            }
            if (_wear != w)
            {
                _wear = w;
                bChanged = true;
            }
            if (_wearMax != max)
            {
                _wearMax = max;
                bChanged = true;
            }
            return bChanged;
        }

        /// <summary>
        /// tw must be non-null.
        /// </summary>
        public bool UpdateToolWear(ToolWear tw)
        {
            return UpdateToolWear(tw.geom, tw.wear, tw.wearMax);
        }
    }
}
