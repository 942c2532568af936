using System;
using System.Xml.Serialization;

namespace Utilities
{
    /// <summary>
    /// Enumeration for the different statistical variable types
    /// </summary>
    [Serializable]
    public enum StatisticVariableType
    {
        /// <summary>
        /// Use none for most the result types, there are no needs for special variable assignments for these cases
        /// Examples include, X, Y, Z, I, J, K, D, Position, Angles, etc.
        /// </summary>
        None,
        /// <summary>
        /// Usually used for GD&T features, increment the value of the included variables for number of points measured
        /// Examples for usage are Parallelism, Runout, Cylindricity, etc. 
        /// </summary>
        NumberChecked,
        /// <summary>
        /// Usually used for GD&T features, increment the value of the included variables for number of points out of spec
        /// Like the number measured variable, examples for usage are Parallelism, Runout, Cylindricity, etc.
        /// </summary>
        NumberOutOfSpec,

        // Other spellings the callers use for the members above.
        UnDefined = None,
        Check = NumberChecked,
        OutOfSpec = NumberOutOfSpec
    };
}
