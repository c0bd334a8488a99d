<?xml version="1.0" encoding="UTF-8"?>
<!-- Renders a CCR document as HTML: the patient, the document's date and each section of its body with its text. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:ccr="urn:astm-org:CCR" exclude-result-prefixes="ccr">
  <xsl:output method="html" indent="yes" encoding="UTF-8"/>
  <xsl:template match="/">
    <xsl:variable name="patientId" select="ccr:ContinuityOfCareRecord/ccr:Patient/ccr:ActorID"/>
    <xsl:variable name="patient" select="ccr:ContinuityOfCareRecord/ccr:Actors/ccr:Actor[ccr:ActorObjectID = $patientId]/ccr:Person/ccr:Name"/>
    <html>
      <head><title>Continuity of Care Record</title></head>
      <body>
        <h1>Continuity of Care Record</h1>
        <p>Patient: <xsl:for-each select="$patient//ccr:Given | $patient//ccr:Family"><xsl:value-of select="."/><xsl:text> </xsl:text></xsl:for-each>
          (ID <xsl:value-of select="$patientId"/>)</p>
        <p>Date: <xsl:value-of select="ccr:ContinuityOfCareRecord/ccr:DateTime/ccr:ExactDateTime"/></p>
        <xsl:for-each select="ccr:ContinuityOfCareRecord/ccr:Body/*">
          <h2><xsl:value-of select="local-name()"/></h2>
          <xsl:for-each select="*">
            <p><xsl:value-of select="normalize-space(.)"/></p>
          </xsl:for-each>
        </xsl:for-each>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
