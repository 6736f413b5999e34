// Stand-in for the OLE standard types library (stdole, imported as StdType): the picture interface that the
// imaging control's declarations take and hand back, and the font (interface and object) of the control's Font
// property. Built into Interop.TalsaZa.
namespace StdType
{
    /// <summary>An OLE picture object.</summary>
    public interface IPictureDisp
    {
    }

    /// <summary>An OLE font object (its size in points is a currency value).</summary>
    public interface IFontDisp
    {
        string Name { get; set; }
        decimal Size { get; set; }
        bool Bold { get; set; }
    }

    /// <summary>An OLE font object.</summary>
    public class StdFont : IFontDisp
    {
        /// <summary>
        /// Values set here are only stored, with no font object behind them; in stdole, StdFont is
        /// an interface over a COM font.
        /// </summary>
        public string Name { get; set; }
        public decimal Size { get; set; }
        public bool Bold { get; set; }
    }
}
