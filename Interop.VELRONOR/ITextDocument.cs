/*
 * Gives access to a native text document's content. The whole text can be read or replaced, read
 * one page at a time through the Page indexer, or read as a character range with get_Chunk.
 * TextLength, NumPages and HasText are separate reads, so a caller can check sizes before pulling
 * text across. TextFormat gets or sets an ITextFormatSpec.
 */
namespace VELRONOR
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("51BD9EEE-3035-4F96-B6AB-777CD7F56E89"), InterfaceType((short) 1), TypeLibType((short) 0x80)]
    public interface ITextDocument
    {
        /// <summary>
        /// Getting or setting Text moves the whole text as a single BSTR in one call.
        /// </summary>
        [DispId(0x60010000)]
        string Text { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        
        [DispId(0x60010002)]
        int NumPages { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        [IndexerName("Page"), DispId(0x60010003)]
        string this[[In] int lPage] { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        
        [DispId(0x60010004)]
        int TextLength { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        /// <summary>
        /// This is a parameterized property getter exposed as a method. lStartChar and lNumChars
        /// give a start offset and a length, and pairing them with TextLength lets a caller read
        /// the text in pieces.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Chunk([In] int lStartChar, [In] int lNumChars);

        [DispId(0x60010006)]
        ITextFormatSpec TextFormat { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(0x60010008)]
        bool HasText { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
