/*
 * Declares a COM dispatch interface of event-style callbacks and three integer enumerations for
 * record edit mode, locking mode and open options. The callbacks carry input, drawing, annotation,
 * image-region and file data. The interface has no managed bodies, and every call on it travels
 * through IDispatch::Invoke. The runtime finds the interface by its GUID and each member by its
 * DispId, so those numbers form the contract rather than method order or names. Parameters marked
 * Struct arrive as VARIANTs, BStr ones as BSTR strings, OLE_HANDLE values as 32-bit integers, and
 * ref parameters such as KeyCode hand a changed value back to the caller. The enumerations share
 * no state with the interface and are plain numbers that must match what their consumers compare
 * against.
 */
namespace TalsaZa
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    #region "_DLeadEvents Interface (TalsaZa)"
    /// <summary>
    /// InterfaceIsIDispatch makes this a dispinterface, so members are reached only by DispId
    /// through IDispatch::Invoke. Renumbering or reusing an id routes a call to the wrong member,
    /// while reordering the methods changes nothing. Ids -600 to -609 are the standard OLE dispatch
    /// ids for stock click, key, mouse and ready-state events, and ids 1 to 51 belong to this
    /// interface alone. ComImport with the GUID tells the runtime the type already exists in COM,
    /// so the GUID must stay exactly as written. The InternalCall and Runtime flags on each member
    /// mean the runtime, not managed code, supplies the call.
    /// </summary>
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    [GuidAttribute("00130002-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComImport()]
    public interface _DLeadEvents
    {
        
        // Click/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(-600)]
        void Click();
        
        // DblClick/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(-601)]
        void DblClick();
        
        // KeyDown/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(-602)]
        void KeyDown(ref short KeyCode, short Shift);
        
        // KeyPress/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(-603)]
        void KeyPress(ref short KeyAscii);
        
        // KeyUp/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(-604)]
        void KeyUp(ref short KeyCode, short Shift);
        
        // MouseDown/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(-605)]
        void MouseDown(short Button, short Shift, [ComAliasName("StdType.OLE_XPOS_PIXELS")] int x, [ComAliasName("StdType.OLE_YPOS_PIXELS")] int y);
        
        // MouseMove/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(-606)]
        void MouseMove(short Button, short Shift, [ComAliasName("StdType.OLE_XPOS_PIXELS")] int x, [ComAliasName("StdType.OLE_YPOS_PIXELS")] int y);
        
        // MouseUp/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(-607)]
        void MouseUp(short Button, short Shift, [ComAliasName("StdType.OLE_XPOS_PIXELS")] int x, [ComAliasName("StdType.OLE_YPOS_PIXELS")] int y);
        
        // ReadyStateChange/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(-609)]
        void ReadyStateChange(int ReadyState);
        
        // Paint/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1)]
        void Paint();
        
        // Resize/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(2)]
        void Resize();
        
        // Scroll/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(3)]
        void Scroll();
        
        // ProgressStatus/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(4)]
        void ProgressStatus(short iPercent);
        
        // TwainPage/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(5)]
        void TwainPage();
        
        // Change/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(6)]
        void Change();
        
        // RgnChange/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(7)]
        void RgnChange();
        
        // AnnCreate/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(8)]
        void AnnCreate([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        
        // AnnDestroy/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(9)]
        void AnnDestroy([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        
        // AnnClicked/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(10)]
        void AnnClicked([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        
        // AnnDrawn/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(11)]
        void AnnDrawn([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        
        // LoadInfo/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(12)]
        void LoadInfo();
        
        // AnnChange/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(13)]
        void AnnChange([ComAliasName("StdType.OLE_HANDLE")] int hObject, int uType);
        
        // FilePage/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(14)]
        void FilePage();
        
        // Animate/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(15)]
        void Animate(bool bEnable);
        
        // RubberBand/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(16)]
        void RubberBand();
        
        // AnnSelect/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(17)]
        void AnnSelect([MarshalAs(UnmanagedType.Struct)] object aObjects, short uCount);
        
        // PaintNotification/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(18)]
        void PaintNotification(short uPass, short uType);
        
        // AnnLocked/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(19)]
        void AnnLocked([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        
        // AnnUnlocked/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(20)]
        void AnnUnlocked([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        
        // AnnHyperlink/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(21)]
        void AnnHyperlink([ComAliasName("StdType.OLE_HANDLE")] int hObject, short iParamCount, int lParam1, int lParam2, int lParam3, int lParam4, int lParam5);
        
        // AnnHyperlinkMenu/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(22)]
        void AnnHyperlinkMenu([MarshalAs(UnmanagedType.Struct)] object aObjects, short uCount);
        
        // ZoomInDone/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(23)]
        void ZoomInDone(int x, int y);
        
        // PanWin/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(24)]
        void PanWin([ComAliasName("StdType.OLE_HANDLE")] int hPanWin, short iFlag);
        
        // OLEDropFile/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(25)]
        void OLEDropFile([MarshalAs(UnmanagedType.BStr)] string pszName);
        
        // AnnEnumerate/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(26)]
        void AnnEnumerate([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        
        // AnnToolChecked/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(27)]
        void AnnToolChecked(short iTool);
        
        // AnnToolDestroy/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(28)]
        void AnnToolDestroy();
        
        // AnnMouseDown/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(29)]
        void AnnMouseDown(short Button, short Shift, int x, int y);
        
        // AnnMouseMove/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(30)]
        void AnnMouseMove(short Button, short Shift, int x, int y);
        
        // AnnMouseUp/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(31)]
        void AnnMouseUp(short Button, short Shift, int x, int y);
        
        // AnnMenu/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(32)]
        void AnnMenu([MarshalAs(UnmanagedType.Interface)] AnnMenu AnnMenu);
        
        // Smooth/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(33)]
        void Smooth(int nBumpOrNick, int nStartRow, int nStartCol, int nLength, int uHorV);
        
        // LineRemove/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(34)]
        void LineRemove(int nStartRow, int nStartCol, int nLength, [ComAliasName("StdType.OLE_HANDLE")] int hRgnLine);
        
        // BorderRemove/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(35)]
        void BorderRemove([ComAliasName("StdType.OLE_HANDLE")] int hRgn, int uBorderToRemove, float fBoundingRectLeft, float fBoundingRectTop, float fBoundingRectWidth, float fBoundingRectHeight);
        
        // InvertedText/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(36)]
        void InvertedText([ComAliasName("StdType.OLE_HANDLE")] int hRgn, float fBoundingRectLeft, float fBoundingRectTop, float fBoundingRectWidth, float fBoundingRectHeight, int iWhiteCount, int iBlackCount);
        
        // DotRemove/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(37)]
        void DotRemove([ComAliasName("StdType.OLE_HANDLE")] int hRgn, float fBoundingRectLeft, float fBoundingRectTop, float fBoundingRectWidth, float fBoundingRectHeight, int iWhiteCount, int iBlackCount);
        
        // HolePunchRemove/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(38)]
        void HolePunchRemove([ComAliasName("StdType.OLE_HANDLE")] int hRgn, float fBoundingRectLeft, float fBoundingRectTop, float fBoundingRectWidth, float fBoundingRectHeight, int iHoleIndex, int iHoleTotalCount, int iWhiteCount, int iBlackCount);
        
        // MagGlass/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(39)]
        void MagGlass(short iMaskPlaneStart, short iMaskPlaneEnd, [ComAliasName("StdType.OLE_HANDLE")] int hMaskPlane, short iMaskPlaneSize);
        
        // TwainFileFormat/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(40)]
        void TwainFileFormat(int lFormat, bool bEnd);
        
        // TwainFile/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(41)]
        void TwainFile([MarshalAs(UnmanagedType.BStr)] string pszName);
        
        // AnnUserMenu/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(42)]
        void AnnUserMenu(int nID);
        
        // MagGlassExt/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(43)]
        void MagGlassExt(int nMaskPlaneStart, int nMaskPlaneEnd, [MarshalAs(UnmanagedType.Struct)] object vMaskPlane);
        
        // CustomCompressedData/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(44)]
        void CustomCompressedData([ComAliasName("StdType.OLE_HANDLE")] int hTileDIB);
        
        // CustomUnCompressedData/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(45)]
        void CustomUnCompressedData([MarshalAs(UnmanagedType.Struct)] object vCompressedData, int lCompressedDataSize, float fCurTileWidth, float fCurTileHeight, short iBitsPerPixel);
        
        // TransformMarker/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(46)]
        void TransformMarker(short iMarker, int lSize, [MarshalAs(UnmanagedType.Struct)] object vData, short iTransform);
        
        // SaveBuffer/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(47)]
        void SaveBuffer(int uRequiredSize);
        
        // MagGlassCursor/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(48)]
        void MagGlassCursor();
        
        // FilePageLoaded/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(49)]
        void FilePageLoaded();
        
        // BitmapDataPathClosed/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(50)]
        void BitmapDataPathClosed();
        
        // AnimationFrame/_DLeadEvents
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(51)]
        void AnimationFrame(short iFrame);
    }
    #endregion

    #region "dbEditModeConstants Enumeration (TalsaZa)"
    /// <summary>
    /// Record edit state held as a plain integer: 0, 1 or 2. Code that casts these to or from int,
    /// or passes them across COM, depends on these exact numbers rather than on the names, so
    /// renumbering a member silently changes meaning for every existing caller. An int outside 0 to
    /// 2 can still be cast to this type without error. Such a value matches no member, so a switch
    /// over this enum needs a default branch.
    /// </summary>
    public enum dbEditModeConstants
    {
        
        /// <summary>
        /// Zero is the value of any new field or array element of this enum type, so an
        /// uninitialized variable reads as NONE without being assigned. Treat NONE as the resting
        /// state that the other two values leave and return to.
        /// </summary>
        DB_EDITMODE_NONE = 0,
        
        /// <summary>
        /// Value 1, distinct from ADDNEW, so an equality test against 1 separates this state from
        /// inserting a record. Keep the comparison exact, because these values are not bit flags
        /// and must not be combined.
        /// </summary>
        DB_EDITMODE_EDIT = 1,
        
        /// <summary>
        /// Value 2, the last one defined here. A cast int of 3 or more is not any named state and
        /// should be rejected by callers that switch on this enum.
        /// </summary>
        DB_EDITMODE_ADDNEW = 2,
    }
    #endregion

    #region "dbLockingModeConstants Enumeration (TalsaZa)"
    /// <summary>
    /// Locking choice held as an integer with two defined values, 0 and 1. These are alternatives,
    /// not flags, so combining them with OR gives 1, which is indistinguishable from PESSIMISTIC
    /// alone. Code that reads this setting should compare for equality.
    /// </summary>
    public enum dbLockingModeConstants
    {
        
        /// <summary>
        /// Being 0, this is what a freshly declared field or default(dbLockingModeConstants) holds.
        /// An unset locking mode therefore behaves as OPTIMISTIC unless code assigns otherwise.
        /// </summary>
        DB_LOCKINGMODE_OPTIMISTIC = 0,
        
        /// <summary>
        /// Value 1. Any cast int other than 0 or 1 matches neither member, so consumers that branch
        /// on this enum should handle an unknown value explicitly.
        /// </summary>
        DB_LOCKINGMODE_PESSIMISTIC = 1,
    }
    #endregion

    #region "dbOpenOptionsConstants Enumeration (TalsaZa)"
    /// <summary>
    /// Open options whose named non-zero values are single distinct bits: 4 is binary 100 and 8 is
    /// binary 1000. For example, READONLY | APPENDONLY is 12, and (12 &amp; 4) != 0 and (12 &amp;
    /// 8) != 0 both hold, so each option can be tested in a combined value. Without a Flags
    /// attribute, ToString on 12 yields "12" rather than member names. Enum.IsDefined also returns
    /// false for 12, so validation with IsDefined rejects combinations.
    /// </summary>
    public enum dbOpenOptionsConstants
    {
        
        /// <summary>
        /// NONE is 0 and sets no bit, so a mask test (value &amp; NONE) is always 0 and never
        /// detects it. Check for it with value == DB_OPENOPTIONS_NONE instead. It is also the
        /// default value of an unset field of this type.
        /// </summary>
        DB_OPENOPTIONS_NONE = 0,
        
        /// <summary>
        /// Bit value 4. Test it with (value &amp; DB_OPENOPTIONS_READONLY) != 0 rather than
        /// equality, so it is still found when APPENDONLY is also set and the stored value is 12.
        /// </summary>
        DB_OPENOPTIONS_READONLY = 4,
        
        /// <summary>
        /// Bit value 8, which does not overlap READONLY. Clearing it with value &amp;
        /// ~DB_OPENOPTIONS_APPENDONLY turns 12 back into 4 and leaves the read-only bit untouched.
        /// </summary>
        DB_OPENOPTIONS_APPENDONLY = 8,
    }
    #endregion
}
