using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable()]
    public enum WorkFaceForMachine
    {
         /// <summary>
         /// DefaultForVertical is 0 and is the default.
         /// </summary>
         DefaultForVertical,
         DefaultForHorizontal, 
         Customized
    };
}
