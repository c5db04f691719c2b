namespace rexsvcadmin.AppXml
{
  using System;
  using System.Xml.Serialization;

  [System.Serializable]
  [System.Diagnostics.DebuggerStepThrough]
  [System.ComponentModel.DesignerCategory("code")]
  [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
  [XmlRoot("configuration", Namespace="", IsNullable=false)]
  public class ApplicationService{
    private ApplicationServiceConfiguration applicationserviceField;

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public ApplicationServiceConfiguration applicationservice
    {
      get
      {
        return this.applicationserviceField;
      }
      set
      {
        this.applicationserviceField = value;
      }
    }
  }

}
