using System;
using BelsaRix;


/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.opentrans.org/XMLSchema/2.1")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.opentrans.org/XMLSchema/2.1", IsNullable=false)]
public partial class RA_INVOICE_LIST {
    
    private RA_INVOICE_LIST_ITEM[] rA_INVOICE_LIST_ITEMField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("RA_INVOICE_LIST_ITEM")]
    public RA_INVOICE_LIST_ITEM[] RA_INVOICE_LIST_ITEM {
        get {
            return this.rA_INVOICE_LIST_ITEMField;
        }
        set {
            this.rA_INVOICE_LIST_ITEMField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.opentrans.org/XMLSchema/2.1")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.opentrans.org/XMLSchema/2.1", IsNullable=false)]
public partial class RECEIPTACKNOWLEDGEMENT_ITEM_LIST {
    
    private RECEIPTACKNOWLEDGEMENT_ITEM[] rECEIPTACKNOWLEDGEMENT_ITEMField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("RECEIPTACKNOWLEDGEMENT_ITEM")]
    public RECEIPTACKNOWLEDGEMENT_ITEM[] RECEIPTACKNOWLEDGEMENT_ITEM {
        get {
            return this.rECEIPTACKNOWLEDGEMENT_ITEMField;
        }
        set {
            this.rECEIPTACKNOWLEDGEMENT_ITEMField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.opentrans.org/XMLSchema/2.1")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.opentrans.org/XMLSchema/2.1", IsNullable=false)]
public partial class REMITTANCEADVICE_ITEM_LIST {
    
    private REMITTANCEADVICE_ITEM[] rEMITTANCEADVICE_ITEMField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("REMITTANCEADVICE_ITEM")]
    public REMITTANCEADVICE_ITEM[] REMITTANCEADVICE_ITEM {
        get {
            return this.rEMITTANCEADVICE_ITEMField;
        }
        set {
            this.rEMITTANCEADVICE_ITEMField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.opentrans.org/XMLSchema/2.1")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.opentrans.org/XMLSchema/2.1", IsNullable=false)]
public partial class RFQ_ITEM_LIST {
    
    private RFQ_ITEM[] rFQ_ITEMField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("RFQ_ITEM")]
    public RFQ_ITEM[] RFQ_ITEM {
        get {
            return this.rFQ_ITEMField;
        }
        set {
            this.rFQ_ITEMField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.opentrans.org/XMLSchema/2.1")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.opentrans.org/XMLSchema/2.1", IsNullable=false)]
public partial class SUB_PACKAGES {
    
    private PACKAGE[] pACKAGEField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("PACKAGE")]
    public PACKAGE[] PACKAGE {
        get {
            return this.pACKAGEField;
        }
        set {
            this.pACKAGEField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.opentrans.org/XMLSchema/2.1")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.opentrans.org/XMLSchema/2.1", IsNullable=false)]
public partial class TOTAL_TAX {
    
    private TAX_DETAILS_FIX[] tAX_DETAILS_FIXField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("TAX_DETAILS_FIX")]
    public TAX_DETAILS_FIX[] TAX_DETAILS_FIX {
        get {
            return this.tAX_DETAILS_FIXField;
        }
        set {
            this.tAX_DETAILS_FIXField = value;
        }
    }
}
