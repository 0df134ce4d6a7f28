using System;
using ATL;
using BelnoTra.SpectrumViewNet;
using Xunit;
using static Module1;

// Control extent, About box, host-window helpers.
public unsafe class HostWindowTests
{
    const int E_POINTER = -2147467261, E_FAIL = -2147467259, GWL_WNDPROC = -4;

    /// <summary>
    /// Each call adds a new live 200 by 100 window with a fresh handle, so results recorded on one
    /// window never leak into another.
    /// </summary>
    static HWND__* Window()
    {
        fixed (byte* c = "AtlAxWin"u8)
        {
            return CreateWindowExA(0, (sbyte*)c, null, 0, 0, 0, 200, 100, null, null, null, null);
        }
    }

    [Fact]
    public void ExtentConvertsHimetricToPixelsAndBackAtScreenDpi()
    {
        tagSIZE* hm = Native.New<tagSIZE>(), px = Native.New<tagSIZE>(), back = Native.New<tagSIZE>();
        // One inch (2540 HIMETRIC) is 96 px at 96 DPI; half an inch on the other axis.
        *hm = new tagSIZE { cx = 2540, cy = 1270 };
        bfe(hm, px);
        // 2540 * 96 / 2540 = 96 and 1270 * 96 / 2540 = 48, both exact, so converting back must
        // give the starting values.
        Assert.Equal((96, 48), (px->cx, px->cy));
        bff(px, back);
        Assert.Equal((hm->cx, hm->cy), (back->cx, back->cy));
    }

    [Fact]
    public void ExtentRoundsAvoidsOverflowAndRefusesNull()
    {
        tagSIZE* a = Native.New<tagSIZE>(), b = Native.New<tagSIZE>();
        // 2 px = 52.92 HIMETRIC rounds up (truncating would give 52); 1 px = 26.46 rounds down.
        *a = new tagSIZE { cx = 2, cy = 1 };
        bff(a, b);
        Assert.Equal(((int)Math.Round(2 * 2540 / 96.0), (int)Math.Round(2540 / 96.0)), (b->cx, b->cy));
        // 10^8 * 96 does not fit in 32 bits, MulDiv's 64-bit product does.
        *a = new tagSIZE { cx = 100_000_000, cy = -100_000_000 };
        bfe(a, b);
        // 9,600,000,000 / 2540 is about 3,779,527.56, which rounds to 3,779,528; MulDiv rounds by
        // magnitude, so the negative axis gives exactly the negated value.
        int expected = (int)Math.Round(100_000_000 * 96.0 / 2540);
        Assert.Equal((expected, -expected), (b->cx, b->cy));

        nint s = (nint)a;
        // A null on either side, in either direction, must throw with HResult E_POINTER.
        foreach (var call in new Action[] { () => bfe(null, (tagSIZE*)s), () => bfe((tagSIZE*)s, null), () => bff(null, (tagSIZE*)s), () => bff((tagSIZE*)s, null) })
        {
            Assert.Equal(E_POINTER, Assert.ThrowsAny<Exception>(call).HResult);
        }
    }

    [Fact]
    public void AboutBoxInitAnswersTrueAndOkCancelEndWithTheirId()
    {
        var box = Native.New<CAboutBox>();
        int lResult = -1;
        box->m_hWnd = Window();
        // 272 is WM_INITDIALOG; the handler reports it handled and writes 1 to lResult.
        Assert.Equal(1, bfo(box, box->m_hWnd, 272, 0, 0, &lResult, 0));
        Assert.Equal(1, lResult);
        foreach (ushort id in new ushort[] { 1, 2 })
        {
            // A new window for each id keeps the result recorded for IDOK from hiding a missing
            // one for IDCANCEL.
            box->m_hWnd = Window();
            lResult = -1;
            // The notification code in the high word does not matter.
            Assert.Equal(1, bfo(box, box->m_hWnd, 273, 1u << 16 | id, 0, &lResult, 0));
            // 273 is WM_COMMAND; IDOK (1) and IDCANCEL (2) set lResult to 0 and end the dialog
            // with that id.
            Assert.Equal((0, (int?)id), (lResult, EndDialogResult(box->m_hWnd)));
        }
    }

