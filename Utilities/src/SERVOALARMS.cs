namespace Utilities
{
    /* 
     * Servo alarm enums
     * Used to check the bits of the servo alarms
     */
    public enum SERVOALARMS
    {
        /// <summary>
        /// Values 4 to 9 are bit positions, not masks. Test with 1 &lt;&lt; value; for example,
        /// Servo = 6 gives 64.
        /// </summary>
        Overtravel = 4,
        Overheat = 5,
        Servo = 6,
        Sys = 7,
        APC = 8,
        Spindle = 9
    };
}
