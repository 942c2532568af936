namespace NCLiteCore.Schema.Wrist.Legacy30
{
    using System.Xml.Serialization;

    /// <summary>
    /// The reported result of a wrist calibration: the rotation axis found (centre, vector,
    /// radius), as the table calibration's Reporting element holds it.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WristHeadReporting
    {
        private AxisInfo axisInfoField;

        public AxisInfo AxisInfo
        {
            get { return this.axisInfoField; }
            set { this.axisInfoField = value; }
        }
    }
}
