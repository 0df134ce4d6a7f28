using BelnoTra.SpectrumViewNet;

internal partial class Module1 {
    private const uint SRCCOPY = 0x00CC0020;
    // Left indent of the frequency axis, height of the label strip under it, and the dB span of
    // the level meter, which fills the 19-pixel right margin that bfw keeps clear.
    private const int ViewIndent = 8;
    private const int LabelHeight = 16;
    private const float LevelRange = 60f;

    /// <summary>
    /// In-place forward complex FFT of size points (a power of two), unscaled, with e^-i.
    /// </summary>
    internal static unsafe void bva(FFT* __this, tag_C* X) {
        int n = __this->size;
        for (int i = 1, j = 0; i < n; i++) {
            int bit = n >> 1;
            for (; (j & bit) != 0; bit >>= 1) {
                j ^= bit;
            }
            j |= bit;
            if (i < j) {
                (X[i], X[j]) = (X[j], X[i]);
            }
        }
        for (int len = 2; len <= n; len <<= 1) {
            double step = -2.0 * System.Math.PI / len;
            for (int i = 0; i < n; i += len) {
                for (int k = 0; k < len / 2; k++) {
                    double wr = System.Math.Cos(step * k), wi = System.Math.Sin(step * k);
                    tag_C* u = X + i + k;
                    tag_C* v = u + len / 2;
                    double tr = v->re * wr - v->im * wi, ti = v->re * wi + v->im * wr;
                    v->re = u->re - tr;
                    v->im = u->im - ti;
                    u->re += tr;
                    u->im += ti;
                }
            }
        }
    }

    /// <summary>
    /// Two real signals in one transform: x in the real parts, y in the imaginary parts. With Z the
    /// transform of x + iy, X[k] = (Z[k] + conj Z[n-k]) / 2 and Y[k] = (Z[k] - conj Z[n-k]) / 2i.
    /// X[0..n/2) is left in the first half and Y in the second, each with its DC value in .re and
    /// its top bin in .im of its first entry.
    /// </summary>
    internal static unsafe void bvb(FFT* __this, tag_C* X) {
        int n = __this->size, h = n >> 1;
        bva(__this, X);
        tag_C[] z = new System.ReadOnlySpan<tag_C>(X, n).ToArray();
        for (int k = 1; k < h; k++) {
            tag_C p = z[k], q = z[n - k];
            X[k] = new tag_C { re = (p.re + q.re) / 2, im = (p.im - q.im) / 2 };
            X[h + k] = new tag_C { re = (p.im + q.im) / 2, im = (q.re - p.re) / 2 };
        }
        X[0] = new tag_C { re = z[0].re, im = z[h].re };
        X[h] = new tag_C { re = z[0].im, im = z[h].im };
    }

    /// <summary>
    /// The view's constructor: a valid value for every property, and no drawing surface yet. Image
    /// type, algorithm and window start at 0, the background black.
    /// </summary>
    internal static unsafe CSpectrumView* SpectrumViewInit(CSpectrumView* __this) {
        *__this = default;
        __this->m_clrLeft = 0x0000FF00;
        __this->m_clrGridLines = 0x00404040;
        __this->m_clrThick = 0x00808080;
        __this->m_clrAxesText = 0x00FFFFFF;
        __this->m_bmKilHz = 22050f;
        __this->m_bmSizeDiv = 512;
        __this->m_lBitsPerPixel = 16;
        __this->m_lLoFreq = GetFreq(0);
        return __this;
    }

    /// <summary>
    /// Makes the drawing surface when the view's window is created: two memory DCs the size of the
    /// client area, each with its own compatible bitmap, the spectrum buffer (size/2 + 1 floats),
    /// and the axis geometry, whose scale bhc sets. The frequency axis is logarithmic:
    /// bfw(log(f / lo)) runs from the indent at the low frequency to the right margin at half the
    /// sample rate.
    /// </summary>
    internal static unsafe void SpectrumViewCreate(CSpectrumView* __this, HWND__* hWnd) {
        tagRECT rc;
        __this->m_hWnd = hWnd;
        GetClientRect(hWnd, &rc);
        int w = rc.right - rc.left, h = rc.bottom - rc.top;
        HDC__* dc = GetDC(hWnd);
        __this->m_pMemDCs = MemDcCreate(dc, w, h, &__this->m_pHOldBmps);
        __this->m_pMemDC = MemDcCreate(dc, w, h, &__this->m_pHOldBmp);
        ReleaseDC(hWnd, dc);
        __this->m_pBuffer = calloc((uint)(__this->m_bmSizeDiv / 2 + 1), 4u);
        __this->m_bmWidth = w;
        __this->m_bmHeight = h;
        __this->m_imgIndent = ViewIndent;
        bhc(__this);
    }

