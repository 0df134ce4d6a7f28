/*
 * Implements native-interop helpers for an ActiveX host window, an about dialog and a
 * spectrum-view control, all working directly on unmanaged structures through pointers. The
 * spectrum-view accessors read and write fields on CSpectrumView; several setters then call bhc,
 * so a changed colour, image type or window choice takes effect right away. The other helpers
 * compute values: HIMETRIC-to-pixel size conversion, a frequency ladder, a power-of-two size, a
 * level colour ramp and cubic interpolation of a sample array. The rest are small ATL-style
 * wrappers: COM smart-pointer accessors and initialisers, a growable array, a linked list of
 * safe-alloca blocks, a wide-to-ANSI converter and a critical-section holder. Teardown helpers
 * release GDI handles and windows and null each field once it is freed.
 */
using System.Runtime.InteropServices;
using ATL;
using WTL;

internal partial class Module1
{
    /// <summary>
    /// Index that GetWindowLongA and SetWindowLongA use to read or replace a window's procedure.
    /// </summary>
    private const int GWL_WNDPROC = -4;
    /// <summary>
    /// Index for GetDeviceCaps, read together with LOGPIXELSY to get the screen DPI used in the
    /// HIMETRIC conversions.
    /// </summary>
    private const int LOGPIXELSX = 88;
    private const int LOGPIXELSY = 90;
    /// <summary>
    /// HIMETRIC units are hundredths of a millimetre, so one inch of 25.4 mm is 2540 units.
    /// </summary>
    private const int HIMETRIC_INCH = 2540;

