using System.IO;
using System.Xml;

using HelperLib.Constant;

namespace NCLiteCore.Stastistics
{
   /// <summary>
   /// Represents manufacture generated calibration.
   /// </summary>
   /// <remarks>
   /// The <see cref="CalibrationStatistics"/> object represents a computer-generated (or
   /// manufacturer generated) document.  This document provides metrics regarding the calibration
   /// of a component or tool.  Multiple components or tools may be tied back to this particular
   /// calibration event, if the components or tools were simultaneously calibrate.
   /// 
   /// The <see cref="CalibrationStatistics"/> object is responsible for rendering the calibration
   /// statistics, and preserving a simple and straight forward persistent state of the object.  
   /// The class provides several functions to construct known and verified <see cref="XmlDocument"/>
   /// types which are exported from the control and provided to interested parties.
   /// 
   /// This class does not maintain a degree of abstraction away from the component/tool which is being
   /// represented by its rendered state; instead tools and components may implement subtype classes which
   /// are themselves clients of this base class.
   /// </remarks>
   public abstract class CalibrationStatistics : ICalibrationStatistics
   {
      #region Methods
      /// <summary>
      /// Subclasses build the complete document, which is then saved exactly as returned.
      /// </summary>
      protected abstract XmlDocument CreateDocument();
      #endregion

      #region ICalibrationStatistics interface
      public void OutputFile(string fileName)
      {
         var document = CreateDocument();
         // The stream is disposed even if Save throws. An existing file is truncated, and other
         // readers are still allowed access.
         using (FileStream fileStream = new FileStream(
            fileName,
            FileMode.Create,
            FileAccess.Write,
            FileShare.ReadWrite))
         {
            document.Save(fileStream);
         }
      }
      #endregion
   }
}