    [Fact]
    public void AboutBoxLeavesOtherCommandsAndMapsUnhandled()
    {
        var box = Native.New<CAboutBox>();
        box->m_hWnd = Window();
        int lResult = -1;
        // Id 3 is not handled, and a nonzero last argument makes both messages unhandled too.
        Assert.Equal(0, bfo(box, box->m_hWnd, 273, 3, 0, &lResult, 0));
        Assert.Equal(0, bfo(box, box->m_hWnd, 273, 1, 0, &lResult, 1));
        Assert.Equal(0, bfo(box, box->m_hWnd, 272, 0, 0, &lResult, 1));
        // lResult untouched and no recorded result show that nothing ran EndDialog.
        Assert.Equal((-1, (int?)null), (lResult, EndDialogResult(box->m_hWnd)));
    }

    [Fact]
    public void AtlAxGetHostRefusesNullAndFailsWithoutHost()
    {
        var pp = (IUnknown**)Native.New<long>();
        *(int*)pp = 5;
        Assert.Equal(E_POINTER, AtlAxGetHost(Window(), null));
        Assert.Equal(E_FAIL, AtlAxGetHost(Window(), pp));
        Assert.Equal(0, *(int*)pp);
    }

    [Fact]
    public void ReleaseWindowRestoresSubclassedProcOrDestroys()
    {
        var host = Native.New<CAxHostWindow>();
        // Subclassed: the window runs a thunk, the host keeps the original procedure.
        var h = Window();
        // The current procedure differs from origWndProc, so a restore is visible in the window
        // long.
        SetWindowLongA(h, GWL_WNDPROC, 0x7000);
        *host = new CAxHostWindow { m_hWnd = h, m_dwState = 16 | 2, origWndProc = 0x6000 };
        bcz(host);
        Assert.Equal(0x6000, GetWindowLongA(h, GWL_WNDPROC));
        // Bit 16 is cleared and bit 2 is kept.
        Assert.Equal((aky, 2), (host->origWndProc, host->m_dwState));
        Assert.True(host->m_hWnd == null);
        // DestroyWindow succeeding proves the window was still alive after the release.
        Assert.Equal(1, DestroyWindow(h)); // detached, not destroyed

        // A failed restore (dead window) keeps the handle and the flag.
        *host = new CAxHostWindow { m_hWnd = h, m_dwState = 16, origWndProc = 0x6000 };
        // h was destroyed just above, so restoring its procedure fails.
        bcz(host);
        Assert.True(host->m_hWnd == h);
        Assert.Equal((16, 0x6000), (host->m_dwState, host->origWndProc));

        // Created (bit 16 clear): destroyed.
        *host = new CAxHostWindow { m_hWnd = Window() };
        bcz(host);
        // 0 here means the release already destroyed the window.
        Assert.Equal(0, DestroyWindow(host->m_hWnd));
    }

    [Fact]
    public void WindowImplDestroysOnceAndForwardsNothingOutsideDispatch()
    {
        var w = Native.New<CWindowImplBaseT<CWindow, CControlWinTraits>>();
        w->m_hWnd = Window();
        // The tuple is evaluated left to right: the first call destroys the window, the second
        // finds nothing to destroy.
        Assert.Equal((1, 0), (bji(w), bji(w)));
        Assert.Equal(0, bjj(w)); // m_pCurrentMsg is null: would fault if it were read
    }

    [Fact]
    public void WindowStyleDefaultsOnlyForZero()
    {
        const uint child = 0x40000000, visible = 0x10000000, clipSiblings = 0x04000000, clipChildren = 0x02000000;
        const uint def = child | visible | clipSiblings | clipChildren;
        // A zero style becomes child, visible, clip-siblings and clip-children (0x56000000); any
        // nonzero style passes through unchanged.
        Assert.Equal((def, def), (GetWndStyle(0), GetControlWndStyle(0)));
        Assert.Equal((child, visible), (GetWndStyle(child), GetControlWndStyle(visible)));
    }
}
