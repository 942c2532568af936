<?xml version="1.0" encoding="UTF-8"?>
<!-- Statistics file (XmlOutputData's ExecutionTransaction) to AQDEF: the part (K1001), then per
     reported dimension (DimensionCmd) its characteristic fields and its measured value (K0001). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="text" encoding="UTF-8" />
  <xsl:template match="/ExecutionTransaction">
    <xsl:value-of select="concat('K0100 ', count(//DimensionCmd), '&#10;')" />
    <xsl:value-of select="concat('K1001 ', PartData/@PartName, '&#10;')" />
    <xsl:for-each select="//DimensionCmd">
      <xsl:variable name="i" select="position()" />
      <xsl:value-of select="concat('K2001/', $i, ' ', @DimensionID, '&#10;')" />
      <xsl:value-of select="concat('K2002/', $i, ' ', @Axis, '&#10;')" />
      <xsl:value-of select="concat('K2101/', $i, ' ', @Nominal, '&#10;')" />
      <xsl:value-of select="concat('K2112/', $i, ' ', @MinusTol, '&#10;')" />
      <xsl:value-of select="concat('K2113/', $i, ' ', @PlusTol, '&#10;')" />
    </xsl:for-each>
    <xsl:for-each select="//DimensionCmd">
      <xsl:value-of select="concat('K0001/', position(), ' ', @Measured, '&#10;')" />
    </xsl:for-each>
    <xsl:value-of select="concat('K0004/1 ', @DateTime, '&#10;')" />
  </xsl:template>
</xsl:stylesheet>
