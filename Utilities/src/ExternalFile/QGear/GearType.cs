using System;

namespace Utilities.ExternalFile.QGear
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    public enum GearType {
        
        /// <remarks/>
        Unknown_gear,
        
        /// <remarks/>
        Cylindrical_gear,
        MeasureForm
    }
}
