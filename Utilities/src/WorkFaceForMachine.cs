using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable()]
    public enum WorkFaceForMachine
    {
         // Other spellings stand beside the member they name, in the order that lets Enum.ToString
         // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
         // OFF_LINE and LORVELIO are the presets GlobalManager sets up (top, front, right faces of the
         // vertical and of the horizontal machine); FACE_TOTAL is the customized orientation.
         [XmlIgnore] Vertical = DefaultForVertical,
         /// <summary>
         /// DefaultForVertical is 0 and is the default.
         /// </summary>
         DefaultForVertical = 0,
         OFF_LINE = DefaultForVertical,
         eVertical = DefaultForVertical,
         DefaultForHorizontal = 1, 
         Horizontal = DefaultForHorizontal,
         LORVELIO = DefaultForHorizontal,
         Customized = 2,
         FACE_TOTAL = Customized,
         CUSTOMIZDED = Customized
    };
}
