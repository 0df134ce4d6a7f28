// Stand-in for the C runtime heap (malloc, calloc, _recalloc, free, operator delete) and the
// Win32 last-error slot. The module was built for 32 bits and keeps pointers in int fields, so
// every block comes from one region reserved low in the address space, where addresses fit in
// 31 bits. Each block carries an 8-byte header: its capacity, then the size asked for.
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    private const int HeapSize = 256 << 20;
    private static readonly object heapLock = new();
    private static readonly Dictionary<int, Stack<nint>> freeBlocks = new();
    private static readonly nint heapEnd;
    private static nint heapTop = ReserveLowRegion(out heapEnd);
    [System.ThreadStatic] private static uint lastError;

    [DllImport("libc", SetLastError = true)]
    private static extern nint mmap(nint addr, nuint length, int prot, int flags, int fd, nint offset);

    private static nint ReserveLowRegion(out nint end)
    {
        // PROT_READ | PROT_WRITE; MAP_PRIVATE | MAP_ANONYMOUS | MAP_FIXED_NOREPLACE (same on x86-64 and Arm64).
        for (nint hint = 0x10000000; hint + HeapSize < 0x7FFF0000; hint += 0x08000000)
        {
            nint p = mmap(hint, HeapSize, 3, 0x22 | 0x100000, -1, 0);
            if (p == hint)
            {
                end = p + HeapSize;
                return p;
            }
        }
        throw new System.OutOfMemoryException("no free address range below 2 GB for the 32-bit heap");
    }

    internal static uint GetLastError() => lastError;
    internal static void SetLastError(uint dwErrCode) => lastError = dwErrCode;

    internal static void* malloc(uint size)
    {
        if (size > HeapSize)
        {
            return null;
        }
        int capacity = (int)((System.Math.Max(size, 1u) + 15u) & ~15u);
        lock (heapLock)
        {
            nint block;
            if (freeBlocks.TryGetValue(capacity, out var list) && list.Count > 0)
            {
                block = list.Pop();
            }
            else if (heapTop + 8 + capacity <= heapEnd)
            {
                block = heapTop;
                heapTop += 8 + capacity;
            }
            else
            {
                return null;
            }
            *(int*)block = capacity;
            *(int*)(block + 4) = (int)size;
            return (void*)(block + 8);
        }
    }

    internal static void* calloc(uint num, uint size)
    {
        ulong total = (ulong)num * size;
        if (total > uint.MaxValue)
        {
            return null;
        }
        void* p = malloc((uint)total);
        if (p != null)
        {
            NativeMemory.Clear(p, (nuint)total);
        }
        return p;
    }

    /// <summary>Resizes a block; the old contents are kept and any bytes added are zeroed.</summary>
    internal static void* _recalloc(void* memblock, uint num, uint size)
    {
        void* p = calloc(num, size);
        if (p != null && memblock != null)
        {
            uint total = num * size, old = *(uint*)((byte*)memblock - 4);
            System.Buffer.MemoryCopy(memblock, p, total, System.Math.Min(old, total));
            free(memblock);
        }
        return p;
    }

    internal static void free(void* memblock)
    {
        if (memblock == null)
        {
            return;
        }
        nint block = (nint)memblock - 8;
        lock (heapLock)
        {
            int capacity = *(int*)block;
            if (!freeBlocks.TryGetValue(capacity, out var list))
            {
                freeBlocks[capacity] = list = new Stack<nint>();
            }
            list.Push(block);
        }
    }

    internal static void delete(void* p) => free(p);
    internal static void delete(int p) => free((void*)p);
}
