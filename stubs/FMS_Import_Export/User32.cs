// Stand-in for the Win32 window manager (user32): a table of the host's windows, with their class
// names, client sizes, window longs and dialog results. No window procedure runs. Handles are small
// numbers shared with the GDI table (Gdi32.cs), so they fit the module's 32-bit fields.
using System.Collections.Generic;

internal unsafe partial class Module1
{
    private const uint ERROR_INVALID_WINDOW_HANDLE = 1400;

    private sealed class Window
    {
        public string Class;
        public int Width, Height;
        public int? DialogResult;
        public readonly Dictionary<int, int> Longs = new();
    }

    private static readonly Dictionary<int, Window> windows = new();
    private static readonly List<string> windowClasses = new();
    private static readonly Dictionary<int, int> sharedCursors = new();
    private static int lastHandle = 0x100;

    private static int NewHandle() => ++lastHandle;

    private static string Ansi(sbyte* s) =>
        System.Text.Encoding.Latin1.GetString(System.Runtime.InteropServices.MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)s));

    /// <summary>The window, or null with ERROR_INVALID_WINDOW_HANDLE.</summary>
    private static Window LiveWindow(HWND__* hWnd)
    {
        if (windows.TryGetValue((int)hWnd, out var w))
        {
            return w;
        }
        SetLastError(ERROR_INVALID_WINDOW_HANDLE);
        return null;
    }

    /// <summary>The host's window. The style and extended style are kept as window longs -16 and -20.</summary>
    internal static HWND__* CreateWindowExA(uint dwExStyle, sbyte* lpClassName, sbyte* lpWindowName, uint dwStyle, int X, int Y, int nWidth, int nHeight, HWND__* hWndParent, void* hMenu, HINSTANCE__* hInstance, void* lpParam)
    {
        var w = new Window { Class = Ansi(lpClassName), Width = nWidth, Height = nHeight };
        w.Longs[-16] = (int)dwStyle;
        w.Longs[-20] = (int)dwExStyle;
        w.Longs[-8] = (int)hWndParent;
        if (!windowClasses.Contains(w.Class))
        {
            windowClasses.Add(w.Class);
        }
        int h = NewHandle();
        windows[h] = w;
        return (HWND__*)h;
    }

    internal static int DestroyWindow(HWND__* hWnd) => LiveWindow(hWnd) != null && windows.Remove((int)hWnd) ? 1 : 0;

    internal static int GetClientRect(HWND__* hWnd, tagRECT* lpRect)
    {
        var w = LiveWindow(hWnd);
        if (w == null)
        {
            return 0;
        }
        *lpRect = new tagRECT { right = w.Width, bottom = w.Height };
        return 1;
    }

    internal static int GetWindowLongA(HWND__* hWnd, int nIndex) => LiveWindow(hWnd)?.Longs.GetValueOrDefault(nIndex) ?? 0;

    /// <summary>Returns the previous value; 0 for a dead window.</summary>
    internal static int SetWindowLongA(HWND__* hWnd, int nIndex, int dwNewLong)
    {
        var w = LiveWindow(hWnd);
        if (w == null)
        {
            return 0;
        }
        int old = w.Longs.GetValueOrDefault(nIndex);
        w.Longs[nIndex] = dwNewLong;
        return old;
    }

    internal static int EndDialog(HWND__* hDlg, int nResult)
    {
        var w = LiveWindow(hDlg);
        if (w == null)
        {
            return 0;
        }
        w.DialogResult = nResult;
        return 1;
    }

    /// <summary>The result EndDialog recorded for a live window, or null if it was not ended.</summary>
    internal static int? EndDialogResult(HWND__* hDlg) => LiveWindow(hDlg)?.DialogResult;

    /// <summary>Copies at most nMaxCount - 1 characters and a NUL; returns the characters copied.</summary>
    internal static int GetClassNameA(HWND__* hWnd, sbyte* lpClassName, int nMaxCount)
    {
        var w = LiveWindow(hWnd);
        if (w == null || nMaxCount <= 0)
        {
            return 0;
        }
        int n = System.Math.Min(w.Class.Length, nMaxCount - 1);
        fixed (char* c = w.Class)
        {
            n = System.Text.Encoding.Latin1.GetBytes(c, n, (byte*)lpClassName, n);
        }
        lpClassName[n] = 0;
        return n;
    }

    /// <summary>
    /// Classes are known from the windows created with them; the answer is the class atom
    /// (0xC000 and up). The structure is not filled.
    /// </summary>
    internal static int GetClassInfoExA(HINSTANCE__* hInstance, sbyte* lpszClass, tagWNDCLASSEXA* lpwcx)
    {
        int i = windowClasses.IndexOf(Ansi(lpszClass));
        if (i < 0)
        {
            SetLastError(1411); // ERROR_CLASS_DOES_NOT_EXIST
            return 0;
        }
        return 0xC000 + i;
    }

    /// <summary>Only the system cursors (a null instance and an IDC_ id) exist, each with one shared handle.</summary>
    internal static HICON__* LoadCursorA(HINSTANCE__* hInstance, sbyte* lpCursorName)
    {
        int id = (int)lpCursorName;
        if (hInstance != null)
        {
            SetLastError(1813); // ERROR_RESOURCE_TYPE_NOT_FOUND: the module carries no resources
            return null;
        }
        if (id is not (>= 32512 and <= 32516 or >= 32640 and <= 32651 and not 32647))
        {
            SetLastError(1814); // ERROR_RESOURCE_NAME_NOT_FOUND
            return null;
        }
        if (!sharedCursors.TryGetValue(id, out int h))
        {
            sharedCursors[id] = h = NewHandle();
        }
        return (HICON__*)h;
    }

    /// <summary>The module carries no resources.</summary>
    internal static HRSRC__* FindResourceA(HINSTANCE__* hModule, sbyte* lpName, sbyte* lpType)
    {
        SetLastError(1813); // ERROR_RESOURCE_TYPE_NOT_FOUND
        return null;
    }

    /// <summary>No window procedure runs, so every message answers 0 (a dead window also sets the last error).</summary>
    internal static int SendMessageA(HWND__* hWnd, uint Msg, uint wParam, int lParam)
    {
        _ = LiveWindow(hWnd);
        return 0;
    }

    internal static int CallWindowProcA(int lpPrevWndFunc, HWND__* hWnd, uint Msg, uint wParam, int lParam) => 0;

    internal static int CopyRect(tagRECT* lprcDst, tagRECT* lprcSrc)
    {
        if (lprcDst == null || lprcSrc == null)
        {
            return 0;
        }
        *lprcDst = *lprcSrc;
        return 1;
    }

    /// <summary>a * b / c in 64 bits, rounded half away from zero; -1 on a zero divisor or overflow.</summary>
    internal static int MulDiv(int nNumber, int nNumerator, int nDenominator)
    {
        if (nDenominator == 0)
        {
            return -1;
        }
        long p = (long)nNumber * nNumerator;
        long d = System.Math.Abs((long)nDenominator);
        long q = (System.Math.Abs(p) + d / 2) / d;
        if ((p < 0) != (nDenominator < 0))
        {
            q = -q;
        }
        return q is < int.MinValue or > int.MaxValue ? -1 : (int)q;
    }
}
