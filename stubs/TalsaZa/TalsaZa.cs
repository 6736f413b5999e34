// Stand-in for the generated half of the imaging control's event sink that the TalsaZa import lacks:
// the delegate fields the sink's handlers call, its connection cookie, and the delegate types.
namespace TalsaZa
{
    public sealed partial class _DLeadEvents_SinkHelper
    {
        public _DLeadEvents_PanWinEventHandler m_PanWinDelegate;
        public _DLeadEvents_OLEDropFileEventHandler m_OLEDropFileDelegate;
        public _DLeadEvents_AnnEnumerateEventHandler m_AnnEnumerateDelegate;
        public _DLeadEvents_AnnToolCheckedEventHandler m_AnnToolCheckedDelegate;
        public _DLeadEvents_AnnToolDestroyEventHandler m_AnnToolDestroyDelegate;
        public _DLeadEvents_AnnMouseDownEventHandler m_AnnMouseDownDelegate;
        public _DLeadEvents_AnnMouseMoveEventHandler m_AnnMouseMoveDelegate;
        public _DLeadEvents_AnnMouseUpEventHandler m_AnnMouseUpDelegate;
        public _DLeadEvents_AnnMenuEventHandler m_AnnMenuDelegate;
        public _DLeadEvents_SmoothEventHandler m_SmoothDelegate;
        public _DLeadEvents_LineRemoveEventHandler m_LineRemoveDelegate;
        public _DLeadEvents_BorderRemoveEventHandler m_BorderRemoveDelegate;
        public _DLeadEvents_InvertedTextEventHandler m_InvertedTextDelegate;
        public _DLeadEvents_DotRemoveEventHandler m_DotRemoveDelegate;
        public _DLeadEvents_HolePunchRemoveEventHandler m_HolePunchRemoveDelegate;
        public _DLeadEvents_MagGlassEventHandler m_MagGlassDelegate;
        public _DLeadEvents_TwainFileFormatEventHandler m_TwainFileFormatDelegate;
        public _DLeadEvents_TwainFileEventHandler m_TwainFileDelegate;
        public _DLeadEvents_AnnUserMenuEventHandler m_AnnUserMenuDelegate;
        public _DLeadEvents_MagGlassExtEventHandler m_MagGlassExtDelegate;
        public _DLeadEvents_CustomCompressedDataEventHandler m_CustomCompressedDataDelegate;
        public _DLeadEvents_CustomUnCompressedDataEventHandler m_CustomUnCompressedDataDelegate;
        public _DLeadEvents_TransformMarkerEventHandler m_TransformMarkerDelegate;
        public _DLeadEvents_SaveBufferEventHandler m_SaveBufferDelegate;
        public _DLeadEvents_MagGlassCursorEventHandler m_MagGlassCursorDelegate;
        public _DLeadEvents_FilePageLoadedEventHandler m_FilePageLoadedDelegate;
        public _DLeadEvents_BitmapDataPathClosedEventHandler m_BitmapDataPathClosedDelegate;
        public _DLeadEvents_AnimationFrameEventHandler m_AnimationFrameDelegate;
        public _DLeadEvents_ClickEventHandler m_ClickDelegate;
        public _DLeadEvents_DblClickEventHandler m_DblClickDelegate;
        public _DLeadEvents_KeyDownEventHandler m_KeyDownDelegate;
        public _DLeadEvents_KeyPressEventHandler m_KeyPressDelegate;
        public _DLeadEvents_KeyUpEventHandler m_KeyUpDelegate;
        public _DLeadEvents_MouseDownEventHandler m_MouseDownDelegate;
        public _DLeadEvents_MouseMoveEventHandler m_MouseMoveDelegate;
        public _DLeadEvents_MouseUpEventHandler m_MouseUpDelegate;
        public _DLeadEvents_ReadyStateChangeEventHandler m_ReadyStateChangeDelegate;
        public _DLeadEvents_PaintEventHandler m_PaintDelegate;
        public _DLeadEvents_ResizeEventHandler m_ResizeDelegate;
        public _DLeadEvents_ScrollEventHandler m_ScrollDelegate;
        public _DLeadEvents_ProgressStatusEventHandler m_ProgressStatusDelegate;
        public _DLeadEvents_TwainPageEventHandler m_TwainPageDelegate;
        public _DLeadEvents_ChangeEventHandler m_ChangeDelegate;
        public _DLeadEvents_RgnChangeEventHandler m_RgnChangeDelegate;
        public _DLeadEvents_AnnCreateEventHandler m_AnnCreateDelegate;
        public _DLeadEvents_AnnDestroyEventHandler m_AnnDestroyDelegate;
        public _DLeadEvents_AnnClickedEventHandler m_AnnClickedDelegate;
        public _DLeadEvents_AnnDrawnEventHandler m_AnnDrawnDelegate;
        public _DLeadEvents_LoadInfoEventHandler m_LoadInfoDelegate;
        public _DLeadEvents_AnnChangeEventHandler m_AnnChangeDelegate;
        public _DLeadEvents_FilePageEventHandler m_FilePageDelegate;
        public _DLeadEvents_AnimateEventHandler m_AnimateDelegate;
        public _DLeadEvents_RubberBandEventHandler m_RubberBandDelegate;
        public _DLeadEvents_AnnSelectEventHandler m_AnnSelectDelegate;
        public _DLeadEvents_PaintNotificationEventHandler m_PaintNotificationDelegate;
        public _DLeadEvents_AnnLockedEventHandler m_AnnLockedDelegate;
        public _DLeadEvents_AnnUnlockedEventHandler m_AnnUnlockedDelegate;
        public _DLeadEvents_AnnHyperlinkEventHandler m_AnnHyperlinkDelegate;
        public _DLeadEvents_AnnHyperlinkMenuEventHandler m_AnnHyperlinkMenuDelegate;
        public _DLeadEvents_ZoomInDoneEventHandler m_ZoomInDoneDelegate;
        public int m_dwCookie;
    }

