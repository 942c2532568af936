using System.Xml;

using Garrolor.Software.NCGage.HelperLib;

namespace NCLiteCore.Stastistics
{
   /// <summary>
   /// Represents to machine statics.
   /// </summary>
   /// <remarks>
   /// Add extension or information to the calibration statistics document
   /// with information about the machine generated the document. This class is
   /// used for all the calibration documents.
   /// </remarks>
   public class MachineStatics
   {
      #region Fields
      /// <summary>
      /// The global manager is captured once, when the object is created, so values that change
      /// later are not picked up.
      /// </summary>
      private GlobalManager _globalManager = NCLiteCore.Core.GlobalManager;
      #endregion

      #region Methods
      /// <summary>
      /// Append this component to an <c>XmlDocument</c>.
      /// </summary>
      /// <param name="xmlDoc">The document.</param>
      /// <param name="xmlRoot">The root to receive the component.</param>
      public void AppendTo(XmlDocument xmlDoc, XmlElement xmlRoot)
      {
         // A null document or null root adds nothing, and nothing is thrown.
         if (xmlDoc == null || xmlRoot == null)
         {
            return;
         }
         XmlElement machineNode = XMLUtilities.CreateElement(xmlDoc, xmlRoot, "Machine");
         xmlRoot.AppendChild(machineNode);

         XMLUtilities.CreateElement(xmlDoc, machineNode, "Name", "Value", _globalManager.MachineName);
         XMLUtilities.CreateElement(xmlDoc, machineNode, "Department", "Value", _globalManager.Department);
         XMLUtilities.CreateElement(xmlDoc, machineNode, "Location", "Value", _globalManager.Location);
         XMLUtilities.CreateElement(xmlDoc, machineNode, "Inventory", "Value", _globalManager.Inventory);
         XMLUtilities.CreateElement(xmlDoc, machineNode, "CostNumber", "Value", _globalManager.CostNumber);
         XMLUtilities.CreateElement(xmlDoc, machineNode, "SerialNumber", "Value", _globalManager.SerialNumber);
      }
      #endregion
   }
}
