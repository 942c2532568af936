using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable]
    public enum eSetMidPointShape
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        // The work-offset table's mid-point page names the shapes Square, Circle and Rectangle; the
        // help picture names the web and the pocket progval_4 and progval_3 (the pictures it draws
        // for them) and starts from none, which it draws as the step; OddStep is the step, whose two
        // touches may lie along the probe axis.
        [XmlIgnore] Web = eWeb,
        [XmlIgnore] Square = eWeb,
        /// <summary>
        /// eWeb is 0 and is the default shape.
        /// </summary>
        eWeb = 0,
        progval_4 = eWeb,
        [XmlIgnore] Pocket = ePocket,
        [XmlIgnore] Circle = ePocket,
        ePocket = 1,
        progval_3 = ePocket,
        [XmlIgnore] Step = eStep,
        eStep = 2,
        Rectangle = eStep,
        none = eStep,
        OddStep = eStep
    }
}
