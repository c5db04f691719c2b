using System;

namespace rexsvcadmin.AppXml
{
  [System.Serializable]
  [System.Diagnostics.DebuggerStepThrough]
  [System.ComponentModel.DesignerCategory("code")]
  [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
  public class ApplicationServiceConfiguration
  {
    private string networkinterfaceField;

    private string portField;

    private string applicationtierinstanceField;

    private string singlethreadedField;

    private string targetthreadcountField;

    private string maxthreadcountField;

    private string threadnameField;

    private string threadidletimeoutmsField;

    private string licenseField;

    public ApplicationServiceConfiguration()
    {
      this.networkinterfaceField = "0.0.0.0";
      this.portField = "5007";
      this.applicationtierinstanceField = "applicationtier";
      this.singlethreadedField = "0";
      this.targetthreadcountField = "5";
      this.maxthreadcountField = "30";
      this.threadnameField = "Application Server (RCF)";
      this.threadidletimeoutmsField = "30000";
      this.licenseField = "corporate";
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
    public string applicationtierinstance
    {
      get
      {
        return this.applicationtierinstanceField;
      }
      set
      {
        this.applicationtierinstanceField = value;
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

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string license
    {
      get
      {
        return this.licenseField;
      }
      set
      {
        this.licenseField = value;
      }
    }
  }
}
