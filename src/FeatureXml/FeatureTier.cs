namespace rexsvcadmin.FeatureXml
{
  using System;
  using System.Xml.Serialization;

  [System.Serializable]
  [System.Diagnostics.DebuggerStepThrough]
  [System.ComponentModel.DesignerCategory("code")]
  [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
  [XmlRoot("configuration", Namespace="", IsNullable=false)]
  public class FeatureTier{
    private FeatureTierConfiguration featuretierField;

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public FeatureTierConfiguration featuretier
    {
      get
      {
        return this.featuretierField;
      }
      set
      {
        this.featuretierField = value;
      }
    }
  }
}
