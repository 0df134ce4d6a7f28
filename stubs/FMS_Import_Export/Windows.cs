// PENDING: placeholder bodies, to be replaced.
internal unsafe partial class Module1
{
    internal static int BitBlt(HDC__* hdc, int x, int y, int cx, int cy, HDC__* hdcSrc, int x1, int y1, uint rop) => throw new System.NotImplementedException();
    internal static int CallWindowProcA(int lpPrevWndFunc, HWND__* hWnd, uint Msg, uint wParam, int lParam) => throw new System.NotImplementedException();
    internal static int CopyRect(tagRECT* lprcDst, tagRECT* lprcSrc) => throw new System.NotImplementedException();
    internal static HBITMAP__* CreateCompatibleBitmap(HDC__* hdc, int cx, int cy) => throw new System.NotImplementedException();
    internal static HDC__* CreateCompatibleDC(HDC__* hdc) => throw new System.NotImplementedException();
    internal static HFONT__* CreateFontIndirectA(tagLOGFONTA* lplf) => throw new System.NotImplementedException();
    internal static HPEN__* CreatePen(int iStyle, int cWidth, uint color) => throw new System.NotImplementedException();
    internal static HBRUSH__* CreateSolidBrush(uint color) => throw new System.NotImplementedException();
    internal static int DeleteDC(HDC__* hdc) => throw new System.NotImplementedException();
    internal static int DeleteObject(void* ho) => throw new System.NotImplementedException();
    internal static int DestroyWindow(HWND__* hWnd) => throw new System.NotImplementedException();
    internal static int EndDialog(HWND__* hDlg, int nResult) => throw new System.NotImplementedException();
    internal static int FillRect(HDC__* hDC, tagRECT* lprc, HBRUSH__* hbr) => throw new System.NotImplementedException();
    internal static HRSRC__* FindResourceA(HINSTANCE__* hModule, sbyte* lpName, sbyte* lpType) => throw new System.NotImplementedException();
    internal static int GetClassInfoExA(HINSTANCE__* hInstance, sbyte* lpszClass, tagWNDCLASSEXA* lpwcx) => throw new System.NotImplementedException();
    internal static int GetClassNameA(HWND__* hWnd, sbyte* lpClassName, int nMaxCount) => throw new System.NotImplementedException();
    internal static HDC__* GetDC(HWND__* hWnd) => throw new System.NotImplementedException();
    internal static int GetDeviceCaps(HDC__* hdc, int index) => throw new System.NotImplementedException();
    internal static int GetTextExtentPoint32A(HDC__* hdc, sbyte* lpString, int c, tagSIZE* psizl) => throw new System.NotImplementedException();
    internal static int GetWindowLongA(HWND__* hWnd, int nIndex) => throw new System.NotImplementedException();
    internal static int LineTo(HDC__* hdc, int x, int y) => throw new System.NotImplementedException();
    internal static HICON__* LoadCursorA(HINSTANCE__* hInstance, sbyte* lpCursorName) => throw new System.NotImplementedException();
    internal static int MoveToEx(HDC__* hdc, int x, int y, tagPOINT* lppt) => throw new System.NotImplementedException();
    internal static int MulDiv(int nNumber, int nNumerator, int nDenominator) => throw new System.NotImplementedException();
    internal static int Polyline(HDC__* hdc, tagPOINT* apt, int cpt) => throw new System.NotImplementedException();
    internal static int ReleaseDC(HWND__* hWnd, HDC__* hDC) => throw new System.NotImplementedException();
    internal static void* SelectObject(HDC__* hdc, void* h) => throw new System.NotImplementedException();
    internal static int SendMessageA(HWND__* hWnd, uint Msg, uint wParam, int lParam) => throw new System.NotImplementedException();
    internal static uint SetBkColor(HDC__* hdc, uint color) => throw new System.NotImplementedException();
    internal static uint SetTextColor(HDC__* hdc, uint color) => throw new System.NotImplementedException();
    internal static int SetWindowLongA(HWND__* hWnd, int nIndex, int dwNewLong) => throw new System.NotImplementedException();
    internal static int TextOutA(HDC__* hdc, int x, int y, sbyte* lpString, int c) => throw new System.NotImplementedException();
}
