/*
 * Declares a COM interface for .NET callers, which the runtime binds by its GUID to an unmanaged
 * object. Nothing here is implemented in managed code: every call is forwarded through COM
 * interop. Strings cross as BSTRs, object parameters as VARIANTs, and Recordset, IDispatch and
 * other interface parameters as COM interface pointers, so each attribute fixes the form the
 * unmanaged side receives. Parameters marked ref with In and Out are how most results other than
 * return values come back, because the callee can overwrite the caller's variable. The interface
 * has no fields, so any state kept between calls lives in the unmanaged object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ADODB;

namespace ADOSrvrEnt
{
    /// <summary>
    /// 4304 is the TypeLibTypeFlags sum FHidden (16) + FDual (64) + FNonExtensible (128) +
    /// FDispatchable (4096). No InterfaceType attribute is given, so the runtime treats the
    /// interface as dual and calls it through vtable slots in declaration order. Adding, removing
    /// or reordering members here would send calls to the wrong slot. The DispIds matter only to
    /// callers going through IDispatch.
    /// </summary>
    [TypeLibType(4304)]
    [ComImport]
    [Guid("269CC889-F653-4B3F-96B5-F0F5793ABDEC")]
    public interface _cUDLADO
    {
        /// <summary>
        /// SpecialName with the get_ prefix marks a property getter from the type library, but with
        /// no property metadata C# sees it as a plain method. EnableUpdate and LockMsg are in/out,
        /// so the unmanaged side reads them and may also write new values into the caller's
        /// variables alongside the bool it returns. An omitted EnableUpdate goes in as false.
        /// </summary>
        [SpecialName]
        [DispId(0x6803026D)]
        bool get_IsHotFactable([In, Out, Optional, DefaultParameterValue(false)] ref bool EnableUpdate, [In, MarshalAs(UnmanagedType.BStr), Out, Optional] ref string LockMsg);
        /// <summary>
        /// let_ is the by-value property-put form. The value travels as a VARIANT, so a boxed
        /// scalar, string or array is converted to the matching VARIANT type before the call. Only
        /// a setter is declared for this property and the next three, so managed code cannot read
        /// them back through this interface.
        /// </summary>
        [SpecialName]
        [DispId(0x68030243)]
        void let_AnyTextFilterColumns([In, MarshalAs(UnmanagedType.Struct)] object p0);
        [SpecialName]
        [DispId(0x6803022C)]
        void let_ImgFilesCol([In, MarshalAs(UnmanagedType.Struct)] object p0);
        [SpecialName]
        [DispId(0x68030222)]
        void let_AnyTextSearchColumns([In, MarshalAs(UnmanagedType.Struct)] object p0);
        [SpecialName]
        [DispId(0x6803021A)]
        void let_ColumnNames([In, MarshalAs(UnmanagedType.Struct)] object p0);
        /// <summary>
        /// Only udlFName and CheckImg must be supplied. CheckFT may be omitted, in which case it
        /// goes in as false, and SortCol may also be left out. Nothing is returned, so whatever
        /// this sets up can be seen only through later calls on the same object.
        /// </summary>
        [DispId(1610809990)]
        void Init([In, MarshalAs(UnmanagedType.BStr)] string udlFName, [In] bool CheckImg, [In, Optional, DefaultParameterValue(false)] bool CheckFT, [In, MarshalAs(UnmanagedType.BStr), Optional] string SortCol);
        /// <summary>
        /// Takes only a file name and returns nothing, so any values it derives stay inside the
        /// unmanaged object.
        /// </summary>
        [DispId(1610809991)]
        void CrackUDL([In, MarshalAs(UnmanagedType.BStr)] string udlFName);
        /// <summary>
        /// Both credentials are optional BSTRs. These members do not use PreserveSig, so a failing
        /// HRESULT from the unmanaged side surfaces as a .NET exception rather than as a return
        /// value.
        /// </summary>
        [DispId(1610809992)]
        void GetConnection([In, MarshalAs(UnmanagedType.BStr), Optional] string UserID, [In, MarshalAs(UnmanagedType.BStr), Optional] string Password);
        /// <summary>
        /// These defaults are ordinary C# optional values, so the compiler writes false and "OPEN"
        /// into every call site that omits them. Changing them here affects callers only after
        /// those callers are recompiled.
        /// </summary>
        [DispId(1610809996)]
        void OpenRS([In] bool Async = false, [In, MarshalAs(UnmanagedType.BStr)] string SearchType = "OPEN");
        /// <summary>
        /// SearchType defaults to "SEARCH" where OpenRS defaults to "OPEN", so the two send
        /// different values when callers leave it out. WhereClause and SQLStmt can both be omitted.
        /// </summary>
        [DispId(1610809997)]
        void Search([In, Optional, DefaultParameterValue(false)] bool Async, [In, MarshalAs(UnmanagedType.BStr), Optional] string WhereClause, [In, MarshalAs(UnmanagedType.BStr), Optional] string SQLStmt, [In, MarshalAs(UnmanagedType.BStr)] string SearchType = "SEARCH");
        /// <summary>
        /// The result is a VARIANT surfaced as object, so its runtime type is whatever the
        /// unmanaged side stores. Convert it with a Convert method rather than an unboxing cast to
        /// one assumed numeric type.
        /// </summary>
        [DispId(1610809998)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Count([In, MarshalAs(UnmanagedType.BStr), Optional] string strWhere);
        [DispId(1610809999)]
        void SearchPersisted([In, MarshalAs(UnmanagedType.BStr)] string WhereClause);
        [DispId(1610810000)]
        void WordSearchPersisted([In, MarshalAs(UnmanagedType.BStr)] string WordText, [In, MarshalAs(UnmanagedType.BStr)] string SearchCol);
        /// <summary>
        /// Filter takes a where-clause string, while FilterArray below takes any VARIANT, so an
        /// array built in .NET arrives there as a SAFEARRAY inside a VARIANT.
        /// </summary>
        [DispId(1610810001)]
        void Filter([In, MarshalAs(UnmanagedType.BStr)] string WhereClause);
        [DispId(1610810002)]
        void FilterArray([In, MarshalAs(UnmanagedType.Struct)] object ArrayFilter);
        /// <summary>
        /// MarkedArray is an optional in/out VARIANT, so the callee can both read the caller's
        /// array and replace it with a different one.
        /// </summary>
        [DispId(1610810003)]
        void Sort([In, MarshalAs(UnmanagedType.Struct), Out, Optional] ref object MarkedArray);
        /// <summary>
        /// GivenRS and OutputRS are in/out interface pointers, so a Recordset the unmanaged side
        /// assigns is written back into the caller's variable. Because this is a COM import
        /// interface, C# callers may omit the ref keyword. The compiler then passes a temporary,
        /// and any replacement the callee makes is lost. boolStructureOnly has a plain C# default,
        /// unlike the Optional parameters before it.
        /// </summary>
        [DispId(1610810005)]
        void Clone([In, MarshalAs(UnmanagedType.Interface), Out] ref Recordset GivenRS, [In, MarshalAs(UnmanagedType.Interface), Out] ref Recordset OutputRS, [In, Optional, DefaultParameterValue(false)] bool IsAddBookmarkCol, [In, MarshalAs(UnmanagedType.Struct), Out, Optional] ref object MarkedArray, [In] bool boolStructureOnly = false);
        [DispId(1610810006)]
        void RemoveFilter();
        [DispId(1610810013)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetProvider();
        [DispId(1610810016)]
        void ReturnOrigRS();
        [DispId(1610810017)]
        void ReturnAddRS();
        [DispId(1610810020)]
        void WriteUDL();
        [DispId(1610810021)]
        void SetAnyTextFilterCol();
        [DispId(1610810024)]
        void WordFilter([In, MarshalAs(UnmanagedType.BStr)] string WordText, [In, MarshalAs(UnmanagedType.BStr)] string SearchCol, [In, MarshalAs(UnmanagedType.Struct), Optional, Out] ref object MarkedArray);
        [DispId(1610810025)]
        void ImageInfo([In, MarshalAs(UnmanagedType.BStr)] string ImgTag, [In, MarshalAs(UnmanagedType.Struct), Out] ref object DefDir, [In, MarshalAs(UnmanagedType.Struct), Out] ref object ImgFiles);
        [DispId(1610810026)]
        void GetUpdateRecset([In, MarshalAs(UnmanagedType.BStr)] string UniqueKey);
        /// <summary>
        /// KeepBCLock defaults to false at the call site. CancelUpdate takes the same flag with the
        /// same default.
        /// </summary>
        [DispId(1610810027)]
        void UpdateRecset([In, MarshalAs(UnmanagedType.BStr)] string UniqueKey, [In] bool KeepBCLock = false);
        [DispId(1610810028)]
        void CopyRecord([In, MarshalAs(UnmanagedType.BStr)] string UniqueKey, [In, MarshalAs(UnmanagedType.Interface), Out] ref Recordset FromRS, [In, MarshalAs(UnmanagedType.Interface), Out] ref Recordset ToRS, [In] bool ADDFlag = false);
        [DispId(1610810032)]
        void UpdateField([In, MarshalAs(UnmanagedType.BStr)] string strFieldName, [In, MarshalAs(UnmanagedType.BStr)] string strFieldValue);
        [DispId(1610810035)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Recordset GetLookupTableRecset([In, MarshalAs(UnmanagedType.BStr)] string FieldName, [In, MarshalAs(UnmanagedType.Struct), Optional, Out] ref object LookupDataOutput);
        [DispId(1610810036)]
        void ClearLookupTables();
        [DispId(1610810038)]
        void PersistDBInfoRecset([In, MarshalAs(UnmanagedType.BStr), Out] ref string SaveFileName);
        /// <summary>
        /// UniqueKey is an in/out BSTR, so a key the unmanaged side writes lands in the caller's
        /// string variable. GetUpdateRecset and UpdateRecset, by contrast, only take a key in.
        /// </summary>
        [DispId(1610810039)]
        void GetAddRecset([In, MarshalAs(UnmanagedType.BStr), Out] ref string UniqueKey);
        [DispId(1610810040)]
        void CancelUpdate([In] bool KeepBCLock = false);
        [DispId(1610810046)]
        void DeleteRec([In, MarshalAs(UnmanagedType.BStr)] string UniqueKey);
        /// <summary>
        /// ValueType is passed by value as the enum's underlying integer, and the field value comes
        /// back as a BSTR converted to a .NET string.
        /// </summary>
        [DispId(1610810048)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFieldValue([In, MarshalAs(UnmanagedType.BStr)] string strFieldName, [In] EditValue ValueType);
        /// <summary>
        /// Every parameter after FromRS is optional. TotalPageCount and SkippedDocs are in/out ints
        /// that go in as 0 when omitted, so a caller that wants the values written back must pass
        /// its own variables. The cUDLADO and Recordset parameters are in/out interface pointers
        /// that the callee may replace.
        /// </summary>
        [DispId(1610810053)]
        void ImportSSEImgInfoEDoc([In, MarshalAs(UnmanagedType.Interface), Out] ref Recordset FromRS, [In, Optional, DefaultParameterValue(false)] bool boolCopyImageInfo, [In, Optional, DefaultParameterValue(false)] bool boolCopyEDocs, [In, Optional, DefaultParameterValue(false)] bool boolCopyOCR, [In, Optional, DefaultParameterValue(false)] bool boolCopyHotfacts, [In, MarshalAs(UnmanagedType.Interface), Optional, Out] ref cUDLADO NewImgUDL, [In, MarshalAs(UnmanagedType.Interface), Optional, Out] ref Recordset ImgInfoRS, [In, MarshalAs(UnmanagedType.Interface), Optional, Out] ref cUDLADO OrigUDL, [In, MarshalAs(UnmanagedType.BStr), Optional] string EDocSession, [In, MarshalAs(UnmanagedType.BStr), Optional] string EDocLinkCol, [In, MarshalAs(UnmanagedType.BStr), Optional] string EDocMediaCol, [In, MarshalAs(UnmanagedType.BStr), Optional] string EDocSrcPath, [In, Optional, DefaultParameterValue(false)] bool SkipRecIfFindErr, [In, MarshalAs(UnmanagedType.Interface), Optional, Out] ref Recordset AdditionalRS, [In, Optional, DefaultParameterValue(0), Out] ref int TotalPageCount, [In, Optional, DefaultParameterValue(0), Out] ref int SkippedDocs, [In, MarshalAs(UnmanagedType.BStr), Optional] string EDocListToSkip);
        /// <summary>
        /// GetNext, Back, Forward and GetPrev share this shape: a single Async flag that defaults
        /// to false at the call site.
        /// </summary>
        [DispId(1610810055)]
        void GetNext([In] bool Async = false);
        [DispId(1610810057)]
        void Back([In] bool Async = false);
        [DispId(1610810058)]
        void Forward([In] bool Async = false);
        /// <summary>
        /// RangeRequest travels as its underlying integer, and the reply is a single BSTR.
        /// </summary>
        [DispId(1610810059)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ReturnRecRange([In] RangeType RangeRequest);
        [DispId(1610810060)]
        void GetPrev([In] bool Async = false);
        /// <summary>
        /// arrConflictFields is optional and in/out, so a VARIANT array can be passed in and handed
        /// back through the same argument.
        /// </summary>
        [DispId(1610810062)]
        void ResolveConflicts([In, MarshalAs(UnmanagedType.Struct), Optional, Out] ref object arrConflictFields);
        [DispId(1610810064)]
        void CloseConnection();
        [DispId(1610810065)]
        void CreateTableSBE([In, MarshalAs(UnmanagedType.BStr)] string Database, [In, MarshalAs(UnmanagedType.BStr)] string TableName, [In, MarshalAs(UnmanagedType.Interface), Out] ref Recordset RecsetTemplate, [In, MarshalAs(UnmanagedType.BStr), Optional] string FromDatabase, [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue(""), Optional] string FromTable, [In, MarshalAs(UnmanagedType.Struct), Optional, Out] ref object ExcludeColumnArray);
        /// <summary>
        /// Besides the bool it returns, this can write through the in/out FieldIndex and
        /// CheckArray. A caller that needs the position must pass a variable for FieldIndex and
        /// read it after the call. FieldName is a VARIANT taken by value.
        /// </summary>
        [DispId(1610810066)]
        bool CheckFieldInArray([In, MarshalAs(UnmanagedType.Struct)] object FieldName, [In, MarshalAs(UnmanagedType.Struct), Out] ref object CheckArray, [In, Out] ref int FieldIndex);
        /// <summary>
        /// Answers with a VARIANT rather than a bool, so check the boxed value's type before
        /// treating it as true or false.
        /// </summary>
        [DispId(1610810068)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object IsAdminEditSetup();
        [DispId(1610810069)]
        void CloneStructure([In, MarshalAs(UnmanagedType.Interface), Out] ref Recordset GivenRS, [In, MarshalAs(UnmanagedType.Interface), Out] ref Recordset OutputRS);
        [DispId(1610810070)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string CheckDupDocID([In, MarshalAs(UnmanagedType.BStr)] string FromDocIDColumn, [In, MarshalAs(UnmanagedType.BStr)] string ToDocIDColumn, [In, MarshalAs(UnmanagedType.Interface), Out] ref Recordset FromRS, [In, Out] ref BlanksDupsType BlanksDups, [In, MarshalAs(UnmanagedType.BStr)] string FromUniqueCol, [In, MarshalAs(UnmanagedType.BStr)] string ToUniqueCol);
        [DispId(1610810071)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string CheckDupDocIDEDoc([In, MarshalAs(UnmanagedType.BStr)] string FromDocIDColumn, [In, MarshalAs(UnmanagedType.BStr)] string ToDocIDColumn, [In, MarshalAs(UnmanagedType.Interface), Out] ref Recordset FromRS, [In] bool boolCheckDup, [In, Out] ref BlanksDupsType BlanksDups, [In, MarshalAs(UnmanagedType.BStr)] string FromUniqueCol, [In, MarshalAs(UnmanagedType.BStr)] string ToUniqueCol, [In, Optional, DefaultParameterValue(false)] bool boolEdocList, [In, MarshalAs(UnmanagedType.BStr), Optional] string ToDocLinkCol, [In, MarshalAs(UnmanagedType.BStr), Optional] string EDocMediaCol, [In, MarshalAs(UnmanagedType.BStr), Optional, Out] ref string EDocList);
        /// <summary>
        /// SWObj is marshalled as an IDispatch pointer, so the unmanaged side reaches the caller's
        /// object late-bound. Because it is in/out, the callee may also hand back a different
        /// object. Only SWObj, DocIDCol, StartDocID and PageCountCol are required.
        /// </summary>
        [DispId(1610810072)]
        void RenumberDocID([In, MarshalAs(UnmanagedType.IDispatch), Out] ref object SWObj, [In, MarshalAs(UnmanagedType.BStr)] string DocIDCol, [In, MarshalAs(UnmanagedType.BStr)] string StartDocID, [In, MarshalAs(UnmanagedType.BStr)] string PageCountCol, [In, MarshalAs(UnmanagedType.BStr), Optional] string EndDocCol, [In, MarshalAs(UnmanagedType.BStr), Optional] string SaveDocCol, [In, MarshalAs(UnmanagedType.BStr), Optional] string ImgDocIDCol, [In, MarshalAs(UnmanagedType.BStr), Optional] string ImgDefDirCol, [In, MarshalAs(UnmanagedType.Interface), Optional, Out] ref Recordset ImgInfoRS, [In, MarshalAs(UnmanagedType.Interface), Optional, Out] ref Recordset rsImgInfo2);
        /// <summary>
        /// Requires only the two leading flags and DocIDCol. Unlike RenumberDocID, SWObj and
        /// StartDocID are optional here.
        /// </summary>
        [DispId(1610810073)]
        void RenumberDocIDProcessEDoc([In] bool boolRenumber, [In] bool boolProcessEDoc, [In, MarshalAs(UnmanagedType.BStr)] string DocIDCol, [In, MarshalAs(UnmanagedType.IDispatch), Optional, Out] ref object SWObj, [In, MarshalAs(UnmanagedType.BStr), Optional] string StartDocID, [In, MarshalAs(UnmanagedType.BStr), Optional] string PageCountCol, [In, MarshalAs(UnmanagedType.BStr), Optional] string EndDocCol, [In, MarshalAs(UnmanagedType.BStr), Optional] string SaveDocCol, [In, MarshalAs(UnmanagedType.BStr), Optional] string ImgDocIDCol, [In, MarshalAs(UnmanagedType.BStr), Optional] string ImgDefDirCol, [In, MarshalAs(UnmanagedType.Interface), Optional, Out] ref Recordset ImgInfoRS, [In, MarshalAs(UnmanagedType.Interface), Optional, Out] ref Recordset rsImgInfo2, [In, MarshalAs(UnmanagedType.BStr), Optional] string DocLinkCol, [In, MarshalAs(UnmanagedType.BStr), Optional] string EDocSession, [In, MarshalAs(UnmanagedType.BStr), Optional] string EDocSrcPath, [In, MarshalAs(UnmanagedType.BStr), Optional] string EDocDestPath, [In, MarshalAs(UnmanagedType.BStr), Optional] string DontCopy);
        /// <summary>
        /// StartDocID is in/out, so after the call the caller's variable may hold a changed value
        /// as well as the returned BSTR.
        /// </summary>
        [DispId(1610810076)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string NextDocID([In, MarshalAs(UnmanagedType.IDispatch), Out] ref object SWObj, [In, MarshalAs(UnmanagedType.BStr), Out] ref string StartDocID, [In, MarshalAs(UnmanagedType.BStr)] string DocIDCol, [In, MarshalAs(UnmanagedType.BStr)] string PageCountCol);
        [DispId(1610810078)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ZeroFillDocID([In, MarshalAs(UnmanagedType.BStr)] string StartDocID, [In, MarshalAs(UnmanagedType.BStr)] string DocIDTemplate);
        [DispId(1610810079)]
        bool IsColInteger([In, MarshalAs(UnmanagedType.Interface), Out] ref Recordset objRS, [In, MarshalAs(UnmanagedType.BStr)] string ColName);
        /// <summary>
        /// DateTime crosses COM interop as an OLE Automation DATE value. UserDateFormat is
        /// optional.
        /// </summary>
        [DispId(1610810080)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string FixDateFormat([In] DateTime DateValue, [In, MarshalAs(UnmanagedType.BStr), Optional] string UserDateFormat);
        /// <summary>
        /// MappedFrom and MappedTo are in/out VARIANTs, so mapping arrays come back through them
        /// since there is no return value.
        /// </summary>
        [DispId(1610810081)]
        void CheckColLimitCreateMapping([In, MarshalAs(UnmanagedType.Interface), Out] ref Recordset FromRS, [In, MarshalAs(UnmanagedType.Struct), Out] ref object MappedFrom, [In, MarshalAs(UnmanagedType.Struct), Out] ref object MappedTo);
        [DispId(1610810082)]
        void FixCVDImgFilesAfterImport([In, MarshalAs(UnmanagedType.BStr)] string UniqueKey, [In, MarshalAs(UnmanagedType.BStr)] string strImgFilesList);
        [DispId(1610810083)]
        void SetHotFactByUser([In, MarshalAs(UnmanagedType.Interface), Out] ref Recordset Recset, [In] bool boolMarkHotFact);
        [DispId(1610810084)]
        void SetUpdateRSHotFactByUser([In] bool boolMarkHotFact);
        [DispId(1610810085)]
        bool IsHotFactedByUser([In, MarshalAs(UnmanagedType.Interface), Out] ref Recordset Recset);
        /// <summary>
        /// Returns a COM interface pointer wrapped in a runtime callable wrapper. The same holds
        /// for every member below that returns a VELRONOR interface.
        /// </summary>
        [DispId(1610810086)]
        [return: MarshalAs(UnmanagedType.Interface)]
        VELRONOR.IFormDescription GetFormDescription();
        [DispId(1610810087)]
        [return: MarshalAs(UnmanagedType.Interface)]
        VELRONOR.IFormDescriptionAdmin GetFormDescriptionAdmin();
        [DispId(1610810088)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFormMetaColumnName([In] VELRONOR.FormDescriptionMetaColumnEnum intMetaColumnType);
        [DispId(1610810090)]
        void CleanupDataObject();
        /// <summary>
        /// TopMargin is a 32-bit int, matching a COM long, and the XML comes back as one BSTR.
        /// </summary>
        [DispId(1610810092)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string CreateXML([In] bool boolReturnXMLForStackedForm, [In, MarshalAs(UnmanagedType.BStr)] string ColumnList, [In] int TopMargin);
        [DispId(1610810096)]
        void CreateTableSLTDO([In, MarshalAs(UnmanagedType.BStr)] string TableName, [In, MarshalAs(UnmanagedType.Interface), Out] ref Recordset RecsetTemplate, [In, MarshalAs(UnmanagedType.Interface), Out, Optional] ref VELRONOR.ITypedRecordSet ITypeRecsetTemplate, [In, MarshalAs(UnmanagedType.Interface), Out, Optional] ref cUDLADO OrigUDL, [In, MarshalAs(UnmanagedType.Struct), Optional, Out] ref object ExcludeColumnArray);
        [DispId(1610810099)]
        [return: MarshalAs(UnmanagedType.Interface)]
        VELRONOR.IImageRecord GetImageRecord([In, MarshalAs(UnmanagedType.Interface), Out] ref VELRONOR.ITypedRecordSet Recset);
        [DispId(1610810100)]
        [return: MarshalAs(UnmanagedType.Interface)]
        VELRONOR.IEDoc GetEDocRecord([In, MarshalAs(UnmanagedType.Interface), Out] ref VELRONOR.ITypedRecordSet Recset);
        [DispId(1610810101)]
        [return: MarshalAs(UnmanagedType.Interface)]
        VELRONOR.IOCRDocument GetOCRRecord([In, MarshalAs(UnmanagedType.Interface), Out] ref VELRONOR.ITypedRecordSet Recset);
        [DispId(1610810102)]
        void CreateCompanion([In, MarshalAs(UnmanagedType.Interface), Optional, Out] ref cUDLADO OrigUDL);
        [DispId(1610810103)]
        void RenumberDocIDInRecset([In, MarshalAs(UnmanagedType.Interface), Out] ref Recordset Recset, [In, MarshalAs(UnmanagedType.BStr)] string DocIDCol, [In, MarshalAs(UnmanagedType.IDispatch), Optional, Out] ref object SWObj, [In, MarshalAs(UnmanagedType.BStr), Optional] string StartDocID, [In, MarshalAs(UnmanagedType.BStr), Optional] string PageCountCol, [In, MarshalAs(UnmanagedType.BStr), Optional] string EndDocCol, [In, MarshalAs(UnmanagedType.BStr), Optional] string SaveDocCol, [In, MarshalAs(UnmanagedType.BStr), Optional] string ImgDocIDCol, [In, MarshalAs(UnmanagedType.BStr), Optional] string ImgDefDirCol, [In, MarshalAs(UnmanagedType.Interface), Optional, Out] ref Recordset ImgInfoRS, [In, MarshalAs(UnmanagedType.Interface), Optional, Out] ref Recordset rsImgInfo2);
        /// <summary>
        /// ImportRSSpecProgress below has exactly this parameter list but its own DispId and vtable
        /// slot, so the two are separate entry points on the unmanaged object.
        /// </summary>
        [DispId(1610810104)]
        void ImportRS([In, MarshalAs(UnmanagedType.Interface), Out] ref Recordset FromRS, [In, MarshalAs(UnmanagedType.Struct), Optional, Out] ref object ArraySingleMapped, [In, MarshalAs(UnmanagedType.Struct), Optional, Out] ref object ArrayNotCopied, [In, MarshalAs(UnmanagedType.Struct), Optional, Out] ref object ArrayMappedFrom, [In, MarshalAs(UnmanagedType.Struct), Optional, Out] ref object ArrayMappedTo, [In, Optional, DefaultParameterValue(false)] bool SkipRecIfFindErr, [In, MarshalAs(UnmanagedType.Interface), Optional, Out] ref Recordset AdditionalRS, [In, Optional, DefaultParameterValue(0), Out] ref int TotalPageCount, [In, Optional, DefaultParameterValue(0), Out] ref int SkippedDocs, [In, MarshalAs(UnmanagedType.BStr), Optional] string SkipField);
        [DispId(1610810105)]
        void ImportRSSpecProgress([In, MarshalAs(UnmanagedType.Interface), Out] ref Recordset FromRS, [In, MarshalAs(UnmanagedType.Struct), Optional, Out] ref object ArraySingleMapped, [In, MarshalAs(UnmanagedType.Struct), Optional, Out] ref object ArrayNotCopied, [In, MarshalAs(UnmanagedType.Struct), Optional, Out] ref object ArrayMappedFrom, [In, MarshalAs(UnmanagedType.Struct), Optional, Out] ref object ArrayMappedTo, [In, Optional, DefaultParameterValue(false)] bool SkipRecIfFindErr, [In, MarshalAs(UnmanagedType.Interface), Optional, Out] ref Recordset AdditionalRS, [In, Optional, DefaultParameterValue(0), Out] ref int TotalPageCount, [In, Optional, DefaultParameterValue(0), Out] ref int SkippedDocs, [In, MarshalAs(UnmanagedType.BStr), Optional] string SkipField);
        [DispId(1610810106)]
        void ImportRSSSE([In, MarshalAs(UnmanagedType.Interface), Out] ref Recordset FromRS, [In, MarshalAs(UnmanagedType.Struct), Optional, Out] ref object ArraySingleMapped, [In, MarshalAs(UnmanagedType.Struct), Optional, Out] ref object ArrayNotCopied, [In, MarshalAs(UnmanagedType.Struct), Optional, Out] ref object ArrayMappedFrom, [In, MarshalAs(UnmanagedType.Struct), Optional, Out] ref object ArrayMappedTo, [In, MarshalAs(UnmanagedType.BStr), Optional] string SkipField, [In, MarshalAs(UnmanagedType.Interface), Optional, Out] ref cUDLADO NewImgUDL, [In, MarshalAs(UnmanagedType.Interface), Optional, Out] ref Recordset ImgInfoRS, [In, MarshalAs(UnmanagedType.Interface), Optional, Out] ref cUDLADO OrigUDL, [In, MarshalAs(UnmanagedType.BStr), Optional] string EDocSession, [In, MarshalAs(UnmanagedType.BStr), Optional] string EDocLinkCol, [In, MarshalAs(UnmanagedType.BStr), Optional] string EDocMediaCol, [In, MarshalAs(UnmanagedType.BStr), Optional] string EDocSrcPath, [In, Optional, DefaultParameterValue(false)] bool boolCopyImageInfo, [In, Optional, DefaultParameterValue(false)] bool boolCopyEDocs, [In, Optional, DefaultParameterValue(false)] bool boolCopyOCR, [In, Optional, DefaultParameterValue(false)] bool boolCopyHotfacts, [In, MarshalAs(UnmanagedType.IDispatch), Optional, Out] ref object SWObj);
        /// <summary>
        /// Takes the same leading arguments as ImportRSSSE but has no SkipField and none of the
        /// four copy flags, so callers of this member cannot set them.
        /// </summary>
        [DispId(1610810107)]
        void ImportRSSSESpecProgress([In, MarshalAs(UnmanagedType.Interface), Out] ref Recordset FromRS, [In, MarshalAs(UnmanagedType.Struct), Optional, Out] ref object ArraySingleMapped, [In, MarshalAs(UnmanagedType.Struct), Optional, Out] ref object ArrayNotCopied, [In, MarshalAs(UnmanagedType.Struct), Optional, Out] ref object ArrayMappedFrom, [In, MarshalAs(UnmanagedType.Struct), Optional, Out] ref object ArrayMappedTo, [In, MarshalAs(UnmanagedType.Interface), Optional, Out] ref cUDLADO NewImgUDL, [In, MarshalAs(UnmanagedType.Interface), Optional, Out] ref Recordset ImgInfoRS, [In, MarshalAs(UnmanagedType.Interface), Optional, Out] ref cUDLADO OrigUDL, [In, MarshalAs(UnmanagedType.BStr), Optional] string EDocSession, [In, MarshalAs(UnmanagedType.BStr), Optional] string EDocLinkCol, [In, MarshalAs(UnmanagedType.BStr), Optional] string EDocMediaCol, [In, MarshalAs(UnmanagedType.BStr), Optional] string EDocSrcPath, [In, MarshalAs(UnmanagedType.IDispatch), Optional, Out] ref object SWObj);
        [DispId(1610810108)]
        void CreateCompanionSpecProgress([In, MarshalAs(UnmanagedType.Interface), Optional, Out] ref cUDLADO OrigUDL);
        /// <summary>
        /// Matches CreateTableSLTDO except that it has no ExcludeColumnArray.
        /// </summary>
        [DispId(1610810109)]
        void CreateTableSLTDOSpecProgress([In, MarshalAs(UnmanagedType.BStr)] string TableName, [In, MarshalAs(UnmanagedType.Interface), Out] ref Recordset RecsetTemplate, [In, MarshalAs(UnmanagedType.Interface), Optional, Out] ref VELRONOR.ITypedRecordSet ITypeRecsetTemplate, [In, MarshalAs(UnmanagedType.Interface), Optional, Out] ref cUDLADO OrigUDL);
        [DispId(1610810110)]
        void CleanupCompanionFiles([In, MarshalAs(UnmanagedType.BStr)] string udlFName);
        [DispId(1610810112)]
        void GetBCDataObject();
        [DispId(1610810113)]
        void CheckDataObjectSupport();
        /// <summary>
        /// Returns its result as a VARIANT. An array inside it reaches .NET as a System.Array,
        /// which must be cast to the right array type before indexing.
        /// </summary>
        [DispId(1610810114)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SLTDOTableDefAsArray([In, MarshalAs(UnmanagedType.BStr)] string strTableName);
        /// <summary>
        /// Each of these four lookups takes only a column name. This one returns the enum converted
        /// from the integer the unmanaged side produces.
        /// </summary>
        [DispId(1610810115)]
        VELRONOR.FieldTypeEnum GetSEFTFieldDataType([In, MarshalAs(UnmanagedType.BStr)] string strColumnName);
        [DispId(1610810116)]
        int GetSEFTFieldMaxSize([In, MarshalAs(UnmanagedType.BStr)] string strColumnName);
        [DispId(1610810117)]
        bool GetSEFTFieldIsSystemField([In, MarshalAs(UnmanagedType.BStr)] string strColumnName);
        [DispId(1610810118)]
        bool GetSEFTFieldIsUnique([In, MarshalAs(UnmanagedType.BStr)] string strColumnName);
        /// <summary>
        /// UDL is a VARIANT taken by value, so the callee cannot replace the caller's reference.
        /// GetSession reports a bool, while SaveSession returns nothing.
        /// </summary>
        [DispId(1610810119)]
        bool GetSession([In, MarshalAs(UnmanagedType.Struct)] object UDL);
        [DispId(1610810120)]
        void SaveSession([In, MarshalAs(UnmanagedType.Struct)] object UDL);
        [DispId(1610810121)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDescriptionOfSEFTType([In] VELRONOR.FieldTypeEnum DataType);
        /// <summary>
        /// ColumnList is optional and in/out, so the callee may write a list back into the caller's
        /// string.
        /// </summary>
        [DispId(1610810122)]
        void WriteLGDBSchemaFile([In, MarshalAs(UnmanagedType.BStr)] string LGDBSchemaXMLFileSpec, [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue(""), Out, Optional] ref string ColumnList);
        [DispId(1610810123)]
        bool RowHasOCR([In, MarshalAs(UnmanagedType.Interface), Out] ref Recordset Recset);
        [DispId(1610810124)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetOCRText([In, MarshalAs(UnmanagedType.Interface), Out] ref Recordset Recset);
        /// <summary>
        /// Takes no arguments and returns nothing, so the caller can only see a failure as an
        /// exception.
        /// </summary>
        [DispId(1610810126)]
        void UnLockBCFile();
    }
}
