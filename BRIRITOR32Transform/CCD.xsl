<?xml version="1.0" encoding="UTF-8"?>
<!-- Renders a CCD (HL7 CDA) document as HTML: the patient, the document's date and each section's title and text. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:n1="urn:hl7-org:v3" exclude-result-prefixes="n1">
  <xsl:output method="html" indent="yes" encoding="UTF-8"/>
  <xsl:template match="/">
    <xsl:variable name="patientRole" select="n1:ClinicalDocument/n1:recordTarget/n1:patientRole"/>
    <html>
      <head><title><xsl:value-of select="n1:ClinicalDocument/n1:title"/></title></head>
      <body>
        <h1><xsl:value-of select="n1:ClinicalDocument/n1:title"/></h1>
        <p>Patient: <xsl:for-each select="$patientRole/n1:patient/n1:name/*"><xsl:value-of select="."/><xsl:text> </xsl:text></xsl:for-each>
          (ID <xsl:value-of select="$patientRole/n1:id/@extension"/>)</p>
        <p>Date: <xsl:value-of select="n1:ClinicalDocument/n1:effectiveTime/@value"/></p>
        <xsl:for-each select="n1:ClinicalDocument/n1:component/n1:structuredBody/n1:component/n1:section">
          <h2><xsl:value-of select="n1:title"/></h2>
          <p><xsl:value-of select="n1:text"/></p>
        </xsl:for-each>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
