// Stand-in for the OLE Automation functions the module calls: BSTRs, VARIANT copy and clear,
// and OLE colour translation. A BSTR lives in the low heap behind a 4-byte byte-length prefix
// and ends in a NUL character that the length does not count.
internal unsafe partial class Module1
{
    private const int DISP_E_BADVARTYPE = -2147352568;

    /// <summary>Windows' default system colours (COLORREF 0x00BBGGRR), by COLOR_* index 0..30.</summary>
    private static readonly uint[] sysColors =
    {
        0xC8C8C8, 0x000000, 0xD1B499, 0xDBCDBF, 0xF0F0F0, 0xFFFFFF, 0x646464, 0x000000,
        0x000000, 0x000000, 0xB4B4B4, 0xFCF7F4, 0xABABAB, 0xD77800, 0xFFFFFF, 0xF0F0F0,
        0xA0A0A0, 0x6D6D6D, 0x000000, 0x000000, 0xFFFFFF, 0x696969, 0xE3E3E3, 0x000000,
        0xE1FFFF, 0x000000, 0xCC6600, 0xEAD1B9, 0xF2E4D7, 0xFF9933, 0xF0F0F0,
    };

    /// <summary>A BSTR of byteLen bytes, copied from src unless src is null.</summary>
    private static char* BstrAlloc(void* src, ulong byteLen)
    {
        byte* block = byteLen + 6 > uint.MaxValue ? null : (byte*)malloc((uint)byteLen + 6);
        if (block == null)
        {
            return null;
        }
        *(uint*)block = (uint)byteLen;
        if (src != null)
        {
            System.Buffer.MemoryCopy(src, block + 4, byteLen, byteLen);
        }
        *(char*)(block + 4 + byteLen) = '\0';
        return (char*)(block + 4);
    }

    internal static char* SysAllocString(char* psz) => psz == null ? null : BstrAlloc(psz, (ulong)lstrlenW(psz) * 2);
    internal static char* SysAllocStringLen(int strIn, uint ui) => BstrAlloc((void*)strIn, (ulong)ui * 2);
    internal static char* SysAllocStringByteLen(int psz, uint len) => BstrAlloc((void*)psz, len);

    internal static void SysFreeString(int bstrString)
    {
        if (bstrString != 0)
        {
            free((byte*)bstrString - 4);
        }
    }

    internal static void SysFreeString(uint bstrString) => SysFreeString((int)bstrString);
    internal static uint SysStringByteLen(uint bstr) => bstr == 0 ? 0 : *(uint*)(bstr - 4);
    internal static uint SysStringLen(int pbstr) => SysStringByteLen((uint)pbstr) / 2;

    /// <summary>
    /// Frees what the variant owns and leaves it VT_EMPTY. Only the types the module builds are
    /// known: VT_EMPTY (0), VT_BSTR (8, the string at +8) and VT_ERROR (10).
    /// </summary>
    internal static int VariantClear(tagVARIANT* pvarg)
    {
        ushort vt = *(ushort*)pvarg;
        if (vt is not (0 or 8 or 10))
        {
            return DISP_E_BADVARTYPE;
        }
        if (vt == 8)
        {
            SysFreeString(*(int*)((byte*)pvarg + 8));
        }
        *(ushort*)pvarg = 0;
        return 0;
    }

    /// <summary>Clears the destination, then copies the source; a BSTR is duplicated.</summary>
    internal static int VariantCopy(tagVARIANT* pvargDest, tagVARIANT* pvargSrc)
    {
        ushort vt = *(ushort*)pvargSrc;
        if (vt is not (0 or 8 or 10))
        {
            return DISP_E_BADVARTYPE;
        }
        if (pvargDest == pvargSrc)
        {
            return 0;
        }
        int hr = VariantClear(pvargDest);
        if (hr < 0)
        {
            return hr;
        }
        System.Buffer.MemoryCopy(pvargSrc, pvargDest, 16, 16);
        uint bstr = *(uint*)((byte*)pvargSrc + 8);
        if (vt == 8 && bstr != 0)
        {
            char* copy = SysAllocStringByteLen((int)bstr, SysStringByteLen(bstr));
            *(int*)((byte*)pvargDest + 8) = (int)copy;
            if (copy == null)
            {
                return -2147024882; // E_OUTOFMEMORY
            }
        }
        return 0;
    }

    /// <summary>
    /// An RGB value (high byte 0) passes through; 0x80000000 | index is the system colour of that
    /// index. Anything else is refused with E_INVALIDARG and *lpcolorref is left alone.
    /// </summary>
    internal static int OleTranslateColor(uint clr, int hpal, uint* lpcolorref)
    {
        uint index = clr & 0xFFFFFF;
        if (clr >> 24 == 0)
        {
            *lpcolorref = clr;
        }
        else if (clr >> 24 == 0x80 && index < sysColors.Length)
        {
            *lpcolorref = sysColors[index];
        }
        else
        {
            return -2147024809; // E_INVALIDARG
        }
        return 0;
    }
}
