/*
 * Forwards ITypedRecordEvents callbacks to the matching public delegate fields, and skips any
 * callback whose delegate is still null, as the constructor leaves both.
 */
using System.Runtime.InteropServices;

namespace BELDEVIK 
{
  /// <summary>
  /// ITypedRecordEvents_SinkHelper. 
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  public sealed class ITypedRecordEvents_SinkHelper : ITypedRecordEvents
  {
    public ITypedRecordEvents_FieldWillChangeEventHandler m_FieldWillChangeDelegate;

    public ITypedRecordEvents_FieldHasChangedEventHandler m_FieldHasChangedDelegate;

    public int m_dwCookie;

    public void FieldWillChange(string a , ref bool b)
    {
      if ( this.m_FieldWillChangeDelegate != null )
      {
        // The handler takes b as out, so it cannot see the caller's value and must set a new one;
        // with no handler, b keeps its value.
        this.m_FieldWillChangeDelegate(a , out b);
        return;
      }
      else
        return;
    }

    public void FieldHasChanged(string a)
    {
      if ( this.m_FieldHasChangedDelegate != null )
      {
        this.m_FieldHasChangedDelegate(a);
        return;
      }
      else
        return;
    }

    internal ITypedRecordEvents_SinkHelper()
    {
      this.m_dwCookie = 0;

      this.m_FieldWillChangeDelegate = null;

      this.m_FieldHasChangedDelegate = null;
    }
  }
}
