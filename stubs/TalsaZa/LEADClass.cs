// Stand-in for the imaging ActiveX control's coclass (LEADClass) that the TalsaZa import lacks: the properties and
// methods the project's code uses. Built into Interop.TalsaZa. There is no imaging engine and no licence key:
// UnlockSupport never unlocks and IsSupportLocked answers true, so the callers' unlock check keeps failing.
// Settings are held; everything that needs an image throws.
using System;

namespace TalsaZa
{
    /// <summary>The imaging control: loads, annotates and saves images (none of it available here).</summary>
    public class LEADClass
    {
        public bool EnableMethodErrors { get; set; }
        public int PDFDisplayDepth { get; set; }
        public bool PDFUseLibFonts { get; set; }
        public int PDFXResolution { get; set; }
        public int PDFYResolution { get; set; }
        public string PDFPassword { get; set; }
        public int PDFTextAlpha { get; set; }
        public int PDFGraphicsAlpha { get; set; }
        public short ScaleMode { get; set; }
        public short BitonalScaling { get; set; }
        public short AnnUserMode { get; set; }
        public int DrawFontColor { get; set; }

        public StdType.IFontDisp Font => throw new NotImplementedException("LEADClass.Font");
        public short InfoFormat => throw new NotImplementedException("LEADClass.InfoFormat");
        public short InfoBits => throw new NotImplementedException("LEADClass.InfoBits");
        public int InfoTotalPages => throw new NotImplementedException("LEADClass.InfoTotalPages");
        public float BitmapWidth => throw new NotImplementedException("LEADClass.BitmapWidth");
        public float BitmapHeight => throw new NotImplementedException("LEADClass.BitmapHeight");
        public short BitmapYRes => throw new NotImplementedException("LEADClass.BitmapYRes");
        public int AnnContainer => throw new NotImplementedException("LEADClass.AnnContainer");
        public int AnnAutomation => throw new NotImplementedException("LEADClass.AnnAutomation");

        public void UnlockSupport(short iType, string pszKey)
        {
        }

        public bool IsSupportLocked(short iType) => true;

        public short GetFileInfo(string pszName, int lPage, int uFlags) => throw new NotImplementedException("LEADClass.GetFileInfo");
        public short Load(string pszName, short iBitsPerPixel, int lPage, int lPages)
            => throw new NotImplementedException("LEADClass.Load");
        public object SaveArray(short iFormat, short iBitsPerPixel, short iQuality)
            => throw new NotImplementedException("LEADClass.SaveArray");
        public int GetColorCount() => throw new NotImplementedException("LEADClass.GetColorCount");
        public float DrawTextWidth(string pszText) => throw new NotImplementedException("LEADClass.DrawTextWidth");
        public float DrawTextHeight(string pszText) => throw new NotImplementedException("LEADClass.DrawTextHeight");
        public short AnnLoadArray(object vMem, int lSize, int lPage) => throw new NotImplementedException("LEADClass.AnnLoadArray");
        public short AnnSaveArray(ref object pvMem, short iFormat, bool bSelected, short iModify, int lSavePage)
            => throw new NotImplementedException("LEADClass.AnnSaveArray");
        public short AnnRealize(bool fRedactOnly) => throw new NotImplementedException("LEADClass.AnnRealize");
        public short AnnEnumerate(int hObject, short iFlags, string pszUserList)
            => throw new NotImplementedException("LEADClass.AnnEnumerate");
        public int AnnCreate(short iType, bool bAutoInsert, bool bVisible) => throw new NotImplementedException("LEADClass.AnnCreate");
        public int AnnCreateItem(int hContainer, short iType, bool bVisible)
            => throw new NotImplementedException("LEADClass.AnnCreateItem");
        public short AnnDestroy(int hObject, short iFlags) => throw new NotImplementedException("LEADClass.AnnDestroy");
        public short AnnGetType(int hObject) => throw new NotImplementedException("LEADClass.AnnGetType");
        public int AnnGetTag(int hObject) => throw new NotImplementedException("LEADClass.AnnGetTag");
        public short AnnSetTag(int hObject, int iTag) => throw new NotImplementedException("LEADClass.AnnSetTag");
        public string AnnGetName(int hObject, ref bool bShowName) => throw new NotImplementedException("LEADClass.AnnGetName");
        public bool AnnGetLocked(int hObject) => throw new NotImplementedException("LEADClass.AnnGetLocked");
        public short AnnLock(int hObject, string pszKey, bool fSelected) => throw new NotImplementedException("LEADClass.AnnLock");
        public short AnnUnlock(int hObject, string pszKey) => throw new NotImplementedException("LEADClass.AnnUnlock");
        public short AnnGetSelectCount() => throw new NotImplementedException("LEADClass.AnnGetSelectCount");
        public object AnnGetSelectList() => throw new NotImplementedException("LEADClass.AnnGetSelectList");
        public short AnnSetSelected(int hObject, bool bValue, bool bSelected)
            => throw new NotImplementedException("LEADClass.AnnSetSelected");
        public short AnnSetVisible(int hObject, bool bVisible, short iFlags, string pszUserList)
            => throw new NotImplementedException("LEADClass.AnnSetVisible");
        public short AnnSetText(int hObject, string pszText, bool bSelected) => throw new NotImplementedException("LEADClass.AnnSetText");
        public float AnnGetFontSize(int hObject) => throw new NotImplementedException("LEADClass.AnnGetFontSize");
        public short AnnSetFontSize(int hObject, float fFontSize, bool bSelected)
            => throw new NotImplementedException("LEADClass.AnnSetFontSize");
        public short AnnSetFontName(int hObject, string pszFontName, bool bSelected)
            => throw new NotImplementedException("LEADClass.AnnSetFontName");
        public short AnnSetFontBold(int hObject, bool bFontBold, bool bSelected)
            => throw new NotImplementedException("LEADClass.AnnSetFontBold");
        public short AnnSetForeColor(int hObject, uint ForeColor, bool bSelected)
            => throw new NotImplementedException("LEADClass.AnnSetForeColor");
        public void set_AnnRectLeft(int hObject, float p1) => throw new NotImplementedException("LEADClass.set_AnnRectLeft");
        public void set_AnnRectTop(int hObject, float p1) => throw new NotImplementedException("LEADClass.set_AnnRectTop");
        public void set_AnnRectWidth(int hObject, float p1) => throw new NotImplementedException("LEADClass.set_AnnRectWidth");
        public void set_AnnRectHeight(int hObject, float p1) => throw new NotImplementedException("LEADClass.set_AnnRectHeight");
    }
}
