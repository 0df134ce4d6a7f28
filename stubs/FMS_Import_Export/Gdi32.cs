// Stand-in for the Win32 GDI (gdi32, and user32's GetDC/ReleaseDC/FillRect). It renders nothing:
// a handle table of DCs, pens, brushes, fonts and bitmaps, and a log of every drawing call with its
// DC, coordinates and the colour in use. Handles come from the counter in User32.cs.
using System.Collections.Generic;

internal unsafe partial class Module1
{
    private enum GdiKind { MemoryDc, WindowDc, Pen, Brush, Font, Bitmap } // the DCs first: Kind <= WindowDc is a DC

    private sealed class GdiObject
    {
        public GdiKind Kind;
        public bool Stock;
        public uint Color;      // pens and brushes
        public int Window;      // window DCs: the window, 0 for the screen
        public uint BkColor = 0xFFFFFF, TextColor;
        public int X, Y;        // the current position
        public readonly Dictionary<GdiKind, int> Selected = new();
    }

    /// <summary>
    /// One drawing call. BitBlt's Args are [x, y, cx, cy, srcDc, xSrc, ySrc] and its Color is the
    /// raster operation.
    /// </summary>
    internal readonly record struct GdiCall(string Function, int Dc, int[] Args, uint Color, string Text);

    internal static readonly List<GdiCall> GdiLog = new();
    // Stock objects: every new DC starts with the black pen, the white brush and the system font
    // selected, a memory DC also with a 1 x 1 bitmap, so selecting back what SelectObject returned
    // lets go of an object. They are never deleted.
    private static readonly Dictionary<int, GdiObject> gdiObjects = new()
    {
        [0x10] = new GdiObject { Kind = GdiKind.Pen, Stock = true },
        [0x11] = new GdiObject { Kind = GdiKind.Brush, Color = 0xFFFFFF, Stock = true },
        [0x12] = new GdiObject { Kind = GdiKind.Font, Stock = true },
        [0x13] = new GdiObject { Kind = GdiKind.Bitmap, Stock = true },
    };

    /// <summary>Memory DCs, pens, brushes, fonts and bitmaps created and not yet deleted.</summary>
    internal static int GdiObjectsAlive()
    {
        int n = 0;
        foreach (var o in gdiObjects.Values)
        {
            n += o.Kind == GdiKind.WindowDc || o.Stock ? 0 : 1;
        }
        return n;
    }

    private static void* NewGdi(GdiObject o)
    {
        int h = NewHandle();
        gdiObjects[h] = o;
        return (void*)h;
    }

    private static HDC__* NewDc(GdiKind kind, int window)
    {
        var dc = new GdiObject { Kind = kind, Window = window };
        (dc.Selected[GdiKind.Pen], dc.Selected[GdiKind.Brush], dc.Selected[GdiKind.Font]) = (0x10, 0x11, 0x12);
        if (kind == GdiKind.MemoryDc)
        {
            dc.Selected[GdiKind.Bitmap] = 0x13;
        }
        return (HDC__*)NewGdi(dc);
    }

    private static GdiObject Live(void* h, GdiKind kind) =>
        gdiObjects.TryGetValue((int)h, out var o) && o.Kind == kind ? o : null;

    private static GdiObject Dc(HDC__* hdc) =>
        gdiObjects.TryGetValue((int)hdc, out var o) && o.Kind <= GdiKind.WindowDc ? o : null;

    private static uint PenColor(GdiObject dc) => gdiObjects[dc.Selected[GdiKind.Pen]].Color;

    private static int Log(string function, HDC__* hdc, int[] args, uint color, string text = null)
    {
        GdiLog.Add(new GdiCall(function, (int)hdc, args, color, text));
        return 1;
    }

    /// <summary>GetDC(null) is the screen's DC; a dead window gets none.</summary>
    internal static HDC__* GetDC(HWND__* hWnd) =>
        hWnd == null || LiveWindow(hWnd) != null ? NewDc(GdiKind.WindowDc, (int)hWnd) : null;

    internal static int ReleaseDC(HWND__* hWnd, HDC__* hDC) =>
        Live(hDC, GdiKind.WindowDc)?.Window == (int)hWnd && gdiObjects.Remove((int)hDC) ? 1 : 0;

    internal static HDC__* CreateCompatibleDC(HDC__* hdc) =>
        hdc == null || Dc(hdc) != null ? NewDc(GdiKind.MemoryDc, 0) : null;

    /// <summary>Deleting a memory DC lets go of the objects selected into it.</summary>
    internal static int DeleteDC(HDC__* hdc) => Live(hdc, GdiKind.MemoryDc) != null && gdiObjects.Remove((int)hdc) ? 1 : 0;

    /// <summary>96 DPI on both axes (LOGPIXELSX 88, LOGPIXELSY 90); 0 for another index or a dead DC.</summary>
    internal static int GetDeviceCaps(HDC__* hdc, int index) => Dc(hdc) != null && index is 88 or 90 ? 96 : 0;