    public delegate void _DLeadEvents_PanWinEventHandler(int a, short b);
    public delegate void _DLeadEvents_OLEDropFileEventHandler(string a);
    public delegate void _DLeadEvents_AnnEnumerateEventHandler(int a);
    public delegate void _DLeadEvents_AnnToolCheckedEventHandler(short a);
    public delegate void _DLeadEvents_AnnToolDestroyEventHandler();
    public delegate void _DLeadEvents_AnnMouseDownEventHandler(short a, short b, int c, int d);
    public delegate void _DLeadEvents_AnnMouseMoveEventHandler(short a, short b, int c, int d);
    public delegate void _DLeadEvents_AnnMouseUpEventHandler(short a, short b, int c, int d);
    /// <summary>
    /// AnnMenu, like the other coclass interfaces below, carries no CoClass attribute here, unlike
    /// a type-library import, so "new AnnMenu()" does not compile and no COM object stands behind
    /// it.
    /// </summary>
    public delegate void _DLeadEvents_AnnMenuEventHandler(AnnMenu a);
    public delegate void _DLeadEvents_SmoothEventHandler(int a, int b, int c, int d, int e);
    public delegate void _DLeadEvents_LineRemoveEventHandler(int a, int b, int c, int d);
    public delegate void _DLeadEvents_BorderRemoveEventHandler(int a, int b, float c, float d, float e, float f);
    public delegate void _DLeadEvents_InvertedTextEventHandler(int a, float b, float c, float d, float e, int f, int g);
    public delegate void _DLeadEvents_DotRemoveEventHandler(int a, float b, float c, float d, float e, int f, int g);
    public delegate void _DLeadEvents_HolePunchRemoveEventHandler(int a, float b, float c, float d, float e, int f, int g, int h, int i);
    public delegate void _DLeadEvents_MagGlassEventHandler(short a, short b, int c, short d);
    public delegate void _DLeadEvents_TwainFileFormatEventHandler(int a, bool b);
    public delegate void _DLeadEvents_TwainFileEventHandler(string a);
    public delegate void _DLeadEvents_AnnUserMenuEventHandler(int a);
    public delegate void _DLeadEvents_MagGlassExtEventHandler(int a, int b, object c);
    public delegate void _DLeadEvents_CustomCompressedDataEventHandler(int a);
    public delegate void _DLeadEvents_CustomUnCompressedDataEventHandler(object a, int b, float c, float d, short e);
    public delegate void _DLeadEvents_TransformMarkerEventHandler(short a, int b, object c, short d);
    public delegate void _DLeadEvents_SaveBufferEventHandler(int a);
    public delegate void _DLeadEvents_MagGlassCursorEventHandler();
    public delegate void _DLeadEvents_FilePageLoadedEventHandler();
    public delegate void _DLeadEvents_BitmapDataPathClosedEventHandler();
    public delegate void _DLeadEvents_AnimationFrameEventHandler(short a);
    public delegate void _DLeadEvents_ClickEventHandler();
    public delegate void _DLeadEvents_DblClickEventHandler();
    public delegate void _DLeadEvents_KeyDownEventHandler(ref short a, short b);
    public delegate void _DLeadEvents_KeyPressEventHandler(ref short a);
    public delegate void _DLeadEvents_KeyUpEventHandler(ref short a, short b);
    public delegate void _DLeadEvents_MouseDownEventHandler(short a, short b, int c, int d);
    public delegate void _DLeadEvents_MouseMoveEventHandler(short a, short b, int c, int d);
    public delegate void _DLeadEvents_MouseUpEventHandler(short a, short b, int c, int d);
    public delegate void _DLeadEvents_ReadyStateChangeEventHandler(int a);
    public delegate void _DLeadEvents_PaintEventHandler();
    public delegate void _DLeadEvents_ResizeEventHandler();
    public delegate void _DLeadEvents_ScrollEventHandler();
    public delegate void _DLeadEvents_ProgressStatusEventHandler(short a);
    public delegate void _DLeadEvents_TwainPageEventHandler();
    public delegate void _DLeadEvents_ChangeEventHandler();
    public delegate void _DLeadEvents_RgnChangeEventHandler();
    public delegate void _DLeadEvents_AnnCreateEventHandler(int a);
    public delegate void _DLeadEvents_AnnDestroyEventHandler(int a);
    public delegate void _DLeadEvents_AnnClickedEventHandler(int a);
    public delegate void _DLeadEvents_AnnDrawnEventHandler(int a);
    public delegate void _DLeadEvents_LoadInfoEventHandler();
    public delegate void _DLeadEvents_AnnChangeEventHandler(int a, int b);
    public delegate void _DLeadEvents_FilePageEventHandler();
    public delegate void _DLeadEvents_AnimateEventHandler(bool a);
    public delegate void _DLeadEvents_RubberBandEventHandler();
    public delegate void _DLeadEvents_AnnSelectEventHandler(object a, short b);
    public delegate void _DLeadEvents_PaintNotificationEventHandler(short a, short b);
    public delegate void _DLeadEvents_AnnLockedEventHandler(int a);
    public delegate void _DLeadEvents_AnnUnlockedEventHandler(int a);
    public delegate void _DLeadEvents_AnnHyperlinkEventHandler(int a, short b, int c, int d, int e, int f, int g);
    public delegate void _DLeadEvents_AnnHyperlinkMenuEventHandler(object a, short b);
    public delegate void _DLeadEvents_ZoomInDoneEventHandler(int a, int b);

    /// <summary>Coclass interface of AnnMenuClass.</summary>
    public interface AnnMenu : IAnnMenu
    {
    }

    /// <summary>Coclass interface of AnnToolbarClass.</summary>
    public interface AnnToolbar : IAnnToolbar
    {
    }

    /// <summary>Coclass interface of LEADMarkerClass.</summary>
    public interface LEADMarker : ILEADMarker
    {
    }

    /// <summary>Coclass interface of LEADMarkersClass.</summary>
    public interface LEADMarkers : ILEADMarkers
    {
    }
}
