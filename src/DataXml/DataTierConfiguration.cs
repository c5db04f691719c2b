using System;

namespace rexsvcadmin.DataXml
{
  [System.Serializable]
  [System.Diagnostics.DebuggerStepThrough]
  [System.ComponentModel.DesignerCategory("code")]
  [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
  public class DataTierConfiguration
  {
    private string datasetfileField;

    private string basedatastoragepathField;

    private ApplicationServerAddress applicationserverField;

    public DataTierConfiguration()
    {
      this.datasetfileField = "datatierdata.db";
      this.basedatastoragepathField = @"sessions";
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
    public string basedatastoragepath
    {
      get
      {
        return this.basedatastoragepathField;
      }
      set
      {
        this.basedatastoragepathField = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public ApplicationServerAddress applicationserver
    {
      get
      {
        return this.applicationserverField;
      }
      set
      {
        this.applicationserverField = value;
      }
    }
  }

  [System.Serializable]
  [System.Diagnostics.DebuggerStepThrough]
  [System.ComponentModel.DesignerCategory("code")]
  [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
  public class ApplicationServerAddress
  {
    private string addressField;

    private string portField;

    private int secureField;

    public ApplicationServerAddress()
    {
      this.addressField = "localhost";
      this.portField = "5007";
      this.secureField = 1;
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string address
    {
      get
      {
        return this.addressField;
      }
      set
      {
        this.addressField = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string port
    {
      get
      {
        return this.portField;
      }
      set
      {
        this.portField = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public int secure
    {
      get
      {
        return this.secureField;
      }
      set
      {
        this.secureField = value;
      }
    }
  }
}
