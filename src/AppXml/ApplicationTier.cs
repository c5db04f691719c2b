namespace rexsvcadmin.AppXml
{
  using System;
  using System.Xml.Serialization;

  [System.Serializable]
  [System.Diagnostics.DebuggerStepThrough]
  [System.ComponentModel.DesignerCategory("code")]
  [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
  [XmlRoot("configuration", Namespace="", IsNullable=false)]
  public class ApplicationTier{
    private ApplicationTierConfiguration applicationtierField;

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public ApplicationTierConfiguration applicationtier
    {
      get
      {
        return this.applicationtierField;
      }
      set
      {
        this.applicationtierField = value;
      }
    }
  }

}