    internal static HBITMAP__* CreateCompatibleBitmap(HDC__* hdc, int cx, int cy) =>
        Dc(hdc) != null ? (HBITMAP__*)NewGdi(new GdiObject { Kind = GdiKind.Bitmap }) : null;

    internal static HFONT__* CreateFontIndirectA(tagLOGFONTA* lplf) =>
        lplf != null ? (HFONT__*)NewGdi(new GdiObject { Kind = GdiKind.Font }) : null;

    internal static HPEN__* CreatePen(int iStyle, int cWidth, uint color) => (HPEN__*)NewGdi(new GdiObject { Kind = GdiKind.Pen, Color = color });

    internal static HBRUSH__* CreateSolidBrush(uint color) => (HBRUSH__*)NewGdi(new GdiObject { Kind = GdiKind.Brush, Color = color });

    /// <summary>Refuses (0) a dead handle, a DC, and an object still selected into a live DC; a stock object stays.</summary>
    internal static int DeleteObject(void* ho)
    {
        if (!gdiObjects.TryGetValue((int)ho, out var o) || o.Kind <= GdiKind.WindowDc)
        {
            return 0;
        }
        if (o.Stock)
        {
            return 1;
        }
        foreach (var dc in gdiObjects.Values)
        {
            if (dc.Selected.TryGetValue(o.Kind, out int s) && s == (int)ho)
            {
                return 0;
            }
        }
        return gdiObjects.Remove((int)ho) ? 1 : 0;
    }

    /// <summary>Returns the object of the same kind selected before (null if none: a bitmap in a window DC), or null on a dead handle.</summary>
    internal static void* SelectObject(HDC__* hdc, void* h)
    {
        var dc = Dc(hdc);
        if (dc == null || !gdiObjects.TryGetValue((int)h, out var o) || o.Kind <= GdiKind.WindowDc)
        {
            return null;
        }
        dc.Selected.TryGetValue(o.Kind, out int old);
        dc.Selected[o.Kind] = (int)h;
        return (void*)old;
    }

    internal static uint SetBkColor(HDC__* hdc, uint color)
    {
        var dc = Dc(hdc);
        if (dc == null)
        {
            return 0xFFFFFFFF; // CLR_INVALID
        }
        (color, dc.BkColor) = (dc.BkColor, color);
        return color;
    }

    internal static uint SetTextColor(HDC__* hdc, uint color)
    {
        var dc = Dc(hdc);
        if (dc == null)
        {
            return 0xFFFFFFFF;
        }
        (color, dc.TextColor) = (dc.TextColor, color);
        return color;
    }

    internal static int FillRect(HDC__* hDC, tagRECT* lprc, HBRUSH__* hbr)
    {
        var brush = Live(hbr, GdiKind.Brush);
        return Dc(hDC) == null || brush == null ? 0 : Log("FillRect", hDC, [lprc->left, lprc->top, lprc->right, lprc->bottom], brush.Color);
    }

    /// <summary>The previous position goes to lppt when given.</summary>
    internal static int MoveToEx(HDC__* hdc, int x, int y, tagPOINT* lppt)
    {
        var dc = Dc(hdc);
        if (dc == null)
        {
            return 0;
        }
        if (lppt != null)
        {
            *lppt = new tagPOINT { x = dc.X, y = dc.Y };
        }
        (dc.X, dc.Y) = (x, y);
        return Log("MoveToEx", hdc, [x, y], PenColor(dc));
    }

    internal static int LineTo(HDC__* hdc, int x, int y)
    {
        var dc = Dc(hdc);
        if (dc == null)
        {
            return 0;
        }
        (dc.X, dc.Y) = (x, y);
        return Log("LineTo", hdc, [x, y], PenColor(dc));
    }

    internal static int Polyline(HDC__* hdc, tagPOINT* apt, int cpt)
    {
        var dc = Dc(hdc);
        if (dc == null || cpt < 2)
        {
            return 0;
        }
        var args = new int[2 * cpt];
        for (int i = 0; i < cpt; i++)
        {
            (args[2 * i], args[2 * i + 1]) = (apt[i].x, apt[i].y);
        }
        return Log("Polyline", hdc, args, PenColor(dc));
    }

    internal static int TextOutA(HDC__* hdc, int x, int y, sbyte* lpString, int c)
    {
        var dc = Dc(hdc);
        return dc == null ? 0 : Log("TextOutA", hdc, [x, y], dc.TextColor, System.Text.Encoding.Latin1.GetString((byte*)lpString, c));
    }

    internal static int BitBlt(HDC__* hdc, int x, int y, int cx, int cy, HDC__* hdcSrc, int x1, int y1, uint rop) =>
        Dc(hdc) == null || Dc(hdcSrc) == null ? 0 : Log("BitBlt", hdc, [x, y, cx, cy, (int)hdcSrc, x1, y1], rop);

    /// <summary>A fixed cell of 8 x 16 pixels per character.</summary>
    internal static int GetTextExtentPoint32A(HDC__* hdc, sbyte* lpString, int c, tagSIZE* psizl)
    {
        if (Dc(hdc) == null)
        {
            return 0;
        }
        *psizl = new tagSIZE { cx = 8 * c, cy = 16 };
        return 1;
    }
}
