<?xml version="1.0" encoding="UTF-8"?>
<!-- Statistics file (XmlOutputData's ExecutionTransaction) to CSV: a header line, then one line per
     reported dimension (DimensionCmd). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="text" encoding="UTF-8" />
  <xsl:template match="/ExecutionTransaction">
    <xsl:text>DateTime,Part,Dimension,Axis,Nominal,Measured,PlusTol,MinusTol&#10;</xsl:text>
    <xsl:variable name="time" select="@DateTime" />
    <xsl:variable name="part" select="PartData/@PartName" />
    <xsl:for-each select="//DimensionCmd">
      <xsl:value-of select="concat($time, ',', $part, ',', @DimensionID, ',', @Axis, ',', @Nominal, ',', @Measured, ',', @PlusTol, ',', @MinusTol)" />
      <xsl:text>&#10;</xsl:text>
    </xsl:for-each>
  </xsl:template>
</xsl:stylesheet>
