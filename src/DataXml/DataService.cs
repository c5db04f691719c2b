namespace rexsvcadmin.DataXml
{
  using System;
  using System.Xml.Serialization;

  [System.Serializable]
  [System.Diagnostics.DebuggerStepThrough]
  [System.ComponentModel.DesignerCategory("code")]
  [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
  [XmlRoot("configuration", Namespace="", IsNullable=false)]
  public class DataService{
    private DataServiceConfiguration dataserviceField;

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public DataServiceConfiguration dataservice
    {
      get
      {
        return this.dataserviceField;
      }
      set
      {
        this.dataserviceField = value;
      }
    }
  }

}
