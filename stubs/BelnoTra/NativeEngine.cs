// Stand-in for the native telephony and speech engine (CTAPIEx) that BelnoTraCtl drives, and for
// the module function that opens the engine's speech configuration pages. The engine is a host
// program and is not rebuilt: no window is shown; the page asked for is recorded instead.

internal struct CTAPIEx { }

internal unsafe partial class Module1
{
    /// <summary>
    /// The configuration page last shown: 1 text-to-speech, 2 speech recognition, 0 before any.
    /// </summary>
    internal static int ShownPropertyPage;

    /// <summary>
    /// Shows page 1 (text-to-speech) or 2 (speech recognition) and returns S_OK; any other page
    /// is E_INVALIDARG. The engine pointer is never dereferenced.
    /// </summary>
    internal static int ShowNativePropertyPage(CTAPIEx* pTapi, int flag)
    {
        if (flag is not 1 and not 2)
        {
            return -2147024809;
        }
        ShownPropertyPage = flag;
        return 0;
    }
}
