namespace Utilities.MachineData.Pelvavel
{
    public enum OperationMode
    {
        /// <summary>
        /// NoOperation is 0, and each mode is one lower than its match in eMachineOperationMode.
        /// </summary>
        NoOperation = 0,

        /// <summary>
        /// AUTOMATIC
        /// </summary>
        Automatic = 1,

        /// <summary>
        /// TAPE
        /// </summary>
        Tape = 2,

        /// <summary>
        /// RAPID TRAVERSE
        /// </summary>
        Rapid = 3,

        /// <summary>
        /// RETURN TO REFERENCE
        /// </summary>
        ReturnReference = 4,

        /// <summary>
        /// CUTTING FEED
        /// </summary>
        CuttingFeed = 5,

        /// <summary>
        /// MDI
        /// </summary>
        MDI = 6
    }
}
