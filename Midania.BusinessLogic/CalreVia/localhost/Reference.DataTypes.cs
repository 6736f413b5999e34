namespace CalreVia.localhost {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Schema;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.outsideinsdk.com/transformation_server/transform/1/0/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SearchMLFlags {
        
        private bool documentPropertiesOnField;
        
        private bool changeNumberToTextOnField;
        
        private bool paragraphStyleNamesOnField;
        
        private bool embeddingsOnField;
        
        private bool xmlDeclarationOffField;
        
        private bool suppressAttachmentsField;
        
        private bool suppressArchiveSubdocsField;
        
        public bool documentPropertiesOn {
            get {
                return this.documentPropertiesOnField;
            }
            set {
                this.documentPropertiesOnField = value;
            }
        }
        
        public bool changeNumberToTextOn {
            get {
                return this.changeNumberToTextOnField;
            }
            set {
                this.changeNumberToTextOnField = value;
            }
        }
        
        public bool paragraphStyleNamesOn {
            get {
                return this.paragraphStyleNamesOnField;
            }
            set {
                this.paragraphStyleNamesOnField = value;
            }
        }
        
        public bool embeddingsOn {
            get {
                return this.embeddingsOnField;
            }
            set {
                this.embeddingsOnField = value;
            }
        }
        
        public bool xmlDeclarationOff {
            get {
                return this.xmlDeclarationOffField;
            }
            set {
                this.xmlDeclarationOffField = value;
            }
        }
        
        public bool suppressAttachments {
            get {
                return this.suppressAttachmentsField;
            }
            set {
                this.suppressAttachmentsField = value;
            }
        }
        
        public bool suppressArchiveSubdocs {
            get {
                return this.suppressArchiveSubdocsField;
            }
            set {
                this.suppressArchiveSubdocsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.outsideinsdk.com/transformation_server/transform/1/0/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class FontFlags {
        
        private bool suppressSizeField;
        
        private bool suppressColorField;
        
        private bool suppressFaceField;
        
        public bool suppressSize {
            get {
                return this.suppressSizeField;
            }
            set {
                this.suppressSizeField = value;
            }
        }
        
        public bool suppressColor {
            get {
                return this.suppressColorField;
            }
            set {
                this.suppressColorField = value;
            }
        }
        
        public bool suppressFace {
            get {
                return this.suppressFaceField;
            }
            set {
                this.suppressFaceField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.outsideinsdk.com/transformation_server/transform/1/0/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AltLink {
        
        private string prevField;
        
        private string nextField;
        
        public string prev {
            get {
                return this.prevField;
            }
            set {
                this.prevField = value;
            }
        }
        
        public string next {
            get {
                return this.nextField;
            }
            set {
                this.nextField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.outsideinsdk.com/transformation_server/transform/1/0/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CellHeadings {
        
        private bool spreadsheetAndDatabaseOffField;
        
        private bool wordProcessingOnField;
        
        public bool spreadsheetAndDatabaseOff {
            get {
                return this.spreadsheetAndDatabaseOffField;
            }
            set {
                this.spreadsheetAndDatabaseOffField = value;
            }
        }
        
        public bool wordProcessingOn {
            get {
                return this.wordProcessingOnField;
            }
            set {
                this.wordProcessingOnField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.outsideinsdk.com/transformation_server/transform/1/0/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OptionDummy {
        
        private System.Nullable<FlavorEnum> flavorField;

        private bool flavorFieldSpecified;

        private System.Nullable<FallbackFormatEnum> fallbackFormatField;

        private bool fallbackFormatFieldSpecified;
        
        private System.Nullable<ComplianceEnum> complianceField;

        private bool complianceFieldSpecified;
        
        private System.Nullable<CharacterByteOrderEnum> characterByteOrderField;

        private bool characterByteOrderFieldSpecified;
        
        private System.Nullable<GraphicSizeMethodEnum> graphicSizeMethodField;

        private bool graphicSizeMethodFieldSpecified;
        
        private System.Nullable<GraphicTypeEnum> graphicTypeField;

        private bool graphicTypeFieldSpecified;
        
        private System.Nullable<GridAdvanceEnum> gridAdvanceEnumField;

        private bool gridAdvanceEnumFieldSpecified;

        private System.Nullable<XmlDefinitionMethodEnum> xmlDefinitionMethodField;

        private bool xmlDefinitionMethodFieldSpecified;
        
        private Option[] arrayofOptionField;
        
        private CellHeadings cellHeadingsField;
        
        private AltLink altLinkField;
        
        private FontFlags fontFlagsField;
        
        private SearchMLFlags searchMLFlagsField;
        
        private System.Nullable<DatabaseFitToPageEnum> databaseFitToPageField;

        private bool databaseFitToPageFieldSpecified;
        
        private defaultFont defaultFontField;
        
        private defaultMargins defaultMarginsField;
        
        private tiffOptions tiffOptionsField;
        
        private System.Nullable<SpreadsheetPageDirectionEnum> spreadsheetPageDirectionField;

        private bool spreadsheetPageDirectionFieldSpecified;
        
        private System.Nullable<SpreadsheetFitToPageEnum> spreadsheetFitToPageField;

        private bool spreadsheetFitToPageFieldSpecified;

        private CharacterAttributes characterAttributesField;

        private ParagraphAttributes paragraphAttributesField;
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<FlavorEnum> flavor {
            get {
                return this.flavorField;
            }
            set {
                this.flavorField = value;
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool flavorSpecified {
            get {
                return this.flavorFieldSpecified;
            }
            set {
                this.flavorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<FallbackFormatEnum> fallbackFormat {
            get {
                return this.fallbackFormatField;
            }
            set {
                this.fallbackFormatField = value;
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool fallbackFormatSpecified {
            get {
                return this.fallbackFormatFieldSpecified;
            }
            set {
                this.fallbackFormatFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<ComplianceEnum> compliance {
            get {
                return this.complianceField;
            }
            set {
                this.complianceField = value;
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool complianceSpecified {
            get {
                return this.complianceFieldSpecified;
            }
            set {
                this.complianceFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<CharacterByteOrderEnum> characterByteOrder {
            get {
                return this.characterByteOrderField;
            }
            set {
                this.characterByteOrderField = value;
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool characterByteOrderSpecified {
            get {
                return this.characterByteOrderFieldSpecified;
            }
            set {
                this.characterByteOrderFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<GraphicSizeMethodEnum> graphicSizeMethod {
            get {
                return this.graphicSizeMethodField;
            }
            set {
                this.graphicSizeMethodField = value;
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool graphicSizeMethodSpecified {
            get {
                return this.graphicSizeMethodFieldSpecified;
            }
            set {
                this.graphicSizeMethodFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<GraphicTypeEnum> graphicType {
            get {
                return this.graphicTypeField;
            }
            set {
                this.graphicTypeField = value;
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool graphicTypeSpecified {
            get {
                return this.graphicTypeFieldSpecified;
            }
            set {
                this.graphicTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<GridAdvanceEnum> gridAdvanceEnum {
            get {
                return this.gridAdvanceEnumField;
            }
            set {
                this.gridAdvanceEnumField = value;
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool gridAdvanceEnumSpecified {
            get {
                return this.gridAdvanceEnumFieldSpecified;
            }
            set {
                this.gridAdvanceEnumFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<XmlDefinitionMethodEnum> xmlDefinitionMethod {
            get {
                return this.xmlDefinitionMethodField;
            }
            set {
                this.xmlDefinitionMethodField = value;
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool xmlDefinitionMethodSpecified {
            get {
                return this.xmlDefinitionMethodFieldSpecified;
            }
            set {
                this.xmlDefinitionMethodFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public Option[] arrayofOption {
            get {
                return this.arrayofOptionField;
            }
            set {
                this.arrayofOptionField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public CellHeadings cellHeadings {
            get {
                return this.cellHeadingsField;
            }
            set {
                this.cellHeadingsField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public AltLink altLink {
            get {
                return this.altLinkField;
            }
            set {
                this.altLinkField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public FontFlags fontFlags {
            get {
                return this.fontFlagsField;
            }
            set {
                this.fontFlagsField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public SearchMLFlags searchMLFlags {
            get {
                return this.searchMLFlagsField;
            }
            set {
                this.searchMLFlagsField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<DatabaseFitToPageEnum> databaseFitToPage {
            get {
                return this.databaseFitToPageField;
            }
            set {
                this.databaseFitToPageField = value;
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool databaseFitToPageSpecified {
            get {
                return this.databaseFitToPageFieldSpecified;
            }
            set {
                this.databaseFitToPageFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public defaultFont defaultFont {
            get {
                return this.defaultFontField;
            }
            set {
                this.defaultFontField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public defaultMargins defaultMargins {
            get {
                return this.defaultMarginsField;
            }
            set {
                this.defaultMarginsField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public tiffOptions tiffOptions {
            get {
                return this.tiffOptionsField;
            }
            set {
                this.tiffOptionsField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<SpreadsheetPageDirectionEnum> spreadsheetPageDirection {
            get {
                return this.spreadsheetPageDirectionField;
            }
            set {
                this.spreadsheetPageDirectionField = value;
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool spreadsheetPageDirectionSpecified {
            get {
                return this.spreadsheetPageDirectionFieldSpecified;
            }
            set {
                this.spreadsheetPageDirectionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<SpreadsheetFitToPageEnum> spreadsheetFitToPage {
            get {
                return this.spreadsheetFitToPageField;
            }
            set {
                this.spreadsheetFitToPageField = value;
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool spreadsheetFitToPageSpecified {
            get {
                return this.spreadsheetFitToPageFieldSpecified;
            }
            set {
                this.spreadsheetFitToPageFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public CharacterAttributes characterAttributes {
            get {
                return this.characterAttributesField;
            }
            set {
                this.characterAttributesField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public ParagraphAttributes paragraphAttributes {
            get {
                return this.paragraphAttributesField;
            }
            set {
                this.paragraphAttributesField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.outsideinsdk.com/transformation_server/transform/1/0/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Option {
        
        private string nameField;
        
        private object valueField;
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public object value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://www.outsideinsdk.com/transformation_server/transform/1/0/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TransformResponse {
        
        private uint resultField;
        
        private stringData resultMsgField;
        
        private IOSpec[] resultDocsField;
        
        public uint result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        public stringData resultMsg {
            get {
                return this.resultMsgField;
            }
            set {
                this.resultMsgField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public IOSpec[] resultDocs {
            get {
                return this.resultDocsField;
            }
            set {
                this.resultDocsField = value;
            }
        }
    }
}
