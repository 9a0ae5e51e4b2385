namespace BelsaRix {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.opentrans.org/XMLSchema/2.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.opentrans.org/XMLSchema/2.1", IsNullable=false)]
    public partial class RECEIPTACKNOWLEDGEMENT_SUMMARY {

        private string tOTAL_ITEM_NUMField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string TOTAL_ITEM_NUM {
            get {
                return this.tOTAL_ITEM_NUMField;
            }
            set {
                this.tOTAL_ITEM_NUMField = value;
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
    public partial class REMITTANCEADVICE {

        private REMITTANCEADVICE_HEADER rEMITTANCEADVICE_HEADERField;

        private REMITTANCEADVICE_ITEM[] rEMITTANCEADVICE_ITEM_LISTField;

        private REMITTANCEADVICE_SUMMARY rEMITTANCEADVICE_SUMMARYField;

        private typeOPENTRANS_version versionField;

        /// <remarks/>
        public REMITTANCEADVICE_HEADER REMITTANCEADVICE_HEADER {
            get {
                return this.rEMITTANCEADVICE_HEADERField;
            }
            set {
                this.rEMITTANCEADVICE_HEADERField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("REMITTANCEADVICE_ITEM", IsNullable=false)]
        public REMITTANCEADVICE_ITEM[] REMITTANCEADVICE_ITEM_LIST {
            get {
                return this.rEMITTANCEADVICE_ITEM_LISTField;
            }
            set {
                this.rEMITTANCEADVICE_ITEM_LISTField = value;
            }
        }

        /// <remarks/>
        public REMITTANCEADVICE_SUMMARY REMITTANCEADVICE_SUMMARY {
            get {
                return this.rEMITTANCEADVICE_SUMMARYField;
            }
            set {
                this.rEMITTANCEADVICE_SUMMARYField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public typeOPENTRANS_version version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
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
    public partial class REMITTANCEADVICE_HEADER {

        private CONTROL_INFO cONTROL_INFOField;

        private REMITTANCEADVICE_INFO rEMITTANCEADVICE_INFOField;

        /// <remarks/>
        public CONTROL_INFO CONTROL_INFO {
            get {
                return this.cONTROL_INFOField;
            }
            set {
                this.cONTROL_INFOField = value;
            }
        }

        /// <remarks/>
        public REMITTANCEADVICE_INFO REMITTANCEADVICE_INFO {
            get {
                return this.rEMITTANCEADVICE_INFOField;
            }
            set {
                this.rEMITTANCEADVICE_INFOField = value;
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
    public partial class REMITTANCEADVICE_INFO {

        private string rEMITTANCEADVICE_IDField;

        private string rEMITTANCEADVICE_DATEField;

        private string rEASON_FOR_TRANSFERField;

        private REMITTANCEADVICE_TYPE rEMITTANCEADVICE_TYPEField;

        private bool rEMITTANCEADVICE_TYPEFieldSpecified;

        private LANGUAGE[] lANGUAGEField;

        private MIME_ROOT mIME_ROOTField;

        private PARTY1[] pARTIESField;

        private typePARTY_ID pAYER_IDREFField;

        private typePARTY_ID rEMITTEE_IDREFField;

        private typePARTY_ID iNVOICE_ISSUER_IDREFField;

        private typePARTY_ID iNVOICE_RECIPIENT_IDREFField;

        private DOCEXCHANGE_PARTIES_REFERENCE dOCEXCHANGE_PARTIES_REFERENCEField;

        private typePARTY_ID bUYER_IDREFField;

        private typePARTY_ID sUPPLIER_IDREFField;

        private dtCURRENCIES cURRENCYField;

        private PAYMENT pAYMENTField;

        private string pAYMENT_DATEField;

        private string tERMS_AND_CONDITIONSField;

        private ACCOUNTING_INFO aCCOUNTING_INFOField;

        private MIME_INFO1 mIME_INFOField;

        private REMARKS1[] rEMARKSField;

        private udxHEADER1 hEADER_UDXField;

        /// <remarks/>
        public string REMITTANCEADVICE_ID {
            get {
                return this.rEMITTANCEADVICE_IDField;
            }
            set {
                this.rEMITTANCEADVICE_IDField = value;
            }
        }

        /// <remarks/>
        public string REMITTANCEADVICE_DATE {
            get {
                return this.rEMITTANCEADVICE_DATEField;
            }
            set {
                this.rEMITTANCEADVICE_DATEField = value;
            }
        }

        /// <remarks/>
        public string REASON_FOR_TRANSFER {
            get {
                return this.rEASON_FOR_TRANSFERField;
            }
            set {
                this.rEASON_FOR_TRANSFERField = value;
            }
        }

        /// <remarks/>
        public REMITTANCEADVICE_TYPE REMITTANCEADVICE_TYPE {
            get {
                return this.rEMITTANCEADVICE_TYPEField;
            }
            set {
                this.rEMITTANCEADVICE_TYPEField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool REMITTANCEADVICE_TYPESpecified {
            get {
                return this.rEMITTANCEADVICE_TYPEFieldSpecified;
            }
            set {
                this.rEMITTANCEADVICE_TYPEFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LANGUAGE", Namespace="http://www.bmecat.org/bmecat/2005")]
        public LANGUAGE[] LANGUAGE {
            get {
                return this.lANGUAGEField;
            }
            set {
                this.lANGUAGEField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.bmecat.org/bmecat/2005")]
        public MIME_ROOT MIME_ROOT {
            get {
                return this.mIME_ROOTField;
            }
            set {
                this.mIME_ROOTField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("PARTY", IsNullable=false)]
        public PARTY1[] PARTIES {
            get {
                return this.pARTIESField;
            }
            set {
                this.pARTIESField = value;
            }
        }

        /// <remarks/>
        public typePARTY_ID PAYER_IDREF {
            get {
                return this.pAYER_IDREFField;
            }
            set {
                this.pAYER_IDREFField = value;
            }
        }

        /// <remarks/>
        public typePARTY_ID REMITTEE_IDREF {
            get {
                return this.rEMITTEE_IDREFField;
            }
            set {
                this.rEMITTEE_IDREFField = value;
            }
        }

        /// <remarks/>
        public typePARTY_ID INVOICE_ISSUER_IDREF {
            get {
                return this.iNVOICE_ISSUER_IDREFField;
            }
            set {
                this.iNVOICE_ISSUER_IDREFField = value;
            }
        }

        /// <remarks/>
        public typePARTY_ID INVOICE_RECIPIENT_IDREF {
            get {
                return this.iNVOICE_RECIPIENT_IDREFField;
            }
            set {
                this.iNVOICE_RECIPIENT_IDREFField = value;
            }
        }

        /// <remarks/>
        public DOCEXCHANGE_PARTIES_REFERENCE DOCEXCHANGE_PARTIES_REFERENCE {
            get {
                return this.dOCEXCHANGE_PARTIES_REFERENCEField;
            }
            set {
                this.dOCEXCHANGE_PARTIES_REFERENCEField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.bmecat.org/bmecat/2005")]
        public typePARTY_ID BUYER_IDREF {
            get {
                return this.bUYER_IDREFField;
            }
            set {
                this.bUYER_IDREFField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.bmecat.org/bmecat/2005")]
        public typePARTY_ID SUPPLIER_IDREF {
            get {
                return this.sUPPLIER_IDREFField;
            }
            set {
                this.sUPPLIER_IDREFField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.bmecat.org/bmecat/2005")]
        public dtCURRENCIES CURRENCY {
            get {
                return this.cURRENCYField;
            }
            set {
                this.cURRENCYField = value;
            }
        }

        /// <remarks/>
        public PAYMENT PAYMENT {
            get {
                return this.pAYMENTField;
            }
            set {
                this.pAYMENTField = value;
            }
        }

        /// <remarks/>
        public string PAYMENT_DATE {
            get {
                return this.pAYMENT_DATEField;
            }
            set {
                this.pAYMENT_DATEField = value;
            }
        }

        /// <remarks/>
        public string TERMS_AND_CONDITIONS {
            get {
                return this.tERMS_AND_CONDITIONSField;
            }
            set {
                this.tERMS_AND_CONDITIONSField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.bmecat.org/bmecat/2005")]
        public ACCOUNTING_INFO ACCOUNTING_INFO {
            get {
                return this.aCCOUNTING_INFOField;
            }
            set {
                this.aCCOUNTING_INFOField = value;
            }
        }

        /// <remarks/>
        public MIME_INFO1 MIME_INFO {
            get {
                return this.mIME_INFOField;
            }
            set {
                this.mIME_INFOField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("REMARKS")]
        public REMARKS1[] REMARKS {
            get {
                return this.rEMARKSField;
            }
            set {
                this.rEMARKSField = value;
            }
        }

        /// <remarks/>
        public udxHEADER1 HEADER_UDX {
            get {
                return this.hEADER_UDXField;
            }
            set {
                this.hEADER_UDXField = value;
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
    public partial class REMITTANCEADVICE_ITEM {

        private string lINE_ITEM_IDField;

        private typePARTY_ID iNVOICE_ISSUER_IDREFField;

        private typePARTY_ID iNVOICE_RECIPIENT_IDREFField;

        private RA_INVOICE_LIST_ITEM[] rA_INVOICE_LISTField;

        private string tOTAL_ITEM_NUMField;

        private decimal tOTAL_AMOUNTField;

        private decimal oRIGINAL_SUMMARY_AMOUNTField;

        private bool oRIGINAL_SUMMARY_AMOUNTFieldSpecified;

        private MIME_INFO1 mIME_INFOField;

        private REMARKS1[] rEMARKSField;

        private udxITEM iTEM_UDXField;

        /// <remarks/>
        public string LINE_ITEM_ID {
            get {
                return this.lINE_ITEM_IDField;
            }
            set {
                this.lINE_ITEM_IDField = value;
            }
        }

        /// <remarks/>
        public typePARTY_ID INVOICE_ISSUER_IDREF {
            get {
                return this.iNVOICE_ISSUER_IDREFField;
            }
            set {
                this.iNVOICE_ISSUER_IDREFField = value;
            }
        }

        /// <remarks/>
        public typePARTY_ID INVOICE_RECIPIENT_IDREF {
            get {
                return this.iNVOICE_RECIPIENT_IDREFField;
            }
            set {
                this.iNVOICE_RECIPIENT_IDREFField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("RA_INVOICE_LIST_ITEM", IsNullable=false)]
        public RA_INVOICE_LIST_ITEM[] RA_INVOICE_LIST {
            get {
                return this.rA_INVOICE_LISTField;
            }
            set {
                this.rA_INVOICE_LISTField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string TOTAL_ITEM_NUM {
            get {
                return this.tOTAL_ITEM_NUMField;
            }
            set {
                this.tOTAL_ITEM_NUMField = value;
            }
        }

        /// <remarks/>
        public decimal TOTAL_AMOUNT {
            get {
                return this.tOTAL_AMOUNTField;
            }
            set {
                this.tOTAL_AMOUNTField = value;
            }
        }

        /// <remarks/>
        public decimal ORIGINAL_SUMMARY_AMOUNT {
            get {
                return this.oRIGINAL_SUMMARY_AMOUNTField;
            }
            set {
                this.oRIGINAL_SUMMARY_AMOUNTField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ORIGINAL_SUMMARY_AMOUNTSpecified {
            get {
                return this.oRIGINAL_SUMMARY_AMOUNTFieldSpecified;
            }
            set {
                this.oRIGINAL_SUMMARY_AMOUNTFieldSpecified = value;
            }
        }

        /// <remarks/>
        public MIME_INFO1 MIME_INFO {
            get {
                return this.mIME_INFOField;
            }
            set {
                this.mIME_INFOField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("REMARKS")]
        public REMARKS1[] REMARKS {
            get {
                return this.rEMARKSField;
            }
            set {
                this.rEMARKSField = value;
            }
        }

        /// <remarks/>
        public udxITEM ITEM_UDX {
            get {
                return this.iTEM_UDXField;
            }
            set {
                this.iTEM_UDXField = value;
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
    public partial class RA_INVOICE_LIST_ITEM {

        private INVOICE_REFERENCE iNVOICE_REFERENCEField;

        private ORIGINAL_INVOICE_SUMMARY oRIGINAL_INVOICE_SUMMARYField;

        private INVOICE_ADJUSTMENT iNVOICE_ADJUSTMENTField;

        /// <remarks/>
        public INVOICE_REFERENCE INVOICE_REFERENCE {
            get {
                return this.iNVOICE_REFERENCEField;
            }
            set {
                this.iNVOICE_REFERENCEField = value;
            }
        }

        /// <remarks/>
        public ORIGINAL_INVOICE_SUMMARY ORIGINAL_INVOICE_SUMMARY {
            get {
                return this.oRIGINAL_INVOICE_SUMMARYField;
            }
            set {
                this.oRIGINAL_INVOICE_SUMMARYField = value;
            }
        }

        /// <remarks/>
        public INVOICE_ADJUSTMENT INVOICE_ADJUSTMENT {
            get {
                return this.iNVOICE_ADJUSTMENTField;
            }
            set {
                this.iNVOICE_ADJUSTMENTField = value;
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
    public partial class ORIGINAL_INVOICE_SUMMARY {

        private decimal nET_VALUE_GOODSField;

        private TAX_DETAILS_FIX[] tOTAL_TAXField;

        private decimal tOTAL_AMOUNTField;

        /// <remarks/>
        public decimal NET_VALUE_GOODS {
            get {
                return this.nET_VALUE_GOODSField;
            }
            set {
                this.nET_VALUE_GOODSField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("TAX_DETAILS_FIX", IsNullable=false)]
        public TAX_DETAILS_FIX[] TOTAL_TAX {
            get {
                return this.tOTAL_TAXField;
            }
            set {
                this.tOTAL_TAXField = value;
            }
        }

        /// <remarks/>
        public decimal TOTAL_AMOUNT {
            get {
                return this.tOTAL_AMOUNTField;
            }
            set {
                this.tOTAL_AMOUNTField = value;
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
    public partial class INVOICE_ADJUSTMENT {

        private ADJUSTED_INVOICE_SUMMARY aDJUSTED_INVOICE_SUMMARYField;

        private dtMLSTRING[] aDJUSTMENT_REASON_DESCRField;

        private string aDJUSTMENT_REASON_CODEField;

        /// <remarks/>
        public ADJUSTED_INVOICE_SUMMARY ADJUSTED_INVOICE_SUMMARY {
            get {
                return this.aDJUSTED_INVOICE_SUMMARYField;
            }
            set {
                this.aDJUSTED_INVOICE_SUMMARYField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ADJUSTMENT_REASON_DESCR")]
        public dtMLSTRING[] ADJUSTMENT_REASON_DESCR {
            get {
                return this.aDJUSTMENT_REASON_DESCRField;
            }
            set {
                this.aDJUSTMENT_REASON_DESCRField = value;
            }
        }

        /// <remarks/>
        public string ADJUSTMENT_REASON_CODE {
            get {
                return this.aDJUSTMENT_REASON_CODEField;
            }
            set {
                this.aDJUSTMENT_REASON_CODEField = value;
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
    public partial class ADJUSTED_INVOICE_SUMMARY {

        private decimal nET_VALUE_GOODSField;

        private TAX_DETAILS_FIX[] tOTAL_TAXField;

        private decimal tOTAL_AMOUNTField;

        /// <remarks/>
        public decimal NET_VALUE_GOODS {
            get {
                return this.nET_VALUE_GOODSField;
            }
            set {
                this.nET_VALUE_GOODSField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("TAX_DETAILS_FIX", IsNullable=false)]
        public TAX_DETAILS_FIX[] TOTAL_TAX {
            get {
                return this.tOTAL_TAXField;
            }
            set {
                this.tOTAL_TAXField = value;
            }
        }

        /// <remarks/>
        public decimal TOTAL_AMOUNT {
            get {
                return this.tOTAL_AMOUNTField;
            }
            set {
                this.tOTAL_AMOUNTField = value;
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
    public partial class REMITTANCEADVICE_SUMMARY {

        private string tOTAL_ITEM_NUMField;

        private decimal oRIGINAL_SUMMARY_AMOUNTField;

        private decimal aDJUSTED_SUMMARY_AMOUNTField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string TOTAL_ITEM_NUM {
            get {
                return this.tOTAL_ITEM_NUMField;
            }
            set {
                this.tOTAL_ITEM_NUMField = value;
            }
        }

        /// <remarks/>
        public decimal ORIGINAL_SUMMARY_AMOUNT {
            get {
                return this.oRIGINAL_SUMMARY_AMOUNTField;
            }
            set {
                this.oRIGINAL_SUMMARY_AMOUNTField = value;
            }
        }

        /// <remarks/>
        public decimal ADJUSTED_SUMMARY_AMOUNT {
            get {
                return this.aDJUSTED_SUMMARY_AMOUNTField;
            }
            set {
                this.aDJUSTED_SUMMARY_AMOUNTField = value;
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
    public partial class RFQ {

        private RFQ_HEADER rFQ_HEADERField;

        private RFQ_ITEM[] rFQ_ITEM_LISTField;

        private RFQ_SUMMARY rFQ_SUMMARYField;

        private typeOPENTRANS_version versionField;

        private RFQType typeField;

        /// <remarks/>
        public RFQ_HEADER RFQ_HEADER {
            get {
                return this.rFQ_HEADERField;
            }
            set {
                this.rFQ_HEADERField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("RFQ_ITEM", IsNullable=false)]
        public RFQ_ITEM[] RFQ_ITEM_LIST {
            get {
                return this.rFQ_ITEM_LISTField;
            }
            set {
                this.rFQ_ITEM_LISTField = value;
            }
        }

        /// <remarks/>
        public RFQ_SUMMARY RFQ_SUMMARY {
            get {
                return this.rFQ_SUMMARYField;
            }
            set {
                this.rFQ_SUMMARYField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public typeOPENTRANS_version version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public RFQType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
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
    public partial class RFQ_HEADER {

        private CONTROL_INFO cONTROL_INFOField;

        private RFQ_INFO rFQ_INFOField;

        /// <remarks/>
        public CONTROL_INFO CONTROL_INFO {
            get {
                return this.cONTROL_INFOField;
            }
            set {
                this.cONTROL_INFOField = value;
            }
        }

        /// <remarks/>
        public RFQ_INFO RFQ_INFO {
            get {
                return this.rFQ_INFOField;
            }
            set {
                this.rFQ_INFOField = value;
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
    public partial class RFQ_INFO {

        private string rFQ_IDField;

        private string rFQ_DATEField;

        private DELIVERY_DATE dELIVERY_DATEField;

        private LANGUAGE[] lANGUAGEField;

        private MIME_ROOT mIME_ROOTField;

        private PARTY1[] pARTIESField;

        private ORDER_PARTIES_REFERENCE oRDER_PARTIES_REFERENCEField;

        private DOCEXCHANGE_PARTIES_REFERENCE dOCEXCHANGE_PARTIES_REFERENCEField;

        private AGREEMENT1[] aGREEMENTField;

        private CATALOG_REFERENCE cATALOG_REFERENCEField;

        private dtCURRENCIES cURRENCYField;

        private PAYMENT pAYMENTField;

        private string tERMS_AND_CONDITIONSField;

        private string pARTIAL_SHIPMENT_ALLOWEDField;

        private TRANSPORT tRANSPORTField;

        private INTERNATIONAL_RESTRICTIONS[] iNTERNATIONAL_RESTRICTIONSField;

        private MIME_INFO1 mIME_INFOField;

        private REMARKS1[] rEMARKSField;

        private udxHEADER1 hEADER_UDXField;

        /// <remarks/>
        public string RFQ_ID {
            get {
                return this.rFQ_IDField;
            }
            set {
                this.rFQ_IDField = value;
            }
        }

        /// <remarks/>
        public string RFQ_DATE {
            get {
                return this.rFQ_DATEField;
            }
            set {
                this.rFQ_DATEField = value;
            }
        }

        /// <remarks/>
        public DELIVERY_DATE DELIVERY_DATE {
            get {
                return this.dELIVERY_DATEField;
            }
            set {
                this.dELIVERY_DATEField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LANGUAGE", Namespace="http://www.bmecat.org/bmecat/2005")]
        public LANGUAGE[] LANGUAGE {
            get {
                return this.lANGUAGEField;
            }
            set {
                this.lANGUAGEField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.bmecat.org/bmecat/2005")]
        public MIME_ROOT MIME_ROOT {
            get {
                return this.mIME_ROOTField;
            }
            set {
                this.mIME_ROOTField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("PARTY", IsNullable=false)]
        public PARTY1[] PARTIES {
            get {
                return this.pARTIESField;
            }
            set {
                this.pARTIESField = value;
            }
        }

        /// <remarks/>
        public ORDER_PARTIES_REFERENCE ORDER_PARTIES_REFERENCE {
            get {
                return this.oRDER_PARTIES_REFERENCEField;
            }
            set {
                this.oRDER_PARTIES_REFERENCEField = value;
            }
        }

        /// <remarks/>
        public DOCEXCHANGE_PARTIES_REFERENCE DOCEXCHANGE_PARTIES_REFERENCE {
            get {
                return this.dOCEXCHANGE_PARTIES_REFERENCEField;
            }
            set {
                this.dOCEXCHANGE_PARTIES_REFERENCEField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AGREEMENT")]
        public AGREEMENT1[] AGREEMENT {
            get {
                return this.aGREEMENTField;
            }
            set {
                this.aGREEMENTField = value;
            }
        }

        /// <remarks/>
        public CATALOG_REFERENCE CATALOG_REFERENCE {
            get {
                return this.cATALOG_REFERENCEField;
            }
            set {
                this.cATALOG_REFERENCEField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.bmecat.org/bmecat/2005")]
        public dtCURRENCIES CURRENCY {
            get {
                return this.cURRENCYField;
            }
            set {
                this.cURRENCYField = value;
            }
        }

        /// <remarks/>
        public PAYMENT PAYMENT {
            get {
                return this.pAYMENTField;
            }
            set {
                this.pAYMENTField = value;
            }
        }

        /// <remarks/>
        public string TERMS_AND_CONDITIONS {
            get {
                return this.tERMS_AND_CONDITIONSField;
            }
            set {
                this.tERMS_AND_CONDITIONSField = value;
            }
        }

        /// <remarks/>
        public string PARTIAL_SHIPMENT_ALLOWED {
            get {
                return this.pARTIAL_SHIPMENT_ALLOWEDField;
            }
            set {
                this.pARTIAL_SHIPMENT_ALLOWEDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.bmecat.org/bmecat/2005")]
        public TRANSPORT TRANSPORT {
            get {
                return this.tRANSPORTField;
            }
            set {
                this.tRANSPORTField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("INTERNATIONAL_RESTRICTIONS", Namespace="http://www.bmecat.org/bmecat/2005")]
        public INTERNATIONAL_RESTRICTIONS[] INTERNATIONAL_RESTRICTIONS {
            get {
                return this.iNTERNATIONAL_RESTRICTIONSField;
            }
            set {
                this.iNTERNATIONAL_RESTRICTIONSField = value;
            }
        }

        /// <remarks/>
        public MIME_INFO1 MIME_INFO {
            get {
                return this.mIME_INFOField;
            }
            set {
                this.mIME_INFOField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("REMARKS")]
        public REMARKS1[] REMARKS {
            get {
                return this.rEMARKSField;
            }
            set {
                this.rEMARKSField = value;
            }
        }

        /// <remarks/>
        public udxHEADER1 HEADER_UDX {
            get {
                return this.hEADER_UDXField;
            }
            set {
                this.hEADER_UDXField = value;
            }
        }
    }
}
