namespace Utilities
{
    /// <summary>
    /// Enumerate move type.
    /// </summary>
    public enum MoveType
    {
        /// <summary>
        /// A point with linear move
        /// </summary>
        Move_Point = 0,
        /// <summary>
        /// Clearance Plane
        /// </summary>
        Clearance_Plane = 1,
        /// <summary>
        /// None
        /// </summary>
        None = 2
    };
}
