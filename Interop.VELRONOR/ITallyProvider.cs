namespace VELRONOR
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Tallies a field over one of two sources: the rows a query selects, or a whole table named by
    /// a string. Each source has a by-field form and a by-date form, and the by-date forms also
    /// take a DateTallyEnum bitmask that chooses date parts. All four methods return an
    /// ITallyResults and take a TallyOptionEnum that defaults to TO_UseDefaults.
    /// </summary>
    [ComImport, InterfaceType((short) 1), Guid("8EB5B7AF-1BC4-465D-AEA2-AED43E169314"), TypeLibType((short) 0x100)]
    public interface ITallyProvider
    {
        /// <summary>
        /// Because eOptions has a default, C# callers can leave it out; whatever value is given is
        /// passed through to native code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITallyResults TallyQueryByField([In, MarshalAs(UnmanagedType.Interface)] IQuery pQuery, [In, MarshalAs(UnmanagedType.Interface)] ITallyField pField, [In] TallyOptionEnum eOptions = TallyOptionEnum.TO_UseDefaults);
        
        /// <summary>
        /// eDateComponentBitmask is a bitmask, so several DateTallyEnum values can be combined with
        /// bitwise OR in one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITallyResults TallyQueryByDate([In, MarshalAs(UnmanagedType.Interface)] IQuery pQuery, [In, MarshalAs(UnmanagedType.Interface)] ITallyField pField, [In] DateTallyEnum eDateComponentBitmask, [In] TallyOptionEnum eOptions = TallyOptionEnum.TO_UseDefaults);
        
        /// <summary>
        /// The table forms take a BSTR table name where the query forms take an IQuery pointer; all
        /// other parameters match.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITallyResults TallyTableByField([In, MarshalAs(UnmanagedType.BStr)] string strTableName, [In, MarshalAs(UnmanagedType.Interface)] ITallyField pField, [In] TallyOptionEnum eOptions = TallyOptionEnum.TO_UseDefaults);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITallyResults TallyTableByDate([In, MarshalAs(UnmanagedType.BStr)] string strTableName, [In, MarshalAs(UnmanagedType.Interface)] ITallyField pField, [In] DateTallyEnum eDateComponentBitmask, [In] TallyOptionEnum eOptions = TallyOptionEnum.TO_UseDefaults);
    }
}
