#pragma warning disable 1591

namespace ADOSrvrEnt
{
    /// <summary>
    /// DispInterface __cUDLADO_SinkHelper 
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class __cUDLADO_SinkHelper : ADOSrvrEnt.__cUDLADO
    {

        /// <summary>
        /// Target for the AsyncProgress event; a null value makes that event a no-op. Being a
        /// delegate field, it can hold several handlers combined with +=, and they then share the
        /// same ref Cancel and modVar, each seeing what the previous handler wrote.
        /// </summary>
        public ADOSrvrEnt.__cUDLADO_AsyncProgressEventHandler m_AsyncProgressDelegate;

        /// <summary>
        /// Target for AsyncComplete; this event has no ref arguments, so the handler can only
        /// observe the status, the row counts and the time value.
        /// </summary>
        public ADOSrvrEnt.__cUDLADO_AsyncCompleteEventHandler m_AsyncCompleteDelegate;

        /// <summary>
        /// Target for SortProgress, whose handler can set Cancel to send a value back to the
        /// caller.
        /// </summary>
        public ADOSrvrEnt.__cUDLADO_SortProgressEventHandler m_SortProgressDelegate;

        /// <summary>
        /// Target for ConflictDone, which receives a single string.
        /// </summary>
        public ADOSrvrEnt.__cUDLADO_ConflictDoneEventHandler m_ConflictDoneDelegate;

        /// <summary>
        /// Set to 0 by the constructor and not read or changed anywhere in this class.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Receives the progress event from the COM source. Cancel and modVar are passed by
        /// reference, so whatever the handler assigns to them flows back to the caller; with no
        /// handler they come back unchanged.
        /// </summary>
        public void AsyncProgress(ADODB.EventStatusEnum adStatus, int ReceivedRows, int TotalRows, int DwnLdTime, ref bool Cancel, ref int modVar)
        {
            if ((this.m_AsyncProgressDelegate != null))
            {
                this.m_AsyncProgressDelegate(adStatus, ReceivedRows, TotalRows, DwnLdTime, ref Cancel, ref modVar);
                return;
            }
        }

        /// <summary>
        /// Forwards the completion event with its status, row counts and time value; it returns
        /// nothing to the caller.
        /// </summary>
        public void AsyncComplete(ADODB.EventStatusEnum adStatus, int ReceivedRows, int TotalRows, int DwnLdTime)
        {
            if ((this.m_AsyncCompleteDelegate != null))
            {
                this.m_AsyncCompleteDelegate(adStatus, ReceivedRows, TotalRows, DwnLdTime);
                return;
            }
        }

        /// <summary>
        /// Forwards the position Cur; a handler that sets Cancel changes the value the caller sees
        /// afterwards, while with no handler Cancel keeps the caller's value.
        /// </summary>
        public void SortProgress(int Cur, ref bool Cancel)
        {
            if ((this.m_SortProgressDelegate != null))
            {
                this.m_SortProgressDelegate(Cur, ref Cancel);
                return;
            }
        }

        /// <summary>
        /// Passes strReturn to the handler as received; a null string is passed through as null.
        /// </summary>
        public void ConflictDone(string strReturn)
        {
            if ((this.m_ConflictDoneDelegate != null))
            {
                this.m_ConflictDoneDelegate(strReturn);
                return;
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can create a sink. Starting every delegate at
        /// null means a fresh sink ignores all four events until a handler is assigned.
        /// </summary>
        internal __cUDLADO_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_AsyncProgressDelegate = null;
            this.m_AsyncCompleteDelegate = null;
            this.m_SortProgressDelegate = null;
            this.m_ConflictDoneDelegate = null;
        }
    }

    /// <summary>
    /// DispInterface __cBlazeSrvr_SinkHelper 
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class __cBlazeSrvr_SinkHelper : ADOSrvrEnt.__cBlazeSrvr
    {

        /// <summary>
        /// Same role as in the first sink class, but typed with the delegates for __cBlazeSrvr.
        /// Delegate types with identical signatures are still distinct in C#, so a handler of one
        /// sink cannot be assigned to the other without conversion.
        /// </summary>
        public ADOSrvrEnt.__cBlazeSrvr_AsyncProgressEventHandler m_AsyncProgressDelegate;

        public ADOSrvrEnt.__cBlazeSrvr_AsyncCompleteEventHandler m_AsyncCompleteDelegate;

        public ADOSrvrEnt.__cBlazeSrvr_SortProgressEventHandler m_SortProgressDelegate;

        public ADOSrvrEnt.__cBlazeSrvr_ConflictDoneEventHandler m_ConflictDoneDelegate;

        /// <summary>
        /// As in the first sink, only the constructor touches this field, setting it to 0.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Implements DispId 1 of __cBlazeSrvr. Because the interface marks Cancel and modVar as In
        /// and Out, values a handler writes here are marshaled back to the event source.
        /// </summary>
        public void AsyncProgress(ADODB.EventStatusEnum adStatus, int ReceivedRows, int TotalRows, int DwnLdTime, ref bool Cancel, ref int modVar)
        {
            if ((this.m_AsyncProgressDelegate != null))
            {
                this.m_AsyncProgressDelegate(adStatus, ReceivedRows, TotalRows, DwnLdTime, ref Cancel, ref modVar);
                return;
            }
        }

        /// <summary>
        /// Implements DispId 2 and calls the delegate type declared at the end of this namespace.
        /// </summary>
        public void AsyncComplete(ADODB.EventStatusEnum adStatus, int ReceivedRows, int TotalRows, int DwnLdTime)
        {
            if ((this.m_AsyncCompleteDelegate != null))
            {
                this.m_AsyncCompleteDelegate(adStatus, ReceivedRows, TotalRows, DwnLdTime);
                return;
            }
        }

        /// <summary>
        /// Implements DispId 3; only Cancel can carry a value back.
        /// </summary>
        public void SortProgress(int Cur, ref bool Cancel)
        {
            if ((this.m_SortProgressDelegate != null))
            {
                this.m_SortProgressDelegate(Cur, ref Cancel);
                return;
            }
        }

        /// <summary>
        /// Implements DispId 4; strReturn arrives as a BSTR converted to a managed string.
        /// </summary>
        public void ConflictDone(string strReturn)
        {
            if ((this.m_ConflictDoneDelegate != null))
            {
                this.m_ConflictDoneDelegate(strReturn);
                return;
            }
        }

        /// <summary>
        /// Same initialization as the first sink: field 0 and no handlers.
        /// </summary>
        internal __cBlazeSrvr_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_AsyncProgressDelegate = null;
            this.m_AsyncCompleteDelegate = null;
            this.m_SortProgressDelegate = null;
            this.m_ConflictDoneDelegate = null;
        }
    }

