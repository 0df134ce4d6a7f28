// PENDING: placeholder bodies, to be replaced.
internal unsafe partial class Module1
{
    internal static sbyte* CharNextA(sbyte* lpsz) => throw new System.NotImplementedException();
    internal static void DeleteCriticalSection(_RTL_CRITICAL_SECTION* cs) => throw new System.NotImplementedException();
    internal static void EnterCriticalSection(_RTL_CRITICAL_SECTION* cs) => throw new System.NotImplementedException();
    internal static int FlushInstructionCache(void* hProcess, void* lpBaseAddress, uint dwSize) => throw new System.NotImplementedException();
    internal static void* GetCurrentProcess() => throw new System.NotImplementedException();
    internal static int InitializeCriticalSectionAndSpinCount(_RTL_CRITICAL_SECTION* cs, uint dwSpinCount) => throw new System.NotImplementedException();
    internal static int InterlockedIncrement(int* Addend) => throw new System.NotImplementedException();
    internal static void LeaveCriticalSection(_RTL_CRITICAL_SECTION* cs) => throw new System.NotImplementedException();
    internal static int OleTranslateColor(uint clr, int hpal, uint* lpcolorref) => throw new System.NotImplementedException();
    internal static void RaiseException(uint dwExceptionCode, uint dwExceptionFlags, uint nNumberOfArguments, int lpArguments) => throw new System.NotImplementedException();
    internal static char* SysAllocString(char* psz) => throw new System.NotImplementedException();
    internal static char* SysAllocStringByteLen(int psz, uint len) => throw new System.NotImplementedException();
    internal static char* SysAllocStringLen(int strIn, uint ui) => throw new System.NotImplementedException();
    internal static void SysFreeString(int bstrString) => throw new System.NotImplementedException();
    internal static void SysFreeString(uint bstrString) => throw new System.NotImplementedException();
    internal static uint SysStringByteLen(uint bstr) => throw new System.NotImplementedException();
    internal static uint SysStringLen(int pbstr) => throw new System.NotImplementedException();
    internal static int VariantClear(tagVARIANT* pvarg) => throw new System.NotImplementedException();
    internal static int VariantCopy(tagVARIANT* pvargDest, tagVARIANT* pvargSrc) => throw new System.NotImplementedException();
    internal static int WideCharToMultiByte(uint CodePage, uint dwFlags, char* lpWideCharStr, int cchWideChar, sbyte* lpMultiByteStr, int cbMultiByte, sbyte* lpDefaultChar, int* lpUsedDefaultChar) => throw new System.NotImplementedException();
    internal static int _atexit_m(delegate*<void> func) => throw new System.NotImplementedException();
    internal static int lstrlenA(sbyte* lpString) => throw new System.NotImplementedException();
    internal static int lstrlenW(char* lpString) => throw new System.NotImplementedException();
    internal static int memcpy_s(void* dest, uint destSize, void* src, uint count) => throw new System.NotImplementedException();
    internal static int strncpy_s(sbyte* dest, uint destSize, sbyte* src, uint count) => throw new System.NotImplementedException();
    internal static uint td;
    internal static int aky;
    internal static void ape(int hr) => throw new System.NotImplementedException();
    internal static void ard() => throw new System.NotImplementedException();
    internal static void aum() => throw new System.NotImplementedException();
    internal static void aux(ATL._ATL_WIN_MODULE70* pWinModule, ATL._AtlCreateWndData* pData, void* pObject) => throw new System.NotImplementedException();
    internal static void* auy(ATL._ATL_WIN_MODULE70* pWinModule) => throw new System.NotImplementedException();
    internal static void ayn(ATL.CAxHostWindow* b) => throw new System.NotImplementedException();
    internal static void ayt(ATL.CAxHostWindow* b) => throw new System.NotImplementedException();
    internal static void bjg(ATL.CWindowImplBaseT<ATL.CWindow, ATL.CControlWinTraits>* b) => throw new System.NotImplementedException();
    internal static void bzz(uint pThunk) => throw new System.NotImplementedException();
    internal static void bzz(void* pThunk) => throw new System.NotImplementedException();
    internal static void* caa() => throw new System.NotImplementedException();
}
