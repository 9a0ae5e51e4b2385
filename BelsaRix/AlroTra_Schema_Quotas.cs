using System;
using System.Web;


/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public partial class quotes {
    
    private quote[] quoteField;
    
    private logEntry[] logField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("quote", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public quote[] quote {
        get {
            return this.quoteField;
        }
        set {
            this.quoteField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
    public logEntry[] log {
        get {
            return this.logField;
        }
        set {
            this.logField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class quote {
    
    private string quoteIdField;
    
    private string quoteNoField;
    
    private string shortUrlField;
    
    private string nameField;
    
    private string statusField;
    
    private System.DateTime lastModifiedField;
    
    private bool lastModifiedFieldSpecified;
    
    private System.DateTime validUntilField;
    
    private bool validUntilFieldSpecified;
    
    private string organisationField;
    
    private string personField;
    
    private int itemCountField;
    
    private bool itemCountFieldSpecified;
    
    private string documentUrlField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string quoteId {
        get {
            return this.quoteIdField;
        }
        set {
            this.quoteIdField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string quoteNo {
        get {
            return this.quoteNoField;
        }
        set {
            this.quoteNoField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string shortUrl {
        get {
            return this.shortUrlField;
        }
        set {
            this.shortUrlField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string status {
        get {
            return this.statusField;
        }
        set {
            this.statusField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public System.DateTime lastModified {
        get {
            return this.lastModifiedField;
        }
        set {
            this.lastModifiedField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool lastModifiedSpecified {
        get {
            return this.lastModifiedFieldSpecified;
        }
        set {
            this.lastModifiedFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public System.DateTime validUntil {
        get {
            return this.validUntilField;
        }
        set {
            this.validUntilField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool validUntilSpecified {
        get {
            return this.validUntilFieldSpecified;
        }
        set {
            this.validUntilFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string organisation {
        get {
            return this.organisationField;
        }
        set {
            this.organisationField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string person {
        get {
            return this.personField;
        }
        set {
            this.personField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public int itemCount {
        get {
            return this.itemCountField;
        }
        set {
            this.itemCountField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool itemCountSpecified {
        get {
            return this.itemCountFieldSpecified;
        }
        set {
            this.itemCountFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string documentUrl {
        get {
            return this.documentUrlField;
        }
        set {
            this.documentUrlField = value;
        }
    }
}

namespace BelsaRix.Schema
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class quotas {
    }
}

namespace BelsaRix
{
    public class Quota : API_Object
    {
        public Quota()
        {
        }

        public bool Check()
        {
            if (!IsOK())
            {
                return false;
            }
            if(GetXMLObject() == null)
            {
                return false;
            }
            return true;
        }

        protected override Type Get_API_Class()
        {
            return typeof(BelsaRix.Schema.quotas);
        }

        protected override string GetURLPart()
        {
            return "info/quota?";
        }
    }
}
