<?xml version="1.0"?>
<!-- Stand-in for Silverlight's markup compiler: writes a page's partial class, with a field for each x:Name. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:x="http://schemas.microsoft.com/winfx/2006/xaml">
  <xsl:output method="text" />
  <xsl:template match="/*">
    <xsl:variable name="class" select="substring-after(@x:Class, '.')" />using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Charting;

namespace <xsl:value-of select="substring-before(@x:Class, '.')" />
{
    partial class <xsl:value-of select="$class" />
    {
<xsl:for-each select="//*[@x:Name]">        internal <xsl:value-of select="concat(local-name(), ' ', @x:Name)" />;
</xsl:for-each>
        public void InitializeComponent()
        {
            Application.LoadComponent(this, new System.Uri("<xsl:value-of select="$class" />.xaml", System.UriKind.Relative));
<xsl:for-each select="//*[@x:Name]">            this.<xsl:value-of select="@x:Name" /> = (<xsl:value-of select="local-name()" />)this.FindName("<xsl:value-of select="@x:Name" />");
</xsl:for-each>        }
    }
}
</xsl:template>
</xsl:stylesheet>
