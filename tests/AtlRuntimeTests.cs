/*
 * Checks the module's ATL runtime helpers as xUnit facts. Most helpers are looked up by name and
 * parameter types through Native.Fn and called as raw function pointers on objects from
 * Native.New. Results are read back through raw offsets into the 32-bit layouts declared in
 * Types.cs. A free is detected by allocating again at once: Freed and FreedBstr expect the heap to
 * hand back the just-freed block for a request of the same size. Lock tests start background
 * threads that block on a section, and a join that times out shows the section is held.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using ATL;
using Xunit;

// The ATL runtime helpers the module was compiled with.
public unsafe class AtlRuntimeTests
{
    /// <summary>
    /// The COM E_FAIL, 0x80004005, as a signed HRESULT.
    /// </summary>
    const int E_FAIL = -2147467259;
    /// <summary>
    /// Taken from the module itself, so expected failure codes are built with the module's own
    /// mapping; CheckedArithmeticAndErrorMapping checks that mapping against fixed values.
    /// </summary>
    static readonly delegate*<uint, int> Win32Hr = (delegate*<uint, int>)Native.Fn("HRESULT_FROM_WIN32", typeof(uint));
    /// <summary>
    /// Win32 codes 14, 87 and 534 are ERROR_OUTOFMEMORY, ERROR_INVALID_PARAMETER and
    /// ERROR_ARITHMETIC_OVERFLOW; mapped, 87 becomes 0x80070057.
    /// </summary>
    static readonly int EOutOfMemory = Win32Hr(14), EInvalidArg = Win32Hr(87), Overflow = Win32Hr(534);

    /// <summary>
    /// The action must throw a COMException; its HResult is returned so the failure code can be
    /// compared.
    /// </summary>
    static int Thrown(Action a) => Assert.Throws<COMException>(a).HResult;
    static sbyte* A(string s) => (sbyte*)Marshal.StringToHGlobalAnsi(s);
    /// <summary>
    /// The length comes from the BSTR's prefix through SysStringLen (bytes / 2), so embedded NULs
    /// are kept: a 4-character BSTR holding "a\0bc" reads back whole.
    /// </summary>
    static string Str(int bstr) => new string((char*)bstr, 0, (int)Module1.SysStringLen(bstr));
    /// <summary>
    /// The type tag from the first 2 bytes and the 32-bit value at +8, where a BSTR pointer or an
    /// error code is held.
    /// </summary>
    static (int, int) Var(CComVariant* v) => (*(short*)v, *(int*)((byte*)v + 8));

    /// <summary>A freed block is the one the next allocation of its size hands out.</summary>
    static bool Freed(void* p, uint size)
    {
        void* q = Module1.malloc(size);
        // Freeing the probe at once leaves the heap as it was, so the check allocates nothing.
        Module1.free(q);
        return q == p;
    }

    static bool FreedBstr(int bstr, int chars)
    {
        // The probe has the same block size as the string under test, 2 * chars + 6 bytes (14 for
        // 4 characters), so a freed string's block would be reused.
        char* q = Module1.SysAllocStringLen(0, (uint)chars);
        Module1.SysFreeString((int)q);
        return (int)q == bstr;
    }

    /// <summary>
    /// IsBackground keeps a thread that stays blocked from holding the process open; a short Join
    /// that fails shows the section is held, a long one that succeeds shows it was released.
    /// </summary>
    static Thread Waiter(void* cs)
    {
        var t = new Thread(() =>
        {
            Module1.EnterCriticalSection((_RTL_CRITICAL_SECTION*)cs);
            Module1.LeaveCriticalSection((_RTL_CRITICAL_SECTION*)cs);
        }) { IsBackground = true };
        t.Start();
        return t;
    }

    [Fact]
    public void BstrAndVariantCopies()
    {
        Type tb = typeof(CComBSTR*), tv = typeof(CComVariant*), tc = typeof(char*);
        // Overloads sharing one name are told apart by the parameter types passed to Native.Fn:
        // apj is taken with no argument, an int, a char* and a CComBSTR*.
        var apj0 = (delegate*<CComBSTR*, CComBSTR*>)Native.Fn("apj", tb);
        var apjN = (delegate*<CComBSTR*, int, CComBSTR*>)Native.Fn("apj", tb, typeof(int));
        var apjS = (delegate*<CComBSTR*, char*, CComBSTR*>)Native.Fn("apj", tb, tc);
        var apjC = (delegate*<CComBSTR*, CComBSTR*, CComBSTR*>)Native.Fn("apj", tb, tb);
        var apk = (delegate*<CComBSTR*, char*>)Native.Fn("apk", tb);
        var asp = (delegate*<CComBSTR*, char*, CComBSTR*>)Native.Fn("asp", tb, tc);
        var ast = (delegate*<CComBSTR*, char*, void>)Native.Fn("ast", tb, tc);
        var asu = (delegate*<CComBSTR*, char*>)Native.Fn("asu", tb);
        var auc = (delegate*<CComVariant*, char*, CComVariant*>)Native.Fn("auc", tv, tc);
        var aqt = (delegate*<CComVariant*, CComVariant*, CComVariant*>)Native.Fn("aqt", tv, tv);
        var aqu = (delegate*<CComVariant*, tagVARIANT*, int>)Native.Fn("aqu", tv, typeof(tagVARIANT*));
        var aqv = (delegate*<CComVariant*, tagVARIANT*, void>)Native.Fn("aqv", tv, typeof(tagVARIANT*));
        var aud = (delegate*<CComVariant*, int>)Native.Fn("aud", tv);
        var aue = (delegate*<CComVariant*, void>)Native.Fn("aue", tv);
        CComBSTR* a = Native.New<CComBSTR>(), b = Native.New<CComBSTR>(), none = Native.New<CComBSTR>();
        // A CComBSTR is read as its 4-byte BSTR pointer alone, so pa and pb reach that slot
        // directly.
        int* pa = (int*)a, pb = (int*)b;

        *pa = 1;
        // The slot starts at a nonzero value so the test shows apj0 sets it to null.
        apj0(a);
        Assert.Equal(0, *pa);
        // A length of 0 gives null, not an empty BSTR.
        apjN(a, 0);
        Assert.Equal(0, *pa);
        // Five characters, read back by SysStringLen from the prefix.
        apjN(a, 5);
        Assert.Equal(5u, Module1.SysStringLen(*pa));
        // A negative length surfaces as E_INVALIDARG in a COMException.
        Assert.Equal(EInvalidArg, Thrown(() => apjN(b, -1)));
        apjS(a, null);
        Assert.Equal(0, *pa);
        fixed (char* s = "a\0bc", x = "wxyz-wxyz")
        {
            // Copying from a char* stops at the first NUL, so only "a" is kept.
            apjS(a, s);
            Assert.Equal("a", Str(*pa));
            // Copies go by byte length, so the embedded null survives.
            *pb = (int)Module1.SysAllocStringLen(0, 4);
            new ReadOnlySpan<char>(s, 4).CopyTo(new Span<char>((char*)*pb, 4));
            apjC(a, b);
            // The copy is a new allocation, not b's pointer.
            Assert.NotEqual(*pb, *pa);
            Assert.Equal("a\0bc", Str(*pa));
            // apk returns a fresh copy of b's string, not b's own pointer.
            char* k = apk(b);
            Assert.NotEqual(*pb, (int)k);
            Assert.Equal("a\0bc", Str((int)k));
            // Copying from an empty CComBSTR leaves null, and apk of it is null too.
            apjC(a, none);
            Assert.Equal(0, *pa);
            Assert.True(apk(none) == null);

            // asp: self-assignment keeps the string; null frees it; otherwise a copy.
            *pa = (int)k;
            // k already sits in a, so asp must not free it; FreedBstr false shows the 14-byte
            // block is still live.
            asp(a, k);
            Assert.Equal((int)k, *pa);
            Assert.False(FreedBstr((int)k, 4));
            Assert.Equal("a\0bc", Str(*pa));
            // Assigning null frees k, so FreedBstr gets the same block back.
            asp(a, null);
            Assert.Equal(0, *pa);
            Assert.True(FreedBstr((int)k, 4));
            asp(a, x);
            Assert.Equal("wxyz-wxyz", Str(*pa));

            // ast attaches (freeing the old string unless it is the same); asu detaches.
            int old = *pa;
            // SysAllocString stops at the first NUL of s, so n is the 1-character "a".
            char* n = Module1.SysAllocString(s);
            ast(a, n);
            Assert.Equal((int)n, *pa);
            // The 9-character string a held is freed when n is attached.
            Assert.True(FreedBstr(old, 9));
            // Attaching the pointer a already holds keeps it alive.
            ast(a, n);
            Assert.False(FreedBstr((int)n, 1));
            // asu hands back the pointer and empties a without freeing it.
            Assert.Equal((int)n, (int)asu(a));
            Assert.Equal(0, *pa);

            CComVariant* v = Native.New<CComVariant>(), w = Native.New<CComVariant>();
            // auc stores a copy of x with type 8 (VT_BSTR).
            auc(v, x);
            int s1 = Var(v).Item2;
            Assert.Equal((8, s1), Var(v));
            Assert.Equal("wxyz-wxyz", Str(s1));
            // Null still gives VT_BSTR, now with a null string, and the earlier copy is freed.
            auc(v, null);
            Assert.Equal((8, 0), Var(v));
            Assert.True(FreedBstr(s1, 9));
            auc(v, x);

            // aqt resets the destination's type first, so the string it seemed to hold is not freed.
            int w1 = (int)Module1.SysAllocString(s);
            *(short*)w = 8;
            *(int*)((byte*)w + 8) = w1;
            aqt(w, v);
            Assert.False(FreedBstr(w1, 1));
            // w gets its own copy of v's string, not v's pointer.
            Assert.NotEqual(Var(v).Item2, Var(w).Item2);
            Assert.Equal("wxyz-wxyz", Str(Var(w).Item2));
            // aqu copies over a valid variant, releasing what it held.
            auc(w, s);
            int w2 = Var(w).Item2;
            // aqu returns 0 on success; w2 is the 1-character "a" that auc built from s.
            Assert.Equal(0, aqu(w, (tagVARIANT*)v));
            Assert.True(FreedBstr(w2, 1));
            Assert.Equal("wxyz-wxyz", Str(Var(w).Item2));

            // A source of no variant type: aqu returns the failure, aqv and aqt leave VT_ERROR with it and throw.
            int s2 = Var(v).Item2;
            *(short*)v = 15;
            // bad is whatever negative HRESULT aqu reports here; aqv, aqt, aud and aue must each
            // report the same code.
            int bad = aqu(w, (tagVARIANT*)v);
            Assert.True(bad < 0);
            Assert.Equal(bad, Thrown(() => aqv(w, (tagVARIANT*)v)));
            // (10, bad) is VT_ERROR carrying the failure code as its value.
            Assert.Equal((10, bad), Var(w));
            *(short*)w = 0;
            // aqt fails with the same code and again leaves w as VT_ERROR holding it.
            Assert.Equal(bad, Thrown(() => aqt(w, v)));
            Assert.Equal((10, bad), Var(w));
            // aud returns the failure for a variant of type 15, and aue throws it.
            Assert.Equal(bad, aud(v));
            Assert.Equal(bad, Thrown(() => aue(v)));
            *(short*)v = 8;
            // With the type back at VT_BSTR, aud succeeds, v becomes type 0 and its string s2 is
            // freed.
            Assert.Equal(0, aud(v));
            Assert.Equal(0, Var(v).Item1);
            Assert.True(FreedBstr(s2, 9));
        }
    }

    [Fact]
    public void CW2AConversionAndBuffers()
    {
        CW2A* c = Native.New<CW2A>();
        // The inline buffer begins after the 4-byte pointer slot.
        sbyte* inline = (sbyte*)c + 4;
        // 4 bytes are reserved per UTF-16 unit: 6 units fit the 128-byte inline buffer, 41 do not.
        foreach (string s in new[] { "Grüße", new string('ü', 40) })
        {
            fixed (char* p = s)
            {
                Module1.bio(c, p);
            }
            sbyte* r = Module1.biq(c);
            // "Grüße" has 5 units: (5 + 1) * 4 = 24 bytes fit in 128; 40 of ü need (40 + 1) * 4 =
            // 164 bytes and go to the heap.
            Assert.Equal((s.Length + 1) * 4 <= 128, r == inline);
            // The result is UTF-8, so each ü becomes two bytes.
            Assert.Equal(s, Marshal.PtrToStringUTF8((nint)r));
            Module1.bip(c);
            // bip frees only a heap buffer, sized (length + 1) * 4, and leaves the inline one
            // alone.
            Assert.Equal(r != inline, Freed(r, (uint)(s.Length + 1) * 4));
        }
        // A null source gives a null string, not an empty one.
        Module1.bio(c, null);
        Assert.True(Module1.biq(c) == null);

        // f stands for an 8-byte fixed buffer; pp is a 32-bit slot holding whichever buffer is
        // current.
        sbyte* f = (sbyte*)Module1.malloc(8);
        sbyte** pp = (sbyte**)Native.New<int>();
        *(int*)pp = (int)f;
        // 8 bytes fit f, so the slot keeps f.
        Module1.AllocBuffer(pp, 8, f, 8);
        Assert.Equal((int)f, *(int*)pp);
        // 20 bytes do not fit, so a heap block replaces f.
        Module1.AllocBuffer(pp, 20, f, 8);
        sbyte* h = (sbyte*)*(int*)pp;
        Assert.True(h != f);
        // A byte written at 19 must survive the growth to 40, and the 20-byte block is then freed.
        h[19] = 42;
        Module1.AllocBuffer(pp, 40, f, 8);
        sbyte* h2 = (sbyte*)*(int*)pp;
        Assert.Equal(42, h2[19]);
        Assert.True(Freed(h, 20));
        // Shrinking to 5 goes back to f and frees the 40-byte heap block.
        Module1.AllocBuffer(pp, 5, f, 8);
        Assert.Equal((int)f, *(int*)pp);
        Assert.True(Freed(h2, 40));
    }

    [Fact]
    public void CheckedArithmeticAndErrorMapping()
    {
        uint r = 7;
        // uint.MaxValue - 5 plus 5 is exactly uint.MaxValue, the largest sum that fits.
        Assert.Equal(0, Module1.UIntAddChecked(&r, uint.MaxValue - 5, 5));
        Assert.Equal(uint.MaxValue, r);
        // 1 + uint.MaxValue wraps, so the overflow HRESULT is returned and r keeps its previous
        // value.
        Assert.Equal(Overflow, Module1.UIntAddChecked(&r, 1, uint.MaxValue));
        Assert.Equal(uint.MaxValue, r);
        Assert.Equal(uint.MaxValue, Module1.UIntAddOrThrow(uint.MaxValue - 1, 1));
        // The throwing form raises the same overflow code in a COMException.
        Assert.Equal(Overflow, Thrown(() => Module1.UIntAddOrThrow(uint.MaxValue, 1)));
        var arr = (delegate*<int*, int, int, int>)Native.Fn("arr", typeof(int*), typeof(int), typeof(int));
        int p = 1;
        // -65536 * 32768 = -2^31 is exactly int.MinValue and fits; 65536 * 32768 = 2^31 is one
        // past int.MaxValue, fails, and leaves p as it was.
        Assert.Equal(0, arr(&p, -65536, 32768));
        Assert.Equal(int.MinValue, p);
        Assert.Equal(Overflow, arr(&p, 65536, 32768));
        Assert.Equal(int.MinValue, p);
        // 65536 * 32767 = 2147418112 fits.
        Assert.Equal(0, arr(&p, 65536, 32767));
        Assert.Equal(65536 * 32767, p);

        // Win32 codes become 0x8007 followed by their low 16 bits, so 0x12345 keeps only 0x2345.
        Assert.Equal(unchecked((int)0x80070005), Win32Hr(5));
        Assert.Equal(unchecked((int)0x80072345), Win32Hr(0x12345));
        // 0 stays success, and a value that is already a failure HRESULT passes through unchanged.
        Assert.Equal(0, Win32Hr(0));
        Assert.Equal(E_FAIL, Win32Hr(unchecked((uint)E_FAIL)));
        var asl = (delegate*<int>)Native.Fn("asl");
        var arx = (delegate*<void>)Native.Fn("arx");
        // After SetLastError(5), asl returns 0x80070005 and arx throws it.
        Module1.SetLastError(5);
        Assert.Equal(Win32Hr(5), asl());
        Assert.Equal(Win32Hr(5), Thrown(() => arx()));
        // ape throws the HRESULT it is given.
        Assert.Equal(E_FAIL, Thrown(() => Module1.ape(E_FAIL)));

        var ary = (delegate*<int, int>)Native.Fn("ary", typeof(int));
        // ary passes 0 and 80 (STRUNCATE) through; the errno values 12, 22, 34 and 1 throw out of
        // memory, invalid argument, invalid argument and E_FAIL.
        Assert.Equal(0, ary(0));
        Assert.Equal(80, ary(80));
        foreach (var (errno, hr) in new[] { (12, EOutOfMemory), (22, EInvalidArg), (34, EInvalidArg), (1, E_FAIL) })
        {
            Assert.Equal(hr, Thrown(() => ary(errno)));
        }

        var arz = (delegate*<void*, uint, void*, uint, void>)Native.Fn("arz", typeof(void*), typeof(uint), typeof(void*), typeof(uint));
        long* src = Native.New<long>(), dst = Native.New<long>();
        *src = 0x0102030405060708;
        // Eight bytes into eight bytes of room copy all of src.
        arz(dst, 8, src, 8);
        Assert.Equal(*src, *dst);
        // Four bytes of room for an 8-byte copy throw invalid argument, and so does a null source.
        Assert.Equal(EInvalidArg, Thrown(() => arz(dst, 4, src, 8)));
        Assert.Equal(0, *(int*)dst); // the 4 bytes it was given are cleared
        Assert.Equal(EInvalidArg, Thrown(() => arz(dst, 8, null, 8)));

        // asa, ava and avb must behave alike on the same cases.
        foreach (string name in new[] { "asa", "ava", "avb" })
        {
            var cpy = (delegate*<sbyte*, uint, sbyte*, uint, int>)Native.Fn(name, typeof(sbyte*), typeof(uint), typeof(sbyte*), typeof(uint));
            sbyte* d = A("xxxxxxx");
            // A count of 3 copies "abc" and terminates it inside the 8 bytes.
            Assert.Equal(0, cpy(d, 8, A("abcdef"), 3));
            Assert.Equal("abc", new string(d));
            // With count uint.MaxValue (_TRUNCATE) and room for 4, three characters and a NUL are
            // kept and 80 is returned.
            Assert.Equal(80, cpy(d, 4, A("abcdef"), uint.MaxValue));
            Assert.Equal("abc", new string(d));
            // Six characters into 4 bytes without truncation throws invalid argument.
            Assert.Equal(EInvalidArg, Thrown(() => cpy(d, 4, A("abcdef"), 6)));
            Assert.Equal(EInvalidArg, Thrown(() => cpy(d, 4, null, 1)));
        }
    }

    [Fact]
    public void GuidComparesAndEnumerators()
    {
        var eq = (delegate*<_GUID*, _GUID*, int>)Native.Fn("InlineIsEqualGUID", typeof(_GUID*), typeof(_GUID*));
        var aui = (delegate*<_GUID*, int>)Native.Fn("aui", typeof(_GUID*));
        Guid a = new("00000000-0000-0000-C000-000000000046"), b = a; // IID_IUnknown
        Assert.Equal(1, eq((_GUID*)&a, (_GUID*)&b));
        Assert.Equal(1, aui((_GUID*)&b));
        // Flipping one bit of each of the 16 bytes in turn shows every byte takes part in the
        // compare; aui gives 1 for IID_IUnknown and 0 for each of these near misses.
        for (int i = 0; i < 16; i++)
        {
            ((byte*)&b)[i] ^= 0x10;
            Assert.Equal(0, eq((_GUID*)&a, (_GUID*)&b));
            Assert.Equal(0, aui((_GUID*)&b));
            ((byte*)&b)[i] ^= 0x10;
        }

        // The test fills the 32-bit slots at +8, +12 and +16 with the start, end and current
        // position of a 12-byte array, stepped in 4-byte items.
        gv* e = Native.New<gv>();
        int* f = (int*)e;
        int items = (int)Module1.malloc(12);
        f[2] = f[4] = items;
        f[3] = items + 12;
        // Skipping 2 of 3 items moves the position 8 bytes and returns 0 (S_OK).
        Assert.Equal(0, Module1.EnumSkip(e, 2));
        Assert.Equal(items + 8, f[4]);
        // Asking for 5 with 1 left stops at the end and returns 1 (S_FALSE).
        Assert.Equal(1, Module1.EnumSkip(e, 5));
        Assert.Equal(items + 12, f[4]);
        Assert.Equal(0, Module1.EnumReset(e));
        Assert.Equal(items, f[4]);
        // After the reset, skipping exactly the 3 items left reaches the end and still returns 0.
        Assert.Equal(0, Module1.EnumSkip(e, 3));
        Assert.Equal(items + 12, f[4]);
    }

    [Fact]
    public void CriticalSectionsAndLocks()
    {
        var asf = (delegate*<CComCriticalSection*, int>)Native.Fn("asf", typeof(CComCriticalSection*));
        var asi = (delegate*<CComSafeDeleteCriticalSection*, int>)Native.Fn("asi", typeof(CComSafeDeleteCriticalSection*));
        CComCriticalSection* cs = Native.New<CComCriticalSection>();
        // asf returns 0 once the section is set up.
        Assert.Equal(0, asf(cs));
        hi* l = Native.New<hi>();
        // The byte at +4 records whether the lock holds the section.
        byte* held = (byte*)l + 4;
        // With false the section is not taken, so a waiter passes at once.
        Module1.CritSecLockInit(l, cs, false);
        Assert.Equal(0, *held);
        Assert.True(Waiter(cs).Join(5000));
        // With true the section is taken, so the next waiter blocks past its 100 ms timeout until
        // CritSecUnlock.
        Module1.CritSecLockInit(l, cs, true);
        Assert.Equal(1, *held);
        var w = Waiter(cs);
        Assert.False(w.Join(100));
        Module1.CritSecUnlock(l);
        Assert.Equal(0, *held);
        Assert.True(w.Join(5000));
        Module1.CritSecLock(l);
        Assert.Equal(1, *held);
        w = Waiter(cs);
        Assert.False(w.Join(100));
        // Destroying a held lock releases the section.
        Module1.CritSecLockDestroy(l);
        Assert.Equal(0, *held);
        Assert.True(w.Join(5000));
        Module1.CritSecLockDestroy(l); // not held: leaves nothing (leaving a free lock would throw)

        var c = Native.New<cl>();
        // CriticalSectionInit returns 0 and raises the flag byte at +28, right behind the 24-byte
        // section at +4.
        Assert.Equal(0, Module1.CriticalSectionInit(c));
        Assert.Equal(1, ((byte*)c)[4 + 24]);
        // ash, aup and biv (section at +4) delete only while the flag asi set is up, and drop it.
        foreach (var (del, at) in new[] { (Native.Fn("ash", typeof(CComSafeDeleteCriticalSection*)), 0),
            (Native.Fn("aup", typeof(CComAutoDeleteCriticalSection*)), 0), ((nint)(delegate*<CComCriticalSectionHolder*, void>)&Module1.biv, 4) })
        {
            byte* o = (byte*)Native.New<CComCriticalSectionHolder>();
            var s = (_RTL_CRITICAL_SECTION*)(o + at);
            // asi returns 0 and raises the flag byte at +24, behind the 24-byte section.
            Assert.Equal(0, asi((CComSafeDeleteCriticalSection*)s));
            Assert.Equal(1, ((byte*)s)[24]);
            ((delegate*<void*, void>)del)(o);
            Assert.Equal(0, ((byte*)s)[24]);
            // Once deleted, the section is gone from the stub's table, so entering it throws
            // KeyNotFoundException.
            Assert.Throws<KeyNotFoundException>(() => Module1.EnterCriticalSection(s));
            // The section is set up again with the flag still down, so a second delete must leave
            // it alone and a waiter still passes.
            Module1.InitializeCriticalSectionAndSpinCount(s, 0);
            ((delegate*<void*, void>)del)(o);
            Assert.True(Waiter(s).Join(5000));
        }

        // The object counts are interlocked; the host's count is a plain add.
        foreach (var (add, at) in new[] { ((nint)(delegate*<gs*, uint>)&Module1.ObjectAddRef, 4),
            ((nint)(delegate*<gt*, uint>)&Module1.ObjectAddRef, 4), ((nint)(delegate*<gu*, uint>)&Module1.ObjectAddRef, 24) })
        {
            byte* o = (byte*)Native.New<gu>();
            // 10000 parallel increments plus one more must reach 10001 with no lost update; the
            // count sits at +4 or +24 depending on the type.
            Parallel.For(0, 10000, _ => ((delegate*<void*, uint>)add)(o));
            Assert.Equal(10001u, ((delegate*<void*, uint>)add)(o));
            Assert.Equal(10001, *(int*)(o + at));
        }
        he* h = Native.New<he>();
        // A fresh host's count goes to 1; HostAddRefRelease returns 0 and leaves the count at +4
        // at 1.
        Assert.Equal(1u, Module1.HostAddRef(h));
        Assert.Equal(0, Module1.HostAddRefRelease(h));
        Assert.Equal(1, ((int*)h)[1]);
    }

    [Fact]
    public void SafeAllocaMallocaAndArrays()
    {
        var m = Native.New<_ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager>();
        // The head points at the manager itself so bhl has a non-null list to clear; afterwards
        // the head is null.
        m->m_pHead = (_ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager.CAtlSafeAllocBufferNode*)m;
        Module1.bhl(m);
        Assert.True(m->m_pHead == null);
        // Each bhm block sits 8 bytes behind its list node, and the newest node becomes the head.
        byte* p1 = (byte*)Module1.bhm(m, 10), p2 = (byte*)Module1.bhm(m, 20);
        Assert.True(m->m_pHead == p2 - 8 && m->m_pHead->m_pNext == p1 - 8 && m->m_pHead->m_pNext->m_pNext == null);
        // uint.MaxValue - 7 plus the 8-byte header overflows 32 bits and throws; uint.MaxValue - 8
        // sums to exactly uint.MaxValue, so the null comes from the heap and the list is
        // unchanged.
        Assert.Equal(Overflow, Thrown(() => Module1.bhm(m, uint.MaxValue - 7)));
        Assert.True(Module1.bhm(m, uint.MaxValue - 8) == null); // the sum fits, the heap refuses
        Assert.True(m->m_pHead == p2 - 8);

        // Only blocks marked 0xDDDD are freed, by _freea and by both malloca buffers.
        var mark = (delegate*<void*, uint, void*>)Native.Fn("_MarkAllocaS", typeof(void*), typeof(uint));
        var freea = (delegate*<void*, void>)Native.Fn("_freea", typeof(void*));
        // Marking null returns null.
        Assert.True(mark(null, 0xDDDD) == null);
        foreach (uint marker in new uint[] { 0xDDDD, 0xCCCC })
        {
            for (int k = 0; k < 3; k++)
            {
                void* block = Module1.malloc(24);
                sbyte* a = (sbyte*)mark(block, marker);
                // The marker goes into the first 4 bytes, and the returned pointer is 8 bytes in.
                Assert.True(a == (byte*)block + 8 && *(uint*)block == marker);
                gx* g = Module1.MallocaBufferInit(Native.New<gx>(), a);
                if (k == 0)
                {
                    freea(a);
                }
                else if (k == 1)
                {
                    Module1.MallocaBufferFree(g);
                }
                else
                {
                    Module1.MallocaBufferRelease(g);
                }
                // Only a block marked 0xDDDD comes back freed, whichever of the three paths ran.
                Assert.Equal(marker == 0xDDDD, Freed(block, 24));
                // _freea leaves the buffer object's pointer as it was; MallocaBufferFree and
                // MallocaBufferRelease set it to 0.
                Assert.Equal(k == 0 ? (int)a : 0, *(int*)g);
            }
        }

        var arr = Native.New<CAtlArray<ushort>>();
        for (ushort i = 1; i <= 4; i++)
        {
            // bic returns 1 for each append; capacity goes 1, 2, 4, 4, so the third append raises
            // it from 2 to 4.
            Assert.Equal(1, Module1.bic(arr, &i));
            Assert.Equal(((int)i, i == 3 ? 4 : i), (arr->m_nElements, arr->m_nMaxElements));
        }
        for (int k = 0; k < 4; k++)
        {
            Assert.Equal(k + 1, arr->m_pData[k]);
        }
        // Appending an element that lives inside the array's own storage throws E_FAIL and adds
        // nothing.
        Assert.Equal(E_FAIL, Thrown(() => Module1.bic(arr, arr->m_pData + 1)));
        Assert.Equal(4, arr->m_nElements);
        ushort x = 77;
        // ArraySetAt overwrites index 2 in place.
        Module1.ArraySetAt((ef*)arr, 2, &x);
        Assert.Equal(77, arr->m_pData[2]);
    }

    /// <summary>
    /// Checks the 13 bytes of an x86 stdcall thunk; the jump offset is proc minus the thunk address
    /// minus 13, so a thunk at 0x1000 jumping to 0x2000 holds 0xFF3.
    /// </summary>
    static void AssertThunk(byte* t, uint proc, int pThis)
    {
        // mov dword ptr [esp+4], pThis; jmp proc (relative to the end of the 13 bytes)
        Assert.Equal(new byte[] { 0xC7, 0x44, 0x24, 0x04 }, new ReadOnlySpan<byte>(t, 4).ToArray());
        Assert.Equal(pThis, *(int*)(t + 4));
        Assert.Equal(0xE9, t[8]);
        Assert.Equal((int)(proc - (uint)t - 13), *(int*)(t + 9));
    }

    [Fact]
    public void ThunksHandlesAndKeys()
    {
        var avc = (delegate*<_stdcallthunk*, uint, void*, int>)Native.Fn("avc", typeof(_stdcallthunk*), typeof(uint), typeof(void*));
        var avi = (delegate*<CDynamicStdCallThunk*, uint, void*, int>)Native.Fn("avi", typeof(CDynamicStdCallThunk*), typeof(uint), typeof(void*));
        var avh = (delegate*<CDynamicStdCallThunk*, void>)Native.Fn("avh", typeof(CDynamicStdCallThunk*));
        byte* t = (byte*)Module1.malloc(13);
        // proc is only an address to encode and is never called.
        uint proc = (uint)t + 0x1000;
        // avc writes the thunk in place and returns 1.
        Assert.Equal(1, avc((_stdcallthunk*)t, proc, (void*)0x1234));
        AssertThunk(t, proc, 0x1234);
        var d = Native.New<CDynamicStdCallThunk>();
        // avi allocates the thunk on first use; the second call rewrites the same block with the
        // new target and this pointer.
        Assert.Equal(1, avi(d, proc, (void*)5));
        byte* first = (byte*)d->pThunk;
        AssertThunk(first, proc, 5);
        Assert.Equal(1, avi(d, proc - 0x2000, (void*)6));
        Assert.True(d->pThunk == first);
        AssertThunk(first, proc - 0x2000, 6);
        // avh frees the 13-byte thunk block.
        avh(d);
        Assert.True(Freed(first, 13));

        var aqw = (delegate*<CHandle*, CHandle*, CHandle*>)Native.Fn("aqw", typeof(CHandle*), typeof(CHandle*));
        var aqy = (delegate*<CHandle*, void*>)Native.Fn("aqy", typeof(CHandle*));
        int* h1 = (int*)Native.New<CHandle>(), h2 = (int*)Native.New<CHandle>();
        *h2 = 77;
        // aqw moves the handle: h1 takes 77 and h2 is emptied.
        aqw((CHandle*)h1, (CHandle*)h2);
        Assert.Equal((77, 0), (*h1, *h2));
        // aqy hands back the handle and empties h1.
        Assert.Equal(77, (int)aqy((CHandle*)h1));
        Assert.Equal(0, *h1);

        var are = (delegate*<CRegKey*, CRegKey*, CRegKey*>)Native.Fn("are", typeof(CRegKey*), typeof(CRegKey*));
        var arf = (delegate*<CRegKey*, HKEY__*>)Native.Fn("arf", typeof(CRegKey*));
        var arg = (delegate*<CRegKey*, HKEY__*, void>)Native.Fn("arg", typeof(CRegKey*), typeof(HKEY__*));
        int* k1 = (int*)Native.New<CRegKey>(), k2 = (int*)Native.New<CRegKey>();
        // A CRegKey is read as three 32-bit slots with the key handle first; the other two are set
        // to 9 so their clearing can be seen.
        int[] Key(int* k) => new ReadOnlySpan<int>(k, 3).ToArray();
        k1[1] = k1[2] = k2[1] = k2[2] = 9;
        // arg attaches 0x42 and zeroes the other two slots.
        arg((CRegKey*)k1, (HKEY__*)0x42);
        Assert.Equal(new[] { 0x42, 0, 0 }, Key(k1));
        k1[1] = 9;
        // are moves the key from k1 to k2 and clears all of k1.
        are((CRegKey*)k2, (CRegKey*)k1);
        Assert.Equal(new[] { 0x42, 0, 0 }, Key(k2));
        Assert.Equal(new[] { 0, 0, 0 }, Key(k1));
        k2[2] = 9;
        // arf hands back the key and clears all three slots.
        Assert.Equal(0x42, (int)arf((CRegKey*)k2));
        Assert.Equal(new[] { 0, 0, 0 }, Key(k2));

        // auo: the character after the first one found in the set, stepping whole characters.
        var auo = (delegate*<sbyte*, sbyte*, sbyte*>)Native.Fn("auo", typeof(sbyte*), typeof(sbyte*));
        sbyte* s = A("ab;c,d");
        // ';' is at index 2, so the result is s + 3.
        Assert.True(auo(s, A(",;")) == s + 3);
        Assert.True(auo(s, A("xy")) == null);
        byte* mb = stackalloc byte[] { 0xC3, 0xA9, 0, 0xA9, 0 }; // "é" in UTF-8, and its trail byte alone
        // The set is the lone trail byte 0xA9; stepping whole characters passes over the trail
        // byte of é, so nothing matches.
        Assert.True(auo((sbyte*)mb, (sbyte*)mb + 3) == null);
    }
}