    private static unsafe WTL.CDC* MemDcCreate(HDC__* dc, int w, int h, WTL.CBitmapHandle** bitmap) {
        var memDc = (WTL.CDC*)malloc((uint)sizeof(WTL.CDC));
        *bitmap = (WTL.CBitmapHandle*)malloc((uint)sizeof(WTL.CBitmapHandle));
        DcCreateCompatible((WTL.ou*)memDc, dc);
        DcSelectBitmap((WTL.ou*)memDc, BitmapCreateCompatible((WTL.ov*)*bitmap, dc, w, h));
        return memDc;
    }

    /// <summary>
    /// Redraws the frame into m_pMemDCs (background, a grid line at each GetFreq tick up to half
    /// the sample rate, thick labelled lines at the decades), copies it to m_pMemDC and presents
    /// it. Image type 3, whose image depends on the window, also names the window.
    /// </summary>
    internal static unsafe void bhc(CSpectrumView* __this) {
        if (__this->m_pMemDC == null) {
            return;
        }
        var dc = (WTL.ou*)__this->m_pMemDCs;
        int w = __this->m_bmWidth, h = __this->m_bmHeight, bottom = h - LabelHeight;
        // The axis scale follows the sample rate, which may have changed since the last redraw.
        __this->m_bmMul = (w - 19 - __this->m_imgIndent) / (double)log(__this->m_bmKilHz / 2 / __this->m_lLoFreq);
        tagRECT rc = new tagRECT { right = w, bottom = h };
        Fill(dc, &rc, __this->m_clrBackground);
        DcSetTextColor(dc, __this->m_clrAxesText);
        DcSetBkColor(dc, __this->m_clrBackground);
        for (int i = 0, f; (f = GetFreq(i)) <= __this->m_bmKilHz / 2; i++) {
            int x = bfw(__this, log(f / (float)__this->m_lLoFreq));
            // GetFreq gives the decades 10, 100, 1000 and 10000 at indices 0, 9, 18 and 27. Lines
            // are filled one (grid) or two (thick) pixels wide, so no pen stays selected into the DC.
            bool decade = i % 9 == 0 && i <= 27;
            rc = new tagRECT { left = x, right = x + (decade ? 2 : 1), bottom = bottom };
            Fill(dc, &rc, decade ? __this->m_clrThick : __this->m_clrGridLines);
            if (decade) {
                DrawLabel(dc, x, bottom + 2, f.ToString());
            }
        }
        if (__this->m_lImageType == 3) {
            DrawLabel(dc, ViewIndent, 2, "window " + __this->m_lWindow);
        }
        DcBitBlt((WTL.ou*)__this->m_pMemDC, 0, 0, w, h, __this->m_pMemDCs->m_hDC, 0, 0, SRCCOPY);
        bfi(__this);
    }

    private static unsafe void Fill(WTL.ou* dc, tagRECT* rc, uint color) {
        WTL.pb brush;
        DcFillRect(dc, rc, BrushCreateSolid(&brush, color));
        BrushDelete(&brush);
    }

    private static unsafe void DrawLabel(WTL.ou* dc, int x, int y, string text) {
        fixed (byte* p = System.Text.Encoding.ASCII.GetBytes(text)) {
            DcTextOut(dc, x, y, (sbyte*)p, text.Length);
        }
    }

    /// <summary>
    /// Draws the level bar up the right margin of m_pMemDC, over the frame copied back from
    /// m_pMemDCs. At 0 dB it fills the height; each dB of attenuation shortens it by 1/60 of that.
    /// Pixel k from the bottom has the colour GetColor(k * 552 / (height - 1)).
    /// </summary>
    internal static unsafe void bgw(CSpectrumView* __this, float level) {
        var dc = (WTL.ou*)__this->m_pMemDC;
        int w = __this->m_bmWidth, h = __this->m_bmHeight;
        int n = Round(h * (1.0 - level / LevelRange));
        DcBitBlt(dc, w - 19, 0, 19, h, __this->m_pMemDCs->m_hDC, w - 19, 0, SRCCOPY);
        for (int k = 0; k < n; k++) {
            tagRECT rc = new tagRECT { left = w - 15, top = h - 1 - k, right = w - 4, bottom = h - k };
            Fill(dc, &rc, GetColor(k * 552 / (h - 1)));
        }
    }

    /// <summary>
    /// Copies m_pMemDC to the view's window.
    /// </summary>
    internal static unsafe void bfi(CSpectrumView* __this) {
        WTL.oz window;
        DcHandleInit(&window, GetDC(__this->m_hWnd));
        DcHandleBitBlt(&window, 0, 0, __this->m_bmWidth, __this->m_bmHeight, __this->m_pMemDC->m_hDC, 0, 0, SRCCOPY);
        ReleaseDC(__this->m_hWnd, DcHandleGet(&window));
        DcHandleDestroy(&window);
    }
}
