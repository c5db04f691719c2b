using System;

namespace rexsvcadmin.AppXml
{
  [System.Serializable]
  [System.Diagnostics.DebuggerStepThrough]
  [System.ComponentModel.DesignerCategory("code")]
  [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
  public class ApplicationTierConfiguration
  {
    private string datasetfileField;

    private string updatefeatureserversdelayField;

    private Authenticator[] authenticatorsField;

    private FeatureServerAddress[] featureserversField;

    public ApplicationTierConfiguration()
    {
      this.datasetfileField = "appdata.db";
      this.updatefeatureserversdelayField = "10";
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string datasetfile
    {
      get
      {
        return this.datasetfileField;
      }
      set
      {
        this.datasetfileField = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string updatefeatureserversdelay
    {
      get
      {
        return this.updatefeatureserversdelayField;
      }
      set
      {
        this.updatefeatureserversdelayField = value;
      }
    }

    [System.Xml.Serialization.XmlArrayItemAttribute("authenticator", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
    [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public Authenticator[] authenticators
    {
      get
      {
        return this.authenticatorsField;
      }
      set
      {
        this.authenticatorsField = value;
      }
    }

    [System.Xml.Serialization.XmlArrayItemAttribute("featureserver", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
    [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public FeatureServerAddress[] featureservers
    {
      get
      {
        return this.featureserversField;
      }
      set
      {
        this.featureserversField = value;
      }
    }
  }
}
