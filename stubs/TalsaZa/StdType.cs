// Stand-in for the OLE standard types library (stdole, imported as StdType): the picture interface that the
// imaging control's declarations take and hand back. Built into Interop.TalsaZa.
namespace StdType
{
    /// <summary>An OLE picture object.</summary>
    public interface IPictureDisp
    {
    }
}
