// Stand-in for the imaging ActiveX control's coclass (LEADClass) that the TalsaZa import lacks: the properties and
// methods the project's code uses. Built into Interop.TalsaZa. There is no licence key: UnlockSupport never unlocks
// and IsSupportLocked answers true, so the callers' unlock check keeps failing. The control renders nothing: it reads
// the page files it is asked for (little-endian TIFF), reports their pages, bits and sizes, hands a loaded page back
// as a one-page TIFF, keeps the markups it is given as they are, and keeps the annotation objects it creates (with
// their text, font, colour and rectangle) until the next page is loaded.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace TalsaZa
{
    /// <summary>The imaging control: loads page files, holds their markups and saves both back.</summary>
    public class LEADClass
    {
        // Error codes of the control: the file format is not supported, the file is not found.
        private const short ErrorFormat = 20009, ErrorFileNotFound = 20010;
        private const short FileTif = 3;
        private const short ScaleModeInch = 5;

        // The handle of the annotation container; the objects created get the handles after it.
        private const int Container = 1;

        private byte[] m_File;
        private int m_Ifd;
        private object m_Markups;
        private readonly Dictionary<int, Annotation> m_Annotations = new Dictionary<int, Annotation>();
        private int m_LastHandle = Container;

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

        // The font of the control's text drawing.
        public StdType.IFontDisp Font { get; } = new StdType.StdFont { Name = "Arial", Size = 12 };

        // What GetFileInfo read: the format, bits per pixel and page count of the file.
        public short InfoFormat { get; private set; }
        public short InfoBits { get; private set; }
        public int InfoTotalPages { get; private set; }

        // The loaded page: width and height in pixels (in inches with the inch scale mode), vertical resolution.
        public float BitmapWidth => Size(256, 282);
        public float BitmapHeight => Size(257, 283);
        public short BitmapYRes => (short)Resolution(283);

        // The markups loaded or the objects created: one container, or none (0).
        public int AnnContainer => m_Markups == null && m_Annotations.Count == 0 ? 0 : Container;
        public int AnnAutomation => AnnContainer;

        public void UnlockSupport(short iType, string pszKey)
        {
        }

        public bool IsSupportLocked(short iType) => true;

        // lPage: 1-based; 0 is the first page.
        public short GetFileInfo(string pszName, int lPage, int uFlags)
        {
            if (!File.Exists(pszName))
            {
                return ErrorFileNotFound;
            }
            byte[] file = File.ReadAllBytes(pszName);
            List<int> ifds = Ifds(file);
            if (ifds.Count == 0 || ifds.Count < lPage)
            {
                return ErrorFormat;
            }
            InfoFormat = FileTif;
            InfoTotalPages = ifds.Count;
            InfoBits = (short)Tag(file, ifds[Math.Max(lPage, 1) - 1], 258, 1);
            return 0;
        }

        public short Load(string pszName, short iBitsPerPixel, int lPage, int lPages)
        {
            short result = GetFileInfo(pszName, lPage, 0);
            if (result == 0)
            {
                m_File = File.ReadAllBytes(pszName);
                m_Ifd = Ifds(m_File)[Math.Max(lPage, 1) - 1];
                m_Markups = null;
                m_Annotations.Clear();
            }
            return result;
        }

        // The loaded page as a one-page TIFF (the control keeps the page's own format and bits).
        public object SaveArray(short iFormat, short iBitsPerPixel, short iQuality)
        {
            if (m_File == null)
            {
                return null;
            }
            // Each entry of the page: its 8 bytes of tag, type and count, and its value bytes.
            int count = U16(m_File, m_Ifd), offsets = Find(273), counts = Find(279), strips = U32(m_File, offsets + 4);
            List<byte[]> heads = new List<byte[]>(), values = new List<byte[]>();
            for (int i = 0; i < count; i++)
            {
                int at = m_Ifd + 2 + i * 12;
                int length = TypeSize(U16(m_File, at + 2)) * U32(m_File, at + 4);
                heads.Add(new byte[8]);
                Array.Copy(m_File, at, heads[i], 0, 8);
                values.Add(new byte[Math.Max(length, 4)]);
                Array.Copy(m_File, length <= 4 ? at + 8 : U32(m_File, at + 8), values[i], 0, length);
                if (at == offsets)
                {
                    heads[i][2] = 4;
                    values[i] = new byte[Math.Max(4 * strips, 4)];
                }
            }
            int next = 8 + 2 + count * 12 + 4;
            int[] places = new int[count];
            for (int i = 0; i < count; i++)
            {
                places[i] = values[i].Length > 4 ? next : 0;
                next += values[i].Length > 4 ? values[i].Length : 0;
            }
            MemoryStream data = new MemoryStream();
            int offsetsEntry = (offsets - m_Ifd - 2) / 12;
            for (int i = 0; i < strips; i++)
            {
                BitConverter.GetBytes(next + (int)data.Length).CopyTo(values[offsetsEntry], 4 * i);
                data.Write(m_File, Value(offsets, i), Value(counts, i));
            }
            MemoryStream output = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(output);
            writer.Write(Encoding.ASCII.GetBytes("II*\0"));
            writer.Write(8);
            writer.Write((short)count);
            for (int i = 0; i < count; i++)
            {
                writer.Write(heads[i]);
                writer.Write(values[i].Length > 4 ? BitConverter.GetBytes(places[i]) : values[i]);
            }
            writer.Write(0);
            for (int i = 0; i < count; i++)
            {
                if (values[i].Length > 4)
                {
                    writer.Write(values[i]);
                }
            }
            writer.Write(data.ToArray());
            return output.ToArray();
        }

        // Bilevel: 2 colors, else 2 to the bits per pixel.
        public int GetColorCount() => 1 << Tag(m_File, m_Ifd, 258, 1);

        public short AnnLoadArray(object vMem, int lSize, int lPage)
        {
            m_Markups = vMem;
            return 0;
        }

        public short AnnSaveArray(ref object pvMem, short iFormat, bool bSelected, short iModify, int lSavePage)
        {
            pvMem = m_Markups is string text ? Encoding.UTF8.GetBytes(text) : m_Markups;
            return 0;
        }

        // The markups loaded are kept as given (they hold no objects); the objects created are burnt in nowhere: the
        // control renders nothing.
        public short AnnRealize(bool fRedactOnly) => 0;
        public short AnnEnumerate(int hObject, short iFlags, string pszUserList) => 0;

        // The container stands for all the objects created.
        public short AnnSetSelected(int hObject, bool bValue, bool bSelected)
        {
            foreach (KeyValuePair<int, Annotation> annotation in m_Annotations)
            {
                if (hObject == Container || hObject == annotation.Key)
                {
                    annotation.Value.Selected = bValue;
                }
            }
            return 0;
        }

        public short AnnGetSelectCount() => (short)SelectList().Count;
        public object AnnGetSelectList() => SelectList().ToArray();

        // One line of text in the draw font, in pixels: as high as the font's size, each character half as wide.
        public float DrawTextWidth(string pszText) => pszText.Length * FontPixels() / 2;
        public float DrawTextHeight(string pszText) => FontPixels();

        public int AnnCreate(short iType, bool bAutoInsert, bool bVisible) => AnnCreateItem(Container, iType, bVisible);

        public int AnnCreateItem(int hContainer, short iType, bool bVisible)
        {
            m_Annotations[++m_LastHandle] = new Annotation { Type = iType, Visible = bVisible };
            return m_LastHandle;
        }

        public short AnnDestroy(int hObject, short iFlags)
        {
            m_Annotations.Remove(hObject);
            return 0;
        }

        // The container's type is 0.
        public short AnnGetType(int hObject) => m_Annotations.TryGetValue(hObject, out Annotation annotation) ? annotation.Type : (short)0;
        public int AnnGetTag(int hObject) => m_Annotations[hObject].Tag;
        public float AnnGetFontSize(int hObject) => m_Annotations[hObject].FontSize;

        public short AnnSetTag(int hObject, int iTag) => Set(hObject, annotation => annotation.Tag = iTag);
        public short AnnSetVisible(int hObject, bool bVisible, short iFlags, string pszUserList)
            => Set(hObject, annotation => annotation.Visible = bVisible);
        public short AnnSetText(int hObject, string pszText, bool bSelected) => Set(hObject, annotation => annotation.Text = pszText);
        public short AnnSetFontSize(int hObject, float fFontSize, bool bSelected) => Set(hObject, annotation => annotation.FontSize = fFontSize);
        public short AnnSetFontName(int hObject, string pszFontName, bool bSelected)
            => Set(hObject, annotation => annotation.FontName = pszFontName);
        public short AnnSetFontBold(int hObject, bool bFontBold, bool bSelected) => Set(hObject, annotation => annotation.FontBold = bFontBold);
        public short AnnSetForeColor(int hObject, uint ForeColor, bool bSelected) => Set(hObject, annotation => annotation.ForeColor = ForeColor);
        public void set_AnnRectLeft(int hObject, float p1) => m_Annotations[hObject].Left = p1;
        public void set_AnnRectTop(int hObject, float p1) => m_Annotations[hObject].Top = p1;
        public void set_AnnRectWidth(int hObject, float p1) => m_Annotations[hObject].Width = p1;
        public void set_AnnRectHeight(int hObject, float p1) => m_Annotations[hObject].Height = p1;

        public string AnnGetName(int hObject, ref bool bShowName) => throw new NotImplementedException("LEADClass.AnnGetName");
        public bool AnnGetLocked(int hObject) => throw new NotImplementedException("LEADClass.AnnGetLocked");
        public short AnnLock(int hObject, string pszKey, bool fSelected) => throw new NotImplementedException("LEADClass.AnnLock");
        public short AnnUnlock(int hObject, string pszKey) => throw new NotImplementedException("LEADClass.AnnUnlock");

        private short Set(int hObject, Action<Annotation> set)
        {
            set(m_Annotations[hObject]);
            return 0;
        }

        private List<int> SelectList() => m_Annotations.Where(annotation => annotation.Value.Selected).Select(annotation => annotation.Key).ToList();

        // The draw font's size (points) in screen pixels.
        private float FontPixels() => (float)Font.Size * 96 / 72;

        // The offsets of the image file directories (one per page) of a little-endian TIFF; none for another file.
        private static List<int> Ifds(byte[] file)
        {
            List<int> ifds = new List<int>();
            if (file.Length < 8 || file[0] != 'I' || file[1] != 'I' || U16(file, 2) != 42)
            {
                return ifds;
            }
            for (int ifd = U32(file, 4); ifd > 0 && ifd + 2 <= file.Length && !ifds.Contains(ifd); ifd = U32(file, ifd + 2 + U16(file, ifd) * 12))
            {
                ifds.Add(ifd);
            }
            return ifds;
        }

        // A tag's first value (or its first rational's numerator), or the default.
        private static int Tag(byte[] file, int ifd, int tag, int missing)
        {
            for (int i = 0; i < U16(file, ifd); i++)
            {
                int at = ifd + 2 + i * 12;
                if (U16(file, at) == tag)
                {
                    int type = U16(file, at + 2);
                    return type == 3 ? U16(file, at + 8) : type == 5 ? U32(file, U32(file, at + 8)) : U32(file, at + 8);
                }
            }
            return missing;
        }

        private float Size(int tag, int resolutionTag)
        {
            float pixels = m_File == null ? 0 : Tag(m_File, m_Ifd, tag, 0);
            return ScaleMode == ScaleModeInch ? pixels / Resolution(resolutionTag) : pixels;
        }

        private int Resolution(int tag) => m_File == null ? 1 : Math.Max(1, Tag(m_File, m_Ifd, tag, 1));

        private int Find(int tag)
        {
            for (int i = 0; i < U16(m_File, m_Ifd); i++)
            {
                if (U16(m_File, m_Ifd + 2 + i * 12) == tag)
                {
                    return m_Ifd + 2 + i * 12;
                }
            }
            throw new InvalidDataException("The page has no tag " + tag + ".");
        }

        // The i-th value (SHORT or LONG) of an entry.
        private int Value(int entry, int i)
        {
            int size = TypeSize(U16(m_File, entry + 2));
            int data = size * U32(m_File, entry + 4) <= 4 ? entry + 8 : U32(m_File, entry + 8);
            return size == 2 ? U16(m_File, data + 2 * i) : U32(m_File, data + 4 * i);
        }

        private static int TypeSize(int type) => type == 3 || type == 8 ? 2 : type == 4 || type == 9 || type == 11 ? 4 : type == 5 || type == 10 || type == 12 ? 8 : 1;
        private static int U16(byte[] b, int at) => b[at] | b[at + 1] << 8;
        private static int U32(byte[] b, int at) => b[at] | b[at + 1] << 8 | b[at + 2] << 16 | b[at + 3] << 24;

        // An annotation object the control created.
        private class Annotation
        {
            public short Type;
            public int Tag;
            public string Text = string.Empty;
            public string FontName = string.Empty;
            public float FontSize;
            public bool FontBold;
            public uint ForeColor;
            public float Left, Top, Width, Height;
            public bool Visible;
            public bool Selected;
        }
    }
}
