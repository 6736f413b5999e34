// Stand-in declarations for the SLTDATA type library as imported under BELDEVIK: the coclass interfaces and
// the record event interface that the BELDEVIK declarations and the project's code name and that the import
// lacks. Built into Interop.BELDEVIK; the interfaces they stand for are VELRONOR's.
namespace BELDEVIK
{
    /// <summary>Coclass interface of the default query.</summary>
    public interface DefaultQuery : IQuery
    {
    }

    /// <summary>Coclass interface of the default property bag.</summary>
    public interface DefaultPropertyBag : ISLTPropertyBag
    {
    }

    /// <summary>Coclass interface of a review set.</summary>
    public interface DefaultReviewSet
    {
    }

    /// <summary>Coclass interface of a review set's summary.</summary>
    public interface DefaultReviewSetInfo
    {
    }

    /// <summary>Events of a record whose fields are being changed.</summary>
    public interface ITypedRecordEvents
    {
        void FieldWillChange(string a, ref bool b);
        void FieldHasChanged(string a);
    }

    public delegate void ITypedRecordEvents_FieldWillChangeEventHandler(string a, out bool b);
    public delegate void ITypedRecordEvents_FieldHasChangedEventHandler(string a);
}
