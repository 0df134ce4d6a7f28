/*
 * Drives a native spectrum view and GDI helper wrappers through Module1's functions using raw
 * pointers. Results are read back from Module1.GdiLog, a list of recorded GDI calls with device
 * context, colour, arguments and text, and from GdiObjectsAlive, which counts live GDI objects.
 * View builds a view either with or without a drawing surface on a STATIC window, and most checks
 * compare the two cases. The last test checks the FFT amplitude and dB conversions, bin
 * interpolation, and the frequency, size and pixel mappings.
 */
using System;
using System.Linq;
using BelnoTra.SpectrumViewNet;
using Xunit;

public unsafe class SpectrumViewTests
{
    /// <summary>
    /// The setters return E_INVALIDARG for refused values. Width and Height size the window the
    /// surface is built on, and the final bfw check depends on Width.
    /// </summary>
    const int E_INVALIDARG = -2147024809, Width = 300, Height = 200;

    /// <summary>
    /// Without a surface, redrawing setters succeed but log no GDI calls. With a surface,
    /// SpectrumViewCreate receives a Width by Height window, and the view then holds four more live
    /// GDI objects.
    /// </summary>
    static CSpectrumView* View(bool surface)
    {
        var b = Module1.SpectrumViewInit(Native.New<CSpectrumView>());
        if (surface)
        {
            // The explicit NUL makes the class name a C string for CreateWindowExA.
            fixed (byte* cls = "STATIC\0"u8)
            {
                Module1.SpectrumViewCreate(b, Module1.CreateWindowExA(0, (sbyte*)cls, null, 0, 0, 0, Width, Height, null, null, null, null));
            }
        }
        return b;
    }

    /// <summary>
    /// Searches the whole log for a matching call, so callers clear the log first.
    /// </summary>
    static bool Drawn(string function, uint color) => Module1.GdiLog.Any(g => g.Function == function && g.Color == color);

    [Fact]
    public void PropertiesRefuseBadValuesTranslateColoursAndRedraw()
    {
        var b = View(false);
        int v;
        uint c, rgb, sys = 0x80000005;
        // bgk accepts 8 and refuses 12, bgi refuses a rate of 0, and bhb accepts 5 but refuses 6
        // and -1. The getters then read back 8, 44100 and 5, so a refused value leaves the stored
        // one unchanged.
        Assert.Equal(0, Module1.bgk(b, 8));
        Assert.Equal(E_INVALIDARG, Module1.bgk(b, 12));
        Module1.bgj(b, &v);
        Assert.Equal(8, v);
        Assert.Equal(0, Module1.bgi(b, 44100));
        Assert.Equal(E_INVALIDARG, Module1.bgi(b, 0));
        Module1.bgh(b, &v);
        Assert.Equal(44100, v);
        Assert.Equal(0, Module1.bhb(b, 5));
        Assert.Equal(E_INVALIDARG, Module1.bhb(b, 6));
        Assert.Equal(E_INVALIDARG, Module1.bhb(b, -1));
        Module1.bha(b, &v);
        Assert.Equal(5, v);

        // A system colour is stored translated, plain RGB as given.
        Module1.OleTranslateColor(sys, 0, &rgb);
        Module1.bgc(b, sys);
        Module1.bgb(b, &c);
        Assert.Equal(rgb, c);
        Assert.NotEqual(sys, c);
        Module1.bge(b, 0x123456);
        Module1.bgd(b, &c);
        Assert.Equal(0x123456u, c);

        // Before the surface exists a redrawing put succeeds and draws nothing.
        Module1.GdiLog.Clear();
        Assert.Equal(0, Module1.bfs(b, 3));
        Assert.Equal(0, Module1.bhf(b, 0xFF));
        Assert.Empty(Module1.GdiLog);

        b = View(true);
        // mem is the view's memory DC handle. A completed redraw ends with a BitBlt whose Args[4]
        // is this handle.
        int mem = (int)b->m_pMemDC->m_hDC;
        Module1.GdiLog.Clear();
        // Even with a surface, these three setters store their value without drawing. bfs then
        // redraws, filling in the bge colour.
        Module1.bgc(b, 0xFF);
        Module1.bge(b, 0x0000A0);
        Module1.bhb(b, 2);
        Assert.Empty(Module1.GdiLog);
        Assert.Equal(0, Module1.bfs(b, 3));
        Module1.bfr(b, &v);
        Assert.Equal(3, v);
        Assert.True(Drawn("FillRect", 0x0000A0));
        var last = Module1.GdiLog[^1];
        Assert.Equal(("BitBlt", mem), (last.Function, last.Args[4]));
        Module1.GdiLog.Clear();
        // bhb redraws when bfs is 3 but logs nothing when bfs is 1.
        Module1.bhb(b, 4);
        Assert.NotEmpty(Module1.GdiLog);
        Module1.bfs(b, 1);
        Module1.GdiLog.Clear();
        Module1.bhb(b, 1);
        Assert.Empty(Module1.GdiLog);

        // Grid, thick-line and axis-text colours redraw in the new colour.
        Module1.bhf(b, 0x0000FE);
        Assert.True(Drawn("FillRect", 0x0000FE));
        Module1.bhh(b, 0x00FE00);
        Assert.True(Drawn("FillRect", 0x00FE00));
        Module1.bhj(b, 0xFE0000);
        Assert.True(Drawn("TextOutA", 0xFE0000));
    }

