<?xml version="1.0" encoding="UTF-8"?>
<!-- Shows any XML document's own markup as readable, indented HTML. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" indent="no" encoding="UTF-8"/>
  <xsl:template match="/">
    <html>
      <head><title>XML</title></head>
      <body><pre><xsl:apply-templates select="node()"/></pre></body>
    </html>
  </xsl:template>
  <xsl:template match="*">
    <xsl:param name="indent" select="''"/>
    <xsl:value-of select="concat($indent, '&lt;', name())"/>
    <xsl:for-each select="@*">
      <xsl:value-of select="concat(' ', name(), '=&quot;', ., '&quot;')"/>
    </xsl:for-each>
    <xsl:choose>
      <xsl:when test="*">
        <xsl:text>&gt;&#10;</xsl:text>
        <xsl:apply-templates select="node()">
          <xsl:with-param name="indent" select="concat($indent, '  ')"/>
        </xsl:apply-templates>
        <xsl:value-of select="concat($indent, '&lt;/', name(), '&gt;&#10;')"/>
      </xsl:when>
      <xsl:when test="node()">
        <xsl:value-of select="concat('&gt;', normalize-space(.), '&lt;/', name(), '&gt;&#10;')"/>
      </xsl:when>
      <xsl:otherwise>
        <xsl:text>/&gt;&#10;</xsl:text>
      </xsl:otherwise>
    </xsl:choose>
  </xsl:template>
  <xsl:template match="text()">
    <xsl:param name="indent"/>
    <xsl:if test="normalize-space(.)">
      <xsl:value-of select="concat($indent, normalize-space(.), '&#10;')"/>
    </xsl:if>
  </xsl:template>
  <xsl:template match="processing-instruction()">
    <xsl:param name="indent"/>
    <xsl:value-of select="concat($indent, '&lt;?', name(), ' ', ., '?&gt;&#10;')"/>
  </xsl:template>
  <xsl:template match="comment()">
    <xsl:param name="indent"/>
    <xsl:value-of select="concat($indent, '&lt;!--', ., '--&gt;&#10;')"/>
  </xsl:template>
</xsl:stylesheet>
