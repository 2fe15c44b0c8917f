<?xml version="1.0" encoding="utf-8"?>
<!-- Turns a command's DITA task page into the HTML page of the help viewer. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" />
  <xsl:template match="/task">
    <html>
      <head>
        <link rel="stylesheet" type="text/css" href="commonltr.css" />
        <title><xsl:value-of select="title" /></title>
      </head>
      <body>
        <h1><xsl:value-of select="title" /></h1>
        <p><xsl:apply-templates select="shortdesc" /></p>
        <xsl:apply-templates select="taskbody" />
      </body>
    </html>
  </xsl:template>
  <xsl:template match="steps|ol">
    <ol><xsl:apply-templates /></ol>
  </xsl:template>
  <xsl:template match="ul">
    <ul><xsl:apply-templates /></ul>
  </xsl:template>
  <xsl:template match="step|li">
    <li><xsl:apply-templates /></li>
  </xsl:template>
  <xsl:template match="context|result">
    <div><xsl:apply-templates /></div>
  </xsl:template>
  <xsl:template match="p">
    <p><xsl:apply-templates /></p>
  </xsl:template>
  <xsl:template match="userinput|b">
    <b><xsl:apply-templates /></b>
  </xsl:template>
  <xsl:template match="image">
    <img src="{@href}" />
  </xsl:template>
</xsl:stylesheet>