    [Fact]
    public void LevelMeterDrawsABarColouredByGetColor()
    {
        var b = View(false);
        Module1.GdiLog.Clear();
        // Validation still runs without a surface: 0.5 is refused and -6 is accepted with nothing
        // drawn.
        Assert.Equal(E_INVALIDARG, Module1.bgx(b, 0.5f));
        Assert.Equal(0, Module1.bgx(b, -6f));
        Assert.Empty(Module1.GdiLog);

        b = View(true);
        int mem = (int)b->m_pMemDC->m_hDC;
        // Sets the level, checks that the redraw ends with the BitBlt on the memory DC, and
        // returns the FillRect colours drawn into that DC in order.
        uint[] Bar(float dB)
        {
            Module1.GdiLog.Clear();
            Assert.Equal(0, Module1.bgx(b, dB));
            var last = Module1.GdiLog[^1];
            Assert.Equal(("BitBlt", mem), (last.Function, last.Args[4]));
            return Module1.GdiLog.Where(g => g.Function == "FillRect" && g.Dc == mem).Select(g => g.Color).ToArray();
        }
        uint[] full = Bar(0), six = Bar(-6), thirty = Bar(-30);
        // Higher levels draw more rectangles, and even -30 draws at least one.
        Assert.True(full.Length > six.Length && six.Length > thirty.Length && thirty.Length > 0);
        for (int k = 0; k < full.Length; k++)
        {
            // Rectangle k of n takes GetColor(k*552/(n-1)) with integer division. For example,
            // with n of 5, k of 2 gives GetColor(276), and the last rectangle gives GetColor(552).
            Assert.Equal(Module1.GetColor(k * 552 / (full.Length - 1)), full[k]);
        }
        Assert.Equal(Module1.GetColor(552), full[^1]);
        // Lower levels draw a prefix of the full bar, so a rectangle's colour depends on its
        // position and not on the level.
        Assert.Equal(full[..six.Length], six);
        Assert.Equal(full[..thirty.Length], thirty);
    }

    [Fact]
    public void BgoReleasesTheSurfaceOnce()
    {
        int alive = Module1.GdiObjectsAlive();
        var b = View(true);
        Assert.Equal(alive + 4, Module1.GdiObjectsAlive());
        Module1.bgx(b, -3);
        Module1.bhf(b, 0xFF);
        // bgo frees the four surface objects and nulls each pointer. A second call frees nothing,
        // and bgx afterwards returns 0 without drawing.
        Module1.bgo(b);
        Assert.Equal(alive, Module1.GdiObjectsAlive());
        Assert.True(b->m_pMemDCs == null && b->m_pMemDC == null && b->m_pHOldBmp == null && b->m_pHOldBmps == null && b->m_pBuffer == null);
        Module1.bgo(b);
        Assert.Equal(alive, Module1.GdiObjectsAlive());
        Module1.GdiLog.Clear();
        Assert.Equal(0, Module1.bgx(b, -3));
        Assert.Empty(Module1.GdiLog);

        // A bitmap still selected into a live DC is not deleted and stays recorded.
        var dc = Native.New<WTL.CDC>();
        var bmp = Native.New<WTL.CBitmapHandle>();
        Module1.DcCreateCompatible((WTL.ou*)dc, null);
        Module1.DcSelectBitmap((WTL.ou*)dc, Module1.BitmapCreateCompatible((WTL.ov*)bmp, dc->m_hDC, 4, 4));
        // bgq with 0 leaves the handle of a bitmap that is still selected. After bgp(dc, 1) and
        // bgq(bmp, 1), the live count is back at the baseline.
        Module1.bgq(bmp, 0);
        Assert.True(bmp->m_hBitmap != null);
        Module1.bgp(dc, 1);
        Module1.bgq(bmp, 1);
        Assert.Equal(alive, Module1.GdiObjectsAlive());
    }

