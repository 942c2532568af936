/*
 * Holds the details FileProcessor collects for one program file.
 */
namespace NCLiteUI.Forms.Utility
{
    using System;

    public class FileInformation
    {
        public string FileName;
        public DateTime LastTime;
        public string Comment;
        public Kinematics.eSpindleType SpindleType;
    }
}
