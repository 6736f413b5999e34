/*
 * Declares COM-visible enumerations, each tagged with a fixed GUID except GuiElementType, and the
 * IAddableRecordSet COM interface. The interface's members are grouped in order: cursor movement,
 * typed reads of a column's value, row and column metadata, typed writes, and finally adding,
 * committing or cancelling a new row. Because the interface is imported from COM and called
 * through its vtable, the order of its declarations is part of its binary contract. The enums
 * supply the numeric codes used for field types, filters, form columns and global-replace
 * settings.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("78602129-15E1-4DB5-974A-225E82695E9F")]
    public enum FieldTypeEnum
    {
        /// <summary>
        /// Only the two date/time-with-identity kinds use negative codes, so SEFT_Unknown stays at
        /// 0 and the remaining types run 1 through 10.
        /// </summary>
        SEFT_DateTime = -2,
        SEFT_GUID = -1,
        SEFT_Unknown = 0,
        SEFT_Int32 = 1,
        SEFT_Real = 2,
        SEFT_FixedLengthText = 3,
        SEFT_Date = 4,
        SEFT_Time = 5,
        SEFT_Currency = 6,
        SEFT_Double = 7,
        SEFT_VariableLengthText = 8,
        SEFT_MultiEntry = 9,
        SEFT_DocIdVar = 10
    }

    [Guid("CF6D302C-FF57-4B7B-802F-0718905CFE6F")]
    public enum FilterConnectorEnum
    {
        /// <summary>
        /// No explicit values, so these are 0 through 4 in declaration order, with SEFC_None as the
        /// default value.
        /// </summary>
        SEFC_None,
        SEFC_And,
        SEFC_Or,
        SEFC_AndNot,
        SEFC_OrNot
    }

    [Guid("0CD2BC0D-0E27-404C-88C5-4B99269474FE")]
    public enum FilterTypeEnum
    {
        /// <summary>
        /// With None fixed at -1, the members that follow count up from 0: SFIL_Unknown is 0,
        /// SFIL_Date is 1, and so on to SFIL_Logname at 15.
        /// </summary>
        SFIL_None = -1,
        SFIL_Unknown,
        SFIL_Date,
        SFIL_Fulltext,
        SFIL_Simple,
        SFIL_Connector,
        SFIL_HotFact,
        SFIL_MultiEntry,
        SFIL_Time,
        SFIL_OCR,
        SFIL_EDOC,
        SFIL_Image,
        SFIL_Markset,
        SFIL_ProductionSet,
        SFIL_DateTime,
        SFIL_RecordSetMembership,
        SFIL_Logname
    }

    [Guid("3CA53E42-7C2A-48BE-9816-30900308BEEC")]
    public enum FormDescriptionMetaColumnEnum
    {
        /// <summary>
        /// FDMCE_None is -1, so FDMCE_Media is 0 and FDMCE_DocDate lands on 37, directly before the
        /// explicit FDMCE_Image at 38.
        /// </summary>
        FDMCE_None = -1,
        FDMCE_Media,
        FDMCE_Issues,
        FDMCE_Bates,
        FDMCE_BegDoc,
        FDMCE_CaseOrgHdr1,
        FDMCE_CaseOrgHdr2,
        FDMCE_CaseOrgHdr3,
        FDMCE_DocAttach,
        FDMCE_DocLink,
        FDMCE_EndDoc,
        FDMCE_FileName,
        FDMCE_NumPgs,
        FDMCE_ParentID,
        FDMCE_RelatedID,
        FDMCE_PSTID,
        FDMCE_MessageID,
        FDMCE_To,
        FDMCE_From,
        FDMCE_Cc,
        FDMCE_Bcc,
        FDMCE_Subject,
        FDMCE_Body,
        FDMCE_Header,
        FDMCE_FolderID,
        FDMCE_FolderName,
        FDMCE_DateCreated,
        FDMCE_DateSaved,
        FDMCE_DateReceived,
        FDMCE_TimeReceived,
        FDMCE_DateSent,
        FDMCE_TimeSent,
        FDMCE_InternetMessageID,
        FDMCE_Application,
        FDMCE_AttachmentRange,
        FDMCE_AttachmentTitle,
        FDMCE_AttachmentCount,
        FDMCE_Read,
        FDMCE_DocDate,
        FDMCE_Image = 38,
        /// <summary>
        /// The explicit 42 leaves 39, 40 and 41 without a name in this enum; counting resumes from
        /// here, so FDMCE_Author ends at 61.
        /// </summary>
        FDMCE_Effect = 42,
        FDMCE_Depoids,
        FDMCE_Docids,
        FDMCE_AuxIdCol,
        FDMCE_Authors,
        FDMCE_CodeCol,
        FDMCE_Privilege,
        FDMCE_MetaData,
        FDMCE_Title,
        FDMCE_Manager,
        FDMCE_Company,
        FDMCE_Category,
        FDMCE_Keywords,
        FDMCE_Comments,
        FDMCE_Revision,
        FDMCE_DatePrinted,
        FDMCE_LastSavedBy,
        FDMCE_Creator,
        FDMCE_Producer,
        FDMCE_Author
    }

    [Guid("F0C95398-FCC0-43A8-9288-D2DD999E8893")]
    public enum FormFieldPropertyEnum
    {
        /// <summary>
        /// Zero-based sequential values (ReadOnly 0 to Hidden 5); these are ordinals, not bit
        /// flags.
        /// </summary>
        FFPE_ReadOnly,
        FFPE_Required,
        FFPE_IsUnique,
        FFPE_AutoCopy,
        FFPE_AppendOnly,
        FFPE_Hidden
    }

    [Guid("ADEB1E4D-22E1-4BDE-B68C-C1046F9A1392")]
    public enum FormSchemaTypeEnum
    {
        FST_Unknown,
        FST_Column,
        FST_Table
    }

    [Guid("24B7AA3D-88C4-4AC4-8D20-834D6B21352F")]
    public enum GlobalReplaceBuildDocumentNumberRangeSourceEnum
    {
        /// <summary>
        /// GRBS_None is 0, so an unset value means no range source has been chosen.
        /// </summary>
        GRBS_None,
        GRBS_BuildFromStartAndCountFields,
        GRBS_BuildFromTwoFields,
        GRBS_BuildFromMultiEntryField
    }

    [Guid("9A36A04A-A927-4BA4-AA52-93C6CC2D4F12")]
    public enum GlobalReplaceCountTypeEnum
    {
        GRCT_None,
        GRCT_RecordsProcessed,
        GRCT_RecordsReplaced,
        GRCT_InstancesReplaced,
        GRCT_Errors,
        GRCT_SkippedRows
    }

    [Guid("7D54ABD9-C9E2-4EA8-93FD-986679E6C833")]
    public enum GlobalReplaceElementTypeEnum
    {
        GRET_None,
        /// <summary>
        /// The four table members use the same numbers as the matching members of
        /// GlobalReplaceTableTypeEnum, so an integer taken from one maps to the same-named member
        /// of the other.
        /// </summary>
        GRET_CoreTable = 10,
        GRET_NoteTable = 20,
        GRET_ImageInfoTable = 30,
        GRET_CompanionTable = 40,
        GRET_RecordSet = 50,
        GRET_CaseOrganizer = 60,
        GRET_SavedSearch = 70,
        GRET_ReviewSet = 80
    }

    [Guid("4D61F6DF-148C-47C7-ADC1-E00FBA114C6A")]
    public enum GlobalReplaceFindOptionsBitmask
    {
        /// <summary>
        /// No [Flags] attribute, but FindWholeValueOnly (1) and MatchCase (2) occupy distinct bits,
        /// so both options together give 3.
        /// </summary>
        GRFO_Default,
        GRFO_FindWholeValueOnly,
        GRFO_MatchCase
    }

    [Guid("6379A114-D05D-4BA6-BB3C-8A1D84D12804")]
    public enum GlobalReplaceInsertModeEnum
    {
        GRIM_None,
        GRIM_InsertBefore,
        GRIM_InsertAfter,
        GRIM_InsertBeginning,
        GRIM_InsertEnd
    }

    [Guid("C5CAC8F0-EF2C-4CCB-94A3-2AEBF2562AC8")]
    public enum GlobalReplaceInsertOptionsBitmask
    {
        /// <summary>
        /// Members take 0 through 4 in declaration order; no explicit values are assigned.
        /// </summary>
        GRIO_Default,
        GRIO_MatchCase,
        GRIO_IgnoreCase,
        GRIO_ReplaceAllInstances,
        GRIO_ReplaceWordsOnly
    }

    [Guid("B678098C-AEB3-43B5-9994-641941172CDA")]
    public enum GlobalReplaceOperationEnum
    {
        GRO_None,
        GRO_FindAndReplaceValue,
        GRO_ReplaceField,
        GRO_ReplaceDocumentNumberField,
        GRO_ReplaceDocumentNumberRangeField,
        GRO_Insert
    }

    [Guid("F4A982B8-929C-47E0-938E-B3A755DE359B")]
    public enum GlobalReplaceReplaceTypeEnum
    {
        GRRT_None,
        GRRT_Value,
        GRRT_IncrementedValue,
        GRRT_Field,
        GRRT_Template
    }

    [Guid("C17E6D30-9120-4828-BB58-E11822DB9F89")]
    public enum GlobalReplaceTableTypeEnum
    {
        GRTT_None,
        /// <summary>
        /// Values 10, 20, 30 and 40 line up with the table members of GlobalReplaceElementTypeEnum.
        /// </summary>
        GRTT_CoreTable = 10,
        GRTT_NoteTable = 20,
        GRTT_ImageInfoTable = 30,
        GRTT_CompanionTable = 40
    }

    public enum GuiElementType
    {
        /// <summary>
        /// Unlike the other enums here this one carries no Guid attribute; its members number 0
        /// through 8.
        /// </summary>
        GET_UnknownGuiElementType,
        GET_Static,
        GET_Edit,
        GET_ListBox,
        GET_ComboBox,
        GET_RadioButton,
        GET_GroupBox,
        GET_CheckBox,
        GET_OwnerDraw
    }

    [Guid("458068D0-6597-47B2-BB18-999B4D56C753")]
    public enum HotFactSearchType
    {
        /// <summary>
        /// Numbering starts at 1, so default(HotFactSearchType), which is 0, has no named member.
        /// </summary>
        SHF_HotfactedByMe = 1,
        SHF_MinUsers,
        SHF_MaxUsers,
        SHF_RequiredUsers,
        SHF_NotHotfactedByMe
    }

    [Guid("C120A866-827B-494D-A6F3-5955A0E7F463")]
    public enum HyphenOptionEnum
    {
        /// <summary>
        /// Values are 1 through 4; 0 is not a named option.
        /// </summary>
        HO_Ignore = 1,
        HO_Space,
        HO_Hyphen,
        HO_All
    }

    [ComImport]
    [Guid("A3C6181D-33A2-49C5-AF40-A8E9C20836E3")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IAddableRecordSet : IWritableRecordSet
    {
        /// <summary>
        /// Every base interface member is declared again here in slot order, because .NET does not
        /// place inherited members in a derived COM interface's vtable; adding, removing or
        /// reordering any declaration shifts the slots that calls land on.
        /// </summary>
        void MoveFirst();
        void MoveNext();
        void MovePrevious();
        void MoveLast();
        void Move([In] int lRowNum);
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFullString([In][MarshalAs(UnmanagedType.Struct)] object vtColumn);
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetPreviewString([In][MarshalAs(UnmanagedType.Struct)] object vtColumn);
        int GetLong([In][MarshalAs(UnmanagedType.Struct)] object vtColumn);
        double GetDouble([In][MarshalAs(UnmanagedType.Struct)] object vtColumn);
        [return: MarshalAs(UnmanagedType.Interface)]
        IFuzzyDate GetFuzzyDate([In][MarshalAs(UnmanagedType.Struct)] object vtColumn);
        [return: MarshalAs(UnmanagedType.Interface)]
        IFuzzyTime GetFuzzyTime([In][MarshalAs(UnmanagedType.Struct)] object vtColumn);
        /// <summary>
        /// DateTime is marshalled by default as an OLE Automation DATE, a double-based day count.
        /// </summary>
        DateTime GetTimestamp([In][MarshalAs(UnmanagedType.Struct)] object vtColumn);
        /// <summary>
        /// UnmanagedType.Currency converts between decimal and COM CY, a 64-bit integer scaled by
        /// 10,000; only four decimal places survive, and values outside CY's range fail to convert.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Currency)]
        decimal GetCurrency([In][MarshalAs(UnmanagedType.Struct)] object vtColumn);
        [return: MarshalAs(UnmanagedType.Interface)]
        IComplexValue GetComplexValue([In][MarshalAs(UnmanagedType.Struct)] object vtColumn);
        int ForceRecount();
        [DispId(1610678287)]
        string SourceTable { [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1610678288)]
        int CacheSize { get; [param: In] set; }
        [DispId(1610678290)]
        bool Eof { get; }
        [DispId(1610678291)]
        bool Bof { get; }
        [DispId(1610678292)]
        int AbsolutePosition { get; [param: In] set; }
        [DispId(1610678294)]
        int RecordCount { get; }
        [DispId(1610678295)]
        bool IsCounted { get; }
        [DispId(1610678296)]
        IRecordSetFieldCollection Fields { [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1610678297)]
        [IndexerName("IsFieldNull")]
        bool this[[In][MarshalAs(UnmanagedType.Struct)] object vtColumn] { get; }
        [DispId(1610678298)]
        bool IsCurrentRowDeleted { get; }
        [DispId(1610678299)]
        IRecordSetField PrimaryKeyColumn { [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1610678300)]
        object PrimaryKeyValue { [return: MarshalAs(UnmanagedType.Struct)] get; }
        [DispId(1610678301)]
        IRecordSetField DBTimestampColumn { [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1610678302)]
        object DBTimestampValue { [return: MarshalAs(UnmanagedType.Struct)] get; }
        void Close();
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        IRecordSetField get_VirtualColumn([In] VirtualColumnEnum eCol);
        /// <summary>
        /// The return value reports availability, while the value itself comes back through vtValue
        /// as a VARIANT.
        /// </summary>
        [SpecialName]
        VirtualColumnAvailableEnum get_VirtualColumnValue([In] VirtualColumnEnum eCol, [MarshalAs(UnmanagedType.Struct)] out object vtValue);
        /// <summary>
        /// String values are passed as BSTRs; the other typed writes mirror the typed reads above,
        /// including the CY conversion for PutCurrency.
        /// </summary>
        void PutString([In][MarshalAs(UnmanagedType.Struct)] object vtColumn, [MarshalAs(UnmanagedType.BStr)][In] string bstrValue);
        void PutLong([In][MarshalAs(UnmanagedType.Struct)] object vtColumn, [In] int lValue);
        void PutDouble([In][MarshalAs(UnmanagedType.Struct)] object vtColumn, [In] double dblValue);
        void PutFuzzyDate([In][MarshalAs(UnmanagedType.Struct)] object vtColumn, [MarshalAs(UnmanagedType.Interface)][In] IFuzzyDate pdtValue);
        void PutFuzzyTime([In][MarshalAs(UnmanagedType.Struct)] object vtColumn, [MarshalAs(UnmanagedType.Interface)][In] IFuzzyTime ptmValue);
        void PutTimestamp([In][MarshalAs(UnmanagedType.Struct)] object vtColumn, [In] DateTime dtValue);
        void PutCurrency([In][MarshalAs(UnmanagedType.Struct)] object vtColumn, [MarshalAs(UnmanagedType.Currency)][In] decimal cyValue);
        void PutComplexValue([In][MarshalAs(UnmanagedType.Struct)] object vtColumn, [MarshalAs(UnmanagedType.Interface)][In] IComplexValue pValue);
        void PutNull([In][MarshalAs(UnmanagedType.Struct)] object vtColumn);
        [DispId(1610743817)]
        bool IsRowModified { get; }
        [SpecialName]
        bool get_IsFieldChanged([In][MarshalAs(UnmanagedType.Struct)] object vtColumnName);
        /// <summary>
        /// The new-row members come last, after every inherited member, matching their vtable
        /// positions.
        /// </summary>
        void AddNew();
        void CommitNewRow();
        void CancelNewRow();
        [DispId(1610809347)]
        bool IsNewRow { get; }
    }
}
