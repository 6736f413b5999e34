/*
 * Settings for stamping a label on an image: off by default, with empty text, placed at the bottom
 * center.
 */
namespace Midania.BusinessLogic
{
  public class ImageLabelInformation
  {
    public bool bLabelImage;
    public string LabelText = string.Empty;
    public ImagingStampLocation eLabelLocation = ImagingStampLocation.STAMP_BOTTOM_CENTER;
    public string incrementByPage = string.Empty;
  }
}