    [Fact]
    public void WtlWrappersDrawThroughGdiAndDeleteOnlyWhatIsFree()
    {
        int alive = Module1.GdiObjectsAlive();
        var dc = Native.New<WTL.ou>();
        var pen = Native.New<WTL.pa>();
        var font = Native.New<WTL.pc>();
        var bmp = Native.New<WTL.ov>();
        var brush = Native.New<WTL.pb>();
        // h receives all later drawing, and every logged call must name it as Dc.
        HDC__* h = Module1.DcCreateCompatible(dc, null);
        // old keeps the DC's previous pen so it can be selected back later. That frees the green
        // pen for deletion.
        HPEN__* old = Module1.DcSelectPen(dc, Module1.PenCreate(pen, 0, 1, 0x00FF00));
        Module1.DcSelectFont(dc, Module1.FontCreateIndirect(font, Native.New<tagLOGFONTA>()));
        Module1.DcSelectBitmap(dc, Module1.BitmapCreateCompatible(bmp, h, 8, 8));
        Module1.DcSetTextColor(dc, 0x0000FF);
        Module1.GdiLog.Clear();
        tagPOINT* pts = stackalloc tagPOINT[] { new() { x = 1, y = 2 }, new() { x = 3, y = 4 } };
        var rc = new tagRECT { right = 8, bottom = 8 };
        Module1.DcMoveTo(dc, 1, 2, null);
        Module1.DcLineTo(dc, 3, 4);
        // Polyline logs its points flattened, so the two points appear as 1, 2, 3, 4 in Args.
        Module1.DcPolyline(dc, pts, 2);
        Module1.DcFillRect(dc, &rc, Module1.BrushCreateSolid(brush, 0x123456));
        tagSIZE measured, given;
        fixed (byte* text = "abc\0"u8)
        {
            // A count of -1 measures the string.
            Module1.DcTextOut(dc, 5, 6, (sbyte*)text, -1);
            Module1.DcGetTextExtent(dc, (sbyte*)text, -1, &measured);
            Module1.DcGetTextExtent(dc, (sbyte*)text, 3, &given);
        }
        Assert.Equal((given.cx, given.cy), (measured.cx, measured.cy));
        Assert.All(Module1.GdiLog, g => Assert.Equal((int)h, g.Dc));
        // Line calls carry the selected pen colour, FillRect carries the brush colour and TextOutA
        // carries the text colour, in call order.
        Assert.Equal(new[] { ("MoveToEx", 0x00FF00u), ("LineTo", 0x00FF00u), ("Polyline", 0x00FF00u), ("FillRect", 0x123456u), ("TextOutA", 0x0000FFu) },
            Module1.GdiLog.Select(g => (g.Function, g.Color)));
        Assert.Equal("abc", Module1.GdiLog[4].Text);
        Assert.Equal(new[] { 1, 2, 3, 4 }, Module1.GdiLog[2].Args);

        // Objects selected into the live DC are refused and keep their handle; free ones are deleted and cleared.
        Assert.Equal(0, Module1.PenDelete(pen));
        Module1.FontDestroy(font);
        Assert.Equal(0, Module1.BitmapDelete(bmp));
        // Each wrapper's first int is its handle here, and it stays nonzero while the object is
        // selected.
        Assert.True(*(int*)pen != 0 && *(int*)font != 0 && *(int*)bmp != 0);
        // The brush was never selected, so destroying it clears its handle.
        Module1.BrushDestroy(brush);
        Module1.DcSelectPen(dc, old);
        // With the old pen back in the DC, the green pen is free and PenDelete returns 1.
        Assert.Equal(1, Module1.PenDelete(pen));
        Assert.True(*(int*)pen == 0 && *(int*)brush == 0);

        // A detached DC is the caller's: destroying the wrapper deletes nothing.
        var other = Module1.DcInit(Native.New<WTL.ou>(), h);
        Assert.True(Module1.DcDetach(other) == h);
        Module1.DcDestroy(other);
        // The DC survives destruction of the detached wrapper, so LineTo returns 1. After
        // DcDestroy, LineTo returns 0, and a second DcDestroy raises nothing.
        Assert.Equal(1, Module1.DcLineTo(dc, 0, 0));
        Module1.DcDestroy(dc);
        Module1.DcDestroy(dc);
        Assert.Equal(0, Module1.DcLineTo(dc, 0, 0));
        // With the DC gone, the font and bitmap are no longer selected, so destroying them clears
        // their handles and the count returns to the baseline.
        Module1.FontDestroy(font);
        Module1.BitmapDestroy(bmp);
        Assert.True(*(int*)font == 0 && *(int*)bmp == 0);
        Assert.Equal(alive, Module1.GdiObjectsAlive());
    }

