using System;

namespace rexsvcadmin.FeatureXml
{
  [System.Serializable]
  [System.Diagnostics.DebuggerStepThrough]
  [System.ComponentModel.DesignerCategory("code")]
  [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
  public class FeatureServiceConfiguration
  {
    private string networkinterfaceField;

    private string portField;

    private string featuretierinstanceField;

    private string singlethreadedField;

    private string targetthreadcountField;

    private string maxthreadcountField;

    private string threadnameField;

    private string threadidletimeoutmsField;

    public FeatureServiceConfiguration()
    {
      this.networkinterfaceField = "0.0.0.0";
      this.portField = "5005";
      this.featuretierinstanceField = "featuretier";
      this.singlethreadedField = "0";
      this.targetthreadcountField = "5";
      this.maxthreadcountField = "30";
      this.threadnameField = "Feature Server (RCF)";
      this.threadidletimeoutmsField = "30000";
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string networkinterface
    {
      get
      {
        return this.networkinterfaceField;
      }
      set
      {
        this.networkinterfaceField = value;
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
    public string featuretierinstance
    {
      get
      {
        return this.featuretierinstanceField;
      }
      set
      {
        this.featuretierinstanceField = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string singlethreaded
    {
      get
      {
        return this.singlethreadedField;
      }
      set
      {
        this.singlethreadedField = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string targetthreadcount
    {
      get
      {
        return this.targetthreadcountField;
      }
      set
      {
        this.targetthreadcountField = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string maxthreadcount
    {
      get
      {
        return this.maxthreadcountField;
      }
      set
      {
        this.maxthreadcountField = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string threadname
    {
      get
      {
        return this.threadnameField;
      }
      set
      {
        this.threadnameField = value;
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string threadidletimeoutms
    {
      get
      {
        return this.threadidletimeoutmsField;
      }
      set
      {
        this.threadidletimeoutmsField = value;
      }
    }
  }
}