    /// <summary>
    /// Enum BlanksDupsType 
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("DCE2DC56-FC28-450E-8E48-CE9EB1526E47")]
    public enum BlanksDupsType
    {

        /// <summary>
        /// Zero is the enum's default, so an uninitialized BlanksDupsType reads as None.
        /// </summary>
        None = 0,

        DupsFound = 1,

        BlanksFound = 2,

        /// <summary>
        /// Equals DupsFound | BlanksFound (1 | 2 = 3), so it covers both conditions at once,
        /// although the enum carries no Flags attribute.
        /// </summary>
        BlanksDupsFound = 3,
    }

    /// <summary>
    /// Enum DataObjectStatus 
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("BBD90300-5189-49F6-B022-76F8C060EBEA")]
    public enum DataObjectStatus
    {

        /// <summary>
        /// default(DataObjectStatus) is this member, so a freshly created value counts as untested.
        /// </summary>
        DataObjectUntested = 0,

        DataObjectNotSupported = 1,

        DataObjectSupported = 2,
    }

    /// <summary>
    /// Enum EditValue 
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("2A18BE4B-D4EE-464B-8079-0BBB431C671C")]
    public enum EditValue
    {
        /// <summary>
        /// Numbering starts at 1, so default(EditValue) is 0 and matches no named member.
        /// </summary>
        OriginalValue = 1,

        UnderlyingValue = 2,

        CurrentValue = 3,
    }

    /// <summary>
    /// Struct LookupSchema 
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
    [System.Runtime.InteropServices.GuidAttribute("241A44AC-CD7E-4231-96E5-FBBB30927B45")]
    public struct LookupSchema
    {

        /// <summary>
        /// Marshaled as a BSTR. With sequential layout and Pack = 4, the order of these four fields
        /// fixes their offsets in the native struct, so reordering them breaks the exchange.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string LookupTable;

        /// <summary>
        /// Marshaled as a COM interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public ADODB.Recordset Recordset;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string ShortCutCol;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string ExpandedCol;
    }

    /// <summary>
    /// Struct LookupTable 
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
    [System.Runtime.InteropServices.GuidAttribute("822B9BBE-68BF-497A-A8BA-CCA57E72815C")]
    public struct LookupTable
    {

        /// <summary>
        /// The strings in this struct are BSTRs. The field order Table, Column, Recordset, a,
        /// MustSucceed sets the native layout.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Table;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Column;

        /// <summary>
        /// Marshaled as a COM interface pointer, like Recordset in LookupSchema.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public ADODB.Recordset Recordset;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string a;

        /// <summary>
        /// A 16-bit integer rather than a bool, so the native side reads two bytes at this
        /// position, and assigning a C# bool needs an explicit conversion.
        /// </summary>
        public short MustSucceed;
    }

    /// <summary>
    /// Class ModuleInfoClass 
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("59D67D95-A8EB-4484-A868-3987CF5776FC")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class ModuleInfoClass : ADOSrvrEnt._ModuleInfo, ADOSrvrEnt.ModuleInfo, VELRONOR.IModuleInfo
    {

        /// <summary>
        /// Property Getter for ModulePath 
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_ModulePath();

        /// <summary>
        /// Property Getter for FileVersion 
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern int get_FileVersion([System.Runtime.InteropServices.InAttribute()] VELRONOR.VERSION_CONST eValue);

        /// <summary>
        /// Property Getter for FileVersionString 
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_FileVersionString();

        /// <summary>
        /// Property Getter for ProductVersion 
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern int get_ProductVersion([System.Runtime.InteropServices.InAttribute()] VELRONOR.VERSION_CONST eValue);

        /// <summary>
        /// Property Getter for ProductVersionString 
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_ProductVersionString();

        /// <summary>
        /// Property Getter for FileSize 
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern int get_FileSize();

        /// <summary>
        /// Property Getter for DateLastModified 
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern System.DateTime get_DateLastModified();

        /// <summary>
        /// Property Getter for DateCreated 
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern System.DateTime get_DateCreated();
    }

    /// <summary>
    /// Struct MytColInfo 
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
    [System.Runtime.InteropServices.GuidAttribute("E093ED69-ADBC-49AB-9456-627EB8A237F7")]
    public struct MytColInfo
    {

        /// <summary>
        /// Name is a BSTR pointer followed by three 16-bit fields; with Pack = 4 the shorts sit at
        /// 2-byte alignment right after the pointer.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Name;

        public short Type;

        public short Size;

        public short Key;
    }

    /// <summary>
    /// Enum RangeType 
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("5611F451-D74E-4531-B3EF-4BAA52AC0E10")]
    public enum RangeType
    {

        PrevRecs = -1,

        currecs = 0,

        nextrecs = 1,
    }

    /// <summary>
    /// Struct Search 
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
    [System.Runtime.InteropServices.GuidAttribute("9266E038-590C-42FF-8AAD-D053F509E753")]
    public struct Search
    {

        /// <summary>
        /// The three strings are BSTRs, followed by GetNext and HitsTotal as 32-bit integers, in
        /// this order in native memory.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string SearchType;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string WhereClause;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string SelectClause;

        public int GetNext;

        public int HitsTotal;
    }

    /// <summary>
    /// Struct Session 
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
    [System.Runtime.InteropServices.GuidAttribute("6A037562-D74A-430E-A4C1-4A44BD7ABA98")]
    public struct Session
    {

        /// <summary>
        /// All three fields marshal as BSTRs in sequential order; a null string is marshaled as a
        /// null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string SessionUDL;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string SessionUserName;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string SessionPassword;
    }

    /// <summary>
    /// Enum SetableBoolean 
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("6DABE692-123D-4B6A-81DC-6D4777C2537D")]
    public enum SetableBoolean
    {

        /// <summary>
        /// Three-state value. NotSet is -1, so default(SetableBoolean) is SetFalse (0), not NotSet;
        /// a field meant to start unset must be assigned NotSet explicitly.
        /// </summary>
        NotSet = -1,

        SetFalse = 0,

        SetTrue = 1,
    }

    /// <summary>
    /// DispInterface __cBlazeSrvr 
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4240)))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("A9C399F1-BAD8-4A23-A50E-155A1E599979")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface __cBlazeSrvr
    {

        /// <summary>
        /// DispId 1 is the dispatch number the event source calls. Cancel and modVar are marked In
        /// and Out, so they travel by reference in both directions; __cBlazeSrvr_SinkHelper
        /// implements this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void AsyncProgress([System.Runtime.InteropServices.InAttribute()] ADODB.EventStatusEnum adStatus, [System.Runtime.InteropServices.InAttribute()] int ReceivedRows, [System.Runtime.InteropServices.InAttribute()] int TotalRows, [System.Runtime.InteropServices.InAttribute()] int DwnLdTime, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool Cancel, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int modVar);

        /// <summary>
        /// DispId 2. All four arguments are input only, so nothing flows back to the source.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void AsyncComplete([System.Runtime.InteropServices.InAttribute()] ADODB.EventStatusEnum adStatus, [System.Runtime.InteropServices.InAttribute()] int ReceivedRows, [System.Runtime.InteropServices.InAttribute()] int TotalRows, [System.Runtime.InteropServices.InAttribute()] int DwnLdTime);

        /// <summary>
        /// DispId 3. Only Cancel is returned to the source.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void SortProgress([System.Runtime.InteropServices.InAttribute()] int Cur, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool Cancel);

        /// <summary>
        /// DispId 4. The string is marshaled as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void ConflictDone([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strReturn);
    }

    /// <summary>
    /// Hidden from COM by ComVisible(false). Its parameters match AsyncComplete at DispId 2, which
    /// lets __cBlazeSrvr_SinkHelper store it in m_AsyncCompleteDelegate and pass the four values
    /// straight through.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void __cBlazeSrvr_AsyncCompleteEventHandler([System.Runtime.InteropServices.InAttribute()] ADODB.EventStatusEnum adStatus, [System.Runtime.InteropServices.InAttribute()] int ReceivedRows, [System.Runtime.InteropServices.InAttribute()] int TotalRows, [System.Runtime.InteropServices.InAttribute()] int DwnLdTime);
}
#pragma warning restore 1591
