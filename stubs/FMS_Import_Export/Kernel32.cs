// Stand-in for the kernel32 and C runtime functions the module calls besides the heap: critical
// sections, string lengths, the secure copies with their errno results, the UTF-16 to code-page
// conversion, the managed atexit list, and the thunk-related process calls.
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

internal unsafe partial class Module1
{
    private static readonly Dictionary<nint, object> criticalSections = new();
    private static readonly Stack<nint> atexitCalls = new();

    /// <summary>Each initialised section is a Monitor, found by the section's address.</summary>
    internal static int InitializeCriticalSectionAndSpinCount(_RTL_CRITICAL_SECTION* cs, uint dwSpinCount)
    {
        lock (criticalSections)
        {
            criticalSections[(nint)cs] = new object();
        }
        return 1;
    }

    private static object CriticalSectionLock(_RTL_CRITICAL_SECTION* cs)
    {
        lock (criticalSections)
        {
            return criticalSections[(nint)cs];
        }
    }

    internal static void EnterCriticalSection(_RTL_CRITICAL_SECTION* cs) => Monitor.Enter(CriticalSectionLock(cs));
    internal static void LeaveCriticalSection(_RTL_CRITICAL_SECTION* cs) => Monitor.Exit(CriticalSectionLock(cs));

    internal static void DeleteCriticalSection(_RTL_CRITICAL_SECTION* cs)
    {
        lock (criticalSections)
        {
            criticalSections.Remove((nint)cs);
        }
    }

    internal static int InterlockedIncrement(int* Addend) => Interlocked.Increment(ref *Addend);

    /// <summary>The pseudo-handle -1, as the real call returns.</summary>
    internal static void* GetCurrentProcess() => (void*)-1;

    /// <summary>x86-64 keeps its instruction cache coherent with stores, so there is nothing to flush.</summary>
    internal static int FlushInstructionCache(void* hProcess, void* lpBaseAddress, uint dwSize) => 1;

    internal static void RaiseException(uint dwExceptionCode, uint dwExceptionFlags, uint nNumberOfArguments, int lpArguments) =>
        throw new SEHException($"exception 0x{dwExceptionCode:X8}") { HResult = (int)dwExceptionCode };

    internal static int lstrlenA(sbyte* lpString)
    {
        int n = 0;
        if (lpString != null)
        {
            while (lpString[n] != 0)
            {
                n++;
            }
        }
        return n;
    }

    internal static int lstrlenW(char* lpString)
    {
        int n = 0;
        if (lpString != null)
        {
            while (lpString[n] != 0)
            {
                n++;
            }
        }
        return n;
    }

    /// <summary>Steps over one whole character of the ANSI code page (UTF-8 here); stays on the terminator.</summary>
    internal static sbyte* CharNextA(sbyte* lpsz)
    {
        if (*lpsz != 0)
        {
            do
            {
                lpsz++;
            }
            while ((*(byte*)lpsz & 0xC0) == 0x80);
        }
        return lpsz;
    }

    /// <summary>0, or EINVAL (22) for a null pointer, or ERANGE (34) when count exceeds destSize; dest is zeroed on error.</summary>
    internal static int memcpy_s(void* dest, uint destSize, void* src, uint count)
    {
        if (count == 0)
        {
            return 0;
        }
        if (dest == null)
        {
            return 22;
        }
        if (src == null || destSize < count)
        {
            NativeMemory.Clear(dest, destSize);
            return src == null ? 22 : 34;
        }
        System.Buffer.MemoryCopy(src, dest, destSize, count);
        return 0;
    }

    /// <summary>
    /// Copies at most count characters and always terminates. With count _TRUNCATE (all bits set)
    /// a source too long is cut to fit and 80 (STRUNCATE) returned; otherwise a copy that does not
    /// fit empties dest and gives 34 (ERANGE). A null dest or source, or a zero size, gives 22 (EINVAL).
    /// </summary>
    internal static int strncpy_s(sbyte* dest, uint destSize, sbyte* src, uint count)
    {
        if (count == 0 && dest == null && destSize == 0)
        {
            return 0;
        }
        if (dest == null || destSize == 0)
        {
            return 22;
        }
        if (count == 0 || src == null)
        {
            *dest = 0;
            return src == null && count != 0 ? 22 : 0;
        }
        sbyte* p = dest;
        uint available = destSize;
        if (count == uint.MaxValue)
        {
            while ((*p++ = *src++) != 0 && --available > 0)
            {
            }
        }
        else
        {
            while ((*p++ = *src++) != 0 && --available > 0 && --count > 0)
            {
            }
            if (count == 0)
            {
                *p = 0;
            }
        }
        if (available == 0)
        {
            if (count == uint.MaxValue)
            {
                dest[destSize - 1] = 0;
                return 80;
            }
            *dest = 0;
            return 34;
        }
        return 0;
    }

    /// <summary>
    /// Converts cchWideChar UTF-16 units (-1: up to and including the terminator) to the code page;
    /// the ANSI code pages (0, 3) are UTF-8 here. cbMultiByte 0 asks for the size needed; an output
    /// too small gives 0 with last error 122 (ERROR_INSUFFICIENT_BUFFER).
    /// </summary>
    internal static int WideCharToMultiByte(uint CodePage, uint dwFlags, char* lpWideCharStr, int cchWideChar, sbyte* lpMultiByteStr, int cbMultiByte, sbyte* lpDefaultChar, int* lpUsedDefaultChar)
    {
        Encoding encoding = CodePage is 0 or 3 ? Encoding.UTF8 : Encoding.GetEncoding((int)CodePage);
        if (cchWideChar == -1)
        {
            cchWideChar = lstrlenW(lpWideCharStr) + 1;
        }
        int needed = encoding.GetByteCount(lpWideCharStr, cchWideChar);
        if (cbMultiByte == 0)
        {
            return needed;
        }
        if (cbMultiByte < needed)
        {
            SetLastError(122);
            return 0;
        }
        return encoding.GetBytes(lpWideCharStr, cchWideChar, (byte*)lpMultiByteStr, cbMultiByte);
    }

    /// <summary>Registers func to run at process exit; the last registered runs first.</summary>
    internal static int _atexit_m(delegate*<void> func)
    {
        lock (atexitCalls)
        {
            if (atexitCalls.Count == 0)
            {
                System.AppDomain.CurrentDomain.ProcessExit += (_, _) =>
                {
                    while (atexitCalls.TryPop(out nint call))
                    {
                        ((delegate*<void>)call)();
                    }
                };
            }
            atexitCalls.Push((nint)func);
        }
        return 0;
    }
}
