/*
 * Holds a tool ID and four ToolWear records for the X, Y, Z and radius axes. SetToolTable merges
 * another table into this one and reports whether anything differed. Each ToolWear compares its
 * own three values, and the table adds the ID comparison on top of those results.
 */
namespace Utilities.ToolData
{
    public class ToolTable
    {
        /// <summary>
        /// StateUpdated reads this flag, and StatusAcknowledged resets it to false.
        /// </summary>
        private bool _stateUpdated = false;
        public string ToolID { get; set; } //T123

        public bool StateUpdated
        {
            get { return _stateUpdated; }
        }

        public ToolWear WearX { get; set; }

        public ToolWear WearY { get; set; }

        public ToolWear WearZ { get; set; }

        public ToolWear WearR { get; set; }

        public ToolTable()
        {
            WearX = new ToolWear();
            WearY = new ToolWear();
            WearZ = new ToolWear();
            WearR = new ToolWear();
        }

        /// <summary>
        /// The first call assigns bChanged and the rest OR into it. Every UpdateToolWear call runs,
        /// so all four axes are copied even after an earlier axis has already reported a change. tt
        /// and its wear members must be non-null.
        /// </summary>
        public void SetToolTable(ToolTable tt, out bool bChanged)
        {
            bChanged = WearX.UpdateToolWear(tt.WearX);
            bChanged |= WearY.UpdateToolWear(tt.WearY);
            bChanged |= WearZ.UpdateToolWear(tt.WearZ);
            bChanged |= WearR.UpdateToolWear(tt.WearR);

            // Strings are compared by value. A null ID in either table differs from any non-null
            // ID.
            if (ToolID != tt.ToolID)
            {
                ToolID = tt.ToolID;
                bChanged = true;
            }
        }

        public void StatusAcknowledged()
        {
            _stateUpdated = false;
        }

        public ToolTable Clone()
        {
            ToolTable tt = new ToolTable();
            tt.ToolID = this.ToolID;
            tt.WearX = this.WearX;
            tt.WearY = this.WearY;
            tt.WearZ = this.WearZ;
            tt.WearR = this.WearR;

            return tt;
        }
    }
}
