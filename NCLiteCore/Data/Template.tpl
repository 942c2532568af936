<?xml version="1.0" encoding="utf-8"?>
<!-- Report template (ReportManager.LoadTemplate): one FEATURE per feature kind, by the type names
     of NCLiteCore.Constant. -->
<Template>
  <FEATURE Type="CIR" />
  <FEATURE Type="CONE" />
  <FEATURE Type="CORNER" />
  <FEATURE Type="CYN" />
  <FEATURE Type="LIN" />
  <FEATURE Type="PLN" />
  <FEATURE Type="POCKET" />
  <FEATURE Type="PNT" />
  <FEATURE Type="SPH" />
  <FEATURE Type="WEB" />
  <FEATURE Type="KEYWAY" />
  <FEATURE Type="KEY" />
  <FEATURE Type="FLAT" />
  <FEATURE Type="Angle between;" />
  <FEATURE Type="Distance between;" />
</Template>
