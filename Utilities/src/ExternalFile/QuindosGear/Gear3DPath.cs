/*
 * Models a 3D gear-measurement path as an ordered list of path objects (moves, rotations and
 * probes) plus prehit, search and retract distances. Callers build the path with the two
 * AddPathObject overloads or fill it from XML with Load. Save writes name, type and comment as
 * attributes on the given element, then a Setting child for the distances and a Path child with
 * one PathObject element per entry; Load reads that same layout back. MeasuredPoints is kept
 * alongside but is not written by Save or read by Load.
 */
using Garrolor.Software.NCGage.HelperLib;
using System;
using System.Collections.Generic;
using System.Xml;

namespace Utilities.ExternalFile.QuindosGear
{
  public class Gear3DPath : IGearFeature, IFeature
  {
    private string _name = string.Empty;
    private string _comment = string.Empty;
    /// <summary>
    /// Set only by Load from the Path element's Count attribute; adding path objects does not
    /// change it, so it can differ from PathObjects.Count.
    /// </summary>
    private int _numberOfElements = 0;
    private List<IPathObject> _pathObjects = new List<IPathObject>();
    private MeasuredDataCollection _MeasuredPoints = new MeasuredDataCollection();
    private double _PrehitDistance = 0.0;
    private double _SearchDistance = 0.0;
    private double _RetractDistance = 0.0;

    public string FeatureName
    {
      get
      {
        return this._name;
      }
      set
      {
        this._name = value;
      }
    }

    public GearFeatureType FeatureType
    {
      get
      {
        return GearFeatureType.Path3D;
      }
    }

    public string Comment
    {
      get
      {
        return this._comment;
      }
      set
      {
        this._comment = value;
      }
    }

    public int NumberOfElements
    {
      get
      {
        return this._numberOfElements;
      }
    }

    public List<IPathObject> PathObjects
    {
      get
      {
        return this._pathObjects;
      }
    }

    public MeasuredDataCollection MeasuredPoints
    {
      get
      {
        return this._MeasuredPoints;
      }
      set
      {
        this._MeasuredPoints = value;
      }
    }

    public double PrehitDistance
    {
      get
      {
        return this._PrehitDistance;
      }
      set
      {
        this._PrehitDistance = value;
      }
    }

    public double SearchDistance
    {
      get
      {
        return this._SearchDistance;
      }
      set
      {
        this._SearchDistance = value;
      }
    }

    public double RetractDistance
    {
      get
      {
        return this._RetractDistance;
      }
      set
      {
        this._RetractDistance = value;
      }
    }

    /// <summary>
    /// Counts only Probe entries. For example, a path of Move, Probe, Rotate, Probe gives 2.
    /// </summary>
    public int NumberofMeasuredPoints
    {
      get
      {
        int num = 0;
        foreach (IPathObject pathObject in this._pathObjects)
        {
          if (pathObject.PathType == ePathType.Probe)
            ++num;
        }
        return num;
      }
    }

    public IPathObject AddPathObject(
      ePathType ptype,
      double x,
      double y,
      double z)
    {
      // Only Move and Rotate are built by this overload; probes need a direction, which the
      // seven-argument overload takes.
      IPathObject pathObject = (IPathObject) null;
      if (ptype == ePathType.Move)
        pathObject = (IPathObject) new PathMove(x, y, z);
      else if (ptype == ePathType.Rotate)
        pathObject = (IPathObject) new PathRotate(x, y, z);
      this._pathObjects.Add(pathObject);
      return pathObject;
    }

    public IPathObject AddPathObject(
      ePathType ptype,
      double x,
      double y,
      double z,
      double vi,
      double vj,
      double vk)
    {
      // Only Probe is built here. Save writes x, y, z as the probe's XYZ attribute and vi, vj, vk
      // as its IJK attribute.
      IPathObject pathObject = (IPathObject) null;
      if (ptype == ePathType.Probe)
        pathObject = (IPathObject) new PathProbe(x, y, z, vi, vj, vk);
      this._pathObjects.Add(pathObject);
      return pathObject;
    }

    public void Save(XmlDocument xmlDoc, XmlNode xmlParent)
    {
      // The parent must be an element, because every attribute and child below is added to it
      // through this cast.
      XmlElement xmlParent1 = xmlParent as XmlElement;
      XMLUtilities.AddAttribute(xmlDoc, xmlParent1, "Name", this._name, true);
      XMLUtilities.AddAttribute(xmlDoc, xmlParent1, "Type", this.FeatureType.ToString(), true);
      XMLUtilities.AddAttribute(xmlDoc, xmlParent1, "Comment", this._comment, true);
      XmlElement element1 = xmlDoc.CreateElement("Setting");
      xmlParent1.AppendChild((XmlNode) element1);
      XMLUtilities.AddAttribute(xmlDoc, element1, "Prehit", this._PrehitDistance, true);
      XMLUtilities.AddAttribute(xmlDoc, element1, "Search", this._SearchDistance, true);
      XMLUtilities.AddAttribute(xmlDoc, element1, "Retract", this._RetractDistance, true);
      XmlElement element2 = xmlDoc.CreateElement("Path");
      xmlParent1.AppendChild((XmlNode) element2);
      // Count is taken from the live list size, and Load later stores it in NumberOfElements.
      XMLUtilities.AddAttribute(xmlDoc, element2, "Count", this._pathObjects.Count, true);
      foreach (IPathObject pathObject in this._pathObjects)
      {
        XmlElement parent1 = xmlDoc.CreateElement("PathObject");
        element2.AppendChild((XmlNode) parent1);
        XMLUtilities.AddAttribute(xmlDoc, parent1, "ID", pathObject.ID, true);
        XMLUtilities.AddAttribute(xmlDoc, parent1, "Type", pathObject.PathType.ToString(), true);
        XMLUtilities.AddAttribute(xmlDoc, parent1, "Motion", pathObject.MotionType.ToString(), true);
        XmlElement parent2 = xmlDoc.CreateElement("Position");
        parent1.AppendChild((XmlNode) parent2);
        // The attributes written under Position depend on the path type: XYZ for Move, XYZ and IJK
        // for Probe, ABC for Rotate, each with three values. The casts expect each entry's
        // PathType to match its concrete class.
        switch (pathObject.PathType)
        {
          case ePathType.Move:
            XMLUtilities.AddAttribute(xmlDoc, parent2, "XYZ", (pathObject as PathMove).XYZ, true, 3);
            break;
          case ePathType.Probe:
            XMLUtilities.AddAttribute(xmlDoc, parent2, "XYZ", (pathObject as PathProbe).XYZ, true, 3);
            XMLUtilities.AddAttribute(xmlDoc, parent2, "IJK", (pathObject as PathProbe).IJK, true, 3);
            break;
          case ePathType.Rotate:
            XMLUtilities.AddAttribute(xmlDoc, parent2, "ABC", (pathObject as PathRotate).ABC, true, 3);
            break;
        }
      }
    }

