using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable]
    public enum eView
    {
        /// <summary>
        /// FeatureView is 0 and is the default view.
        /// </summary>
        FeatureView,
        ProgramView,
        CalibrationView,
        ProgramMainView,
        SingleCoordView,
        DashBoardView  
    };
}
