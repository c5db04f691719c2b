namespace rexsvcadmin.DataXml
{
  using System;
  using System.Xml.Serialization;

  [System.Serializable]
  [System.Diagnostics.DebuggerStepThrough]
  [System.ComponentModel.DesignerCategory("code")]
  [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
  [XmlRoot("configuration", Namespace="", IsNullable=false)]
  public class DataTier{
    private DataTierConfiguration datatierField;

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public DataTierConfiguration datatier
    {
      get
      {
        return this.datatierField;
      }
      set
      {
        this.datatierField = value;
      }
    }
  }

}
