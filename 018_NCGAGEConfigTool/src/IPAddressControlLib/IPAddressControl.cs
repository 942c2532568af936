using System;

namespace IPAddressControlLib
{
    #region Enum's
    /// <summary>
    /// Explicit values keep the numbering stable if members are reordered.
    /// </summary>
    enum Action
    {
        None = 0,
        Trim = 1,
        Home = 2,
        End = 3
    }

    enum Direction
    {
        Forward = 0,
        Reverse = 1
    }

    enum Selection
    {
        None = 0,
        All = 1
    }
    #endregion Enums
}