    [Fact]
    public void SpectrumMaths()
    {
        // A size of 8 at 8000 Hz gives bins 1000 Hz apart, indexed 0 to 4.
        var f = Module1.FftInit(Native.New<FFT>());
        f->size = 8;
        f->sampleRate = 8000;
        // Amplitudes per bin: DC, cos bin 1, sin bin 2, cos bin 3, (-1)^n at the top bin.
        double[] ax = { 1, 2, 3, 0.25, 0.5 }, ay = { -2, 0.5, 1, 1.5, 0.75 };
        double S(double[] a, int n) => a[0] + a[1] * Math.Cos(Math.PI * n / 4) + a[2] * Math.Sin(Math.PI * n / 2) + a[3] * Math.Cos(3 * Math.PI * n / 4) + a[4] * Math.Cos(Math.PI * n);
        tag_C* X = stackalloc tag_C[8];
        float* A = stackalloc float[5], AR = stackalloc float[5], AI = stackalloc float[5];
        for (int n = 0; n < 8; n++)
        {
            X[n] = new tag_C { re = S(ax, n) };
        }
        // The sine in bin 2 reports its coefficient, 3, just as the cosines do.
        Module1.FftAmplitude(f, X, A);
        for (int n = 0; n < 8; n++)
        {
            X[n] = new tag_C { re = S(ax, n), im = S(ay, n) };
        }
        // FftAmplitudePair splits the spectra of the real and imaginary parts into AR and AI.
        // FftToDb then converts AR in place.
        Module1.FftAmplitudePair(f, X, AR, AI);
        Module1.FftToDb(f, AR);
        for (int k = 0; k <= 4; k++)
        {
            Assert.Equal(ax[k], A[k], 1e-5);
            Assert.Equal(ay[k], AI[k], 1e-5);
            // The conversion is 20*log10, so bin 3's amplitude of 0.25 becomes about -12.04 dB.
            Assert.Equal(20 * Math.Log10(ax[k]), AR[k], 1e-3);
        }
        // Zero amplitude maps to a floor of -600 dB rather than negative infinity, and DbToAmp
        // undoes AmpToDb.
        Assert.Equal(-600, Module1.AmpToDb(&f->db, 0));
        Assert.Equal(0.5, Module1.DbToAmp(&f->db, Module1.AmpToDb(&f->db, 0.5)), 1e-9);

        // A cubic is interpolated exactly between bins; bins 0 and 1 and the top two give the sample.
        var v = View(true);
        // A rate of m_bmSizeDiv*100, like 6400 Hz over 64 points, places bins 100 Hz apart, so one
        // cubic in bin index checks both interpolators.
        Module1.bgi(v, v->m_bmSizeDiv * 100);
        f->size = 64;
        f->sampleRate = 6400;
        float* P = stackalloc float[v->m_bmSizeDiv / 2 + 1];
        double p(double t) => 0.001 * t * t * t - 0.1 * t * t + 2 * t + 1;
        for (int i = 0; i <= v->m_bmSizeDiv / 2; i++)
        {
            P[i] = (float)p(i);
        }
        // Each pair holds an interpolator and its top bin: 32 for the 64-point FFT and
        // m_bmSizeDiv/2 for the view.
        foreach (var (interp, top) in new (Func<float, double>, int)[] { (hz => Module1.FftInterpolate(f, P, hz), 32), (hz => Module1.bgf(v, P, hz), v->m_bmSizeDiv / 2) })
        {
            Assert.Equal(P[10], interp(1000));
            // 1050 Hz is bin 10.5 and matches the cubic within 1e-3. 150 Hz is bin 1.5 and
            // top*100-50 is bin top-0.5, and both return the lower sample.
            Assert.Equal(p(10.5), interp(1050), 1e-3);
            Assert.Equal(P[1], interp(150));
            Assert.Equal(P[top - 1], interp(top * 100 - 50));
        }

        Assert.Equal(new[] { 10, 100, 200, 900, 1000, 2000 }, new[] { 0, 9, 10, 17, 18, 19 }.Select(Module1.GetFreq));
        // The size rounds down to a power of two with a floor of 128: 1000 gives 512, and both 0
        // and 255 give 128.
        Assert.Equal(new[] { 128, 128, 256, 512, 16384 }, new[] { 0, 255, 256, 1000, 16384 }.Select(Module1.GetFixedSize));
        // Below half a pixel the column stays at m_imgIndent, and just above it moves one column.
        // The frequency for Width pixels maps to Width-19.
        Assert.Equal(v->m_imgIndent, Module1.bfw(v, 0.49 / v->m_bmMul));
        Assert.Equal(v->m_imgIndent + 1, Module1.bfw(v, 0.51 / v->m_bmMul));
        Assert.Equal(Width - 19, Module1.bfw(v, Width / v->m_bmMul));
    }
}
