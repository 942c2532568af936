using System;
using System.Linq;
using System.Xml.Serialization;

namespace Utilities
{
    /// <summary>
    /// Enumeration to represent whether the parameter value of operation is 
    /// XYZ: is it from Learn or Manual input
    /// XYZAxis: is it from User Input or PH9
    /// </summary>
    [Serializable]
    public enum eParameterGetMethod
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        // Learn: the feature is measured; Input: the values on the screen are used.
        [XmlIgnore] MeasureNew = Learn,
        [XmlIgnore] eNormal = Learn,
        /// <summary>
        /// Learn is 0, so the default source is Learn.
        /// </summary>
        Learn = 0,
        eCollectCommandandMotionData = Learn,
        eManual = Learn,
        [XmlIgnore] UseExistingStored = Input,
        Input = 1,
        eUseValue = Input,
        eUseValuesShowinOnScreen = Input,
        eUseValueShownOnCOntrol = Input,
        LearnUsingValues = Input,
        MethodSTM = Input,
        UsingValue = Input,
        GET_FROM_LEARN = Input
    }
}
