// Stand-in for the Windows SDK, COM, ATL and WTL type declarations that the module was compiled
// against. Only what the module names: handles and COM interfaces are opaque, and the ATL objects
// that the module reaches through raw offsets get the 32-bit sizes those offsets imply.
using System.Runtime.InteropServices;

/// <summary>
/// Most types are empty, so the module can only hold pointers to them; a StructLayout Size gives
/// the byte count of the types whose fields the module reaches by offset, with nothing inside them
/// to read.
/// </summary>
internal struct HWND__ { }
internal struct HDC__ { }
internal struct HINSTANCE__ { }
internal struct HICON__ { }
internal struct HRSRC__ { }
internal struct HKEY__ { }
internal struct HPEN__ { }
internal struct HFONT__ { }
internal struct HBITMAP__ { }
internal struct HBRUSH__ { }
internal struct tagRECT { public int left; public int top; public int right; public int bottom; }
internal struct tagSIZE { public int cx; public int cy; }
internal struct tagPOINT { public int x; public int y; }
/// <summary>
/// Empty here, unlike the Windows LOGFONTA, which carries the font's height, weight, face name and
/// other fields.
/// </summary>
internal struct tagLOGFONTA { }
internal struct tagWNDCLASSEXA { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct tagVARIANT { }
internal struct tagDISPID { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct _GUID { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct _RTL_CRITICAL_SECTION { }
/// <summary>
/// Only message, wParam and lParam, unlike the Windows MSG, which starts with hwnd and ends with
/// time and pt, so message sits at +0 here rather than +4.
/// </summary>
internal struct tagMSG { public uint message; public uint wParam; public int lParam; }
internal struct IUnknown { }
internal struct IDispatch { }
internal struct IAdviseSink { }
internal struct IAxWinAmbientDispatch { }
internal struct IAxWinAmbientDispatchEx { }
internal struct IAxWinHostWindow { }
internal struct IAxWinHostWindowLic { }
internal struct IClassFactory2 { }
internal struct IConnectionPoint { }
internal struct IConnectionPointContainer { }
internal struct IDispatchImplBase { }
internal struct IDocHostUIHandler { }
internal struct IDocHostUIHandlerDispatch { }
internal struct IDocHostUIHandlerDispatch2 { }
internal struct IEnumUnknown { }
internal struct IFont { }
internal struct IFontDisp { }
internal struct IObjectWithSite { }
internal struct IOleClientSite { }
internal struct IOleCommandTarget { }
internal struct IOleContainer { }
internal struct IOleControl { }
internal struct IOleControlSite { }
internal struct IOleInPlaceActiveObject { }
internal struct IOleInPlaceObjectWindowless { }
internal struct IOleInPlaceSite { }
internal struct IOleInPlaceSiteEx { }
internal struct IOleInPlaceSiteWindowless { }
internal struct IOleObject { }
internal struct IParseDisplayName { }
internal struct IPersistStream { }
internal struct IPersistStreamInit { }
internal struct IServiceProvider { }
internal struct IStorage { }
internal struct IStream { }
internal struct ITypeInfo { }
internal struct ITypeInfo2 { }
internal struct IViewObjectEx { }
internal unsafe struct Cache { public void* m_pHead; }

namespace ATL
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CAtlException { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct CComCriticalSection { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CComBSTR { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct CComVariant { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CHandle { }
    internal struct CAtlReleaseManagedClassFactories { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct CRegKey { }
    internal struct CComTypeInfoHolder { [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct stringdispid { } }
    [StructLayout(LayoutKind.Sequential, Size = 28)] internal struct CComSafeDeleteCriticalSection { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct CAtlBaseModule { }
    internal struct CAtlWinModule { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct _AtlCreateWndData { }
    internal struct _ATL_WIN_MODULE70 { }
    [StructLayout(LayoutKind.Sequential, Size = 28)] internal struct CComAutoDeleteCriticalSection { }
    [StructLayout(LayoutKind.Sequential, Size = 13)] internal struct _stdcallthunk { }
    internal unsafe struct CDynamicStdCallThunk { public _stdcallthunk* pThunk; }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct CWndProcThunk { }
    internal struct CMessageMap { public CDynamicStdCallThunk thunk; }
    internal unsafe struct CAxHostWindow { public HWND__* m_hWnd; public int m_dwState; public int origWndProc; }
    internal unsafe struct CAtlSafeAllocBufferList { public void* m_pHead; }
    internal unsafe struct CWindowImplRoot { public HWND__* m_hWnd; public CDynamicStdCallThunk thunk; public tagMSG* m_pCurrentMsg; public int m_pfnSuperWindowProc; }
    internal struct CWindow { }
    internal struct CControlWinTraits { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CComQIThunk { }
    [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct CComCriticalSectionHolder { }
    /// <summary>
    /// CW2AEX&lt;128&gt; as compiled for 32 bits: the string pointer in the 4 bytes at +0 and the
    /// inline buffer right behind it at +4, so m_psz is that 32-bit slot.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 132)]
    internal unsafe struct CW2A
    {
        private int psz;
        public sbyte* m_psz { get => (sbyte*)psz; set => psz = (int)value; }
    }
    internal struct CAtlString { }
    internal unsafe struct CComPtr<T> where T : unmanaged { public T* p; }
    internal struct CComPtrBase<T> { }
    internal unsafe struct CComQIPtr<T> where T : unmanaged { public T* p; }
    internal struct CComQIThunk_unique_ptr<T> { }
    internal struct _NoAddRefReleaseOnCComPtr<T> { }
    internal struct CComContainedObject<T> { }
    internal struct CComAggObject<T> { }
    internal unsafe struct CAtlArray<T> where T : unmanaged { public T* m_pData; public int m_nElements; public int m_nMaxElements; }
    internal struct CFixedStringT<T> { }
    internal unsafe struct CThunk<T> { public void* m_pfnACF; }
    internal struct CAxDialogImpl<T> { }
    internal struct CElementTraits<T> { }
    internal unsafe struct CWindowImplBaseT<TBase, TWinTraits> { public HWND__* m_hWnd; public CDynamicStdCallThunk thunk; public tagMSG* m_pCurrentMsg; public int m_pfnSuperWindowProc; }
    internal struct CWindowImpl<T, TBase, TWinTraits> { public CDynamicStdCallThunk thunk; }
    internal unsafe struct DynamicCAtlMap<K, V, KTraits, VTraits> { public void* m_pHead; }
    internal struct bl { }
    [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct cl { }
    internal struct dq { }
    internal struct dr { }
    internal struct ds { }
    internal struct dx { }
    internal struct dz { }
    internal struct ed { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ef { internal struct Wrapper { public ushort value; } }
    internal struct eu { }
    internal struct ew { }
    [StructLayout(LayoutKind.Sequential, Size = 132)] internal struct fe { }
    internal struct ff { }
    internal struct fh { }
    internal struct fr { }
    internal struct ft { }
    internal struct fv { }
    internal struct fx { }
    internal struct fy { }
    internal struct fz { }
    internal struct gb { }
    internal struct gd { }
    internal struct gf { }
    internal struct gg { }
    internal struct gi { }
    internal struct gk { }
    internal struct gl { }
    internal struct gm { }
    internal struct gq { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct gs { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct gt { }
    [StructLayout(LayoutKind.Sequential, Size = 28)] internal struct gu { }
    [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct gv { }
    internal struct gw { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct gx { }
    internal struct gz { }
    internal struct ha { }
    [StructLayout(LayoutKind.Sequential, Size = 20)] internal struct he { }
    [StructLayout(LayoutKind.Sequential, Size = 84)] internal struct hf { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct hi { }
    internal static class _ATL_SAFE_ALLOCA_IMPL
    {
        internal unsafe struct CAtlSafeAllocBufferManager
        {
            public CAtlSafeAllocBufferNode* m_pHead;
            internal unsafe struct CAtlSafeAllocBufferNode { public CAtlSafeAllocBufferNode* m_pNext; }
        }
        internal struct dv { internal struct CAtlSafeAllocBufferNode { } }
    }
}

namespace WTL
{
    internal unsafe struct CDC { public HDC__* m_hDC; }
    internal unsafe struct CBitmapHandle { public HBITMAP__* m_hBitmap; }
    internal struct CRect { public int left; public int top; public int right; public int bottom; }
    internal struct ou { }
    internal struct ov { }
    internal struct oz { }
    internal struct pa { }
    internal struct pb { }
    internal struct pc { }
}