    public void Load(XmlDocument xmlDoc, XmlElement xmlParent)
    {
      // These locals receive the string, int and double values read through the GetAttribute
      // overloads.
      string readValue1 = string.Empty;
      int readValue2 = 0;
      double readValue3 = 0.0;
      XmlElement element = xmlParent;
      // A null element leaves every field as it was.
      if (element == null)
        return;
      // A missing Name, Comment or distance attribute keeps the current value rather than clearing
      // it.
      if (XMLUtilities.GetAttribute(xmlDoc, element, "Name", out readValue1))
        this._name = readValue1;
      if (XMLUtilities.GetAttribute(xmlDoc, element, "Comment", out readValue1))
        this._comment = readValue1;
      XmlElement xmlNode1 = XMLUtilities.GetElement(xmlDoc, (XmlNode) element, "Setting");
      if (xmlNode1 != null)
      {
        if (XMLUtilities.GetAttribute(xmlDoc, xmlNode1, "Prehit", out readValue3))
          this._PrehitDistance = readValue3;
        if (XMLUtilities.GetAttribute(xmlDoc, xmlNode1, "Search", out readValue3))
          this._SearchDistance = readValue3;
        if (XMLUtilities.GetAttribute(xmlDoc, xmlNode1, "Retract", out readValue3))
          this._RetractDistance = readValue3;
      }
      XmlElement xmlNode2 = XMLUtilities.GetElement(xmlDoc, (XmlNode) element, "Path");
      // Without a Path element, the existing path objects are kept.
      if (xmlNode2 == null)
        return;
      if (XMLUtilities.GetAttribute(xmlDoc, xmlNode2, "Count", out readValue2))
        this._numberOfElements = readValue2;
      // The list is replaced rather than cleared, so a reference obtained earlier from PathObjects
      // still holds the old entries.
      this._pathObjects = new List<IPathObject>();
      // GetElementsByTagName searches all descendants of Path, not only its direct children.
      foreach (XmlNode elementsByTagName in xmlNode2.GetElementsByTagName("PathObject"))
      {
        XmlElement xmlParent2 = (XmlElement) elementsByTagName;
        if (xmlParent2 != null)
        {
          XMLUtilities.GetAttribute(xmlDoc, xmlParent2, "Type", out readValue1);
          IPathObject pathObject = (IPathObject) null;
          // Fresh arrays are created for each PathObject, so values read for one entry are not
          // carried into the next.
          double[] xyz = new double[3];
          double[] vector = new double[3];
          XmlElement xmlNode3 = XMLUtilities.GetElement(xmlDoc, (XmlNode) xmlParent2, "Position");
          // Enum.Parse is case-sensitive and throws if the Type text is not an ePathType name.
          switch ((ePathType) Enum.Parse(typeof (ePathType), readValue1))
          {
            case ePathType.Move:
              XMLUtilities.GetAttribute(xmlDoc, xmlNode3, "XYZ", ref xyz, 3);
              pathObject = (IPathObject) new PathMove(xyz);
              break;
            case ePathType.Probe:
              XMLUtilities.GetAttribute(xmlDoc, xmlNode3, "XYZ", ref xyz, 3);
              XMLUtilities.GetAttribute(xmlDoc, xmlNode3, "IJK", ref vector, 3);
              pathObject = (IPathObject) new PathProbe(xyz, vector);
              break;
            case ePathType.Rotate:
              // Rotate angles are read into the same vector buffer that probes use for IJK.
              XMLUtilities.GetAttribute(xmlDoc, xmlNode3, "ABC", ref vector, 3);
              pathObject = (IPathObject) new PathRotate(vector);
              break;
          }
          // ID and Motion are optional attributes applied after the object is built. Motion must
          // parse as an eMotionType name, or Enum.Parse throws.
          if (XMLUtilities.GetAttribute(xmlDoc, xmlParent2, "ID", out readValue1))
            pathObject.ID = readValue1;
          if (XMLUtilities.GetAttribute(xmlDoc, xmlParent2, "Motion", out readValue1))
            pathObject.MotionType = (eMotionType) Enum.Parse(typeof (eMotionType), readValue1);
          this._pathObjects.Add(pathObject);
        }
      }
    }
  }
}
