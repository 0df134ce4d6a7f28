// Stand-in for the ATL runtime functions the module was linked with but does not hold: AtlThrow,
// the std-call thunk allocator, the CWindowImplBaseT constructor, the window module's create-window
// data list, the module's atexit clean-ups, CAxHostWindow's release, and two module globals.
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>WM_ATLGETHOST: the id RegisterWindowMessage hands out first (0xC000 and up).</summary>
    internal static readonly uint td = 0xC000;

    /// <summary>Stands for DefWindowProcA's address; no heap block or thunk can have it.</summary>
    internal static readonly int aky = 0x1000;

    /// <summary>Per window module, the address of its first _AtlCreateWndData record (0: none).</summary>
    private static readonly Dictionary<nint, int> createWndLists = new();

    /// <summary>AtlThrow: throws hr as a COMException and never returns.</summary>
    internal static void ape(int hr) => throw new COMException(null, hr);

    /// <summary>Memory for one 13-byte _stdcallthunk; bzz frees it.</summary>
    internal static void* caa() => malloc(13);
    internal static void bzz(void* pThunk) => free(pThunk);
    internal static void bzz(uint pThunk) => free((void*)pThunk);

    internal static void bjg(ATL.CWindowImplBaseT<ATL.CWindow, ATL.CControlWinTraits>* __this)
    {
        __this->m_hWnd = null;
        __this->thunk.pThunk = null;
        __this->m_pCurrentMsg = null;
        __this->m_pfnSuperWindowProc = aky;
    }

    /// <summary>
    /// Fills the record (m_pThis at +0, the current thread at +4) and puts it first in the module's
    /// list, linked through m_pNext at +8.
    /// </summary>
    internal static void aux(ATL._ATL_WIN_MODULE70* pWinModule, ATL._AtlCreateWndData* pData, void* pObject)
    {
        int* record = (int*)pData;
        record[0] = (int)pObject;
        record[1] = System.Environment.CurrentManagedThreadId;
        lock (createWndLists)
        {
            record[2] = createWndLists.GetValueOrDefault((nint)pWinModule);
            createWndLists[(nint)pWinModule] = (int)record;
        }
    }

    /// <summary>Unlinks the current thread's latest record and returns its m_pThis; null if it has none.</summary>
    internal static void* auy(ATL._ATL_WIN_MODULE70* pWinModule)
    {
        lock (createWndLists)
        {
            int* previous = null;
            for (int* record = (int*)createWndLists.GetValueOrDefault((nint)pWinModule); record != null; record = (int*)record[2])
            {
                if (record[1] == System.Environment.CurrentManagedThreadId)
                {
                    if (previous == null)
                    {
                        createWndLists[(nint)pWinModule] = record[2];
                    }
                    else
                    {
                        previous[2] = record[2];
                    }
                    return (void*)record[0];
                }
                previous = record;
            }
        }
        return null;
    }

    /// <summary>At exit: the window modules let go of their create-window data.</summary>
    internal static void aum()
    {
        lock (createWndLists)
        {
            createWndLists.Clear();
        }
    }

    /// <summary>At exit: releases the managed class factories. No code registers one, so there are none.</summary>
    internal static void ard()
    {
    }

    /// <summary>CAxHostWindow's final release: lets go of the host window, through bcz.</summary>
    internal static void ayt(ATL.CAxHostWindow* __this)
    {
        if (__this->m_hWnd != null)
        {
            bcz(__this);
        }
    }

    internal static void ayn(ATL.CAxHostWindow* __this) => ayt(__this);
}
