/*
 * Receives event calls through the _DLeadEvents interface and hands each one to a delegate field
 * of its own, one field per event. Every event method checks its field and, when it is set,
 * invokes it with the arguments exactly as received and in the same order. When the field is null
 * the call is dropped and nothing is changed. The internal constructor zeroes m_dwCookie and
 * clears every delegate field, so no event reaches a handler until a field is assigned.
 * ClassInterfaceType.None stops COM from generating a class interface, so only implemented
 * interfaces are exposed, and FHidden marks the type as hidden in the type library.
 */
namespace TalsaZa
{
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed partial class _DLeadEvents_SinkHelper : _DLeadEvents 
    {
        /// <summary>
        /// All event methods below follow this shape: test the field, invoke it, return. Invoking a
        /// delegate runs each handler in its invocation list in order. If one handler throws, the
        /// later ones are skipped and the exception propagates out of PanWin to its caller. With a
        /// null field the method just ends, so an event with no handler costs one comparison.
        /// </summary>
        public void PanWin(int a, short b)
        {
            if (m_PanWinDelegate != null)
            {
                m_PanWinDelegate(a, b);
                return;
            }
        }

        /// <summary>
        /// The string is passed on as received, including null; it is neither checked nor altered
        /// here.
        /// </summary>
        public void OLEDropFile(string a)
        {
            if (m_OLEDropFileDelegate != null)
            {
                m_OLEDropFileDelegate(a);
                return;
            }
        }

        public void AnnEnumerate(int a)
        {
            if (m_AnnEnumerateDelegate != null)
            {
                m_AnnEnumerateDelegate(a);
                return;
            }
        }

        public void AnnToolChecked(short a)
        {
            if (m_AnnToolCheckedDelegate != null)
            {
                m_AnnToolCheckedDelegate(a);
                return;
            }
        }

        /// <summary>
        /// Events without arguments still need the null test, because invoking a null delegate
        /// throws NullReferenceException.
        /// </summary>
        public void AnnToolDestroy()
        {
            if (m_AnnToolDestroyDelegate != null)
            {
                m_AnnToolDestroyDelegate();
                return;
            }
        }

        /// <summary>
        /// AnnMouseDown, AnnMouseMove and AnnMouseUp share the signature short, short, int, int,
        /// and MouseDown, MouseMove and MouseUp repeat it. Each one reads a separate field, though,
        /// so a handler assigned to one of them does not receive the others.
        /// </summary>
        public void AnnMouseDown(short a, short b, int c, int d)
        {
            if (m_AnnMouseDownDelegate != null)
            {
                m_AnnMouseDownDelegate(a, b, c, d);
                return;
            }
        }

        public void AnnMouseMove(short a, short b, int c, int d)
        {
            if (m_AnnMouseMoveDelegate != null)
            {
                m_AnnMouseMoveDelegate(a, b, c, d);
                return;
            }
        }

        public void AnnMouseUp(short a, short b, int c, int d)
        {
            if (m_AnnMouseUpDelegate != null)
            {
                m_AnnMouseUpDelegate(a, b, c, d);
                return;
            }
        }

        /// <summary>
        /// The AnnMenu argument is a reference handed straight to the delegate, so the handler gets
        /// the same object the caller supplied.
        /// </summary>
        public void AnnMenu(AnnMenu a)
        {
            if (m_AnnMenuDelegate != null)
            {
                m_AnnMenuDelegate(a);
                return;
            }
        }

        public void Smooth(int a, int b, int c, int d, int e)
        {
            if (m_SmoothDelegate != null)
            {
                m_SmoothDelegate(a, b, c, d, e);
                return;
            }
        }

        public void LineRemove(int a, int b, int c, int d)
        {
            if (m_LineRemoveDelegate != null)
            {
                m_LineRemoveDelegate(a, b, c, d);
                return;
            }
        }

        public void BorderRemove(int a, int b, float c, float d, float e, float f)
        {
            if (m_BorderRemoveDelegate != null)
            {
                m_BorderRemoveDelegate(a, b, c, d, e, f);
                return;
            }
        }

        public void InvertedText(int a, float b, float c, float d, float e, int f, int g)
        {
            if (m_InvertedTextDelegate != null)
            {
                m_InvertedTextDelegate(a, b, c, d, e, f, g);
                return;
            }
        }

        public void DotRemove(int a, float b, float c, float d, float e, int f, int g)
        {
            if (m_DotRemoveDelegate != null)
            {
                m_DotRemoveDelegate(a, b, c, d, e, f, g);
                return;
            }
        }

        /// <summary>
        /// Nine arguments are forwarded by position. Because the four floats and the four trailing
        /// ints share types, swapping two of them in this call would still compile and would
        /// quietly deliver the wrong values.
        /// </summary>
        public void HolePunchRemove(int a, float b, float c, float d, float e, int f, int g, int h, int i)
        {
            if (m_HolePunchRemoveDelegate != null)
            {
                m_HolePunchRemoveDelegate(a, b, c, d, e, f, g, h, i);
                return;
            }
        }

        public void MagGlass(short a, short b, int c, short d)
        {
            if (m_MagGlassDelegate != null)
            {
                m_MagGlassDelegate(a, b, c, d);
                return;
            }
        }

        public void TwainFileFormat(int a, bool b)
        {
            if (m_TwainFileFormatDelegate != null)
            {
                m_TwainFileFormatDelegate(a, b);
                return;
            }
        }

        public void TwainFile(string a)
        {
            if (m_TwainFileDelegate != null)
            {
                m_TwainFileDelegate(a);
                return;
            }
        }

        public void AnnUserMenu(int a)
        {
            if (m_AnnUserMenuDelegate != null)
            {
                m_AnnUserMenuDelegate(a);
                return;
            }
        }

        /// <summary>
        /// The object argument is forwarded as object, and any cast to a concrete type is left to
        /// the handler.
        /// </summary>
        public void MagGlassExt(int a, int b, object c)
        {
            if (m_MagGlassExtDelegate != null)
            {
                m_MagGlassExtDelegate(a, b, c);
                return;
            }
        }

        public void CustomCompressedData(int a)
        {
            if (m_CustomCompressedDataDelegate != null)
            {
                m_CustomCompressedDataDelegate(a);
                return;
            }
        }

        /// <summary>
        /// Mixed arguments, object first, go on unchanged. No range check happens here, so zero,
        /// negative or NaN float values reach the handler exactly as given.
        /// </summary>
        public void CustomUnCompressedData(object a, int b, float c, float d, short e)
        {
            if (m_CustomUnCompressedDataDelegate != null)
            {
                m_CustomUnCompressedDataDelegate(a, b, c, d, e);
                return;
            }
        }

        public void TransformMarker(short a, int b, object c, short d)
        {
            if (m_TransformMarkerDelegate != null)
            {
                m_TransformMarkerDelegate(a, b, c, d);
                return;
            }
        }

        public void SaveBuffer(int a)
        {
            if (m_SaveBufferDelegate != null)
            {
                m_SaveBufferDelegate(a);
                return;
            }
        }

        public void MagGlassCursor()
        {
            if (m_MagGlassCursorDelegate != null)
            {
                m_MagGlassCursorDelegate();
                return;
            }
        }

        public void FilePageLoaded()
        {
            if (m_FilePageLoadedDelegate != null)
            {
                m_FilePageLoadedDelegate();
                return;
            }
        }

        public void BitmapDataPathClosed()
        {
            if (m_BitmapDataPathClosedDelegate != null)
            {
                m_BitmapDataPathClosedDelegate();
                return;
            }
        }

        public void AnimationFrame(short a)
        {
            if (m_AnimationFrameDelegate != null)
            {
                m_AnimationFrameDelegate(a);
                return;
            }
        }

        public void Click()
        {
            if (m_ClickDelegate != null)
            {
                m_ClickDelegate();
                return;
            }
        }

        public void DblClick()
        {
            if (m_DblClickDelegate != null)
            {
                m_DblClickDelegate();
                return;
            }
        }

        /// <summary>
        /// The ref parameter is passed on by reference, so a value the handler writes into a
        /// becomes the value KeyDown returns to its caller. With several handlers, each one sees
        /// what the previous one left. With no handler, a comes back unchanged.
        /// </summary>
        public void KeyDown(ref short a, short b)
        {
            if (m_KeyDownDelegate != null)
            {
                m_KeyDownDelegate(ref a, b);
                return;
            }
        }

        /// <summary>
        /// KeyPress uses the same by-reference pass-through as KeyDown: a value written by the
        /// handler returns to the caller, and a null field leaves a untouched.
        /// </summary>
        public void KeyPress(ref short a)
        {
            if (m_KeyPressDelegate != null)
            {
                m_KeyPressDelegate(ref a);
                return;
            }
        }

        /// <summary>
        /// KeyUp mirrors KeyDown: only a is by reference, while b is a copy, so any change a
        /// handler makes to b is lost when it returns.
        /// </summary>
        public void KeyUp(ref short a, short b)
        {
            if (m_KeyUpDelegate != null)
            {
                m_KeyUpDelegate(ref a, b);
                return;
            }
        }

        public void MouseDown(short a, short b, int c, int d)
        {
            if (m_MouseDownDelegate != null)
            {
                m_MouseDownDelegate(a, b, c, d);
                return;
            }
        }

        public void MouseMove(short a, short b, int c, int d)
        {
            if (m_MouseMoveDelegate != null)
            {
                m_MouseMoveDelegate(a, b, c, d);
                return;
            }
        }

        public void MouseUp(short a, short b, int c, int d)
        {
            if (m_MouseUpDelegate != null)
            {
                m_MouseUpDelegate(a, b, c, d);
                return;
            }
        }

        public void ReadyStateChange(int a)
        {
            if (m_ReadyStateChangeDelegate != null)
            {
                m_ReadyStateChangeDelegate(a);
                return;
            }
        }

        /// <summary>
        /// Paint, Resize and Scroll take no arguments and return nothing, so a handler can only
        /// react to the call and cannot report anything back through it.
        /// </summary>
        public void Paint()
        {
            if (m_PaintDelegate != null)
            {
                m_PaintDelegate();
                return;
            }
        }

        public void Resize()
        {
            if (m_ResizeDelegate != null)
            {
                m_ResizeDelegate();
                return;
            }
        }

        public void Scroll()
        {
            if (m_ScrollDelegate != null)
            {
                m_ScrollDelegate();
                return;
            }
        }

        public void ProgressStatus(short a)
        {
            if (m_ProgressStatusDelegate != null)
            {
                m_ProgressStatusDelegate(a);
                return;
            }
        }

        public void TwainPage()
        {
            if (m_TwainPageDelegate != null)
            {
                m_TwainPageDelegate();
                return;
            }
        }

        public void Change()
        {
            if (m_ChangeDelegate != null)
            {
                m_ChangeDelegate();
                return;
            }
        }

        public void RgnChange()
        {
            if (m_RgnChangeDelegate != null)
            {
                m_RgnChangeDelegate();
                return;
            }
        }

        /// <summary>
        /// AnnCreate, AnnDestroy, AnnClicked, AnnDrawn, AnnLocked and AnnUnlocked each forward a
        /// single int, but every one reads its own field, so each needs a separate handler.
        /// </summary>
        public void AnnCreate(int a)
        {
            if (m_AnnCreateDelegate != null)
            {
                m_AnnCreateDelegate(a);
                return;
            }
        }

        public void AnnDestroy(int a)
        {
            if (m_AnnDestroyDelegate != null)
            {
                m_AnnDestroyDelegate(a);
                return;
            }
        }

        public void AnnClicked(int a)
        {
            if (m_AnnClickedDelegate != null)
            {
                m_AnnClickedDelegate(a);
                return;
            }
        }

        public void AnnDrawn(int a)
        {
            if (m_AnnDrawnDelegate != null)
            {
                m_AnnDrawnDelegate(a);
                return;
            }
        }

        public void LoadInfo()
        {
            if (m_LoadInfoDelegate != null)
            {
                m_LoadInfoDelegate();
                return;
            }
        }

        public void AnnChange(int a, int b)
        {
            if (m_AnnChangeDelegate != null)
            {
                m_AnnChangeDelegate(a, b);
                return;
            }
        }

        public void FilePage()
        {
            if (m_FilePageDelegate != null)
            {
                m_FilePageDelegate();
                return;
            }
        }

        public void Animate(bool a)
        {
            if (m_AnimateDelegate != null)
            {
                m_AnimateDelegate(a);
                return;
            }
        }

        public void RubberBand()
        {
            if (m_RubberBandDelegate != null)
            {
                m_RubberBandDelegate();
                return;
            }
        }

        public void AnnSelect(object a, short b)
        {
            if (m_AnnSelectDelegate != null)
            {
                m_AnnSelectDelegate(a, b);
                return;
            }
        }

        public void PaintNotification(short a, short b)
        {
            if (m_PaintNotificationDelegate != null)
            {
                m_PaintNotificationDelegate(a, b);
                return;
            }
        }

        public void AnnLocked(int a)
        {
            if (m_AnnLockedDelegate != null)
            {
                m_AnnLockedDelegate(a);
                return;
            }
        }

        public void AnnUnlocked(int a)
        {
            if (m_AnnUnlockedDelegate != null)
            {
                m_AnnUnlockedDelegate(a);
                return;
            }
        }

        /// <summary>
        /// Seven values are forwarded, with a short in second place among the ints. The delegate's
        /// parameter list must keep this order, or the ints would be delivered shifted.
        /// </summary>
        public void AnnHyperlink(int a, short b, int c, int d, int e, int f, int g)
        {
            if (m_AnnHyperlinkDelegate != null)
            {
                m_AnnHyperlinkDelegate(a, b, c, d, e, f, g);
                return;
            }
        }

        public void AnnHyperlinkMenu(object a, short b)
        {
            if (m_AnnHyperlinkMenuDelegate != null)
            {
                m_AnnHyperlinkMenuDelegate(a, b);
                return;
            }
        }

        /// <summary>
        /// Like every other event method, this one returns normally when no handler is set, so its
        /// caller cannot tell a handled event from an ignored one.
        /// </summary>
        public void ZoomInDone(int a, int b)
        {
            if (m_ZoomInDoneDelegate != null)
            {
                m_ZoomInDoneDelegate(a, b);
                return;
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can create the sink. Whatever the field
        /// declarations hold, every delegate is null once construction finishes, so the object
        /// starts with no handler attached.
        /// </summary>
        internal _DLeadEvents_SinkHelper()
        {
            // m_dwCookie starts at zero, and none of the event methods above read it.
            m_dwCookie = 0;
            // From here each delegate field is cleared, one line per event method above. A field
            // added for a new event belongs in this list too, so the sink still starts with
            // nothing attached.
            m_PanWinDelegate = null;
            m_OLEDropFileDelegate = null;
            m_AnnEnumerateDelegate = null;
            m_AnnToolCheckedDelegate = null;
            m_AnnToolDestroyDelegate = null;
            m_AnnMouseDownDelegate = null;
            m_AnnMouseMoveDelegate = null;
            m_AnnMouseUpDelegate = null;
            m_AnnMenuDelegate = null;
            m_SmoothDelegate = null;
            m_LineRemoveDelegate = null;
            m_BorderRemoveDelegate = null;
            m_InvertedTextDelegate = null;
            m_DotRemoveDelegate = null;
            m_HolePunchRemoveDelegate = null;
            m_MagGlassDelegate = null;
            m_TwainFileFormatDelegate = null;
            m_TwainFileDelegate = null;
            m_AnnUserMenuDelegate = null;
            m_MagGlassExtDelegate = null;
            m_CustomCompressedDataDelegate = null;
            m_CustomUnCompressedDataDelegate = null;
            m_TransformMarkerDelegate = null;
            m_SaveBufferDelegate = null;
            m_MagGlassCursorDelegate = null;
            m_FilePageLoadedDelegate = null;
            m_BitmapDataPathClosedDelegate = null;
            m_AnimationFrameDelegate = null;
            m_ClickDelegate = null;
            m_DblClickDelegate = null;
            m_KeyDownDelegate = null;
            m_KeyPressDelegate = null;
            m_KeyUpDelegate = null;
            m_MouseDownDelegate = null;
            m_MouseMoveDelegate = null;
            m_MouseUpDelegate = null;
            m_ReadyStateChangeDelegate = null;
            m_PaintDelegate = null;
            m_ResizeDelegate = null;
            m_ScrollDelegate = null;
            m_ProgressStatusDelegate = null;
            m_TwainPageDelegate = null;
            m_ChangeDelegate = null;
            m_RgnChangeDelegate = null;
            m_AnnCreateDelegate = null;
            m_AnnDestroyDelegate = null;
            m_AnnClickedDelegate = null;
            m_AnnDrawnDelegate = null;
            m_LoadInfoDelegate = null;
            m_AnnChangeDelegate = null;
            m_FilePageDelegate = null;
            m_AnimateDelegate = null;
            m_RubberBandDelegate = null;
            m_AnnSelectDelegate = null;
            m_PaintNotificationDelegate = null;
            m_AnnLockedDelegate = null;
            m_AnnUnlockedDelegate = null;
            m_AnnHyperlinkDelegate = null;
            m_AnnHyperlinkMenuDelegate = null;
            m_ZoomInDoneDelegate = null;
        }
    }
}