    /// <summary>
    /// If bit 16 of m_dwState is set, the window procedure is put back and the handle is detached
    /// rather than destroyed. Otherwise the window is destroyed outright.
    /// </summary>
    internal static unsafe void bcz(CAxHostWindow* __this)
    {
        if ((__this->m_dwState & 16) is not 0)
        {
            _ = GetWindowLongA(__this->m_hWnd, GWL_WNDPROC);
            var lOrigWndProc = __this->origWndProc;
            // SetWindowLongA returns the previous procedure, so a zero result means the restore
            // failed and every field is left as it was.
            if (SetWindowLongA(__this->m_hWnd, GWL_WNDPROC, lOrigWndProc) is not 0)
            {
                __this->origWndProc = aky;
                var hwnd = __this->m_hWnd;
                // The handle is cleared before the state bit, so after this point the object no
                // longer refers to the window.
                __this->m_hWnd = null;
                if (hwnd is not null)
                {
                    // Clearing bit 16 means a second call takes the DestroyWindow branch, which is
                    // then given the nulled handle.
                    __this->m_dwState &= ~16;
                }
            }
        }
        else
        {
            // With bit 16 clear, no procedure was swapped in, so destroying the window is enough.
            _ = DestroyWindow(__this->m_hWnd);
        }
    }
    internal static unsafe CAtlSafeAllocBufferList* bdc(CAtlSafeAllocBufferList* __this)
    {
        // An empty list head must be set before any block is added, because later code walks the
        // list from m_pHead.
        __this->m_pHead = null;
        return __this;
    }
    internal static unsafe CWindowImplRoot* bdd(CWindowImplRoot* __this)
    {
        // Passes the same object, seen as its window base type, to bjg and returns it unchanged so
        // calls can be chained.
        bjg((CWindowImplBaseT<CWindow, CControlWinTraits>*)__this);
        return __this;
    }
    internal static unsafe void bde(CWindowImplRoot* __this)
    {
        // The thunk pointer is narrowed to 32 bits; a zero value means no thunk was allocated, so
        // bzz is skipped.
        var pThunk = (uint)__this->thunk.pThunk;
        if (pThunk is not 0)
        {
            bzz(pThunk);
        }
    }
    /// <summary>
    /// Each of the following identity helpers returns its argument unchanged; they act only as
    /// typed views of the same pointer.
    /// </summary>
    internal static unsafe IAxWinHostWindowLic* bdf(IAxWinHostWindowLic* __this)
    {
        return __this;
    }
    internal static unsafe IOleClientSite* bdg(IOleClientSite* __this)
    {
        return __this;
    }
    internal static unsafe IOleInPlaceSiteWindowless* bdh(IOleInPlaceSiteWindowless* __this)
    {
        return __this;
    }
    internal static unsafe IOleControlSite* bdi(IOleControlSite* __this)
    {
        return __this;
    }
    internal static unsafe IOleContainer* bdj(IOleContainer* __this)
    {
        return __this;
    }
    internal static unsafe CComContainedObject<IAxWinHostWindowLic>* bdk(CComContainedObject<IAxWinHostWindowLic>* __this)
    {
        // The IDocHostUIHandlerDispatch smart pointer lies 4 bytes into the object; it is zeroed
        // so that it starts out holding no interface.
        var uiHandler = (CComPtrBase<IDocHostUIHandlerDispatch>*)((byte*)__this + 4L);
        *(int*)uiHandler = 0;
        return __this;
    }
    internal static unsafe IServiceProvider* bdl(IServiceProvider* __this)
    {
        return __this;
    }
    internal static unsafe IAdviseSink* bdm(IAdviseSink* __this)
    {
        return __this;
    }
    internal static unsafe IDocHostUIHandler* bdn(IDocHostUIHandler* __this)
    {
        return __this;
    }
    internal static unsafe IDispatchImplBase* bdo(IDispatchImplBase* __this)
    {
        return __this;
    }
    internal static unsafe IAxWinHostWindow* bei(IAxWinHostWindow* __this)
    {
        return __this;
    }
    internal static unsafe IOleInPlaceSiteEx* bej(IOleInPlaceSiteEx* __this)
    {
        return __this;
    }
    internal static unsafe IParseDisplayName* bek(IParseDisplayName* __this)
    {
        return __this;
    }
    internal static unsafe IObjectWithSite* bel(IObjectWithSite* __this)
    {
        return __this;
    }
    internal static unsafe IAxWinAmbientDispatchEx* bem(IAxWinAmbientDispatchEx* __this)
    {
        return __this;
    }
    internal static unsafe IOleInPlaceSite* bep(IOleInPlaceSite* __this)
    {
        return __this;
    }
    internal static unsafe IAxWinAmbientDispatch* beq(IAxWinAmbientDispatch* __this)
    {
        return __this;
    }
    internal static unsafe IDispatch* ber(IDispatch* __this)
    {
        return __this;
    }
    internal static unsafe HRSRC__* beu(HINSTANCE__* hModule, sbyte* lpName, sbyte* lpType)
    {
        // Forwards to FindResourceA without extra checks; a resource that is not found yields a
        // null handle.
        return FindResourceA(hModule, lpName, lpType);
    }
    internal static int bev()
    {
        // Returns -1, one of the two values that bew treats as failure.
        return -1;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool bew(int nRet)
    {
        // Both 0 and -1 count as failure, so a result such as 1 or 5 returns true.
        return nRet is not 0 and not -1;
    }
    /// <summary>
    /// Asks the window for its host object by sending message td, then reports the result through
    /// pp.
    /// </summary>
    internal static unsafe int AtlAxGetHost(HWND__* h, IUnknown** pp)
    {
        if (pp is null)
        {
            // A null pp cannot be written through, so a failure code is returned before any
            // message is sent.
            return -2147467261;
        }
        var host = SendMessageA(h, td, 0u, 0);
        *(int*)pp = host;
        // A zero reply means the window returned no host, which is reported as failure.
        return host is 0
            ? -2147467259
            : 0;
    }
    internal static unsafe int bey(HINSTANCE__* hinst, sbyte* lpszClass, tagWNDCLASSEXA* lpwcx)
    {
        // A zero result means the class is not registered for hinst.
        return GetClassInfoExA(hinst, lpszClass, lpwcx);
    }
    internal static unsafe HICON__* bfa(HINSTANCE__* hInstance, sbyte* lpCursorName)
    {
        return LoadCursorA(hInstance, lpCursorName);
    }
    /// <summary>
    /// Converts a HIMETRIC size to pixels using the screen's DPI on each axis. For example, at 96
    /// DPI a width of 2540 becomes MulDiv(96, 2540, 2540) = 96 pixels.
    /// </summary>
    internal static unsafe void bfe(tagSIZE* lpSizeInHiMetric, tagSIZE* lpSizeInPix)
    {
        if (lpSizeInHiMetric is null)
        {
            // Null arguments are passed to ape with a failure code; the conversion itself assumes
            // both pointers are valid.
            ape(-2147467261);
        }
        if (lpSizeInPix is null)
        {
            ape(-2147467261);
        }
        // A screen DC is fetched only to read the DPI and is released at once, so no DC stays open
        // during the arithmetic.
        var screenDc = GetDC(null);
        var dpiX = GetDeviceCaps(screenDc, LOGPIXELSX);
        var dpiY = GetDeviceCaps(screenDc, LOGPIXELSY);
        _ = ReleaseDC(null, screenDc);
        // MulDiv keeps the product in 64 bits and rounds, so a large cx cannot overflow before the
        // division by 2540.
        lpSizeInPix->cx = MulDiv(dpiX, lpSizeInHiMetric->cx, HIMETRIC_INCH);
        lpSizeInPix->cy = MulDiv(dpiY, lpSizeInHiMetric->cy, HIMETRIC_INCH);
    }
    /// <summary>
    /// Inverse of bfe, converting pixels to HIMETRIC. At 96 DPI, 48 pixels becomes MulDiv(2540, 48,
    /// 96) = 1270.
    /// </summary>
    internal static unsafe void bff(tagSIZE* lpSizeInPix, tagSIZE* lpSizeInHiMetric)
    {
        if (lpSizeInPix is null)
        {
            ape(-2147467261);
        }
        if (lpSizeInHiMetric is null)
        {
            ape(-2147467261);
        }
        var screenDc = GetDC(null);
        var dpiX = GetDeviceCaps(screenDc, LOGPIXELSX);
        var dpiY = GetDeviceCaps(screenDc, LOGPIXELSY);
        _ = ReleaseDC(null, screenDc);
        // The divisor is the DPI here; a DPI of zero would make MulDiv return -1.
        lpSizeInHiMetric->cx = MulDiv(HIMETRIC_INCH, lpSizeInPix->cx, dpiX);
        lpSizeInHiMetric->cy = MulDiv(HIMETRIC_INCH, lpSizeInPix->cy, dpiY);
    }
    internal static unsafe void bfg(InvisibleWindow* __this)
    {
        // Destroys the window only if one exists and then nulls Hwnd, so repeated calls are
        // harmless.
        var hwnd = __this->Hwnd;
        if (hwnd is not null)
        {
            _ = DestroyWindow(hwnd);
            __this->Hwnd = null;
        }
    }
    internal static unsafe HWND__* bfh(InvisibleWindow* __this)
    {
        return __this->Hwnd;
    }
    /// <summary>
    /// Sets the four edges in place and returns the same rectangle so calls can be chained.
    /// </summary>
    internal static unsafe CRect* bfj(CRect* __this, int l, int t, int r, int b)
    {
        __this->left = l;
        __this->top = t;
        __this->right = r;
        __this->bottom = b;
        return __this;
    }
    internal static unsafe CRect* bfj(CRect* __this, tagRECT* lpSrcRect)
    {
        // CopyRect writes straight into the CRect, which is laid out like a tagRECT.
        _ = CopyRect((tagRECT*)__this, lpSrcRect);
        return __this;
    }
    internal static unsafe int bfk(CRect* __this)
    {
        // The width is right minus left, so it comes out negative if the rectangle is not
        // normalised.
        return __this->right - __this->left;
    }
    internal static unsafe int bfl(CRect* __this)
    {
        return __this->bottom - __this->top;
    }
    /// <summary>
    /// Message-map handler for the about box. It returns 1 when it handles the message and sets
    /// lResult, or 0 so that default processing goes on.
    /// </summary>
    internal static unsafe int bfo(BelnoTra.SpectrumViewNet.CAboutBox* __this, HWND__* hWnd, uint uMsg, uint wParam, int lParam, int* lResult, uint dwMsgMapID)
    {
        // Only the default map ID 0 is handled; any other ID falls through to return 0.
        if (dwMsgMapID is 0)
        {
            if (uMsg is 272)
            {
                *lResult = 1;
                return 1;
            }
            if (uMsg is 273)
            {
                // Only the low word of wParam is tested, so both 1 and 2 close the dialog and pass
                // that same value to EndDialog as its result.
                switch ((ushort)wParam)
                {
                    case 1:
                    {
                        _ = EndDialog(__this->m_hWnd, 1);
                        *lResult = 0;
                        return 1;
                    }
                    case 2:
                    {
                        _ = EndDialog(__this->m_hWnd, 2);
                        *lResult = 0;
                        return 1;
                    }
                }
            }
        }
        return 0;
    }
    internal static unsafe void bfq(CMessageMap* __this)
    {
        // Same thunk release as bde, applied to a message-map object.
        var pThunk = (uint)__this->thunk.pThunk;
        if (pThunk is not 0)
        {
            bzz(pThunk);
        }
    }
    internal static float logf(float X)
    {
        // The log is computed in double and narrowed to float; zero gives negative infinity and a
        // negative input gives NaN.
        return (float)System.Math.Log(X);
    }
    internal static float log(float X)
    {
        return (float)System.Math.Log(X);
    }
    /// <summary>
    /// The getter writes the image type through pVal and always returns 0, with no null check.
    /// </summary>
    internal static unsafe int bfr(BelnoTra.SpectrumViewNet.CSpectrumView* __this, int* pVal)
    {
        *pVal = __this->m_lImageType;
        return 0;
    }
    internal static unsafe int bfs(BelnoTra.SpectrumViewNet.CSpectrumView* __this, int newVal)
    {
        // The new value is stored without a range check, and bhc is then called so the change is
        // applied at once.
        __this->m_lImageType = newVal;
        bhc(__this);
        return 0;
    }
    /// <summary>
    /// Maps an index to a frequency on a 1 to 9 ladder per decade: 0 to 9 give 10 to 100, 10 to 17
    /// give 200 to 900, and 18 onward give 1000, 2000 and so on. For example, index 12 gives (12 -
    /// 8) * 100 = 400.
    /// </summary>
    internal static int GetFreq(int index)
    {
        return index <= 9
            ? (index + 1) * 10
            : index < 18
                ? (index - 8) * 100
                : (index - 17) * 1000;
    }
    /// <summary>
    /// Maps a value to an x pixel by scaling with m_bmMul, rounding by adding 0.5 and shifting
    /// right by m_imgIndent. The result is capped at m_bmWidth - 19; there is no lower bound.
    /// </summary>
    internal static unsafe int bfw(BelnoTra.SpectrumViewNet.CSpectrumView* __this, double value)
    {
        var maxX = __this->m_bmWidth - 19;
        // The + 0.5 rounds to the nearest pixel only for non-negative products, because the cast
        // to int truncates toward zero.
        var x = (int)(__this->m_bmMul * value + 0.5) + __this->m_imgIndent;
        if (x > maxX)
        {
            x = maxX;
        }
        return x;
    }
    internal static unsafe int bgb(BelnoTra.SpectrumViewNet.CSpectrumView* __this, uint* pVal)
    {
        *pVal = __this->m_clrLeft;
        return 0;
    }
    internal static unsafe int bgc(BelnoTra.SpectrumViewNet.CSpectrumView* __this, uint newVal)
    {
        // OleTranslateColor turns an OLE_COLOR, which may be a system-colour index, into an RGB
        // COLORREF stored in the field; its return value is ignored.
        _ = OleTranslateColor(newVal, 0, &__this->m_clrLeft);
        return 0;
    }
    internal static unsafe int bgd(BelnoTra.SpectrumViewNet.CSpectrumView* __this, uint* pVal)
    {
        *pVal = __this->m_clrBackground;
        return 0;
    }
    internal static unsafe int bge(BelnoTra.SpectrumViewNet.CSpectrumView* __this, uint newVal)
    {
        // Unlike the grid, thick-line and axes-text setters, this one does not call bhc, so the
        // new background shows only on the next redraw.
        _ = OleTranslateColor(newVal, 0, &__this->m_clrBackground);
        return 0;
    }
    internal static unsafe double bgf(BelnoTra.SpectrumViewNet.CSpectrumView* __this, float* X, float Freq)
    {
        var bmSizeDiv = __this->m_bmSizeDiv;
        var bmKilHz = __this->m_bmKilHz;
        // Converts a frequency to a fractional bin index. For example, if m_bmKilHz were 44100 and
        // m_bmSizeDiv 1024, a Freq of 1000 gives about 23.2, which is bin 23.
        var position = Freq / (bmKilHz / bmSizeDiv);
        var bin = (int)position;
        // The four-point stencil needs bin - 1 to exist, so bins 0 and 1 return the raw sample
        // instead.
        if (bin <= 1)
        {
            return X[bin];
        }
        // Near half of m_bmSizeDiv the stencil would read past the last valid bin, so those
        // positions also return X[bin] unchanged. The caller must keep Freq within half the
        // sampling rate, because nothing here bounds bin above half.
        var half = bmSizeDiv >> 1;
        if (bin >= half - 1 && bin <= half)
        {
            return X[bin];
        }
        // Cubic Lagrange interpolation over the four samples i, j, k, l, which are bin-1 through
        // bin+2. The weights 1/2 and 1/6 come from the node spacing of 1. At an exact node, for
        // example position == j, the result equals X[j].
        var i = bin - 1;
        var j = i + 1;
        var k = j + 1;
        var l = k + 1;
        var di = (double)position - (float)i;
        var dk = (double)position - (float)k;
        var dl = (double)position - (float)l;
        var dj = (double)position - (float)j;
        // Each term multiplies a sample by its Lagrange basis polynomial; the signs and the
        // divisors 2 and 6 come from the products of node distances, which are -6, 2, -2 and 6.
        return X[j] * di * dk * dl * 0.5 - X[i] * dj * dk * dl / 6.0 - X[k] * di * dj * dl * 0.5 + X[l] * di * dj * dk / 6.0;
    }
    internal static unsafe int bgh(BelnoTra.SpectrumViewNet.CSpectrumView* __this, int* pVal)
    {
        *pVal = (int)__this->m_bmKilHz;
        return 0;
    }
    internal static unsafe int bgi(BelnoTra.SpectrumViewNet.CSpectrumView* __this, int newVal)
    {
        // Zero or negative values are rejected with a failure code and the field is left
        // unchanged, since bgf divides by this value.
        if (newVal <= 0)
        {
            return -2147024809;
        }

        __this->m_bmKilHz = newVal;
        return 0;
    }
    internal static unsafe int bgj(BelnoTra.SpectrumViewNet.CSpectrumView* __this, int* pVal)
    {
        *pVal = __this->m_lBitsPerPixel;
        return 0;
    }
    internal static unsafe int bgk(BelnoTra.SpectrumViewNet.CSpectrumView* __this, int newVal)
    {
        // Only 8 and 16 bits per pixel are accepted; any other value returns a failure code and
        // leaves the field as it was.
        switch (newVal)
        {
            case 8:
            case 16:
                __this->m_lBitsPerPixel = newVal;
                return 0;
        }
        return -2147024809;
    }
    /// <summary>
    /// Returns the largest power of two not above count, kept within 128 to 32768. For example,
    /// count 1000 doubles through 256 and 512, stops at 1024 and returns 512.
    /// </summary>
    internal static int GetFixedSize(int count)
    {
        var doublings = 0;
        var size = 128;
        do
        {
            size *= 2;
            // Breaking as soon as size passes count is why the halved size is returned below;
            // counts under 256, including zero, give 128.
            if (size > count)
            {
                break;
            }
            // At most 9 doublings are allowed, so size stops at 65536 and the result at 32768
            // however large count is.
            doublings++;
        } while (doublings < 9);
        return size >> 1;
    }
    /// <summary>
    /// Releases the view's drawing resources in order: the helper window, then both memory DCs,
    /// then both bitmap wrappers, then the buffer. Each pointer is nulled after it is freed, so a
    /// second call finds nothing left to free.
    /// </summary>
    internal static unsafe void bgo(BelnoTra.SpectrumViewNet.CSpectrumView* __this)
    {
        var hwnd = __this->m_fft1.Hwnd;
        if (hwnd is not null)
        {
            _ = DestroyWindow(hwnd);
            __this->m_fft1.Hwnd = null;
        }
        var memDcs = __this->m_pMemDCs;
        if (memDcs is not null)
        {
            var hdc = memDcs->m_hDC;
            if (hdc is not null)
            {
                // The handle field is cleared before DeleteDC, so the wrapper never holds a
                // deleted handle.
                memDcs->m_hDC = null;
                _ = DeleteDC(hdc);
            }
            delete(memDcs);
        }
        __this->m_pMemDCs = null;
        var memDc = __this->m_pMemDC;
        if (memDc is not null)
        {
            var hdc = memDc->m_hDC;
            if (hdc is not null)
            {
                memDc->m_hDC = null;
                _ = DeleteDC(hdc);
            }
            delete(memDc);
        }
        __this->m_pMemDC = null;
        var oldBmp = __this->m_pHOldBmp;
        if (oldBmp is not null)
        {
            var hBitmap = oldBmp->m_hBitmap;
            // The handle is cleared only if DeleteObject succeeds, but the wrapper is freed either
            // way.
            if (hBitmap is not null && DeleteObject(hBitmap) is not 0)
            {
                oldBmp->m_hBitmap = null;
            }
            delete(oldBmp);
        }
        __this->m_pHOldBmp = null;
        var oldBmps = __this->m_pHOldBmps;
        if (oldBmps is not null)
        {
            var hBitmap = oldBmps->m_hBitmap;
            if (hBitmap is not null && DeleteObject(hBitmap) is not 0)
            {
                oldBmps->m_hBitmap = null;
            }
            delete(oldBmps);
        }
        __this->m_pHOldBmps = null;
        // m_pBuffer is passed to delete with no null check and is then cleared.
        delete(__this->m_pBuffer);
        __this->m_pBuffer = null;
    }
    /// <summary>
    /// Bit 0 of flags chooses whether the wrapper's memory is freed, after the DC handle itself is
    /// deleted.
    /// </summary>
    internal static unsafe void* bgp(CDC* __this, uint flags)
    {
        var hdc = __this->m_hDC;
        if (hdc is not null)
        {
            // The DC is deleted whether or not the wrapper is freed, so calling with flags 0 only
            // releases the handle.
            __this->m_hDC = null;
            _ = DeleteDC(hdc);
        }
        if ((flags & 1u) is not 0)
        {
            delete(__this);
        }
        return __this;
    }
    internal static unsafe void* bgq(CBitmapHandle* __this, uint flags)
    {
        var hBitmap = __this->m_hBitmap;
        // Same pattern as bgp for a bitmap: the handle is released, and the wrapper memory is
        // freed only when bit 0 of flags is set.
        if (hBitmap is not null && DeleteObject(hBitmap) is not 0)
        {
            __this->m_hBitmap = null;
        }
        if ((flags & 1u) is not 0)
        {
            delete(__this);
        }
        return __this;
    }
    /// <summary>
    /// Level colour ramp over offsets 0..552, in COLORREF order 0x00BBGGRR, with blue fixed at 0x14:
    /// green brightens, then red rises to yellow, then green falls away to red. Anything beyond 552
    /// is clamped to the final colour.
    /// </summary>
    internal static uint GetColor(int offset)
    {
        if (offset > 552)
        {
            return 1310975u;
        }
        if (offset > 297)
        {
            // From 298 to 552 red stays 0xFF and green falls from 254 at offset 298 to 0 at 552,
            // ending at 0x1400FF.
            return (uint)((552 - offset) * 256 | 1310975);
        }
        if (offset > 42)
        {
            // Between 43 and 297, green is 0xFF and offset-42 is ORed into the red byte, which is
            // 0 here, so red rises from 1 to 255.
            return (uint)(offset - 42 | 1376000);
        }
        // For offsets 0 to 42, green runs from 213 to 255 while red stays 0, so offset 42 gives
        // 0x14FF00, the same colour as the start of the next band.
        return (uint)((offset + 213) * 256 | 1310720);
    }
    internal static unsafe int bgx(BelnoTra.SpectrumViewNet.CSpectrumView* __this, float VolumedB)
    {
        // Only zero or negative dB values are accepted; a positive value returns a failure code.
        if (VolumedB > 0f)
        {
            return -2147024809;
        }
        // Nothing is drawn until the memory DC exists; the level is passed to bgw as a positive
        // magnitude, and then bfi is called.
        if (__this->m_pMemDC is not null)
        {
            bgw(__this, -VolumedB);
            bfi(__this);
        }
        return 0;
    }
    internal static unsafe int bgy(BelnoTra.SpectrumViewNet.CSpectrumView* __this, int* pVal)
    {
        *pVal = __this->m_lAlgorithm;
        return 0;
    }
    internal static unsafe int bgz(BelnoTra.SpectrumViewNet.CSpectrumView* __this, int newVal)
    {
        // Stored with no validation, and no redraw is triggered.
        __this->m_lAlgorithm = newVal;
        return 0;
    }
    internal static unsafe int bha(BelnoTra.SpectrumViewNet.CSpectrumView* __this, int* pVal)
    {
        *pVal = __this->m_lWindow;
        return 0;
    }
    internal static unsafe int bhb(BelnoTra.SpectrumViewNet.CSpectrumView* __this, int newVal)
    {
        // The unsigned cast rejects negative values too, so only 0 to 5 are accepted.
        if ((uint)newVal <= 5u)
        {
            __this->m_lWindow = newVal;
            // A redraw is needed only when image type 3 is active; otherwise the new window value
            // is just stored.
            if (__this->m_lImageType is 3)
            {
                bhc(__this);
            }
            return 0;
        }
        return -2147024809;
    }
    internal static unsafe int bhe(BelnoTra.SpectrumViewNet.CSpectrumView* __this, uint* pclr)
    {
        *pclr = __this->m_clrGridLines;
        return 0;
    }
    internal static unsafe int bhf(BelnoTra.SpectrumViewNet.CSpectrumView* __this, uint clr)
    {
        // Like the other line and text colour setters, this translates the colour and then calls
        // bhc so the new colour appears.
        _ = OleTranslateColor(clr, 0, &__this->m_clrGridLines);
        bhc(__this);
        return 0;
    }
    internal static unsafe int bhg(BelnoTra.SpectrumViewNet.CSpectrumView* __this, uint* pclr)
    {
        *pclr = __this->m_clrThick;
        return 0;
    }
    internal static unsafe int bhh(BelnoTra.SpectrumViewNet.CSpectrumView* __this, uint clr)
    {
        _ = OleTranslateColor(clr, 0, &__this->m_clrThick);
        bhc(__this);
        return 0;
    }
    internal static unsafe int bhi(BelnoTra.SpectrumViewNet.CSpectrumView* __this, uint* pVal)
    {
        *pVal = __this->m_clrAxesText;
        return 0;
    }
    internal static unsafe int bhj(BelnoTra.SpectrumViewNet.CSpectrumView* __this, uint newVal)
    {
        _ = OleTranslateColor(newVal, 0, &__this->m_clrAxesText);
        bhc(__this);
        return 0;
    }
    internal static unsafe int bhk(BelnoTra.SpectrumViewNet.CSpectrumView* __this, short* pVal)
    {
        *pVal = (short)__this->m_lLoFreq;
        return 0;
    }
    internal static unsafe _ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager* bhl(_ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager* __this)
    {
        __this->m_pHead = null;
        return __this;
    }
    /// <summary>
    /// Allocates a block with an 8-byte header that links it into the manager's list, and returns
    /// the memory just after that header. For example, a request for 100 bytes mallocs 108 and
    /// returns the node address plus 8.
    /// </summary>
    internal static unsafe void* bhm(_ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager* __this, uint nRequestedSize)
    {
        uint blockSize = 0;
        // This checks that adding the 8-byte header cannot wrap past uint.MaxValue; if it would,
        // ape is called with a failure code.
        if (uint.MaxValue - nRequestedSize >= 8u)
        {
            blockSize = nRequestedSize + 8u;
        }
        else
        {
            ape(-2147024362);
        }
        var node = (_ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager.CAtlSafeAllocBufferNode*)malloc(blockSize);
        if (node is null)
        {
            // When malloc fails, null is returned and the list is left unchanged.
            return null;
        }

        // New blocks are pushed at the head, so the list runs from the newest block to the oldest.
        node->m_pNext = __this->m_pHead;
        __this->m_pHead = node;
        return (byte*)node + 8L;
    }
    internal static unsafe CComPtr<IDispatch>* arj(CComPtr<IDispatch>* __this)
    {
        *(int*)__this = 0;
        return __this;
    }
    internal static unsafe IDispatch* bho(CComPtr<IDispatch>* __this)
    {
        return __this->p;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bhp(CComPtr<IDispatch>* __this, IDispatch* pT)
    {
        // Returns true when the stored pointer differs from pT, comparing addresses only.
        return __this->p != pT;
    }
    internal static unsafe CComPtrBase<IDocHostUIHandlerDispatch>* arl(CComPtrBase<IDocHostUIHandlerDispatch>* __this)
    {
        *(int*)__this = 0;
        return __this;
    }
    internal static unsafe IUnknown* bhr(CComPtr<IUnknown>* __this)
    {
        return __this->p;
    }
    internal static unsafe IUnknown** bhs(CComPtr<IUnknown>* __this)
    {
        // Returns the field's address so a caller can write an interface pointer into it as an out
        // parameter.
        return &__this->p;
    }
    internal static unsafe _NoAddRefReleaseOnCComPtr<IUnknown>* bht(CComPtr<IUnknown>* __this)
    {
        // Returns the raw stored pointer typed as the no-AddRef/Release view; no reference count
        // changes.
        return (_NoAddRefReleaseOnCComPtr<IUnknown>*)__this->p;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bhu(CComPtr<IUnknown>* __this, IUnknown* pT)
    {
        return __this->p != pT;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bhv(CComPtr<IUnknown>* __this, IUnknown* pT)
    {
        return __this->p == pT;
    }
    internal static unsafe IUnknown* bhx(CComPtr<IUnknown>* __this)
    {
        // Detaches the pointer: the caller receives it and the field is cleared, with no Release
        // here, so the reference now belongs to the caller.
        var p = __this->p;
        __this->p = null;
        return p;
    }
    internal static unsafe CComPtrBase<IDispatch>* bhy(CComPtrBase<IDispatch>* __this)
    {
        *(int*)__this = 0;
        return __this;
    }
    internal static unsafe IPersistStream* bia(CComPtr<IPersistStream>* __this)
    {
        return __this->p;
    }
    internal static unsafe _NoAddRefReleaseOnCComPtr<IPersistStream>* bib(CComPtr<IPersistStream>* __this)
    {
        return (_NoAddRefReleaseOnCComPtr<IPersistStream>*)__this->p;
    }
    /// <summary>
    /// Appends one element, doubling capacity when the array is full. It returns 1 on success and 0
    /// if the capacity limit would be passed or the reallocation fails.
    /// </summary>
    internal static unsafe int bic(CAtlArray<ushort>* __this, ushort* t)
    {
        var nElements = __this->m_nElements;
        var maxElements = __this->m_nMaxElements;
        if (nElements == maxElements)
        {
            var data = __this->m_pData;
            // An element that points into the current buffer would be left dangling by the
            // reallocation, so that case is passed to ape with a failure code.
            if (t >= data && t < data + maxElements)
            {
                ape(-2147467259);
            }
            int newMaxElements;
            if (maxElements is 0)
            {
                newMaxElements = 1;
            }
            else
            {
                // Because the array is full here, nElements equals maxElements, so capacity goes
                // from 4 to 8 and then 16, while an empty array starts at 1.
                newMaxElements = nElements << 1;
                // The cap of 1073741823 elements keeps the byte size, at 2 bytes per element,
                // below 2^31.
                if (newMaxElements < 0 || (uint)newMaxElements > 1073741823u)
                {
                    return 0;
                }
            }
            // _recalloc keeps the existing contents; the fields are updated only after it
            // succeeds, so a failure leaves the array unchanged.
            var newData = (ushort*)_recalloc(data, (uint)newMaxElements, 2u);
            if (newData is null)
            {
                return 0;
            }

            __this->m_nMaxElements = newMaxElements;
            __this->m_pData = newData;
        }
        // The element is stored at index m_nElements, and the count is raised only afterwards.
        ArraySetAt((ATL.ef*)__this, __this->m_nElements, t);
        __this->m_nElements++;
        return 1;
    }
    internal static unsafe DynamicCAtlMap<uint, tagDISPID, CElementTraits<uint>, CElementTraits<tagDISPID>>* bid(DynamicCAtlMap<uint, tagDISPID, CElementTraits<uint>, CElementTraits<tagDISPID>>* __this)
    {
        __this->m_pHead = null;
        return __this;
    }
    internal static unsafe IConnectionPointContainer** bif(CComQIPtr<IConnectionPointContainer>* __this)
    {
        return &__this->p;
    }
    internal static unsafe _NoAddRefReleaseOnCComPtr<IConnectionPointContainer>* big(CComQIPtr<IConnectionPointContainer>* __this)
    {
        return (_NoAddRefReleaseOnCComPtr<IConnectionPointContainer>*)__this->p;
    }
    internal static unsafe CComQIThunk* bih(CComQIThunk* __this)
    {
        *(int*)__this = 0;
        return __this;
    }
    internal static unsafe IConnectionPoint** bij(CComQIPtr<IConnectionPoint>* __this)
    {
        return &__this->p;
    }
    internal static unsafe _NoAddRefReleaseOnCComPtr<IConnectionPoint>* bik(CComQIPtr<IConnectionPoint>* __this)
    {
        return (_NoAddRefReleaseOnCComPtr<IConnectionPoint>*)__this->p;
    }
    internal static unsafe void bil(CWindowImpl<CAxDialogImpl<BelnoTra.SpectrumViewNet.CAboutBox>, CWindow, CControlWinTraits>* __this)
    {
        var pThunk = (uint)__this->thunk.pThunk;
        if (pThunk is not 0)
        {
            bzz(pThunk);
        }
    }
    internal static unsafe void bim(CWindowImpl<CAxDialogImpl<BelnoTra.SpectrumViewNet.CAboutBox>, CWindow, CControlWinTraits>* __this, HWND__* hWnd)
    {
    }
    internal static unsafe void bin(CWindowImpl<CAxHostWindow, CWindow, CControlWinTraits>* __this)
    {
        var pThunk = (uint)__this->thunk.pThunk;
        if (pThunk is not 0)
        {
            bzz(pThunk);
        }
    }
    internal static unsafe CW2A* bio(CW2A* __this, char* psz)
    {
        // m_psz first points at the inline buffer 4 bytes into the object; W2AInit may move it to
        // heap memory for longer strings.
        __this->m_psz = (sbyte*)((byte*)__this + 4L);
        W2AInit((ATL.fe*)__this, psz, 3u);
        return __this;
    }
    internal static unsafe void bip(CW2A* __this)
    {
        var psz = __this->m_psz;
        // Only a pointer that has left the inline buffer was heap-allocated, so only that case is
        // freed.
        if (psz != (sbyte*)((byte*)__this + 4L))
        {
            free(psz);
        }
    }
    internal static unsafe sbyte* biq(CW2A* __this)
    {
        return __this->m_psz;
    }
    internal static unsafe CFixedStringT<CAtlString>* arn(CFixedStringT<CAtlString>* __this)
    {
        *(int*)__this = 0;
        return __this;
    }
    internal static unsafe ITypeInfo* bir(CComPtr<ITypeInfo>* __this)
    {
        return __this->p;
    }
    internal static unsafe ITypeInfo** bis(CComPtr<ITypeInfo>* __this)
    {
        return &__this->p;
    }
    internal static unsafe _NoAddRefReleaseOnCComPtr<ITypeInfo>* bit(CComPtr<ITypeInfo>* __this)
    {
        return (_NoAddRefReleaseOnCComPtr<ITypeInfo>*)__this->p;
    }
    internal static unsafe ITypeInfo* biu(CComPtr<ITypeInfo>* __this)
    {
        var p = __this->p;
        // Detaches the ITypeInfo pointer in the same way as bhx.
        __this->p = null;
        return p;
    }
    internal static unsafe void biv(CComCriticalSectionHolder* __this)
    {
        // The critical section lies 4 bytes into the holder, and an initialised flag byte follows
        // it 24 bytes into the section.
        var section = (CComAutoDeleteCriticalSection*)((byte*)__this + 4L);
        var initialized = (byte*)section + 24L;
        if (*initialized is not 0)
        {
            *initialized = 0;
            DeleteCriticalSection((_RTL_CRITICAL_SECTION*)section);
        }
    }
    internal static unsafe Cache* biw(Cache* __this)
    {
        __this->m_pHead = null;
        return __this;
    }
    internal static unsafe ITypeInfo2** biy(CComPtr<ITypeInfo2>* __this)
    {
        return &__this->p;
    }
    internal static unsafe CComPtrBase<ITypeInfo2>* bjb(CComPtrBase<ITypeInfo2>* __this)
    {
        *(int*)__this = 0;
        return __this;
    }
    internal static unsafe IClassFactory2** bjd(CComPtr<IClassFactory2>* __this)
    {
        return &__this->p;
    }
    internal static unsafe _NoAddRefReleaseOnCComPtr<IClassFactory2>* bje(CComPtr<IClassFactory2>* __this)
    {
        return (_NoAddRefReleaseOnCComPtr<IClassFactory2>*)__this->p;
    }
    internal static unsafe int bji(CWindowImplBaseT<CWindow, CControlWinTraits>* __this)
    {
        int result;
        // DestroyWindow's result is turned into 1 or 0.
        if (DestroyWindow(__this->m_hWnd) is not 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }
    internal static unsafe int bjj(CWindowImplBaseT<CWindow, CControlWinTraits>* __this)
    {
        // Forwards the message being handled to the superclass procedure; with no current message
        // it returns 0 without calling anything.
        var msg = __this->m_pCurrentMsg;
        var result = 0;
        if (msg is not null)
        {
            result = CallWindowProcA(__this->m_pfnSuperWindowProc, __this->m_hWnd, msg->message, msg->wParam, msg->lParam);
        }
        return result;
    }
    internal static unsafe int bjj(CWindowImplBaseT<CWindow, CControlWinTraits>* __this, uint uMsg, uint wParam, int lParam)
    {
        // Forwards an explicit message, not the stored current one, to the superclass procedure.
        return CallWindowProcA(__this->m_pfnSuperWindowProc, __this->m_hWnd, uMsg, wParam, lParam);
    }
    internal static unsafe void bjk(CWindowImplBaseT<CWindow, CControlWinTraits>* __this, HWND__* hWnd)
    {
    }
    internal static unsafe CThunk<CAtlWinModule>* bjl(CThunk<CAtlWinModule>* __this)
    {
        // Clearing m_pfnACF means the thunk holds no target until one is set.
        __this->m_pfnACF = null;
        return __this;
    }
    internal static unsafe IOleInPlaceActiveObject* bjo(CComPtr<IOleInPlaceActiveObject>* __this)
    {
        return __this->p;
    }
    internal static unsafe _NoAddRefReleaseOnCComPtr<IOleInPlaceActiveObject>* bjp(CComPtr<IOleInPlaceActiveObject>* __this)
    {
        return (_NoAddRefReleaseOnCComPtr<IOleInPlaceActiveObject>*)__this->p;
    }
    /// <summary>
    /// Reports one type-info block; a null pctinfo gets a failure code and nothing is written.
    /// </summary>
    internal static unsafe int bju(IDispatchImplBase* __this, uint* pctinfo)
    {
        int result;
        if (pctinfo is null)
        {
            result = -2147467261;
        }
        else
        {
            *pctinfo = 1u;
            result = 0;
        }
        return result;
    }
    internal static unsafe CComPtr<IDocHostUIHandlerDispatch2>* bjx(CComPtr<IDocHostUIHandlerDispatch2>* __this)
    {
        *(int*)__this = 0;
        return __this;
    }
    internal static unsafe IOleObject* bjz(CComPtr<IOleObject>* __this)
    {
        return __this->p;
    }
    internal static unsafe IOleObject** bka(CComPtr<IOleObject>* __this)
    {
        return &__this->p;
    }
    internal static unsafe _NoAddRefReleaseOnCComPtr<IOleObject>* bkb(CComPtr<IOleObject>* __this)
    {
        return (_NoAddRefReleaseOnCComPtr<IOleObject>*)__this->p;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bkc(CComPtr<IOleObject>* __this, IOleObject* pT)
    {
        return __this->p != pT;
    }
    internal static unsafe CComQIThunk_unique_ptr<IStorage>* bke(CComQIThunk_unique_ptr<IStorage>* __this)
    {
        *(int*)__this = 0;
        return __this;
    }
    internal static unsafe CComQIThunk_unique_ptr<IOleCommandTarget>* bkh(CComQIThunk_unique_ptr<IOleCommandTarget>* __this)
    {
        *(int*)__this = 0;
        return __this;
    }
    internal static unsafe CComQIThunk_unique_ptr<IOleInPlaceSiteEx>* bkk(CComQIThunk_unique_ptr<IOleInPlaceSiteEx>* __this)
    {
        *(int*)__this = 0;
        return __this;
    }
    internal static unsafe IViewObjectEx* bkm(CComPtr<IViewObjectEx>* __this)
    {
        return __this->p;
    }
    internal static unsafe IViewObjectEx** bkn(CComPtr<IViewObjectEx>* __this)
    {
        return &__this->p;
    }
    internal static unsafe _NoAddRefReleaseOnCComPtr<IViewObjectEx>* bko(CComPtr<IViewObjectEx>* __this)
    {
        return (_NoAddRefReleaseOnCComPtr<IViewObjectEx>*)__this->p;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bkp(CComPtr<IViewObjectEx>* __this, IViewObjectEx* pT)
    {
        return __this->p != pT;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bkq(CComPtr<IViewObjectEx>* __this, IViewObjectEx* pT)
    {
        return __this->p == pT;
    }
    internal static unsafe CComPtr<IOleInPlaceObjectWindowless>* bks(CComPtr<IOleInPlaceObjectWindowless>* __this)
    {
        *(int*)__this = 0;
        return __this;
    }
    internal static unsafe IOleInPlaceObjectWindowless* bku(CComPtr<IOleInPlaceObjectWindowless>* __this)
    {
        return __this->p;
    }
    internal static unsafe _NoAddRefReleaseOnCComPtr<IOleInPlaceObjectWindowless>* bkv(CComPtr<IOleInPlaceObjectWindowless>* __this)
    {
        return (_NoAddRefReleaseOnCComPtr<IOleInPlaceObjectWindowless>*)__this->p;
    }
    internal static unsafe CComPtrBase<IDocHostUIHandlerDispatch>* bkx(CComPtrBase<IDocHostUIHandlerDispatch>* __this)
    {
        *(int*)__this = 0;
        return __this;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bla(CComPtr<IDocHostUIHandlerDispatch>* __this, IDocHostUIHandlerDispatch* pT)
    {
        return __this->p != pT;
    }
    internal static unsafe CComPtrBase<IFont>* blb(CComPtrBase<IFont>* __this)
    {
        *(int*)__this = 0;
        return __this;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ble(CComPtr<IFontDisp>* __this, IFontDisp* pT)
    {
        return __this->p == pT;
    }
    internal static unsafe CComPtrBase<IFontDisp>* blf(CComPtrBase<IFontDisp>* __this)
    {
        *(int*)__this = 0;
        return __this;
    }
    internal static unsafe CComBSTR* bli(CComBSTR* __this)
    {
        *(int*)__this = 0;
        return __this;
    }
    internal static unsafe IObjectWithSite** blk(CComPtr<IObjectWithSite>* __this)
    {
        return &__this->p;
    }
    internal static unsafe _NoAddRefReleaseOnCComPtr<IObjectWithSite>* bll(CComPtr<IObjectWithSite>* __this)
    {
        return (_NoAddRefReleaseOnCComPtr<IObjectWithSite>*)__this->p;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool blm(CComPtr<IObjectWithSite>* __this, IObjectWithSite* pT)
    {
        return __this->p != pT;
    }
    /// <summary>
    /// Zeroes the aggregate-object pointer so it starts out holding no reference.
    /// </summary>
    internal static unsafe CComPtrBase<CComAggObject<IAxWinHostWindowLic>>* bln(CComPtrBase<CComAggObject<IAxWinHostWindowLic>>* __this)
    {
        *(int*)__this = 0;
        return __this;
    }
    internal static unsafe IOleClientSite* blp(CComPtr<IOleClientSite>* __this)
    {
        return __this->p;
    }
    internal static unsafe IOleClientSite** blq(CComPtr<IOleClientSite>* __this)
    {
        return &__this->p;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool blr(CComPtr<IOleClientSite>* __this, IOleClientSite* pT)
    {
        return __this->p != pT;
    }
    internal static unsafe CComPtrBase<IParseDisplayName>* bls(CComPtrBase<IParseDisplayName>* __this)
    {
        *(int*)__this = 0;
        return __this;
    }
    internal static unsafe IStream* blu(CComPtr<IStream>* __this)
    {
        return __this->p;
    }
    internal static unsafe IStream** blv(CComPtr<IStream>* __this)
    {
        return &__this->p;
    }
    internal static unsafe CComPtrBase<IStream>* blw(CComPtrBase<IStream>* __this)
    {
        *(int*)__this = 0;
        return __this;
    }
    internal static unsafe IPersistStreamInit* bly(CComPtr<IPersistStreamInit>* __this)
    {
        return __this->p;
    }
    internal static unsafe _NoAddRefReleaseOnCComPtr<IPersistStreamInit>* blz(CComPtr<IPersistStreamInit>* __this)
    {
        return (_NoAddRefReleaseOnCComPtr<IPersistStreamInit>*)__this->p;
    }
    /// <summary>
    /// Returns the raw IUnknown pointer as the no-AddRef/Release view; it is the same result as
    /// bht.
    /// </summary>
    internal static unsafe _NoAddRefReleaseOnCComPtr<IUnknown>* bmd(CComPtr<IUnknown>* __this)
    {
        return (_NoAddRefReleaseOnCComPtr<IUnknown>*)__this->p;
    }
}
