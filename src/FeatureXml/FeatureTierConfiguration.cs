using System;

namespace rexsvcadmin.FeatureXml
{
  [System.Serializable]
  [System.Diagnostics.DebuggerStepThrough]
  [System.ComponentModel.DesignerCategory("code")]
  [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
  public class FeatureTierConfiguration
  {
    private string datasetfileField;

    private string basedatastorageurlField;

    private string basedatastoragepathField;

    private ApplicationServerAddress applicationserverField;

    private DataServerAddress dataserverField;

    private SmtpConfiguration smtpField;

    private SmsService[] textmessageservicesField;

    private Cluster[] clustersField;

    private Adaptor[] adaptorsField;

    private Feature[] featuresField;

    public FeatureTierConfiguration()
    {
      this.datasetfileField = "featuretierdata.db";
      this.basedatastorageurlField = "rexdts://host.domain/";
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
    public string basedatastorageurl
    {
      get
      {
        return this.basedatastorageurlField;
      }
      set
      {
        this.basedatastorageurlField = value;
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

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public DataServerAddress dataserver
    {
      get
      {
        return this.dataserverField;
      }
      set
      {
        this.dataserverField = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public SmtpConfiguration smtp
    {
      get
      {
        return this.smtpField;
      }
      set
      {
        this.smtpField = value;
      }
    }

    [System.Xml.Serialization.XmlArrayItemAttribute("service", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
    [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public SmsService[] textmessageservices
    {
      get
      {
        return this.textmessageservicesField;
      }
      set
      {
        this.textmessageservicesField = value;
      }
    }

    [System.Xml.Serialization.XmlArrayItemAttribute("cluster", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
    [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public Cluster[] clusters
    {
      get
      {
        return this.clustersField;
      }
      set
      {
        this.clustersField = value;
      }
    }

    [System.Xml.Serialization.XmlArrayItemAttribute("adaptor", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
    [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public Adaptor[] adaptors
    {
      get
      {
        return this.adaptorsField;
      }
      set
      {
        this.adaptorsField = value;
      }
    }

    [System.Xml.Serialization.XmlArrayItemAttribute("feature", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
    [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public Feature[] features
    {
      get
      {
        return this.featuresField;
      }
      set
      {
        this.featuresField = value;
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

  [System.Serializable]
  [System.Diagnostics.DebuggerStepThrough]
  [System.ComponentModel.DesignerCategory("code")]
  [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
  public class Feature
  {
    private string nameField;

    private string maxinstancecountField;

    private string adaptorField;

    public Feature()
    {
      this.nameField = "MZ";
      this.maxinstancecountField = "10000";
      this.adaptorField = "mz";
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string name
    {
      get
      {
        return this.nameField;
      }
      set
      {
        this.nameField = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string maxinstancecount
    {
      get
      {
        return this.maxinstancecountField;
      }
      set
      {
        this.maxinstancecountField = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string adaptor
    {
      get
      {
        return this.adaptorField;
      }
      set
      {
        this.adaptorField = value;
      }
    }
  }

  [System.Serializable]
  [System.Diagnostics.DebuggerStepThrough]
  [System.ComponentModel.DesignerCategory("code")]
  [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
  public class Adaptor
  {
    private string nameField;

    private string libraryField;

    private string typeField;

    private string[] parametersField;

    private string[] implementedcategoriesField;

    public Adaptor()
    {
      this.nameField = "mz";
      this.libraryField = "mzadaptor.dll";
      this.typeField = "mzadaptor";
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string name
    {
      get
      {
        return this.nameField;
      }
      set
      {
        this.nameField = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string library
    {
      get
      {
        return this.libraryField;
      }
      set
      {
        this.libraryField = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string type
    {
      get
      {
        return this.typeField;
      }
      set
      {
        this.typeField = value;
      }
    }

    [System.Xml.Serialization.XmlArrayItemAttribute("parameter", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
    [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string[] parameters
    {
      get
      {
        return this.parametersField;
      }
      set
      {
        this.parametersField = value;
      }
    }

    [System.Xml.Serialization.XmlArrayItemAttribute("implementedcategory", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
    [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string[] implementedcategories
    {
      get
      {
        return this.implementedcategoriesField;
      }
      set
      {
        this.implementedcategoriesField = value;
      }
    }
  }

  [System.Serializable]
  [System.Diagnostics.DebuggerStepThrough]
  [System.ComponentModel.DesignerCategory("code")]
  [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
  public class Cluster
  {
    private string nameField;

    private string[] parametersField;

    public Cluster()
    {
      this.nameField = "anonymous";
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string name
    {
      get
      {
        return this.nameField;
      }
      set
      {
        this.nameField = value;
      }
    }

    [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlArrayItemAttribute("parameter", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
    public string[] parameters
    {
      get
      {
        return this.parametersField;
      }
      set
      {
        this.parametersField = value;
      }
    }
  }
}
