using System;
using Utility.NC.Metrology;
using Utilities;

namespace GraphicHelpControl
{
    /// <summary>
    /// Display options read by the help graphic; every property is set by the caller, with no
    /// defaults beyond the type defaults.
    /// </summary>
    public class GraphicOptions
    {
        //Show Measurement Type: PCM or probe.
        public CommandType CommandType { get; set; }
        //Show measured part face.
        public MeasurementFace  Face {get;set;}
        //Manaul point.
        public Boolean IsManualPoint { get; set; }
        //Wrist angle.
        public double  WristAngle { get; set; }
        //Verical 
        public Boolean IsVertical { get; set; }
        //Subspindle mode
        public Boolean  IsSubSpindleMode { get; set; }
    }
}
