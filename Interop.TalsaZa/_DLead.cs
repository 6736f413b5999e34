/*
 * Declares a COM dispatch interface whose members the runtime forwards through IDispatch::Invoke,
 * which picks each server routine by its DispId rather than by method name or position in the
 * declaration. Arguments cross as VARIANTs: shorts as VT_I2, ints as VT_I4, floats as VT_R4, bools
 * as VARIANT_BOOL, strings as BSTR, and object parameters marked Struct as whole VARIANTs. Most
 * members return a short that the caller has to read for itself, while handles and colors travel
 * as plain 32-bit integers carrying the OLE_HANDLE and OLE_COLOR aliases. Pairs named get_X and
 * set_X share one DispId and together act as one indexed property, whose trailing setter argument
 * is the value written. No state is kept on the managed side; everything the members read or
 * change lives in the COM object behind the wrapper.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TalsaZa
{
    /// <summary>
    /// The GUID is the interface ID the runtime asks the COM object for when a wrapper is cast to
    /// this type, so the cast throws InvalidCastException if the object does not answer for that
    /// ID. Because the interface is IDispatch-only, no vtable layout comes from the member order
    /// below, and members can be moved freely. Changing a DispId, however, sends calls to a
    /// different server routine. The TypeLibType flags only copy the type library's hidden and
    /// dispatchable markers into metadata.
    /// </summary>
    [ComImport, Guid("00130001-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
     TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _DLead
    {
        /// <summary>
        /// DispId -552 is the standard negative dispatch ID reserved for a control's about box,
        /// unlike the positive DispIds the other members use. With a void return there is no result
        /// to check, so a failure can only surface as an exception from the dispatch call itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-552)]
        void AboutBox();
        /// <summary>
        /// Each short parameter travels as VT_I2, which limits it to -32768..32767. An int argument
        /// needs a cast, and an unchecked cast wraps, so (short)40000 arrives as -25536. The short
        /// result is handed back unchanged, and nothing in this declaration turns any particular
        /// value into an exception, so the caller must inspect it.
        /// </summary>
        [DispId(298), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short Average(short iDim);
        /// <summary>
        /// Has the same parameter list as Average and differs only in DispId 299, so the compiler
        /// cannot tell the two apart. Swapping their DispIds would silently route each call to the
        /// other routine.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(299)]
        short Median(short iDim);
        /// <summary>
        /// iChange is signed, so a negative value passes through as VT_I2 without any conversion on
        /// the managed side.
        /// </summary>
        [DispId(300), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short Contrast(short iChange);
        /// <summary>
        /// Takes no arguments, so Invoke receives an empty argument list, and whatever the routine
        /// works on must be state the COM object already holds.
        /// </summary>
        [DispId(301), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short Despeckle();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(302)]
        short Flip();
        /// <summary>
        /// iBitsPerPixel is a short, like the depth arguments of Load, ColorRes and CreateBitmap,
        /// so the same -32768..32767 range and cast rules apply.
        /// </summary>
        [DispId(303), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short Grayscale(short iBitsPerPixel);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(304)]
        short HistoEqualize(short iFlags);
        /// <summary>
        /// iAngle is a short here, while Rotate and MotionBlur take their angle as an int and
        /// AnnRotate takes it as a float. Each argument is converted to the VARIANT type of its own
        /// declaration.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(305)]
        short Hue(short iAngle);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(306)]
        short Intensity(short iChange);
        [DispId(307), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short Invert();
        /// <summary>
        /// hWnd is an OLE_HANDLE carried as a 32-bit int. A managed IntPtr window handle has to be
        /// narrowed, for example with handle.ToInt32(), which throws OverflowException in a 64-bit
        /// process when the value does not fit in 32 bits.
        /// </summary>
        [DispId(308), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TwainAcquire([ComAliasName("StdType.OLE_HANDLE")] int hWnd);
        /// <summary>
        /// Same shape as TwainAcquire: one 32-bit handle in and a short out. ComAliasName only
        /// records the type library alias and does not change how the int is marshaled.
        /// </summary>
        [DispId(309), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TwainSelect([ComAliasName("StdType.OLE_HANDLE")] int hWnd);
        [DispId(310), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short Sharpen(short iChange);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(311)]
        short Saturation(short iChange);
        [DispId(312), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short Reverse();
        /// <summary>
        /// Takes no rectangle. RepaintRect is the member here that takes a float rectangle and an
        /// erase flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(313)]
        short ForceRepaint();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(314)]
        short Mosaic(short iDim);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(315)]
        short SpatialFilter(short iType);
        [DispId(316), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short BinaryFilter(short iType);
        /// <summary>
        /// The path goes out as a BSTR, which is a length-prefixed string, followed by four shorts.
        /// Dispatch arguments are matched by position, so reordering iFormat, iBitsPerPixel,
        /// iQuality and iModify here would still compile but would swap their meanings on the
        /// server.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(317)]
        short Save([MarshalAs(UnmanagedType.BStr)] string pszName, short iFormat, short iBitsPerPixel, short iQuality, short iModify);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(318)]
        short Posterize(short iLevels);
        /// <summary>
        /// The result is an interface pointer that the runtime wraps in a runtime-callable wrapper
        /// typed as IPictureDisp. A null interface pointer comes back as null, so test for null
        /// before use.
        /// </summary>
        [DispId(319), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [return: ComAliasName("StdType.IPictureDisp")]
        StdType.IPictureDisp GetPicture();
        /// <summary>
        /// The [In] parameter is passed as an interface pointer. A managed object that is itself a
        /// COM wrapper hands over its underlying pointer.
        /// </summary>
        [DispId(320), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short SetPicture([In, MarshalAs(UnmanagedType.Interface), ComAliasName("StdType.IPictureDisp")] StdType.IPictureDisp pPicture);
        /// <summary>
        /// crFill is an OLE_COLOR stored in a uint with the layout 0x00BBGGRR, so pure red is
        /// 0x000000FF and pure blue is 0x00FF0000. A high byte of 0x80 marks a system-color index
        /// instead of an RGB value. iAngle is an int here, so it is sent as VT_I4.
        /// </summary>
        [DispId(321), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short Rotate(int iAngle, short iFlags, [ComAliasName("StdType.OLE_COLOR")] uint crFill);
        [DispId(322), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short Emboss(short iDirection, short iDepth);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(323)]
        short AddNoise(short iRange, short iChannel);
        /// <summary>
        /// Two shorts, low then high. Both have the same type, so passing them swapped compiles
        /// without complaint.
        /// </summary>
        [DispId(324), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short IntensityDetect(short iLow, short iHigh);
        /// <summary>
        /// Uses the same OLE_COLOR layout as Rotate's crFill. Mid-gray, with 128 on each channel,
        /// is 0x00808080, and white is 0x00FFFFFF.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(325)]
        short Fill([ComAliasName("StdType.OLE_COLOR")] uint crFill);
        [DispId(326), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short StretchIntensity();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(327)]
        short Deskew();
        /// <summary>
        /// iGamma is a short, so only whole numbers can be passed; the type has no fractional part.
        /// </summary>
        [DispId(328), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GammaCorrect(short iGamma);
        /// <summary>
        /// bHorizontal is sent as a VARIANT_BOOL, where true is -1 and false is 0, which is the
        /// default bool conversion for COM dispatch arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(329)]
        short Shear(short iAngle, bool bHorizontal, [ComAliasName("StdType.OLE_COLOR")] uint crFill);
        /// <summary>
        /// Width and height are floats (VT_R4), which hold every integer exactly only up to
        /// 16,777,216. A value of 16,777,217 rounds to 16,777,216 before it leaves the process.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(330)]
        short CreateBitmap(float fWidth, float fHeight, short iBitsPerPixel);
        /// <summary>
        /// Takes a handle plus a float rectangle given as left, top, width and height. The same
        /// four-float pattern recurs in Capture, Trim, SetDstRect and the region setters, each
        /// under its own DispId.
        /// </summary>
        [DispId(331), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short Render([ComAliasName("StdType.OLE_HANDLE")] int hDC, float fLeft, float fTop, float fWidth, float fHeight);
        /// <summary>
        /// The handle comes back as a 32-bit int. To use it with APIs that expect an IntPtr, wrap
        /// it with new IntPtr(value), which sign-extends the value in a 64-bit process.
        /// </summary>
        [return: ComAliasName("StdType.OLE_HANDLE")]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(332)]
        int GetBitmapDC();
        /// <summary>
        /// Takes no handle argument, so which handle it acts on is decided by the COM object, not
        /// by the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(333)]
        short ReleaseBitmapDC();
        /// <summary>
        /// An int iAngle sits between two shorts, so the middle argument is sent as VT_I4 and the
        /// outer two as VT_I2.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(334)]
        short Halftone(short iType, int iAngle, short iDim);
        /// <summary>
        /// fWidth and fHeight are floats, so a fractional value such as 100.5f is sent as is; any
        /// rounding is left to the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(335)]
        short Size(float fWidth, float fHeight, short iFlags);
        /// <summary>
        /// Copy and Paste each take only a flags short. No data or handle crosses the call in
        /// either direction; only the short result comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(336)]
        short Copy(short iFlags);
        [DispId(337), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short Paste(short iFlags);
        /// <summary>
        /// lPage and lPages are ints (VT_I4), while iBitsPerPixel is a short. A literal such as 1
        /// fits any of them, but an int variable needs an explicit cast for the short.
        /// </summary>
        [DispId(338), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short Load([MarshalAs(UnmanagedType.BStr)] string pszName, short iBitsPerPixel, int lPage, int lPages);
        /// <summary>
        /// The handle is passed by value as a 32-bit int. Nothing in this declaration records
        /// whether ownership moves to the server.
        /// </summary>
        [DispId(339), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short SetDIB([ComAliasName("StdType.OLE_HANDLE")] int hDIB);
        /// <summary>
        /// Returns a handle as an int rather than a SafeHandle, so no finalizer or release is tied
        /// to the value on the managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(340)]
        [return: ComAliasName("StdType.OLE_HANDLE")]
        int GetDIB();
        /// <summary>
        /// The three handles travel as three unrelated ints, so the compiler cannot catch hDC,
        /// hBitmap and hPalette passed in the wrong order.
        /// </summary>
        [DispId(341), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short SetDDB([ComAliasName("StdType.OLE_HANDLE")] int hDC, [ComAliasName("StdType.OLE_HANDLE")] int hBitmap, [ComAliasName("StdType.OLE_HANDLE")] int hPalette);
        /// <summary>
        /// Takes one handle and returns another, both as 32-bit ints under the OLE_HANDLE alias.
        /// </summary>
        [DispId(342), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: ComAliasName("StdType.OLE_HANDLE")]
        int GetDDB([ComAliasName("StdType.OLE_HANDLE")] int hDC);
        /// <summary>
        /// Takes only a channel short. get_RemapTable and set_RemapTable at DispId 511 are the
        /// indexed int accessors that share its name.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(343)]
        short RemapIntensity(short iChannel);
        /// <summary>
        /// Returns only a short; no table or array comes back through this signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(344)]
        short GetHistogram(short iChannel);
        /// <summary>
        /// Takes four shorts in a fixed order. ColorResList at DispId 418 has an identical
        /// parameter list, so only the DispId separates the two.
        /// </summary>
        [DispId(345), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short ColorRes(short iBitsPerPixel, short iPalette, short iDither, short iColors);
        /// <summary>
        /// Same handle-plus-float-rectangle shape as Render, under DispId 346 instead of 331.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(346)]
        short Capture([ComAliasName("StdType.OLE_HANDLE")] int hDC, float fLeft, float fTop, float fWidth, float fHeight);
        /// <summary>
        /// iFlags is an int (VT_I4) here and in ColorMerge, unlike the short flag arguments
        /// elsewhere, so values above 32767 fit without wrapping.
        /// </summary>
        [DispId(347), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short ColorSeparate(int iFlags);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(348)]
        short ColorMerge(int iFlags);
        /// <summary>
        /// hBitmap crosses the boundary only as a 32-bit number; iFlags is a short.
        /// </summary>
        [DispId(349), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short Underlay([ComAliasName("StdType.OLE_HANDLE")] int hBitmap, short iFlags);
        /// <summary>
        /// Takes eight positional arguments: a float destination rectangle, a source handle, a
        /// float source origin and an int flags word. All six floats look alike to the compiler, so
        /// swapping fLeft with fSrcLeft compiles but places the source wrongly.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(350)]
        short Combine(float fLeft, float fTop, float fWidth, float fHeight, [ComAliasName("StdType.OLE_HANDLE")] int hBitmap, float fSrcLeft, float fSrcTop, int iFlags);
        /// <summary>
        /// SetDstRect, SetDstClipRect, SetSrcRect and SetSrcClipRect share one four-float signature
        /// and differ only by DispIds 351 to 354.
        /// </summary>
        [DispId(351), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short SetDstRect(float fLeft, float fTop, float fWidth, float fHeight);
        [DispId(352), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short SetDstClipRect(float fLeft, float fTop, float fWidth, float fHeight);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(353)]
        short SetSrcRect(float fLeft, float fTop, float fWidth, float fHeight);
        [DispId(354), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short SetSrcClipRect(float fLeft, float fTop, float fWidth, float fHeight);
        /// <summary>
        /// Takes a four-float rectangle in the same left, top, width, height order as SetDstRect.
        /// </summary>
        [DispId(355), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short Trim(float fLeft, float fTop, float fWidth, float fHeight);
        [DispId(356), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short HistoContrast(short iChange);
        /// <summary>
        /// lPage and uFlags are both ints, so each takes full 32-bit values. The file information
        /// itself does not come back through this signature, only a short.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(357)]
        short GetFileInfo([MarshalAs(UnmanagedType.BStr)] string pszName, int lPage, int uFlags);
        /// <summary>
        /// Seven positional arguments mix a BSTR, shorts and floats. The stamp size is given as two
        /// floats and its depth as a short.
        /// </summary>
        [DispId(358), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short SaveWithStamp([MarshalAs(UnmanagedType.BStr)] string pszName, short iFormat, short iBitsPerPixel, short iQuality, float fStampWidth, float fStampHeight, short iStampBits);
        /// <summary>
        /// Takes only a path as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(359)]
        short LoadStamp([MarshalAs(UnmanagedType.BStr)] string pszName);
        /// <summary>
        /// Returns void, so unlike the other rectangle setters it gives no short result; only an
        /// exception from the dispatch call would report a failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(360)]
        void SetRubberBandRect(float fLeft, float fTop, float fWidth, float fHeight);
        /// <summary>
        /// Returns a handle as an int. ReleaseClientDC below takes no parameters, so no handle is
        /// handed back through it.
        /// </summary>
        [DispId(361), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: ComAliasName("StdType.OLE_HANDLE")]
        int GetClientDC();
        [DispId(362), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short ReleaseClientDC();
        /// <summary>
        /// dbAddNew, dbDelete, dbEdit, dbClose and the dbMove family return void. Success is
        /// invisible to the caller unless the dispatch call throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(363)]
        void dbAddNew();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(364)]
        void dbDelete();
        [DispId(365), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void dbEdit();
        /// <summary>
        /// lRows is a signed 32-bit int, so negative counts are representable and go through as
        /// VT_I4.
        /// </summary>
        [DispId(366), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void dbMove(int lRows);
        /// <summary>
        /// dbMoveFirst, dbMoveLast, dbMoveNext and dbMovePrev take no arguments; dbMove is the only
        /// one that takes a row count.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(367)]
        void dbMoveFirst();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(368)]
        void dbMoveLast();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(369)]
        void dbMoveNext();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(370)]
        void dbMovePrev();
        [DispId(371), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void dbClose();
        /// <summary>
        /// Takes a handle and returns one, both as 32-bit ints.
        /// </summary>
        [DispId(372), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: ComAliasName("StdType.OLE_HANDLE")]
        int GetPalette([ComAliasName("StdType.OLE_HANDLE")] int hDC);
        /// <summary>
        /// The VARIANT_BOOL result is converted to a managed bool: 0 becomes false and -1 becomes
        /// true.
        /// </summary>
        [DispId(373), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool dbRequery();
        /// <summary>
        /// Three strings go out as separate BSTRs in the order connect, SQL, field, followed by an
        /// int options word. Dispatch matching is positional, so this order is binding.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(374)]
        bool dbOpen([MarshalAs(UnmanagedType.BStr)] string pszConnect, [MarshalAs(UnmanagedType.BStr)] string pszSQL, [MarshalAs(UnmanagedType.BStr)] string pszField, int iOptions);
        /// <summary>
        /// Takes the format, depth and quality shorts like Save does, but without a path argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(375)]
        short dbUpdate(short iFormat, short iBitsPerPixel, short iQuality);
        /// <summary>
        /// Takes nothing and returns a handle as an int. PrintEnd and PrintNewPage each accept a
        /// handle of the same alias.
        /// </summary>
        [DispId(376), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: ComAliasName("StdType.OLE_HANDLE")]
        int PrintStart();
        /// <summary>
        /// Returns void and takes the handle as an int, so there is no short to check.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(377)]
        void PrintEnd([ComAliasName("StdType.OLE_HANDLE")] int hDC);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(378)]
        short TwainRealize([ComAliasName("StdType.OLE_HANDLE")] int hWnd);
        /// <summary>
        /// Takes a window handle and returns only a short. get_TwainSourceList is the getter-only
        /// BSTR property, indexed by short, that shares its prefix.
        /// </summary>
        [DispId(379), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TwainEnumSources([ComAliasName("StdType.OLE_HANDLE")] int hWnd);
        [DispId(380), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void UnlockSupport(short iType, [MarshalAs(UnmanagedType.BStr)] string pszKey);
        [DispId(381), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool IsSupportLocked(short iType);
        /// <summary>
        /// No data buffer is passed here. FeedLoad is the member that carries data, as a VARIANT
        /// plus an int size.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(382)]
        short StartFeedLoad(short iBitsPerPixel, int lPage, int lPages);
        [DispId(383), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short StopFeedLoad();
        /// <summary>
        /// phMem and piSize are by-reference ints, so the server can write a handle and a size back
        /// into the caller's variables. C# requires both to be definitely assigned before the call.
        /// [In, Out] makes the copy-in and copy-back of phMem explicit.
        /// </summary>
        [DispId(384), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short SaveMemory([In, Out, ComAliasName("StdType.OLE_HANDLE")] ref int phMem, short iFormat, short iBitsPerPixel, short iQuality, ref int piSize);
        /// <summary>
        /// iSize is a 32-bit int, so the largest size this signature can describe is 2,147,483,647.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(385)]
        short LoadMemory([ComAliasName("StdType.OLE_HANDLE")] int hMem, short iBitsPerPixel, int lPage, int lPages, int iSize);
        /// <summary>
        /// Takes the handle, a page and a size by value. Unlike SaveMemory, nothing is passed by
        /// reference, so only the short comes back.
        /// </summary>
        [DispId(386), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetMemoryInfo([ComAliasName("StdType.OLE_HANDLE")] int hMem, int lPage, int iSize);
        /// <summary>
        /// vBuffer is marshaled as a whole VARIANT, so a managed byte[] becomes a SAFEARRAY tagged
        /// VT_ARRAY|VT_UI1, which is 0x2011. iSize travels separately and is not derived from the
        /// array length.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(387)]
        short FeedLoad([MarshalAs(UnmanagedType.Struct)] object vBuffer, int iSize);
        /// <summary>
        /// The region handle goes in by value, and the result is a VARIANT_BOOL converted to bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(388)]
        bool DeleteRgnHandle([ComAliasName("StdType.OLE_HANDLE")] int hRgn);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(389)]
        short FreeRgn();
        /// <summary>
        /// Returns an int, so an area above 2,147,483,647 cannot be represented in the result.
        /// </summary>
        [DispId(390), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetRgnArea();
        /// <summary>
        /// Returns the region handle as a 32-bit int. DeleteRgnHandle and SetRgnHandle take a
        /// handle of the same alias.
        /// </summary>
        [DispId(391), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: ComAliasName("StdType.OLE_HANDLE")]
        int GetRgnHandle();
        /// <summary>
        /// The coordinates are floats, unlike LineProfile's int coordinates, and the answer arrives
        /// as a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(392)]
        bool IsPtInRgn(float fx, float fy);
        /// <summary>
        /// Takes float deltas and, unlike the SetRgn members, no combine mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(393)]
        short OffsetRgn(float fDx, float fDy);
        /// <summary>
        /// iCombineMode is the last argument of every SetRgn member declared here, always as a
        /// short.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(394)]
        short SetRgnColor([ComAliasName("StdType.OLE_COLOR")] uint crMatch, short iCombineMode);
        /// <summary>
        /// hRgn is a 32-bit handle, followed by a float offset pair that is sent exactly as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(395)]
        short SetRgnHandle([ComAliasName("StdType.OLE_HANDLE")] int hRgn, float fDx, float fDy, short iCombineMode);
        [DispId(396), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short SetRgnEllipse(float fLeft, float fTop, float fWidth, float fHeight, short iCombineMode);
        [DispId(397), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short SetRgnRect(float fLeft, float fTop, float fWidth, float fHeight, short iCombineMode);
        /// <summary>
        /// Takes seven arguments: a float rectangle, two more floats for the corner ellipse, and
        /// the combine mode. All six floats look alike to the compiler.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(398)]
        short SetRgnRoundRect(float fLeft, float fTop, float fWidth, float fHeight, float fWidthEllipse, float fHeightEllipse, short iCombineMode);
        /// <summary>
        /// Same float-point test shape as IsPtInRgn, but under its own DispId 399, so the two are
        /// separate routines.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(399)]
        bool IsPtInFloater(float fx, float fy);
        [return: ComAliasName("StdType.OLE_HANDLE")]
        [DispId(400), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetFloaterHandle();
        /// <summary>
        /// Has SetDstRect's four-float signature under a separate DispId, 401.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(401)]
        short SetFloaterDstRect(float fLeft, float fTop, float fWidth, float fHeight);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(402)]
        short SetFloaterDstClipRect(float fLeft, float fTop, float fWidth, float fHeight);
        /// <summary>
        /// Takes no coordinates, so any polygon it uses must already be held by the COM object.
        /// set_PolygonX and set_PolygonY are the indexed members here that write float coordinates
        /// one index at a time.
        /// </summary>
        [DispId(403), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short SetRgnPolygon(short iFillMode, short iCombineMode);
        /// <summary>
        /// bErase travels as a VARIANT_BOOL after the float rectangle.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(404)]
        short RepaintRect(float fLeft, float fTop, float fWidth, float fHeight, bool bErase);
        /// <summary>
        /// iTag is a 32-bit int. AnnGetTag returns an int for the same handle alias, and
        /// AnnGetObjectFromTag takes an int tag as input.
        /// </summary>
        [DispId(405), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnSetTag([ComAliasName("StdType.OLE_HANDLE")] int hObject, int iTag);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(406)]
        int AnnGetTag([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        /// <summary>
        /// Returns a short for one object handle.
        /// </summary>
        [DispId(407), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnGetType([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        /// <summary>
        /// Takes five positional arguments: a BSTR path, a short format, a bool selected flag, a
        /// short modify flag and an int page. fSelected is the only bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(408)]
        short AnnSave([MarshalAs(UnmanagedType.BStr)] string pszFile, short iFormat, bool fSelected, short iModify, int lSavePage);
        /// <summary>
        /// Takes a path and an int page. AnnLoadMemory and AnnLoadArray take a handle or a VARIANT
        /// in place of the path.
        /// </summary>
        [DispId(409), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnLoad([MarshalAs(UnmanagedType.BStr)] string pszFile, int lPage);
        /// <summary>
        /// Takes a short format and two bools; AnnCut has the same tail after a leading handle. The
        /// two bools can be swapped without a compile error.
        /// </summary>
        [DispId(410), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnCopy(short iFormat, bool fSelected, bool fEmpty);
        [DispId(411), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnPaste();
        /// <summary>
        /// fRedactOnly is sent as a VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(412)]
        short AnnRealize(bool fRedactOnly);
        /// <summary>
        /// AnnFlip, AnnReverse and AnnRotate each pair a leading bool with floats and end with a
        /// bSelected bool. Both bools go out as VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(413)]
        short AnnFlip(bool bUseHorz, float fHorz, bool bSelected);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(414)]
        short AnnReverse(bool bUseVert, float fVert, bool bSelected);
        [DispId(415), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnRotate(bool bUseCenter, float fCenterX, float fCenterY, float fAngle, bool bSelected);
        /// <summary>
        /// The text goes out as a BSTR. AnnGetAutoText reads a string back for the same short item
        /// index.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(416)]
        short AnnSetAutoText(short iItem, [MarshalAs(UnmanagedType.BStr)] string pszText);
        /// <summary>
        /// The returned BSTR is copied into a managed string, and the runtime releases the native
        /// BSTR, so the caller has nothing to free.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(417)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string AnnGetAutoText(short iItem);
        [DispId(418), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short ColorResList(short iBitsPerPixel, short iPalette, short iDither, short iColors);
        /// <summary>
        /// Returns an int count, not a short, so values above 32767 can be represented.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(419)]
        int GetColorCount();
        /// <summary>
        /// iIndex is a short, so the type limits positions to 32767. The bitmap handle is passed by
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(420)]
        short InsertBitmapListItem(short iIndex, [ComAliasName("StdType.OLE_HANDLE")] int hBitmap);
        /// <summary>
        /// Takes only a path and returns a short.
        /// </summary>
        [DispId(421), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short ReadLoadResolutions([MarshalAs(UnmanagedType.BStr)] string pszFile);
        /// <summary>
        /// Takes the format as a short and the resolution as two floats. GetLoadResolution takes
        /// only the format and returns a short, so no float comes back from it.
        /// </summary>
        [DispId(422), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short SetLoadResolution(short iFormat, float fWidth, float fHeight);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(423)]
        short GetLoadResolution(short iFormat);
        /// <summary>
        /// pServer is a plain int passed by value without an alias, and it is sent as VT_I4 exactly
        /// as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(424)]
        short GetServerBitmap(int pServer);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(425)]
        short SetServerBitmap(int pServer);
        /// <summary>
        /// Both index and count are shorts, so a single call cannot express more than 32767 items.
        /// </summary>
        [DispId(426), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short DeleteBitmapListItems(short iIndex, short iCount);
        /// <summary>
        /// Takes the handle, int size and int page, all by value.
        /// </summary>
        [DispId(427), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnLoadMemory([ComAliasName("StdType.OLE_HANDLE")] int hMem, int iSize, int lPage);
        /// <summary>
        /// Mixes by-reference and by-value arguments. phMem and piSize are ref ints the server may
        /// write, while format, selected flag, modify flag and page go in by value. The two refs
        /// are not adjacent, so argument order matters.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(428)]
        short AnnSaveMemory([In, Out, ComAliasName("StdType.OLE_HANDLE")] ref int phMem, short iFormat, bool bSelected, ref int piSize, short iModify, int lSavePage);
        /// <summary>
        /// DrawEllipse and DrawRectangle share a four-float signature at DispIds 429 and 430.
        /// </summary>
        [DispId(429), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short DrawEllipse(float fLeft, float fTop, float fWidth, float fHeight);
        [DispId(430), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short DrawRectangle(float fLeft, float fTop, float fWidth, float fHeight);
        /// <summary>
        /// Takes two end points as four floats rather than a rectangle.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(431)]
        short DrawLine(float fX1, float fY1, float fX2, float fY2);
        /// <summary>
        /// Takes the position as two floats and the text as a BSTR. DrawTextWidth and
        /// DrawTextHeight take only the text and return a float.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(432)]
        short DrawTextOut(float fx, float fy, [MarshalAs(UnmanagedType.BStr)] string pszText);
        /// <summary>
        /// Returns a float instead of a short, so this call gives no short result.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(433)]
        float DrawTextWidth([MarshalAs(UnmanagedType.BStr)] string pszText);
        [DispId(434), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        float DrawTextHeight([MarshalAs(UnmanagedType.BStr)] string pszText);
        /// <summary>
        /// Takes a float rectangle; ZoomIn, at DispId 466, takes no arguments.
        /// </summary>
        [DispId(435), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short ZoomToRect(float fLeft, float fTop, float fWidth, float fHeight);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(436)]
        short Solarize(short iThreshold);
        [DispId(437), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AutoTrim(short iThreshold);
        /// <summary>
        /// MinFilter, MaxFilter and Oilify each take one short dimension, at DispIds 438 to 440.
        /// </summary>
        [DispId(438), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short MinFilter(short iDim);
        [DispId(439), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short MaxFilter(short iDim);
        [DispId(440), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short Oilify(short iDim);
        /// <summary>
        /// The returned VARIANT becomes whatever managed type its tag names: VT_BSTR gives a
        /// string, a SAFEARRAY gives an array, VT_EMPTY gives null and VT_NULL gives DBNull.Value.
        /// Test the type before casting.
        /// </summary>
        [DispId(441), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ReadComment([MarshalAs(UnmanagedType.BStr)] string pszFile, int lPage, short iIndex);
        /// <summary>
        /// Returns an int count for one handle. AnnGetPointX and AnnGetPointY return VARIANTs for
        /// the same handle.
        /// </summary>
        [DispId(442), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int AnnGetPointCount([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        /// <summary>
        /// If the VARIANT holds a SAFEARRAY of VT_R4, it arrives as a float[] boxed in object.
        /// Check the type before casting, because a different tag makes the cast throw
        /// InvalidCastException.
        /// </summary>
        [DispId(443), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object AnnGetPointX([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        /// <summary>
        /// Same VARIANT return shape as AnnGetPointX, under DispId 444.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(444)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object AnnGetPointY([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        /// <summary>
        /// Returns a short count, whereas AnnGetSelectList and AnnGetSelectList2 return VARIANTs.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(445)]
        short AnnGetSelectCount();
        /// <summary>
        /// Takes no arguments. The VARIANT result has to be examined before casting, and VT_EMPTY
        /// arrives as null.
        /// </summary>
        [DispId(446), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object AnnGetSelectList();
        /// <summary>
        /// iAngle is a short, so unlike Rotate's int angle it cannot go past 32767.
        /// </summary>
        [DispId(447), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short FastRotate(short iAngle);
        /// <summary>
        /// The offsets are floats and bSelected is a VARIANT_BOOL.
        /// </summary>
        [DispId(448), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnMove(float dxOffset, float dyOffset, bool bSelected);
        /// <summary>
        /// BackgroundImage is an OLE_HANDLE int passed after the shape selector. DrawText follows
        /// the same pattern with a BSTR first.
        /// </summary>
        [DispId(449), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short DrawShape(short uShape, [ComAliasName("StdType.OLE_HANDLE")] int BackgroundImage);
        [DispId(450), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short DrawText([MarshalAs(UnmanagedType.BStr)] string szText, [ComAliasName("StdType.OLE_HANDLE")] int ForegroundImage);
        [DispId(451), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short WindowLevel();
        /// <summary>
        /// GetMinMaxVal and GetMinMaxBits take no arguments and return only a short, so any range
        /// they compute does not come back through these signatures.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(452)]
        short GetMinMaxVal();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(453)]
        short GetMinMaxBits();
        [DispId(454), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnLock([ComAliasName("StdType.OLE_HANDLE")] int hObject, [MarshalAs(UnmanagedType.BStr)] string pszKey, bool fSelected);
        [DispId(455), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnUnlock([ComAliasName("StdType.OLE_HANDLE")] int hObject, [MarshalAs(UnmanagedType.BStr)] string pszKey);
        /// <summary>
        /// Returns a VARIANT_BOOL, converted to bool, for one object handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(456)]
        bool AnnGetLocked([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        /// <summary>
        /// Takes a handle and a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(457)]
        short AnnUnrealize([ComAliasName("StdType.OLE_HANDLE")] int hObject, bool fSelected);
        [DispId(458), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnSaveTag(bool fWangMode, bool fSelected);
        /// <summary>
        /// Takes a handle, a short type and a BSTR. AnnGetHyperlinkString reads a string back for a
        /// handle.
        /// </summary>
        [DispId(459), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnSetHyperlinkString([ComAliasName("StdType.OLE_HANDLE")] int hObject, short uType, [MarshalAs(UnmanagedType.BStr)] string pszHyperlink);
        /// <summary>
        /// Five int parameters follow the handle and the short type, and each goes out as VT_I4.
        /// AnnGetHyperlinkParam reads one int back by a short index.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(460)]
        short AnnSetHyperlinkMsg([ComAliasName("StdType.OLE_HANDLE")] int hObject, short uType, int lParam1, int lParam2, int lParam3, int lParam4, int lParam5);
        [DispId(461), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnGetHyperlinkType([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(462)]
        string AnnGetHyperlinkString([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        /// <summary>
        /// Returns one int for a handle and a short index.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(463)]
        int AnnGetHyperlinkParam([ComAliasName("StdType.OLE_HANDLE")] int hObject, short iParamIndex);
        /// <summary>
        /// Takes two shorts and a BSTR list. The list is sent as one string, so any separators
        /// inside it pass through unchanged.
        /// </summary>
        [DispId(464), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short PreLoadFilters(short iFixedFilters, short iCachedFilters, [MarshalAs(UnmanagedType.BStr)] string pszFilters);
        /// <summary>
        /// Takes a single BSTR list.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(465)]
        short IgnoreFilters([MarshalAs(UnmanagedType.BStr)] string pszFilters);
        [DispId(466), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short ZoomIn();
        /// <summary>
        /// The window handle is narrowed to 32 bits, like every other hWnd argument here.
        /// </summary>
        [DispId(467), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TwainCloseSession([ComAliasName("StdType.OLE_HANDLE")] int hWnd);
        /// <summary>
        /// bShow is a VARIANT_BOOL; the short result is the only feedback.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(468)]
        short ShowPanWin(bool bShow);
        /// <summary>
        /// Takes a path and an int page.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(469)]
        short DeletePage([MarshalAs(UnmanagedType.BStr)] string pszName, int lPage);
        /// <summary>
        /// Takes a directory path as a BSTR, a short flags value, and the cell size as two floats.
        /// </summary>
        [DispId(470), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short Picturize([MarshalAs(UnmanagedType.BStr)] string pszDirectory, short iFlags, float fCellWidth, float fCellHeight);
        /// <summary>
        /// Takes a handle, short flags and a BSTR list.
        /// </summary>
        [DispId(471), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnEnumerate([ComAliasName("StdType.OLE_HANDLE")] int hObject, short iFlags, [MarshalAs(UnmanagedType.BStr)] string pszUserList);
        /// <summary>
        /// The four shorts look alike to the compiler, so a misordered call still compiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(472)]
        short ContourFilter(short nThreshold, short nDeltaDirection, short nMaximumError, short nOption);
        /// <summary>
        /// Takes nine positional arguments: two OLE_COLOR endpoints, two ints, two shorts, two more
        /// ints and a trailing bool. The two uints, the four ints and the two shorts can each be
        /// swapped among themselves without a compile error.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(473)]
        short WindowLevelFillLUT([ComAliasName("StdType.OLE_COLOR")] uint crStart, [ComAliasName("StdType.OLE_COLOR")] uint crEnd, int nLow, int nHigh, short nLowBit, short nHighBit, int nMinValue, int nMaxValue, bool bInside);
        /// <summary>
        /// Takes the handle and a short flags value. The caller's int handle is not cleared,
        /// because only a copy was passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(474)]
        short AnnDestroy([ComAliasName("StdType.OLE_HANDLE")] int hObject, short iFlags);
        /// <summary>
        /// Returns the new object's handle as an int; the two bools go out as VARIANT_BOOL values.
        /// </summary>
        [DispId(475), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: ComAliasName("StdType.OLE_HANDLE")]
        int AnnCreate(short iType, bool bAutoInsert, bool bVisible);
        /// <summary>
        /// Container and object are both 32-bit handles of the same alias, so the compiler cannot
        /// catch them swapped.
        /// </summary>
        [DispId(476), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnInsert([ComAliasName("StdType.OLE_HANDLE")] int hContainer, [ComAliasName("StdType.OLE_HANDLE")] int hObject, bool bStripContainer);
        /// <summary>
        /// x and y are floats and iState is a short; the signature returns only a short.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(477)]
        short AnnDefine([ComAliasName("StdType.OLE_HANDLE")] int hObject, float x, float y, short iState);
        /// <summary>
        /// Takes a handle and short flags.
        /// </summary>
        [DispId(478), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnSetAutoDefaults([ComAliasName("StdType.OLE_HANDLE")] int hObject, short iFlags);
        /// <summary>
        /// bUpdatePos is a VARIANT_BOOL that follows two float coordinates.
        /// </summary>
        [DispId(479), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short SetMousePos(float x, float y, bool bUpdatePos);
        /// <summary>
        /// Two BSTRs, old then new, sit between the handle and the bool, and their order decides
        /// which string is treated as which.
        /// </summary>
        [DispId(480), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnSetUser([ComAliasName("StdType.OLE_HANDLE")] int hObject, [MarshalAs(UnmanagedType.BStr)] string pOldUser, [MarshalAs(UnmanagedType.BStr)] string pNewUser, bool bSelected);
        /// <summary>
        /// Takes a handle, a bool, short flags and a BSTR list. AnnGetVisible returns the bool for
        /// a handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(481)]
        short AnnSetVisible([ComAliasName("StdType.OLE_HANDLE")] int hObject, bool bVisible, short iFlags, [MarshalAs(UnmanagedType.BStr)] string pszUserList);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(482)]
        bool AnnGetVisible([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        /// <summary>
        /// Two bools follow the handle, bValue then bSelected, and swapping them compiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(483)]
        short AnnSetSelected([ComAliasName("StdType.OLE_HANDLE")] int hObject, bool bValue, bool bSelected);
        /// <summary>
        /// AnnGroup and AnnUngroup share the same handle, flags and BSTR list signature and differ
        /// only by DispIds 484 and 485.
        /// </summary>
        [DispId(484), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnGroup([ComAliasName("StdType.OLE_HANDLE")] int hObject, short iFlags, [MarshalAs(UnmanagedType.BStr)] string pszUserList);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(485)]
        short AnnUngroup([ComAliasName("StdType.OLE_HANDLE")] int hObject, short iFlags, [MarshalAs(UnmanagedType.BStr)] string pszUserList);
        /// <summary>
        /// Takes a starting handle, an int tag and a bool, and returns the handle as an int.
        /// </summary>
        [DispId(486), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: ComAliasName("StdType.OLE_HANDLE")]
        int AnnGetObjectFromTag([ComAliasName("StdType.OLE_HANDLE")] int hObject, int lTag, bool bSelected);
        /// <summary>
        /// Four of the six arguments are shorts, so iType, iItem, iEnable and iFlags can be swapped
        /// among themselves without a compile error.
        /// </summary>
        [DispId(487), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnSetAutoMenuItemEnable([ComAliasName("StdType.OLE_HANDLE")] int hObject, short iType, short iItem, short iEnable, short iFlags, [MarshalAs(UnmanagedType.BStr)] string pszUserList);
        /// <summary>
        /// Reads a short for a handle and two short selectors.
        /// </summary>
        [DispId(488), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnGetAutoMenuItemEnable([ComAliasName("StdType.OLE_HANDLE")] int hObject, short iType, short iItem);
        /// <summary>
        /// vMem is sent as a whole VARIANT and lSize as a separate int. A byte[] arrives tagged
        /// VT_ARRAY|VT_UI1, and its length is passed only if lSize carries it.
        /// </summary>
        [DispId(489), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short LoadArray([MarshalAs(UnmanagedType.Struct)] object vMem, short iBitsPerPixel, int lPage, int lPages, int lSize);
        /// <summary>
        /// Returns a VARIANT. A SAFEARRAY inside it comes back as a managed array, so check the
        /// result's type before casting it to byte[] or another array type.
        /// </summary>
        [DispId(490), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SaveArray(short iFormat, short iBitsPerPixel, short iQuality);
        /// <summary>
        /// Same VARIANT-plus-size pattern as LoadArray, but with the page argument last.
        /// </summary>
        [DispId(491), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnLoadArray([MarshalAs(UnmanagedType.Struct)] object vMem, int lSize, int lPage);
        /// <summary>
        /// pvMem is a VARIANT passed by reference with [In, Out], so the server can replace its
        /// contents and the caller's variable is updated after the call. Other references to the
        /// old object are not affected.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(492)]
        short AnnSaveArray([In, Out, MarshalAs(UnmanagedType.Struct)] ref object pvMem, short iFormat, bool bSelected, short iModify, int lSavePage);
        /// <summary>
        /// Takes a VARIANT and returns its size as an int, so a result above 2,147,483,647 cannot
        /// be expressed.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(493)]
        int ArraySize([MarshalAs(UnmanagedType.Struct)] object vMem);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(494)]
        short WriteComment([MarshalAs(UnmanagedType.BStr)] string pszFile, int lPage);
        /// <summary>
        /// Takes four arguments: an int tag, a short type, an int count and the data as a VARIANT.
        /// The count is not derived from the VARIANT and is sent exactly as passed.
        /// </summary>
        [DispId(495), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short SetTag(int lTag, short iType, int lCount, [MarshalAs(UnmanagedType.Struct)] object vData);
        /// <summary>
        /// Returns the data as a VARIANT. GetTagCount and GetTagType return an int and a short for
        /// the same tag number.
        /// </summary>
        [DispId(496), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetTagData(int lTag);
        /// <summary>
        /// Returns an int, so counts past 32767 fit.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(497)]
        int GetTagCount(int lTag);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(498)]
        short GetTagType(int lTag);
        /// <summary>
        /// WriteTag and ReadTag both start with a BSTR path and an int page; ReadTag adds the tag
        /// number.
        /// </summary>
        [DispId(499), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short WriteTag([MarshalAs(UnmanagedType.BStr)] string pszFile, int lPage);
        [DispId(500), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short ReadTag([MarshalAs(UnmanagedType.BStr)] string pszFile, int lPage, int lTag);
        /// <summary>
        /// Takes eleven positional arguments: two floats, a short, two OLE_COLOR uints, a bool, a
        /// float, a bool, a short and two bools. clrPen and clrBack share a type, and there are
        /// four bools, so swapping any two of the same type compiles unnoticed.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(501)]
        short StartMagGlass(float fWidth, float fHeight, short nZoom, [ComAliasName("StdType.OLE_COLOR")] uint clrPen, [ComAliasName("StdType.OLE_COLOR")] uint clrBack, bool bEllipse, float fBorderSize, bool b3D, short nCrosshair, bool bIgnoreRgn, bool bCenter);
        [DispId(502), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short StopMagGlass();
        /// <summary>
        /// Takes a float seed point and a short tolerance, with the combine mode last like every
        /// SetRgn member here.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(503)]
        short SetRgnMagicWand(float x, float y, short iTolerance, short iCombineMode);
        /// <summary>
        /// Both arguments are ints; Smooth2 at DispId 839 has the identical signature.
        /// </summary>
        [DispId(504), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short Smooth(int iLength, int uFlags);
        /// <summary>
        /// Eight ints in a row, so the compiler cannot catch a misordered argument. LineRemove2 has
        /// the same list under DispId 840.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(505)]
        short LineRemove(int uFlags, int iMinLineLength, int iMaxLineWidth, int iWall, int iMaxWallPercent, int iGapLength, int iVariance, int uRemoveFlags);
        /// <summary>
        /// All five arguments are ints, so their order is checked only by position.
        /// </summary>
        [DispId(506), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short BorderRemove(int uFlags, int uBorderToRemove, int iBorderPercent, int iWhiteNoiseLength, int iVariance);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(507)]
        short InvertedText(int uFlags, int iMinInvertWidth, int iMinInvertHeight, int iMinBlackPercent, int iMaxBlackPercent);
        /// <summary>
        /// All five arguments are ints, two minimum and two maximum dimensions, so swapping a
        /// minimum with a maximum compiles.
        /// </summary>
        [DispId(508), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short DotRemove(int uFlags, int iMinDotWidth, int iMinDotHeight, int iMaxDotWidth, int iMaxDotHeight);
        /// <summary>
        /// Eight ints ending with iLocation. HolePunchRemove2 repeats the list under DispId 844.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(509)]
        short HolePunchRemove(int uFlags, int iMinHoleCount, int iMaxHoleCount, int iMinHoleWidth, int iMinHoleHeight, int iMaxHoleWidth, int iMaxHoleHeight, int iLocation);
        /// <summary>
        /// get_RemapTable and set_RemapTable share DispId 511 and form one indexed property: iIndex
        /// selects the entry and, in the setter, p1 is the value written.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(511)]
        int get_RemapTable(int iIndex);
        /// <summary>
        /// p1 is a 32-bit int. The entry to write is selected by iIndex, which is sent first.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(511)]
        void set_RemapTable(int iIndex, int p1);
        /// <summary>
        /// Shares DispId 512 with set_HistogramTable, and both are keyed by an int index.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(512)]
        int get_HistogramTable(int iIndex);
        [DispId(512), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_HistogramTable(int iIndex, int p1);
        /// <summary>
        /// Each entry is an OLE_COLOR. To split one into channels, take c &amp; 0xFF for red, (c
        /// &gt;&gt; 8) &amp; 0xFF for green and (c &gt;&gt; 16) &amp; 0xFF for blue.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(513)]
        [return: ComAliasName("StdType.OLE_COLOR")]
        uint get_UserPalette(short iIndex);
        /// <summary>
        /// The index is a short, so this accessor cannot address entries above 32767.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(513)]
        void set_UserPalette(short iIndex, [ComAliasName("StdType.OLE_COLOR")] uint p1);
        /// <summary>
        /// Indexed by short, each entry is a handle stored as a 32-bit int; the setter at DispId
        /// 514 takes a handle as p1.
        /// </summary>
        [DispId(514), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: ComAliasName("StdType.OLE_HANDLE")]
        int get_ColorPlanes(short iIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(514)]
        void set_ColorPlanes(short iIndex, [ComAliasName("StdType.OLE_HANDLE")] int p1);
        /// <summary>
        /// Only a getter is declared, so through this interface the indexed bool is read-only.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(515)]
        bool get_InfoPCDRes(short iIndex);
        /// <summary>
        /// Getter only; each index yields a BSTR copied into a managed string.
        /// </summary>
        [DispId(516), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_TwainSourceList(short iIndex);
        /// <summary>
        /// get_PolygonX and set_PolygonX share DispId 517 and hold one float per short index; the
        /// PolygonY pair uses 518.
        /// </summary>
        [DispId(517), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        float get_PolygonX(short iIndex);
        /// <summary>
        /// Writes one coordinate per call, so a polygon of n points takes n calls here plus n on
        /// set_PolygonY, each a separate dispatch round trip.
        /// </summary>
        [DispId(517), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_PolygonX(short iIndex, float p1);
        [DispId(518), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        float get_PolygonY(short iIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(518)]
        void set_PolygonY(short iIndex, float p1);
        /// <summary>
        /// An indexed OLE_COLOR property that shares DispId 519 with its setter.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(519)]
        [return: ComAliasName("StdType.OLE_COLOR")]
        uint get_AnimationPalette(short iIndex);
        [DispId(519), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_AnimationPalette(short iIndex, [ComAliasName("StdType.OLE_COLOR")] uint p1);
        /// <summary>
        /// Getter only, at DispId 520, with its height counterpart at 521. No setter is declared
        /// for either.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(520)]
        float get_LoadResolutionWidth(short iIndex);
        [DispId(521), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        float get_LoadResolutionHeight(short iIndex);
        /// <summary>
        /// get_Comment and set_Comment share DispId 522 and carry a whole VARIANT per short index.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(522)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_Comment(short iIndex);
        /// <summary>
        /// p1 is a VARIANT, so a string becomes VT_BSTR, an int becomes VT_I4 and a byte[] becomes
        /// VT_ARRAY|VT_UI1. The server receives whichever tag the managed type maps to.
        /// </summary>
        [DispId(522), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_Comment(short iIndex, [MarshalAs(UnmanagedType.Struct)] object p1);
        /// <summary>
        /// The two float coordinates act as the indexes of this property, and the value is an
        /// OLE_COLOR.
        /// </summary>
        [DispId(523), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: ComAliasName("StdType.OLE_COLOR")]
        uint get_Pixel(float x, float y);
        /// <summary>
        /// With two index arguments, the value to write is the third argument, p2, rather than p1
        /// as in the one-index setters.
        /// </summary>
        [DispId(523), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_Pixel(float x, float y, [ComAliasName("StdType.OLE_COLOR")] uint p2);
        /// <summary>
        /// Indexed by int rather than short, so entries past 32767 can be addressed.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(524)]
        [return: ComAliasName("StdType.OLE_COLOR")]
        uint get_LevelLUT(int iIndex);
        /// <summary>
        /// p1 is an OLE_COLOR in the 0x00BBGGRR layout.
        /// </summary>
        [DispId(524), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_LevelLUT(int iIndex, [ComAliasName("StdType.OLE_COLOR")] uint p1);
        /// <summary>
        /// get_/set_SaveResolutionWidth share DispId 525 and the height pair shares 526; both are
        /// indexed by short and hold floats.
        /// </summary>
        [DispId(525), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        float get_SaveResolutionWidth(short iIndex);
        [DispId(525), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_SaveResolutionWidth(short iIndex, float p1);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(526)]
        float get_SaveResolutionHeight(short iIndex);
        [DispId(526), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_SaveResolutionHeight(short iIndex, float p1);
        /// <summary>
        /// Four float properties keyed by an object handle, at DispIds 527 to 530, each with a
        /// setter under the same DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(527)]
        float get_AnnRectLeft([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        /// <summary>
        /// p1 is the new float value for the handle's entry, and the four edges take four separate
        /// calls to write.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(527)]
        void set_AnnRectLeft([ComAliasName("StdType.OLE_HANDLE")] int hObject, float p1);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(528)]
        float get_AnnRectTop([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [DispId(528), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_AnnRectTop([ComAliasName("StdType.OLE_HANDLE")] int hObject, float p1);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(529)]
        float get_AnnRectWidth([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [DispId(529), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_AnnRectWidth([ComAliasName("StdType.OLE_HANDLE")] int hObject, float p1);
        [DispId(530), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        float get_AnnRectHeight([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [DispId(530), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_AnnRectHeight([ComAliasName("StdType.OLE_HANDLE")] int hObject, float p1);
        /// <summary>
        /// Shares DispId 531 with its setter; the entries are OLE_COLOR values keyed by short.
        /// </summary>
        [DispId(531), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: ComAliasName("StdType.OLE_COLOR")]
        uint get_MagGlassMask(short iIndex);
        [DispId(531), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_MagGlassMask(short iIndex, [ComAliasName("StdType.OLE_COLOR")] uint p1);
        /// <summary>
        /// bAutoGroup is a VARIANT_BOOL. AnnGetGrouping returns a bool for the handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(532)]
        short AnnSetGrouping([ComAliasName("StdType.OLE_HANDLE")] int hObject, bool bAutoGroup, short iFlags);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(533)]
        bool AnnGetGrouping([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        /// <summary>
        /// AnnAddUndoNode and AnnUndo take no arguments, so the state they act on lies entirely
        /// inside the COM object.
        /// </summary>
        [DispId(534), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnAddUndoNode();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(537)]
        short AnnUndo();
        /// <summary>
        /// Takes six arguments: a VARIANT color buffer with its int size, a plane handle, two
        /// shorts for a plane range, and a bool. UpdateMagGlassExt at DispId 583 takes the mask as
        /// a VARIANT and its range as ints instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(539)]
        short UpdateMagGlass([MarshalAs(UnmanagedType.Struct)] object vColorBuffer, int lColorSize, [ComAliasName("StdType.OLE_HANDLE")] int hMaskPlane, short iMaskPlaneStart, short iMaskPlaneEnd, bool bUpdateBitmap);
        /// <summary>
        /// Returns void, so there is no short to check; the handle goes in as an int.
        /// </summary>
        [DispId(542), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PrintNewPage([ComAliasName("StdType.OLE_HANDLE")] int hDC);
        /// <summary>
        /// Returns a VARIANT_BOOL as bool and takes a window handle narrowed to 32 bits.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(543)]
        bool IsTwainAvailable([ComAliasName("StdType.OLE_HANDLE")] int hWnd);
        /// <summary>
        /// lFormat is an int here, while every iFormat argument elsewhere in this interface is a
        /// short.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(548)]
        short TwainAcquireFile([ComAliasName("StdType.OLE_HANDLE")] int hWnd, [MarshalAs(UnmanagedType.BStr)] string pszName, int lFormat);
        /// <summary>
        /// Returns only a short; the converted coordinates do not come back through this signature.
        /// </summary>
        [DispId(550), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short ClientToBitmap(float x, float y);
        /// <summary>
        /// Same float-pair-in, short-out shape as ClientToBitmap, under DispId 551.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(551)]
        short BitmapToClient(float x, float y);
        /// <summary>
        /// Takes a background OLE_COLOR, whereas Deskew at DispId 327 takes no arguments.
        /// </summary>
        [DispId(554), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short Deskew2([ComAliasName("StdType.OLE_COLOR")] uint crBack);
        /// <summary>
        /// Four bools, each sent as a VARIANT_BOOL, which the compiler treats as interchangeable.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(561)]
        short RemapHue(bool bUseMaskTable, bool bUseHTable, bool bUseSTable, bool bUseVTable);
        /// <summary>
        /// MaskTable, HTable, STable and VTable are four indexed short properties at DispIds 562 to
        /// 565, each with a getter and setter that share one DispId.
        /// </summary>
        [DispId(562), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short get_MaskTable(short iIndex);
        [DispId(562), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_MaskTable(short iIndex, short p1);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(563)]
        short get_HTable(short iIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(563)]
        void set_HTable(short iIndex, short p1);
        [DispId(564), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short get_STable(short iIndex);
        [DispId(564), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_STable(short iIndex, short p1);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(565)]
        short get_VTable(short iIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(565)]
        void set_VTable(short iIndex, short p1);
        /// <summary>
        /// Takes an OLE_COLOR and returns one short component. HSV_SfromRGB and HSV_VfromRGB have
        /// the same shape at 567 and 568.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(566)]
        short HSV_HfromRGB([ComAliasName("StdType.OLE_COLOR")] uint cr);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(567)]
        short HSV_SfromRGB([ComAliasName("StdType.OLE_COLOR")] uint cr);
        [DispId(568), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short HSV_VfromRGB([ComAliasName("StdType.OLE_COLOR")] uint cr);
        /// <summary>
        /// Returns an OLE_COLOR whose low byte is red. For example, 0x00336699 decodes as red 0x99
        /// (153), green 0x66 (102) and blue 0x33 (51).
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(569)]
        [return: ComAliasName("StdType.OLE_COLOR")]
        uint RGBfromHSV(short nH, short nS, short nV);
        /// <summary>
        /// Takes two OLE_COLOR bounds, lower first, then the combine mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(570)]
        short SetRgnColorRGBRange([ComAliasName("StdType.OLE_COLOR")] uint crLower, [ComAliasName("StdType.OLE_COLOR")] uint crUpper, short iCombineMode);
        /// <summary>
        /// Takes seven shorts: one triple, the other triple, then the combine mode. All of them
        /// look alike to the compiler.
        /// </summary>
        [DispId(571), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short SetRgnColorHSVRange(short nH0, short nS0, short nV0, short nH1, short nS1, short nV1, short iCombineMode);
        /// <summary>
        /// Takes no arguments. get_HistogramGrayTable at DispId 577 is the int-indexed int property
        /// with the matching name.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(575)]
        short GetHistogramGray();
        /// <summary>
        /// Indexed by int and sharing DispId 577 with its setter.
        /// </summary>
        [DispId(577), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int get_HistogramGrayTable(int nIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(577)]
        void set_HistogramGrayTable(int nIndex, int p1);
        /// <summary>
        /// nType is an int selector, and the returned handle is a 32-bit int like GetDIB's.
        /// </summary>
        [DispId(578), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: ComAliasName("StdType.OLE_HANDLE")]
        int GetDIB2(int nType);
        /// <summary>
        /// Takes a short shape and a region handle.
        /// </summary>
        [DispId(579), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short UpdateMagGlassShape(short nMagGlassShape, [ComAliasName("StdType.OLE_HANDLE")] int hMagGlassRgn);
        /// <summary>
        /// iOffsetBegin is an int, so offsets are limited to 2,147,483,647.
        /// </summary>
        [DispId(581), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short SaveOffset([MarshalAs(UnmanagedType.BStr)] string pszName, int iOffsetBegin, short iFormat, short iBitsPerPixel, short iQuality, short iModify);
        /// <summary>
        /// Both buffers go out as VARIANTs and the plane range as ints.
        /// </summary>
        [DispId(583), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short UpdateMagGlassExt([MarshalAs(UnmanagedType.Struct)] object vColorBuffer, [MarshalAs(UnmanagedType.Struct)] object vMaskPlane, int nMaskPlaneStart, int nMaskPlaneEnd, bool bUpdateBitmap);
        /// <summary>
        /// aObjects is a VARIANT and iIndex is a short that selects within it; the result is a
        /// handle as an int.
        /// </summary>
        [DispId(585), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: ComAliasName("StdType.OLE_HANDLE")]
        int AnnAccessObject([MarshalAs(UnmanagedType.Struct)] object aObjects, short iIndex);
        /// <summary>
        /// TypeLibFunc FHidden only hides the member from type-library browsers; it stays callable
        /// through this interface like any other.
        /// </summary>
        [DispId(600), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int get_J2KXRsiz(short iIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(600), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void set_J2KXRsiz(short iIndex, int p1);
        /// <summary>
        /// Also hidden, at DispId 601, and shares that DispId with its setter.
        /// </summary>
        [DispId(601), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int get_J2KYRsiz(short iIndex);
        [DispId(601), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void set_J2KYRsiz(short iIndex, int p1);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(618)]
        short J2KSetDefaults();
        /// <summary>
        /// Same parameter list as Save, under DispId 624.
        /// </summary>
        [DispId(624), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short CustomSave([MarshalAs(UnmanagedType.BStr)] string pszName, short iFormat, short iBitsPerPixel, short iQuality, short iModify);
        /// <summary>
        /// Takes VARIANT data with a separate int size, both sent as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(625)]
        short SetCustomCompressedData([MarshalAs(UnmanagedType.Struct)] object vCompressedData, int lCompressedDataSize);
        /// <summary>
        /// Same parameter list as Load, under DispId 626.
        /// </summary>
        [DispId(626), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short CustomLoad([MarshalAs(UnmanagedType.BStr)] string pszName, short iBitsPerPixel, int lPage, int lPages);
        /// <summary>
        /// Same VARIANT-plus-size shape as SetCustomCompressedData.
        /// </summary>
        [DispId(627), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short SetCustomUnCompressedData([MarshalAs(UnmanagedType.Struct)] object vUnCompressedData, int lUnCompressedDataSize);
        /// <summary>
        /// pVariant is a ref object and is marshaled as a by-reference VARIANT even without [In,
        /// Out], because ref parameters are in/out by default. hHandle and lSize go in by value.
        /// </summary>
        [DispId(628), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short ConvertHandleToVariant([MarshalAs(UnmanagedType.Struct)] ref object pVariant, [ComAliasName("StdType.OLE_HANDLE")] int hHandle, int lSize);
        /// <summary>
        /// The reverse shape of ConvertHandleToVariant: the VARIANT goes in by value, and the
        /// handle and size come back through two ref ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(629)]
        short ConvertVariantToHandle([MarshalAs(UnmanagedType.Struct)] object Variant, [ComAliasName("StdType.OLE_HANDLE")] ref int phHandle, ref int plSize);
        /// <summary>
        /// hObjectHit is a ref int through which the server can return a handle. AnnHitTest2 at
        /// DispId 848 returns the handle directly instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(634)]
        short AnnHitTest([ComAliasName("StdType.OLE_HANDLE")] int hContainer, float x, float y, [ComAliasName("StdType.OLE_HANDLE")] ref int hObjectHit);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(635)]
        short AnnRemove([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        /// <summary>
        /// Takes a container handle and a float point.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(637)]
        short AnnSelectPoint([ComAliasName("StdType.OLE_HANDLE")] int hContainer, float x, float y);
        /// <summary>
        /// The four floats after the container handle are named left, top, right and bottom rather
        /// than width and height, and they are passed by position as given.
        /// </summary>
        [DispId(638), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnSelectRect([ComAliasName("StdType.OLE_HANDLE")] int hContainer, float left, float top, float right, float bottom);
        /// <summary>
        /// AnnSendToBack and AnnBringToFront each take a single handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(639)]
        short AnnSendToBack([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        /// <summary>
        /// A trailing bSelected bool appears on many AnnSet members, always last, and is sent as a
        /// VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(640)]
        short AnnSetBackColor([ComAliasName("StdType.OLE_HANDLE")] int hObject, [ComAliasName("StdType.OLE_COLOR")] uint crBack, bool bSelected);
        [DispId(641), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnGetFillMode([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(642)]
        short AnnGetFillPattern([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        /// <summary>
        /// The VARIANT_BOOL result is converted to a managed bool for one handle.
        /// </summary>
        [DispId(643), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool AnnGetFontBold([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(644)]
        bool AnnGetFontItalic([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        /// <summary>
        /// The BSTR result is copied into a managed string and freed by the runtime.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(645)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string AnnGetFontName([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        /// <summary>
        /// The font size comes back as a float; AnnSetFontSize writes a float.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(646)]
        float AnnGetFontSize([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [DispId(647), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool AnnGetFontStrikeThrough([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [DispId(648), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool AnnGetFontUnderline([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        /// <summary>
        /// Returns an OLE_COLOR whose low byte is red.
        /// </summary>
        [DispId(649), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: ComAliasName("StdType.OLE_COLOR")]
        uint AnnGetForeColor([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(650)]
        float AnnGetGaugeLength([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [DispId(651), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnGetLineStyle([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(652)]
        float AnnGetLineWidth([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [DispId(653), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: ComAliasName("StdType.OLE_HANDLE")]
        int AnnGetMetafile([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        /// <summary>
        /// Returns two values: the name as a string and, through the ref bool, a VARIANT_BOOL flag.
        /// C# requires bShowName to be assigned before the call even though the server may
        /// overwrite it.
        /// </summary>
        [DispId(654), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string AnnGetName([ComAliasName("StdType.OLE_HANDLE")] int hObject, ref bool bShowName);
        /// <summary>
        /// Returns a short and writes a bool through the ref argument.
        /// </summary>
        [DispId(655), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnGetNodes([ComAliasName("StdType.OLE_HANDLE")] int hObject, ref bool bShowNodes);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(656)]
        float AnnGetOffsetX([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(657)]
        float AnnGetOffsetY([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(658)]
        short AnnGetPolyFillMode([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        /// <summary>
        /// Keyed by a short type rather than an object handle, and writes a second result through
        /// the ref bool.
        /// </summary>
        [DispId(659), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: ComAliasName("StdType.OLE_HANDLE")]
        int AnnGetPredefinedMetafile(short nType, ref bool bEnhanced);
        /// <summary>
        /// Yields five results in one call: the returned string plus four ref slots typed bool,
        /// short, short and float. Each local must be definitely assigned before it is passed, and
        /// all of them are read only after the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(660)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string AnnGetProtractorOptions([ComAliasName("StdType.OLE_HANDLE")] int hObject, ref bool bAcute, ref short nUnit, ref short nPrecision, ref float ArcRadius);
        [DispId(661), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: ComAliasName("StdType.OLE_HANDLE")]
        int AnnGetRgnHandle([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(662)]
        short AnnGetROP2([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        /// <summary>
        /// Takes a container handle, and the scalar comes back as a float.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(663)]
        float AnnGetScalarX([ComAliasName("StdType.OLE_HANDLE")] int hContainer);
        [DispId(664), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        float AnnGetScalarY([ComAliasName("StdType.OLE_HANDLE")] int hContainer);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(665)]
        [return: ComAliasName("StdType.OLE_HANDLE")]
        int AnnGetSecondaryBitmap([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(666)]
        bool AnnGetSelected([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [DispId(667), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnGetShowFlags([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(668)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string AnnGetText([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        /// <summary>
        /// Takes an object handle and returns another handle as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(669)]
        [return: ComAliasName("StdType.OLE_HANDLE")]
        int AnnGetTopContainer([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [DispId(670), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool AnnGetTransparent([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(671)]
        [return: ComAliasName("StdType.OLE_COLOR")]
        uint AnnGetTransparentColor([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        /// <summary>
        /// Returns a string and writes two shorts through ref arguments.
        /// </summary>
        [DispId(672), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string AnnGetUnit([ComAliasName("StdType.OLE_HANDLE")] int hObject, ref short nUnit, ref short nPrecision);
        [DispId(673), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: ComAliasName("StdType.OLE_HANDLE")]
        int AnnGetWnd([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        /// <summary>
        /// Both arguments are 32-bit handles of the same alias, object first.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(674)]
        short AnnSetWnd([ComAliasName("StdType.OLE_HANDLE")] int hObject, [ComAliasName("StdType.OLE_HANDLE")] int hWnd);
        [DispId(675), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnSetFillMode([ComAliasName("StdType.OLE_HANDLE")] int hObject, short nFillMode, bool bSelected);
        [DispId(676), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnSetFillPattern([ComAliasName("StdType.OLE_HANDLE")] int hObject, short nFillPattern, bool bSelected);
        [DispId(677), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnSetFontBold([ComAliasName("StdType.OLE_HANDLE")] int hObject, bool bFontBold, bool bSelected);
        [DispId(678), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnSetFontItalic([ComAliasName("StdType.OLE_HANDLE")] int hObject, bool bFontItalic, bool bSelected);
        /// <summary>
        /// The font name goes as a BSTR between the handle and the bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(679)]
        short AnnSetFontName([ComAliasName("StdType.OLE_HANDLE")] int hObject, [MarshalAs(UnmanagedType.BStr)] string pszFontName, bool bSelected);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(680)]
        short AnnSetFontSize([ComAliasName("StdType.OLE_HANDLE")] int hObject, float fFontSize, bool bSelected);
        [DispId(681), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnSetFontStrikeThrough([ComAliasName("StdType.OLE_HANDLE")] int hObject, bool bFontStrikeThrough, bool bSelected);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(682)]
        short AnnSetFontUnderline([ComAliasName("StdType.OLE_HANDLE")] int hObject, bool bFontUnderline, bool bSelected);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(683)]
        short AnnSetForeColor([ComAliasName("StdType.OLE_HANDLE")] int hObject, [ComAliasName("StdType.OLE_COLOR")] uint ForeColor, bool bSelected);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(684)]
        short AnnSetGaugeLength([ComAliasName("StdType.OLE_HANDLE")] int hObject, float fGaugeLength, bool bSelected);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(685)]
        short AnnSetLineStyle([ComAliasName("StdType.OLE_HANDLE")] int hObject, short nLineStyle, bool bSelected);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(686)]
        short AnnSetLineWidth([ComAliasName("StdType.OLE_HANDLE")] int hObject, float fLineWidth, bool bSelected);
        /// <summary>
        /// Takes two handles, a short type and the trailing bool; the metafile handle is passed by
        /// value.
        /// </summary>
        [DispId(687), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnSetMetafile([ComAliasName("StdType.OLE_HANDLE")] int hObject, [ComAliasName("StdType.OLE_HANDLE")] int hMetafile, short nType, bool bSelected);
        /// <summary>
        /// bShowName comes before the name string here, whereas AnnGetName returns the name and
        /// writes the flag through a ref.
        /// </summary>
        [DispId(688), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnSetName([ComAliasName("StdType.OLE_HANDLE")] int hObject, bool bShowName, [MarshalAs(UnmanagedType.BStr)] string pszName, bool bSelected);
        /// <summary>
        /// Takes a handle, a bool, a short gap and the trailing bool, and the two bools can be
        /// swapped without a compile error.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(689)]
        short AnnSetNodes([ComAliasName("StdType.OLE_HANDLE")] int hObject, bool bShowNodes, short nGapNodes, bool bSelected);
        /// <summary>
        /// The X and Y arrays go as two separate VARIANTs, so a float[] becomes VT_ARRAY|VT_R4.
        /// lPointCount is sent separately and is not checked against either array's length on the
        /// managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(690)]
        short AnnSetPoints([ComAliasName("StdType.OLE_HANDLE")] int hObject, [MarshalAs(UnmanagedType.Struct)] object vXArray, [MarshalAs(UnmanagedType.Struct)] object vYArray, int lPointCount);
        [DispId(691), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnSetPolyFillMode([ComAliasName("StdType.OLE_HANDLE")] int hObject, short nPolyFillMode, bool bSelected);
        /// <summary>
        /// Keyed by a short type with no object handle, matching AnnGetPredefinedMetafile, which
        /// returns a handle for a short type.
        /// </summary>
        [DispId(692), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnSetPredefinedMetafile(short nType, [ComAliasName("StdType.OLE_HANDLE")] int hMetafile);
        /// <summary>
        /// Takes seven arguments mixing a handle, bool, short, BSTR, short, float and bool, and
        /// their positional order decides their meaning.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(693)]
        short AnnSetProtractorOptions([ComAliasName("StdType.OLE_HANDLE")] int hObject, bool bAcute, short nUnit, [MarshalAs(UnmanagedType.BStr)] string pszAbbrev, short nPrecision, float fArcRadius, bool bSelected);
        [DispId(694), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnSetROP2([ComAliasName("StdType.OLE_HANDLE")] int hObject, short nROP2, bool bSelected);
        /// <summary>
        /// AnnSetBitmap and AnnSetSecondaryBitmap share a handle-handle-bool signature at 695 and
        /// 696.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(695)]
        short AnnSetBitmap([ComAliasName("StdType.OLE_HANDLE")] int hObject, [ComAliasName("StdType.OLE_HANDLE")] int hBitmap, bool bSelected);
        [DispId(696), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnSetSecondaryBitmap([ComAliasName("StdType.OLE_HANDLE")] int hObject, [ComAliasName("StdType.OLE_HANDLE")] int hBitmap, bool bSelected);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(697)]
        short AnnSetShowFlags([ComAliasName("StdType.OLE_HANDLE")] int hObject, short nShowFlags, bool bSelected);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(698)]
        short AnnSetText([ComAliasName("StdType.OLE_HANDLE")] int hObject, [MarshalAs(UnmanagedType.BStr)] string pszText, bool bSelected);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(699)]
        short AnnSetTransparent([ComAliasName("StdType.OLE_HANDLE")] int hObject, bool bTransparent, bool bSelected);
        [DispId(700), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnSetTransparentColor([ComAliasName("StdType.OLE_HANDLE")] int hObject, [ComAliasName("StdType.OLE_COLOR")] uint crTransparent, bool bSelected);
        /// <summary>
        /// The abbreviation BSTR sits between two shorts.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(701)]
        short AnnSetUnit([ComAliasName("StdType.OLE_HANDLE")] int hObject, short nUnit, [MarshalAs(UnmanagedType.BStr)] string pszUnitAbbrev, short nPrecision, bool bSelected);
        [DispId(702), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnSetScalarX([ComAliasName("StdType.OLE_HANDLE")] int hObject, float fScalarX, bool bSelected);
        [DispId(703), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnSetScalarY([ComAliasName("StdType.OLE_HANDLE")] int hObject, float fScalarY, bool bSelected);
        /// <summary>
        /// DPI values are floats per axis, with getters at 704 and 705 and setters at 706 and 707.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(704)]
        float AnnGetBitmapDpiX([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [DispId(705), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        float AnnGetBitmapDpiY([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [DispId(706), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnSetBitmapDpiX([ComAliasName("StdType.OLE_HANDLE")] int hObject, float fBitmapDpiX, bool bSelected);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(707)]
        short AnnSetBitmapDpiY([ComAliasName("StdType.OLE_HANDLE")] int hObject, float fBitmapDpiY, bool bSelected);
        /// <summary>
        /// Four getter-only float members keyed by a container handle, at DispIds 708 to 711. No
        /// setters are declared, so they are read-only here.
        /// </summary>
        [DispId(708), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        float get_AnnSelectRectLeft([ComAliasName("StdType.OLE_HANDLE")] int hContainer);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(709)]
        float get_AnnSelectRectTop([ComAliasName("StdType.OLE_HANDLE")] int hContainer);
        [DispId(710), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        float get_AnnSelectRectWidth([ComAliasName("StdType.OLE_HANDLE")] int hContainer);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(711)]
        float get_AnnSelectRectHeight([ComAliasName("StdType.OLE_HANDLE")] int hContainer);
        /// <summary>
        /// The offsets are floats, while AnnSetNameOffsetX takes an int.
        /// </summary>
        [DispId(712), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnSetOffsetX([ComAliasName("StdType.OLE_HANDLE")] int hObject, float OffsetX, bool bSelected);
        [DispId(713), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnSetOffsetY([ComAliasName("StdType.OLE_HANDLE")] int hObject, float OffsetY, bool bSelected);
        /// <summary>
        /// Indexed by int and holding floats, sharing DispId 714 with its setter; the CurveY pair
        /// uses 715.
        /// </summary>
        [DispId(714), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        float get_CurveX(int iIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(714)]
        void set_CurveX(int iIndex, float p1);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(715)]
        float get_CurveY(int iIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(715)]
        void set_CurveY(int iIndex, float p1);
        /// <summary>
        /// Getter only and int-valued, unlike the float CurveX entries. get_BezierY at 723 has the
        /// same shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(722)]
        int get_BezierX(int iIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(723)]
        int get_BezierY(int iIndex);
        /// <summary>
        /// Takes no coordinates, so it uses curve points the COM object already holds. set_CurveX
        /// and set_CurveY write those points one index at a time.
        /// </summary>
        [DispId(717), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short SetRgnCurve(short iFillMode, short iCombineMode);
        /// <summary>
        /// Takes no arguments and returns a short. get_BezierX and get_BezierY are the read-only
        /// int accessors with matching names.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(724)]
        short CurveToBezier();
        /// <summary>
        /// Takes a path as a BSTR, the target width and height as floats, then flags and depth as
        /// shorts.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(725)]
        short LoadResize([MarshalAs(UnmanagedType.BStr)] string pszName, float fWidth, float fHeight, short iFlags, short iBitsPerPixel);
        /// <summary>
        /// Takes a container handle and returns the new item's handle as an int, unlike AnnCreate,
        /// which takes no container.
        /// </summary>
        [DispId(726), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: ComAliasName("StdType.OLE_HANDLE")]
        int AnnCreateItem([ComAliasName("StdType.OLE_HANDLE")] int hContainer, short iType, bool bVisible);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(727)]
        [return: ComAliasName("StdType.OLE_COLOR")]
        uint AnnGetAutoBackColor([ComAliasName("StdType.OLE_HANDLE")] int hObject, short iType);
        /// <summary>
        /// Takes a handle, a short type and an OLE_COLOR, mirroring the handle and type that
        /// AnnGetAutoBackColor takes.
        /// </summary>
        [DispId(728), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnSetAutoBackColor([ComAliasName("StdType.OLE_HANDLE")] int hObject, short iType, [ComAliasName("StdType.OLE_COLOR")] uint crBack);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(729)]
        short AnnBringToFront([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        /// <summary>
        /// Takes a handle, a short format and two bools, and the two bools can be swapped without a
        /// compile error.
        /// </summary>
        [DispId(730), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnCut([ComAliasName("StdType.OLE_HANDLE")] int hObject, short iFormat, bool fSelected, bool fEmpty);
        [DispId(731), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        float AnnGetAngle([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        /// <summary>
        /// Returns an int area for one object handle.
        /// </summary>
        [DispId(732), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int AnnGetArea([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(733)]
        [return: ComAliasName("StdType.OLE_COLOR")]
        uint AnnGetBackColor([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [DispId(734), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: ComAliasName("StdType.OLE_HANDLE")]
        int AnnGetBitmap([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        /// <summary>
        /// Getter-only floats keyed by an object handle, at DispIds 735 to 738.
        /// </summary>
        [DispId(735), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        float get_AnnBoundingRectLeft([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [DispId(736), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        float get_AnnBoundingRectTop([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(737)]
        float get_AnnBoundingRectWidth([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(738)]
        float get_AnnBoundingRectHeight([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [DispId(739), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: ComAliasName("StdType.OLE_HANDLE")]
        int AnnGetContainer([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        /// <summary>
        /// Returns one float and writes a second one through the ref float Distance2.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(740)]
        float AnnGetDistance([ComAliasName("StdType.OLE_HANDLE")] int hObject, ref float Distance2);
        /// <summary>
        /// Takes two BSTR paths, source then destination, a short transform selector and an int
        /// page.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(741)]
        short TransformFile([MarshalAs(UnmanagedType.BStr)] string pszNameSrc, [MarshalAs(UnmanagedType.BStr)] string pszNameDst, short iTransform, int lPage);
        /// <summary>
        /// The data goes as a VARIANT, with its int size given separately.
        /// </summary>
        [DispId(742), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short WriteMarker(short iMarker, int lSize, [MarshalAs(UnmanagedType.Struct)] object vData);
        [DispId(744), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GrayscaleExt(short iRedFact, short iGreenFact, short iBlueFact);
        /// <summary>
        /// Six shorts in two groups of three, all interchangeable to the compiler.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(745)]
        short ConvertToColoredGray(short iRedFact, short iGreenFact, short iBlueFact, short iRedGrayFact, short iGreenGrayFact, short iBlueGrayFact);
        /// <summary>
        /// Nine float factors, all interchangeable to the compiler, so their order alone decides
        /// which factor is which.
        /// </summary>
        [DispId(746), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short BalanceColors(float fRedToRed, float fRedToGreen, float fRedToBlue, float fGreenToRed, float fGreenToGreen, float fGreenToBlue, float fBlueToRed, float fBlueToGreen, float fBlueToBlue);
        [DispId(747), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short SwapColors(short iFlags);
        /// <summary>
        /// The coordinates are ints here, not floats. get_LineProfileRed, get_LineProfileGreen and
        /// get_LineProfileBlue at DispIds 750 to 752 are getter-only, int-indexed and int-valued.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(748)]
        short LineProfile(int xStart, int yStart, int xEnd, int yEnd);
        [DispId(750), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int get_LineProfileRed(int iIndex);
        [DispId(751), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int get_LineProfileGreen(int iIndex);
        [DispId(752), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int get_LineProfileBlue(int iIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(753)]
        short GaussianFilter(short iRadius);
        /// <summary>
        /// Four shorts, all interchangeable to the compiler.
        /// </summary>
        [DispId(754), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short UnsharpMask(short iAmount, short iRadius, short iThreshold, short iColorType);
        /// <summary>
        /// lBufferAddress is a 32-bit int passed by value and sent as VT_I4, like the size and page
        /// arguments.
        /// </summary>
        [DispId(755), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short LoadBuffer(int lBufferAddress, short iBitsPerPixel, int lPage, int lPages, int lSize);
        /// <summary>
        /// Takes format, depth, quality and modify shorts but no destination argument; only a short
        /// comes back.
        /// </summary>
        [DispId(756), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short SaveBuffer(short iFormat, short iBitsPerPixel, short iQuality, short iModify);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(760)]
        short AnnDeletePage([MarshalAs(UnmanagedType.BStr)] string pszName, int lPage);
        /// <summary>
        /// hMem goes in by value, while plSize is a ref int that the server can update.
        /// </summary>
        [DispId(761), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnDeletePageMemory([ComAliasName("StdType.OLE_HANDLE")] int hMem, ref int plSize, int lPage);
        /// <summary>
        /// The VARIANT is passed by reference with [In, Out], so the caller's variable reflects
        /// whatever the server leaves in it.
        /// </summary>
        [DispId(762), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnDeletePageArray([In, Out, MarshalAs(UnmanagedType.Struct)] ref object pvMem, int lPage);
        /// <summary>
        /// AnnFileInfo, AnnFileInfoMemory and AnnFileInfoArray take a path, a handle with a size,
        /// and a VARIANT respectively, and each returns only a short.
        /// </summary>
        [DispId(763), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnFileInfo([MarshalAs(UnmanagedType.BStr)] string pszName);
        [DispId(764), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnFileInfoMemory([ComAliasName("StdType.OLE_HANDLE")] int hMem, int lSize);
        [DispId(765), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnFileInfoArray([MarshalAs(UnmanagedType.Struct)] object vMem);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(769)]
        bool AnnGetNameRestrict([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [DispId(770), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnSetNameRestrict([ComAliasName("StdType.OLE_HANDLE")] int hObject, bool bNameRestrict, bool bSelected);
        /// <summary>
        /// Returns an int, while AnnGetOffsetX returns a float.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(771)]
        int AnnGetNameOffsetX([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(772)]
        int AnnGetNameOffsetY([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        /// <summary>
        /// The offset is an int, so fractional positions cannot be passed.
        /// </summary>
        [DispId(773), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnSetNameOffsetX([ComAliasName("StdType.OLE_HANDLE")] int hObject, int NameOffsetX, bool bSelected);
        [DispId(774), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AnnSetNameOffsetY([ComAliasName("StdType.OLE_HANDLE")] int hObject, int NameOffsetY, bool bSelected);
        /// <summary>
        /// Four getter-only float members keyed by an object handle, at 775 to 778. The AnnNameRect
        /// group at 779 to 782 has the same shape.
        /// </summary>
        [DispId(775), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        float get_AnnNameBoundingRectLeft([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(776)]
        float get_AnnNameBoundingRectTop([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [DispId(777), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        float get_AnnNameBoundingRectWidth([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(778)]
        float get_AnnNameBoundingRectHeight([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [DispId(779), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        float get_AnnNameRectLeft([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [DispId(780), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        float get_AnnNameRectTop([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [DispId(781), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        float get_AnnNameRectWidth([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(782)]
        float get_AnnNameRectHeight([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(783)]
        short AddBitmaps(short iFlags);
        /// <summary>
        /// Three shorts: threshold, dimension and filter selector.
        /// </summary>
        [DispId(784), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AntiAlias(short iThreshold, short iDim, short iFilter);
        [DispId(785), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short EdgeDetector(short iThreshold, short iFilter);
        /// <summary>
        /// An OLE_COLOR followed by two shorts.
        /// </summary>
        [DispId(786), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short RemoveRedeye([ComAliasName("StdType.OLE_COLOR")] uint rcNewColor, short iThreshold, short iLightness);
        /// <summary>
        /// bAsFrame is sent as a VARIANT_BOOL after two shorts.
        /// </summary>
        [DispId(787), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short ResizeRgn(short iDim, short iFlag, bool bAsFrame);
        /// <summary>
        /// Same rectangle, handle and origin layout as Combine, but it ends with a short iOpacity
        /// instead of int flags.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(788)]
        short AlphaBlend(float fLeft, float fTop, float fWidth, float fHeight, [ComAliasName("StdType.OLE_HANDLE")] int hBitmap, float fSrcLeft, float fSrcTop, short iOpacity);
        /// <summary>
        /// Takes eight arguments: a handle, six shorts and a trailing OLE_COLOR. The six shorts can
        /// be swapped among themselves without a compile error.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(789)]
        short CreateFadedMask([ComAliasName("StdType.OLE_HANDLE")] int hBitmap, short iLength, short iFadeRate, short iStepSize, short iInflate, short iFlag, short iMaxGray, [ComAliasName("StdType.OLE_COLOR")] uint crTransparent);
        /// <summary>
        /// The source and mask bitmap handles sit in different positions, and since both are ints,
        /// swapping them compiles.
        /// </summary>
        [DispId(790), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short FeatherAlphaBlend(float fLeft, float fTop, float fWidth, float fHeight, [ComAliasName("StdType.OLE_HANDLE")] int hBitmapSrc, float fSrcLeft, float fSrcTop, [ComAliasName("StdType.OLE_HANDLE")] int hBitmapMask);
        /// <summary>
        /// lAngle is an int and bUnidirectional a VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(791)]
        short MotionBlur(short iDim, int lAngle, bool bUnidirectional);
        /// <summary>
        /// The cell size is given as shorts here, while Picturize takes floats.
        /// </summary>
        [DispId(792), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short PicturizeBitmapList(short iCellWidth, short iCellHeight, short iLightnessFact, [ComAliasName("StdType.OLE_HANDLE")] int hList);
        /// <summary>
        /// Takes a single bitmap handle first, then the same three shorts as PicturizeBitmapList,
        /// without the list handle.
        /// </summary>
        [DispId(793), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short PicturizeSingle([ComAliasName("StdType.OLE_HANDLE")] int hBitmap, short iCellWidth, short iCellHeight, short iLightnessFact);
        [DispId(795), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short ConvertSignedToUnsigned(short iShift);
        /// <summary>
        /// The layer index is a short, matching the short iLayer index of the Layer properties
        /// below.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(798)]
        short LoadLayer([MarshalAs(UnmanagedType.BStr)] string pszName, short iBitsPerPixel, short iLayer);
        /// <summary>
        /// Returns a VARIANT for one float row position, and its managed type depends on the tag
        /// the server sets.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(800)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetBitmapClipSegments(float y);
        /// <summary>
        /// The setter is declared ahead of its getter. Declaration order does not matter under
        /// dispatch; only the shared DispId 801 does.
        /// </summary>
        [DispId(801), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_LayerLeft(short iLayer, float p1);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(801)]
        float get_LayerLeft(short iLayer);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(802)]
        void set_LayerTop(short iLayer, float p1);
        [DispId(802), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        float get_LayerTop(short iLayer);
        /// <summary>
        /// Opacity is a short keyed by a short layer index, at DispId 803.
        /// </summary>
        [DispId(803), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_LayerOpacity(short iLayer, short p1);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(803)]
        short get_LayerOpacity(short iLayer);
        /// <summary>
        /// A short value keyed by a short layer index, at DispId 804.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(804)]
        void set_LayerClipping(short iLayer, short p1);
        [DispId(804), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short get_LayerClipping(short iLayer);
        /// <summary>
        /// The value p1 is sent as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(805)]
        void set_LayerBlendModeKey(short iLayer, [MarshalAs(UnmanagedType.BStr)] string p1);
        /// <summary>
        /// Returns a BSTR per layer, copied into a managed string.
        /// </summary>
        [DispId(805), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_LayerBlendModeKey(short iLayer);
        /// <summary>
        /// The mask handle is written as a 32-bit int per layer.
        /// </summary>
        [DispId(806), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_LayerMaskBitmap(short iLayer, [ComAliasName("StdType.OLE_HANDLE")] int p1);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(806)]
        [return: ComAliasName("StdType.OLE_HANDLE")]
        int get_LayerMaskBitmap(short iLayer);
        /// <summary>
        /// The value p2 is a whole VARIANT keyed by two float coordinates.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(807)]
        void set_PixelData(float x, float y, [MarshalAs(UnmanagedType.Struct)] object p2);
        /// <summary>
        /// Returns a VARIANT keyed by two floats, and its managed type follows the tag the server
        /// sets.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(807)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_PixelData(float x, float y);
        /// <summary>
        /// Takes two int bounds, a short factor and a short flag; only a short comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(814)]
        short GetFunctionalLookupTable(int nStart, int nEnd, short nFactor, short uFlag);
        /// <summary>
        /// get_/set_UserLUTCurveX share DispId 816 and the Y pair shares 817; both are int-indexed
        /// and int-valued.
        /// </summary>
        [DispId(816), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int get_UserLUTCurveX(int iIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(816)]
        void set_UserLUTCurveX(int iIndex, int p1);
        [DispId(817), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int get_UserLUTCurveY(int iIndex);
        [DispId(817), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_UserLUTCurveY(int iIndex, int p1);
        /// <summary>
        /// nPointCount is a ref int, so the server can report a count through it alongside the
        /// short result.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(818)]
        short GetUserLookupTable(ref int nPointCount);
        /// <summary>
        /// Has the identical parameter list to Combine but DispId 819 instead of 350, so the two
        /// are separate server routines.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(819)]
        short CombineExt(float fLeft, float fTop, float fWidth, float fHeight, [ComAliasName("StdType.OLE_HANDLE")] int hBitmap, float fSrcLeft, float fSrcTop, int iFlags);
        /// <summary>
        /// Takes seventeen positional arguments: four floats, three shorts, a handle, a short, two
        /// OLE_COLORs, a short, two bools, two shorts and a bool. Same-typed neighbors, such as the
        /// four thickness floats or the two gradient colors, can be swapped without a compile
        /// error.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(820)]
        short AddBorder(float fLeftThickness, float fTopThickness, float fRightThickness, float fBottomThickness, short nLocation, short nStyle, short nEffectStyle, [ComAliasName("StdType.OLE_HANDLE")] int hTileBitmap, short nGradientStyle, [ComAliasName("StdType.OLE_COLOR")] uint crGradientStart, [ComAliasName("StdType.OLE_COLOR")] uint crGradientEnd, short nCurveIntensity, bool bSoftCurve, bool bShadow, short nShadowSize, short nShadowDirection, bool bBumpyShadow);
        /// <summary>
        /// Takes a frame handle, two bools, a mask OLE_COLOR and three shorts.
        /// </summary>
        [DispId(821), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AddFrame([ComAliasName("StdType.OLE_HANDLE")] int hBitmapFrame, bool bKeepFrameState, bool bUseMask, [ComAliasName("StdType.OLE_COLOR")] uint crMask, short SmoothEdge, short nLocation, short nQuality);
        /// <summary>
        /// Takes a handle and a bool; unlike UpdateMagGlass and UpdateMagGlassExt, no VARIANT
        /// buffer is passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(826)]
        short UpdateMagGlassFromHandle([ComAliasName("StdType.OLE_HANDLE")] int hBitmap, bool bUpdateBitmap);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(827)]
        short ShowMagGlass(bool bShowMagGlass);
        /// <summary>
        /// Takes a float position.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(828)]
        short SetMagGlassPos(float fXPos, float fYPos);
        /// <summary>
        /// Takes eight arguments: a BSTR path, a short depth, two int page values and a float
        /// rectangle.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(829)]
        short LoadFileTile([MarshalAs(UnmanagedType.BStr)] string pszName, short iBitsPerPixel, int lPage, int lPages, float fLeft, float fTop, float fWidth, float fHeight);
        /// <summary>
        /// Takes nine arguments: the memory handle, a short depth, int page values and size, and a
        /// float rectangle.
        /// </summary>
        [DispId(830), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short LoadMemoryTile([ComAliasName("StdType.OLE_HANDLE")] int hMem, short iBitsPerPixel, int lPage, int lPages, int iSize, float fLeft, float fTop, float fWidth, float fHeight);
        /// <summary>
        /// Takes a VARIANT plus three ints; only a short comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(831)]
        short GetArrayInfo([MarshalAs(UnmanagedType.Struct)] object vMem, int lPage, int iSize, int uFlags);
        /// <summary>
        /// Takes the size as floats, the depth as a short, and the pixel data as a VARIANT with a
        /// separate int size.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(833)]
        short CreateUserBitmap(float fWidth, float fHeight, short iBitsPerPixel, [MarshalAs(UnmanagedType.Struct)] object vData, int lDataSize);
        /// <summary>
        /// Takes the data VARIANT and a separate int size.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(834)]
        short SetBitmapDataPointer([MarshalAs(UnmanagedType.Struct)] object vData, int lDataSize);
        /// <summary>
        /// Takes two VARIANT coordinate arrays with an int point count, then a handle and five
        /// ints. The point count is not derived from the arrays.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(836)]
        short CombineBitmapWarp([MarshalAs(UnmanagedType.Struct)] object vXDstArray, [MarshalAs(UnmanagedType.Struct)] object vYDstArray, int lDstPointCount, [ComAliasName("StdType.OLE_HANDLE")] int hBitmap, int lXSrcPt, int lYSrcPt, int nSrcWidth, int nSrcHeight, int uFlags);
        /// <summary>
        /// lOffset and lSize are ints, so neither can exceed 2,147,483,647.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(838)]
        short LoadOffset([MarshalAs(UnmanagedType.BStr)] string pszName, int lOffset, int lSize, short iBitsPerPixel, int lPage, int lPages);
        /// <summary>
        /// Same two-int signature as Smooth, under DispId 839. Each 2-suffixed member through
        /// HolePunchRemove2 repeats an earlier parameter list under a new DispId.
        /// </summary>
        [DispId(839), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short Smooth2(int iLength, int uFlags);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(840)]
        short LineRemove2(int uFlags, int iMinLineLength, int iMaxLineWidth, int iWall, int iMaxWallPercent, int iGapLength, int iVariance, int uRemoveFlags);
        [DispId(841), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short BorderRemove2(int uFlags, int uBorderToRemove, int iBorderPercent, int iWhiteNoiseLength, int iVariance);
        [DispId(842), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short InvertedText2(int uFlags, int iMinInvertWidth, int iMinInvertHeight, int iMinBlackPercent, int iMaxBlackPercent);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(843)]
        short DotRemove2(int uFlags, int iMinDotWidth, int iMinDotHeight, int iMaxDotWidth, int iMaxDotHeight);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(844)]
        short HolePunchRemove2(int uFlags, int iMinHoleCount, int iMaxHoleCount, int iMinHoleWidth, int iMinHoleHeight, int iMaxHoleWidth, int iMaxHoleHeight, int iLocation);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(847)]
        bool AnnGetNameVisible([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        /// <summary>
        /// Returns the hit handle directly as an int, without the ref parameter that AnnHitTest
        /// uses.
        /// </summary>
        [DispId(848), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: ComAliasName("StdType.OLE_HANDLE")]
        int AnnHitTest2([ComAliasName("StdType.OLE_HANDLE")] int hContainer, float x, float y);
        /// <summary>
        /// Takes no arguments, and the result VARIANT must be type-checked before casting.
        /// </summary>
        [DispId(849), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object AnnGetSelectList2();
        /// <summary>
        /// Same signature as AnnSaveArray, distinguished only by DispId 850.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(850)]
        short AnnSaveArray2([In, Out, MarshalAs(UnmanagedType.Struct)] ref object pvMem, short iFormat, bool bSelected, short iModify, int lSavePage);
        /// <summary>
        /// Takes one handle and returns a string, without the ref bool that AnnGetName writes.
        /// </summary>
        [DispId(851), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string AnnGetName2([ComAliasName("StdType.OLE_HANDLE")] int hObject);
        /// <summary>
        /// Returns an interface pointer wrapped for managed use as LEADMarkers, and a null
        /// interface pointer becomes null.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(861)]
        [return: MarshalAs(UnmanagedType.Interface)]
        LEADMarkers LoadMarkers([MarshalAs(UnmanagedType.BStr)] string pszName, int lFlags);
        /// <summary>
        /// Takes nothing and returns an interface wrapper.
        /// </summary>
        [DispId(862), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        LEADMarkers CreateMarkers();
        /// <summary>
        /// pMarkers goes out as an interface pointer, so a wrapper obtained from CreateMarkers or
        /// GetMarkers hands over its underlying COM pointer.
        /// </summary>
        [DispId(863), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short SetMarkers([MarshalAs(UnmanagedType.Interface)] LEADMarkers pMarkers, int lFlags);
        /// <summary>
        /// lFlags is an int selector, and the result is an interface wrapper or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(864)]
        [return: MarshalAs(UnmanagedType.Interface)]
        LEADMarkers GetMarkers(int lFlags);
        /// <summary>
        /// Takes a path as a BSTR and an int flags word; only a short comes back.
        /// </summary>
        [DispId(865), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short WriteMetaData([MarshalAs(UnmanagedType.BStr)] string pszName, int lFlags);
    }
}
