/*
 * GUI element kinds are numbered 0 to 8, and unlike the other enums here this one carries no COM
 * Guid.
 */
namespace BELDEVIK 
{
  /// <summary>
  /// GET_UnknownGuiElementType.
  /// </summary>
  public enum GuiElementType
  {
    GET_UnknownGuiElementType,

    GET_Static,

    GET_Edit,

    GET_ListBox,

    GET_ComboBox,

    GET_RadioButton,

    GET_GroupBox,

    GET_CheckBox,

    GET_OwnerDraw,
  }
}
