internal partial class Module1 {
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ComPtrNotEquals(ATL.gq* __this, IOleControl* pT) {
        return *(int*)__this != (nint)pT;
    }

    /// <summary>
    /// Atomically increments the reference count at byte offset 4 and returns the new count, so
    /// concurrent callers each see a distinct value. For example, a count of 1 becomes 2 and 2 is
    /// returned.
    /// </summary>
    internal static unsafe uint ObjectAddRef(ATL.gs* __this) {
        return (uint)InterlockedIncrement((int*)((nint)__this + 4));
    }
    /// <summary>
    /// The same atomic increment at offset 4, for a second wrapper layout. The return value is the
    /// count after the increment.
    /// </summary>
    internal static unsafe uint ObjectAddRef(ATL.gt* __this) {
        return (uint)InterlockedIncrement((int*)((nint)__this + 4));
    }

    /// <summary>
    /// In this layout the reference count is at offset 24, not 4. The increment is still atomic and
    /// returns the new count.
    /// </summary>
    internal static unsafe uint ObjectAddRef(ATL.gu* __this) {
        return (uint)InterlockedIncrement((int*)((nint)__this + 24));
    }

    /// <summary>
    /// Rewinds the enumerator by copying the start position at offset 8 into the cursor at offset
    /// 16, which EnumSkip also advances. Returns 0 on every call.
    /// </summary>
    internal static unsafe int EnumReset(ATL.gv* __this) {
        *(int*)((nint)__this + 16) = *(int*)((nint)__this + 8);
        return 0;
    }

    /// <summary>
    /// Returns the raw pointer from the first field and leaves the reference count unchanged, so
    /// the caller gains no reference of its own.
    /// </summary>
    internal static unsafe IAdviseSink* ComPtrGet(ATL.gw* __this) {
        return (IAdviseSink*)*(int*)__this;
    }

    /// <summary>
    /// Stores p as the buffer pointer. MallocaBufferFree and MallocaBufferRelease later read the 8
    /// bytes just before p to decide whether to free it.
    /// </summary>
    internal static unsafe ATL.gx* MallocaBufferInit(ATL.gx* __this, sbyte* p) {
        *(int*)__this = (int)p;
        return __this;
    }

    /// <summary>
    /// Frees the block only when the int stored 8 bytes before the user pointer equals 56797, and
    /// leaves any other block alone. The stored pointer is cleared either way, so a second call
    /// finds null and does nothing.
    /// </summary>
    internal static unsafe void MallocaBufferFree(ATL.gx* __this) {
        void* block = (void*)*(int*)__this;
        if (block != null) {
            // The user pointer sits 8 bytes past the start of the allocation, where the marker is
            // kept, so free is given the start of the allocation.
            block = (void*)((nint)block - 8);
            if (*(int*)block == 56797) {
                free(block);
            }
        }
        *(int*)__this = 0;
    }

    internal static unsafe sbyte* MallocaBufferGet(ATL.gx* __this) {
        return (sbyte*)*(int*)__this;
    }

    /// <summary>
    /// Clears the stored pointer so that later gets and comparisons see null.
    /// </summary>
    internal static unsafe ATL.ds* ComPtrInit(ATL.ds* __this) {
        *(int*)__this = 0;
        return __this;
    }

    /// <summary>
    /// Returns the address of the pointer field itself, so a callee can write an interface pointer
    /// straight into the wrapper.
    /// </summary>
    internal static unsafe IAxWinHostWindowLic** ComPtrAddress(ATL.gz* __this) {
        return (IAxWinHostWindowLic**)__this;
    }

    /// <summary>
    /// Reads the same first field as ComPtrAddress exposes, viewed as a different pointer type, and
    /// adds no reference.
    /// </summary>
    internal static unsafe ATL.ha* ComPtrGet(ATL.gz* __this) {
        return (ATL.ha*)*(int*)__this;
    }

    /// <summary>
    /// Wraps an existing device context. DcDestroy later deletes it unless DcDetach has taken it
    /// back first.
    /// </summary>
    internal static unsafe WTL.ou* DcInit(WTL.ou* __this, HDC__* hDC) {
        *(int*)__this = (int)hDC;
        return __this;
    }

    /// <summary>
    /// Deletes the held device context when one is set, clearing the field before DeleteDC so the
    /// wrapper no longer refers to the handle.
    /// </summary>
    internal static unsafe void DcDestroy(WTL.ou* __this) {
        uint hdc = (uint)(*(int*)__this);
        if (hdc != 0u) {
            *(int*)__this = 0;
            DeleteDC((HDC__*)hdc);
        }
    }

    /// <summary>
    /// Gives the handle to the caller and clears the field, so a later DcDestroy will not delete
    /// it.
    /// </summary>
    internal static unsafe HDC__* DcDetach(WTL.ou* __this) {
        int hdc = *(int*)__this;
        *(int*)__this = 0;
        return (HDC__*)hdc;
    }

    /// <summary>
    /// Creates a memory DC compatible with hDC and stores it in the field. If creation fails, null
    /// is both stored and returned. Any handle already held is overwritten, not deleted.
    /// </summary>
    internal static unsafe HDC__* DcCreateCompatible(WTL.ou* __this, HDC__* hDC) {
        HDC__* hdc = CreateCompatibleDC(hDC);
        *(int*)__this = (int)hdc;
        return hdc;
    }

    /// <summary>
    /// Selects hPen into the held DC and returns the pen that was selected before, which the caller
    /// can select again to restore the DC.
    /// </summary>
    internal static unsafe HPEN__* DcSelectPen(WTL.ou* __this, HPEN__* hPen) {
        return (HPEN__*)SelectObject((HDC__*)*(int*)__this, (void*)hPen);
    }

    /// <summary>
    /// Returns the font that was selected before, for later restoration.
    /// </summary>
    internal static unsafe HFONT__* DcSelectFont(WTL.ou* __this, HFONT__* hFont) {
        return (HFONT__*)SelectObject((HDC__*)*(int*)__this, (void*)hFont);
    }

    /// <summary>
    /// Returns the bitmap that was selected before. A memory DC from DcCreateCompatible needs a
    /// bitmap selected before drawing into it has any effect.
    /// </summary>
    internal static unsafe HBITMAP__* DcSelectBitmap(WTL.ou* __this, HBITMAP__* hBitmap) {
        return (HBITMAP__*)SelectObject((HDC__*)*(int*)__this, (void*)hBitmap);
    }

    /// <summary>
    /// Returns the background color that was set before.
    /// </summary>
    internal static unsafe uint DcSetBkColor(WTL.ou* __this, uint crColor) {
        return SetBkColor((HDC__*)*(int*)__this, crColor);
    }

    internal static unsafe uint DcSetTextColor(WTL.ou* __this, uint crColor) {
        return SetTextColor((HDC__*)*(int*)__this, crColor);
    }

    /// <summary>
    /// When lpPoint is not null, it receives the previous current position.
    /// </summary>
    internal static unsafe int DcMoveTo(WTL.ou* __this, int x, int y, tagPOINT* lpPoint) {
        return MoveToEx((HDC__*)*(int*)__this, x, y, lpPoint);
    }

    /// <summary>
    /// Draws from the current position set by DcMoveTo or an earlier LineTo.
    /// </summary>
    internal static unsafe int DcLineTo(WTL.ou* __this, int x, int y) {
        return LineTo((HDC__*)*(int*)__this, x, y);
    }

    internal static unsafe int DcPolyline(WTL.ou* __this, tagPOINT* lpPoints, int nCount) {
        return Polyline((HDC__*)*(int*)__this, lpPoints, nCount);
    }

    internal static unsafe int DcFillRect(WTL.ou* __this, tagRECT* lpRect, HBRUSH__* hBrush) {
        return FillRect((HDC__*)*(int*)__this, lpRect, hBrush);
    }

    internal static unsafe int DcBitBlt(WTL.ou* __this, int x, int y, int nWidth, int nHeight, HDC__* hSrcDC, int xSrc, int ySrc, uint dwRop) {
        return BitBlt((HDC__*)*(int*)__this, x, y, nWidth, nHeight, hSrcDC, xSrc, ySrc, dwRop);
    }
    /// <summary>
    /// An nCount of -1 means lpszString ends with a null character, so its length is measured with
    /// lstrlenA. For "abc", nCount becomes 3.
    /// </summary>
    internal static unsafe int DcTextOut(WTL.ou* __this, int x, int y, sbyte* lpszString, int nCount) {
        if (nCount == -1) {
            nCount = lstrlenA(lpszString);
        }
        return TextOutA((HDC__*)*(int*)__this, x, y, lpszString, nCount);
    }

    /// <summary>
    /// Uses the same -1 length rule as DcTextOut and writes the width and height of the text into
    /// lpSize.
    /// </summary>
    internal static unsafe int DcGetTextExtent(WTL.ou* __this, sbyte* lpszString, int nCount, tagSIZE* lpSize) {
        if (nCount == -1) {
            nCount = lstrlenA(lpszString);
        }
        return GetTextExtentPoint32A((HDC__*)*(int*)__this, lpszString, nCount, lpSize);
    }

    /// <summary>
    /// Takes ownership of an existing bitmap handle, which BitmapDestroy later deletes.
    /// </summary>
    internal static unsafe WTL.ov* BitmapInit(WTL.ov* __this, HBITMAP__* hBitmap) {
        *(int*)__this = (int)hBitmap;
        return __this;
    }

    /// <summary>
    /// Deletes a held bitmap. The field is cleared only when DeleteObject succeeds, so after a
    /// failed delete the handle stays recorded.
    /// </summary>
    internal static unsafe void BitmapDestroy(WTL.ov* __this) {
        uint hBitmap = (uint)(*(int*)__this);
        if (hBitmap != 0u && DeleteObject((void*)hBitmap) != 0) {
            *(int*)__this = 0;
        }
    }

    /// <summary>
    /// Creates a bitmap compatible with hDC at the given size and stores it. Null is stored and
    /// returned on failure.
    /// </summary>
    internal static unsafe HBITMAP__* BitmapCreateCompatible(WTL.ov* __this, HDC__* hDC, int nWidth, int nHeight) {
        HBITMAP__* hBitmap = CreateCompatibleBitmap(hDC, nWidth, nHeight);
        *(int*)__this = (int)hBitmap;
        return hBitmap;
    }

    /// <summary>
    /// Returns DeleteObject's result. The field is cleared only on success.
    /// </summary>
    internal static unsafe int BitmapDelete(WTL.ov* __this) {
        int deleted = DeleteObject((void*)*(int*)__this);
        if (deleted != 0) {
            *(int*)__this = 0;
        }
        return deleted;
    }

    /// <summary>
    /// This wrapper does not own the DC: DcHandleDestroy does nothing, so the handle is never
    /// deleted through it.
    /// </summary>
    internal static unsafe WTL.oz* DcHandleInit(WTL.oz* __this, HDC__* hDC) {
        *(int*)__this = (int)hDC;
        return __this;
    }

    internal static unsafe void DcHandleDestroy(WTL.oz* __this) {
    }

    internal static unsafe HDC__* DcHandleGet(WTL.oz* __this) {
        return (HDC__*)*(int*)__this;
    }

    /// <summary>
    /// Copies a block from hSrcDC into the held DC using the raster operation dwRop.
    /// </summary>
    internal static unsafe int DcHandleBitBlt(WTL.oz* __this, int x, int y, int nWidth, int nHeight, HDC__* hSrcDC, int xSrc, int ySrc, uint dwRop) {
        return BitBlt((HDC__*)*(int*)__this, x, y, nWidth, nHeight, hSrcDC, xSrc, ySrc, dwRop);
    }

    /// <summary>
    /// Takes ownership of hPen, which PenDestroy later deletes.
    /// </summary>
    internal static unsafe WTL.pa* PenInit(WTL.pa* __this, HPEN__* hPen) {
        *(int*)__this = (int)hPen;
        return __this;
    }

    /// <summary>
    /// Deletes a pen that is set and clears the field only when the delete succeeds.
    /// </summary>
    internal static unsafe void PenDestroy(WTL.pa* __this) {
        uint hPen = (uint)(*(int*)__this);
        if (hPen != 0u && DeleteObject((void*)hPen) != 0) {
            *(int*)__this = 0;
        }
    }

    internal static unsafe HPEN__* PenGet(WTL.pa* __this) {
        return (HPEN__*)*(int*)__this;
    }

    /// <summary>
    /// Creates a pen with the given style, width and color and stores it. Any pen already held is
    /// overwritten, not deleted.
    /// </summary>
    internal static unsafe HPEN__* PenCreate(WTL.pa* __this, int nPenStyle, int nWidth, uint crColor) {
        HPEN__* hPen = CreatePen(nPenStyle, nWidth, crColor);
        *(int*)__this = (int)hPen;
        return hPen;
    }

    /// <summary>
    /// Returns DeleteObject's result and clears the field only on success.
    /// </summary>
    internal static unsafe int PenDelete(WTL.pa* __this) {
        int deleted = DeleteObject((void*)*(int*)__this);
        if (deleted != 0) {
            *(int*)__this = 0;
        }
        return deleted;
    }

    /// <summary>
    /// Takes ownership of hBrush, which BrushDestroy later deletes.
    /// </summary>
    internal static unsafe WTL.pb* BrushInit(WTL.pb* __this, HBRUSH__* hBrush) {
        *(int*)__this = (int)hBrush;
        return __this;
    }

    /// <summary>
    /// Deletes a brush that is set. The field is cleared only when DeleteObject succeeds.
    /// </summary>
    internal static unsafe void BrushDestroy(WTL.pb* __this) {
        uint hBrush = (uint)(*(int*)__this);
        if (hBrush != 0u && DeleteObject((void*)hBrush) != 0) {
            *(int*)__this = 0;
        }
    }

    internal static unsafe HBRUSH__* BrushGet(WTL.pb* __this) {
        return (HBRUSH__*)*(int*)__this;
    }

    /// <summary>
    /// Creates a solid brush of crColor and stores it. Null is stored on failure.
    /// </summary>
    internal static unsafe HBRUSH__* BrushCreateSolid(WTL.pb* __this, uint crColor) {
        HBRUSH__* hBrush = CreateSolidBrush(crColor);
        *(int*)__this = (int)hBrush;
        return hBrush;
    }

    internal static unsafe int BrushDelete(WTL.pb* __this) {
        int deleted = DeleteObject((void*)*(int*)__this);
        if (deleted != 0) {
            *(int*)__this = 0;
        }
        return deleted;
    }

    internal static unsafe WTL.pc* FontInit(WTL.pc* __this, HFONT__* hFont) {
        *(int*)__this = (int)hFont;
        return __this;
    }

    /// <summary>
    /// Deletes a font that is set and clears the field only on success.
    /// </summary>
    internal static unsafe void FontDestroy(WTL.pc* __this) {
        uint hFont = (uint)(*(int*)__this);
        if (hFont != 0u && DeleteObject((void*)hFont) != 0) {
            *(int*)__this = 0;
        }
    }

    internal static unsafe HFONT__* FontGet(WTL.pc* __this) {
        return (HFONT__*)*(int*)__this;
    }

    /// <summary>
    /// When a thunk pointer is stored at offset 12, passes it to bzz. ThunkInit sets that field to
    /// zero, so a thunk that was never set is skipped.
    /// </summary>
    internal static unsafe void ThunkDestroy(ATL.CWndProcThunk* __this) {
        uint pThunk = (uint)(*(int*)((nint)__this + 12));
        if (pThunk != 0u) {
            bzz(pThunk);
        }
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ComPtrEquals(ATL.dx* __this, IDispatch* pT) {
        return *(int*)__this == (nint)pT;
    }

    internal static unsafe ATL.dz* ComPtrInit(ATL.dz* __this) {
        *(int*)__this = 0;
        return __this;
    }

    internal static unsafe ATL.ed* ComPtrInit(ATL.ed* __this) {
        *(int*)__this = 0;
        return __this;
    }

    /// <summary>
    /// The element address is the array base in the first field plus nIndex two-byte elements. For
    /// nIndex 3 that is base + 6. The 16-bit value at t is copied there.
    /// </summary>
    internal static unsafe void ArraySetAt(ATL.ef* __this, int nIndex, ushort* t) {
        ATL.ef.Wrapper* element = (ATL.ef.Wrapper*)(nIndex * 2 + *(int*)__this);
        bool constructed = false;
        try {
            if (element != null) {
                *(ushort*)element = *t;
            }
            // constructed is set only after the copy, so the finally block calls WrapperDestroy
            // only when the copy threw.
            constructed = true;
        }
        finally {
            if (!constructed) {
                WrapperDestroy((void*)element, (ushort*)(*(int*)__this + nIndex * 2));
            }
        }
    }
    internal static unsafe ATL.eu* ComPtrInit(ATL.eu* __this) {
        *(int*)__this = 0;
        return __this;
    }

    internal static unsafe ATL.ew* ComPtrInit(ATL.ew* __this) {
        *(int*)__this = 0;
        return __this;
    }
    /// <summary>
    /// Converts the UTF-16 string psz to a multibyte string in code page nConvertCodePage. The
    /// result pointer lives in the first field. A short result uses the 128-byte inline buffer at
    /// offset 4, and a longer one uses a heap buffer from AllocBuffer. A null psz gives a null
    /// result.
    /// </summary>
    internal static unsafe void W2AInit(ATL.fe* __this, char* psz, uint nConvertCodePage) {
        if (psz == null) {
            *(int*)__this = 0;
            return;
        }
        int wideLength = lstrlenW(psz) + 1;
        // Reserves 4 output bytes per UTF‑16 unit, counting the terminator. For example, "abc"
        // gives wideLength = 4 and 16 bytes, which fits the 128-byte buffer at offset 4.
        int byteLength = wideLength << 2;
        // Points the result at the inline buffer, or at a heap block of byteLength bytes when the
        // estimate is larger than 128.
        AllocBuffer((sbyte**)__this, byteLength, (sbyte*)((nint)__this + 4), 128);
        // The first attempt uses the size estimate. When it fails with error 122, the exact size
        // is queried and the conversion is tried once more in a buffer of that size.
        if (0 == WideCharToMultiByte(nConvertCodePage, 0u, psz, wideLength, (sbyte*)*(int*)__this, byteLength, null, null)) {
            if (GetLastError() == 122u) {
                // A null output buffer with length 0 asks WideCharToMultiByte for the needed byte
                // count. The terminator is included because wideLength counts it.
                byteLength = WideCharToMultiByte(nConvertCodePage, 0u, psz, wideLength, null, 0, null, null);
                AllocBuffer((sbyte**)__this, byteLength, (sbyte*)((nint)__this + 4), 128);
                if (0 != WideCharToMultiByte(nConvertCodePage, 0u, psz, wideLength, (sbyte*)*(int*)__this, byteLength, null, null)) {
                    return;
                }
            }
            // Reached when the first conversion fails with any other error, or when the second
            // attempt also fails. In both cases arx is called.
            arx();
        }
    }
    internal static unsafe ATL.ff* ComPtrInit(ATL.ff* __this) {
        *(int*)__this = 0;
        return __this;
    }

    internal static unsafe ATL.fh* ComPtrInit(ATL.fh* __this) {
        *(int*)__this = 0;
        return __this;
    }

    internal static unsafe ATL.fr* ComPtrInit(ATL.fr* __this) {
        *(int*)__this = 0;
        return __this;
    }

    internal static unsafe sbyte* GetDefaultName() {
        return null;
    }

    /// <summary>
    /// A zero dwStyle selects the default style 1442840576. Any nonzero value is returned
    /// unchanged.
    /// </summary>
    internal static uint GetWndStyle(uint dwStyle) {
        uint style;
        if (dwStyle == 0u) {
            style = 1442840576u;
        }
        else {
            style = dwStyle;
        }
        return style;
    }

    /// <summary>
    /// Returns the extended style unchanged, with no default applied.
    /// </summary>
    internal static uint GetWndExStyle(uint dwExStyle) {
        return dwExStyle;
    }

    internal static unsafe ATL.ft* ComPtrInit(ATL.ft* __this) {
        *(int*)__this = 0;
        return __this;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ComPtrNotEquals(ATL.ft* __this, IOleInPlaceActiveObject* pT) {
        return *(int*)__this != (nint)pT;
    }
    internal static unsafe sbyte* GetDefaultTitle() {
        return null;
    }

    internal static unsafe ATL.fv* ComPtrInit(ATL.fv* __this) {
        *(int*)__this = 0;
        return __this;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ComPtrEquals(ATL.fv* __this, IOleObject* pT) {
        return *(int*)__this == (nint)pT;
    }
    internal static unsafe ATL.fx* ComPtrInit(ATL.fx* __this) {
        *(int*)__this = 0;
        return __this;
    }

    internal static unsafe ATL.fy* ComPtrInit(ATL.fy* __this) {
        *(int*)__this = 0;
        return __this;
    }

    internal static unsafe ATL.fz* ComPtrInit(ATL.fz* __this) {
        *(int*)__this = 0;
        return __this;
    }

    internal static unsafe ATL.gb* ComPtrInit(ATL.gb* __this) {
        *(int*)__this = 0;
        return __this;
    }

    internal static unsafe ATL.gd* ComPtrInit(ATL.gd* __this) {
        *(int*)__this = 0;
        return __this;
    }

    internal static unsafe IDocHostUIHandlerDispatch* ComPtrGet(ATL.gd* __this) {
        return (IDocHostUIHandlerDispatch*)*(int*)__this;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ComPtrEquals(ATL.gd* __this, IDocHostUIHandlerDispatch* pT) {
        return *(int*)__this == (nint)pT;
    }
    internal static unsafe ATL.gf* ComPtrInit(ATL.gf* __this) {
        *(int*)__this = 0;
        return __this;
    }

    internal static unsafe IFontDisp* ComPtrGet(ATL.gf* __this) {
        return (IFontDisp*)*(int*)__this;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ComPtrNotEquals(ATL.gf* __this, IFontDisp* pT) {
        return *(int*)__this != (nint)pT;
    }

    internal static unsafe ATL.gg* ComPtrInit(ATL.gg* __this) {
        *(int*)__this = 0;
        return __this;
    }
    internal static unsafe ATL.gi* ComPtrInit(ATL.gi* __this) {
        *(int*)__this = 0;
        return __this;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ComPtrEquals(ATL.gi* __this, IObjectWithSite* pT) {
        return *(int*)__this == (nint)pT;
    }

    internal static unsafe ATL.gk* ComPtrInit(ATL.gk* __this) {
        *(int*)__this = 0;
        return __this;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ComPtrEquals(ATL.gk* __this, IOleClientSite* pT) {
        return *(int*)__this == (nint)pT;
    }

    internal static unsafe ATL.gl* ComPtrInit(ATL.gl* __this) {
        *(int*)__this = 0;
        return __this;
    }

    internal static unsafe ATL.gm* ComPtrInit(ATL.gm* __this) {
        *(int*)__this = 0;
        return __this;
    }

    internal static unsafe ATL.dq* ComPtrInit(ATL.dq* __this) {
        *(int*)__this = 0;
        return __this;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ComPtrEquals(ATL.gq* __this, IOleControl* pT) {
        return *(int*)__this == (nint)pT;
    }
    internal static unsafe ATL.dr* ComPtrInit(ATL.dr* __this) {
        *(int*)__this = 0;
        return __this;
    }

    /// <summary>
    /// Uses the same marker test and pointer clearing as MallocaBufferFree: the block is freed only
    /// when 56797 sits 8 bytes before the pointer.
    /// </summary>
    internal static unsafe void MallocaBufferRelease(ATL.gx* __this) {
        void* block = (void*)*(int*)__this;
        if (block != null) {
            block = (void*)((nint)block - 8);
            if (*(int*)block == 56797) {
                free(block);
            }
        }
        *(int*)__this = 0;
    }

    internal static unsafe ATL.gz* ComPtrInit(ATL.gz* __this) {
        *(int*)__this = 0;
        return __this;
    }

    /// <summary>
    /// Gives the handle to the caller and clears the field. DcHandleDestroy does not delete it in
    /// any case.
    /// </summary>
    internal static unsafe HDC__* DcHandleDetach(WTL.oz* __this) {
        int hdc = *(int*)__this;
        *(int*)__this = 0;
        return (HDC__*)hdc;
    }

    /// <summary>
    /// Returns DeleteObject's result and clears the field only on success.
    /// </summary>
    internal static unsafe int FontDelete(WTL.pc* __this) {
        int deleted = DeleteObject((void*)*(int*)__this);
        if (deleted != 0) {
            *(int*)__this = 0;
        }
        return deleted;
    }

    /// <summary>
    /// The node's data area starts 8 bytes past the node's start, and that address is returned.
    /// </summary>
    internal static unsafe void* SafeAllocNodeData(ATL._ATL_SAFE_ALLOCA_IMPL.dv.CAtlSafeAllocBufferNode* __this) {
        return (void*)((nint)__this + 8);
    }
    internal static unsafe int HostNoOp(ATL.he* __this) {
        return 0;
    }

    /// <summary>
    /// Increments and then decrements the count at offset 4, which leaves it as it was, and returns
    /// 0.
    /// </summary>
    internal static unsafe int HostAddRefRelease(ATL.he* __this) {
        *(int*)((nint)__this + 4) = *(int*)((nint)__this + 4) + 1;
        *(int*)((nint)__this + 4) = *(int*)((nint)__this + 4) + -1;
        return 0;
    }

    /// <summary>
    /// Increments the count at offset 4 with a plain, non-atomic add and returns the new value.
    /// </summary>
    internal static unsafe uint HostAddRef(ATL.he* __this) {
        *(int*)((nint)__this + 4) = *(int*)((nint)__this + 4) + 1;
        return (uint)(*(int*)((nint)__this + 4));
    }

    /// <summary>
    /// Reads the interface pointer at offset 80 and adds no reference.
    /// </summary>
    internal static unsafe IUnknown* AxHostGetUnknown(ATL.hf* __this) {
        return (IUnknown*)*(int*)((nint)__this + 80);
    }

    internal static unsafe ATL.CMessageMap* MessageMapInit(ATL.CMessageMap* __this) {
        return __this;
    }

    /// <summary>
    /// Sets the thunk pointer at offset 12 to zero, so ThunkDestroy finds nothing to release.
    /// </summary>
    internal static unsafe ATL.CWndProcThunk* ThunkInit(ATL.CWndProcThunk* __this) {
        *(int*)((nint)__this + 12) = 0;
        return __this;
    }

    internal static unsafe IEnumUnknown* EnumUnknownInit(IEnumUnknown* __this) {
        return __this;
    }

    /// <summary>
    /// Passes the object to ayn, viewed as a CAxHostWindow.
    /// </summary>
    internal static unsafe void AxHostInvoke(ATL.hf* __this) {
        ayn((ATL.CAxHostWindow*)__this);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ComPtrEquals(ATL.ft* __this, IOleInPlaceActiveObject* pT) {
        return *(int*)__this == (nint)pT;
    }
    internal static unsafe ATL.gq* ComPtrInit(ATL.gq* __this) {
        *(int*)__this = 0;
        return __this;
    }
    internal static unsafe ATL.gw* ComPtrInit(ATL.gw* __this) {
        *(int*)__this = 0;
        return __this;
    }
    internal static unsafe HFONT__* FontCreateIndirect(WTL.pc* __this, tagLOGFONTA* lpLogFont) {
        HFONT__* hFont = CreateFontIndirectA(lpLogFont);
        *(int*)__this = (int)hFont;
        return hFont;
    }
    /// <summary>
    /// Passes the address 8 bytes into the object to ayt, viewed as a CAxHostWindow.
    /// </summary>
    internal static unsafe void AxHostInvokeOffset(ATL.he* __this) {
        ayt((ATL.CAxHostWindow*)((nint)__this + 8));
    }

    internal static unsafe ATL.ef.Wrapper* WrapperInit(ATL.ef.Wrapper* __this, ushort* _t) {
        *(ushort*)__this = *_t;
        return __this;
    }

    /// <summary>
    /// Applies the same default as GetWndStyle: zero becomes 1442840576, and any other value is
    /// kept.
    /// </summary>
    internal static uint GetControlWndStyle(uint dwStyle) {
        uint style;
        if (dwStyle == 0u) {
            style = 1442840576u;
        }
        else {
            style = dwStyle;
        }
        return style;
    }

    internal static uint GetControlWndExStyle(uint dwExStyle) {
        return dwExStyle;
    }

    /// <summary>
    /// Writes the sum only when it fits in 32 bits. Otherwise it returns a negative failure code
    /// and leaves *ptResult untouched. For example, 0xFFFFFFF0 + 0x20 fails, because 0xFFFFFFFF −
    /// 0xFFFFFFF0 = 15 is less than 32.
    /// </summary>
    internal static unsafe int UIntAddChecked(uint* ptResult, uint tLeft, uint tRight) {
        if (uint.MaxValue - tLeft < tRight) {
            return -2147024362;
        }
        *ptResult = tLeft + tRight;
        return 0;
    }

    /// <summary>
    /// Stores the critical section at offset 0 and a locked flag byte at offset 4. With
    /// bInitialLock, it enters the section at once and sets the flag, so CritSecLockDestroy knows
    /// to leave it.
    /// </summary>
    internal static unsafe ATL.hi* CritSecLockInit(ATL.hi* __this, ATL.CComCriticalSection* cs, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bInitialLock) {
        *(int*)__this = (int)cs;
        *(sbyte*)((nint)__this + 4) = 0;
        if (bInitialLock) {
            EnterCriticalSection((_RTL_CRITICAL_SECTION*)cs);
            *(sbyte*)((nint)__this + 4) = 1;
        }
        return __this;
    }

    /// <summary>
    /// Leaves the section only when the flag is set. A lock that was never taken, or was already
    /// released, is not left a second time.
    /// </summary>
    internal static unsafe void CritSecLockDestroy(ATL.hi* __this) {
        if (*(byte*)((nint)__this + 4) != 0) {
            LeaveCriticalSection((_RTL_CRITICAL_SECTION*)*(int*)__this);
            *(sbyte*)((nint)__this + 4) = 0;
        }
    }

    /// <summary>
    /// Enters the section and sets the flag. Returns 0 on every call.
    /// </summary>
    internal static unsafe int CritSecLock(ATL.hi* __this) {
        EnterCriticalSection((_RTL_CRITICAL_SECTION*)*(int*)__this);
        *(sbyte*)((nint)__this + 4) = 1;
        return 0;
    }

    /// <summary>
    /// Leaves the section and clears the flag. The section must have been entered through this lock
    /// first.
    /// </summary>
    internal static unsafe void CritSecUnlock(ATL.hi* __this) {
        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)*(int*)__this);
        *(sbyte*)((nint)__this + 4) = 0;
    }

    /// <summary>
    /// Moves the cursor at offset 16 forward by up to celt four-byte elements, capped at the
    /// elements left before the end pointer at offset 12. Returns 0 when all celt were skipped and
    /// 1 when fewer remained. For example, with the cursor at 100 and the end at 112, 3 elements
    /// remain; celt 5 moves the cursor to 112 and returns 1.
    /// </summary>
    internal static unsafe int EnumSkip(ATL.gv* __this, uint celt) {
        uint skipped;
        int current = *(int*)((nint)__this + 16);
        uint remaining = (uint)((*(int*)((nint)__this + 12) - current) >> 2);
        if (celt > remaining) {
            skipped = remaining;
        }
        else {
            skipped = celt;
        }
        *(int*)((nint)__this + 16) = (int)skipped * 4 + current;
        int result;
        if (celt != skipped) {
            result = 1;
        }
        else {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Performs the same overflow test as UIntAddChecked, but reports overflow through ape. If ape
    /// returns, the result is 0.
    /// </summary>
    internal static uint UIntAddOrThrow(uint tLeft, uint tRight) {
        uint sum = 0u;
        if (uint.MaxValue - tLeft >= tRight) {
            sum = tLeft + tRight;
        }
        else {
            ape(-2147024362);
        }
        return sum;
    }

    /// <summary>
    /// Frees pBuff unless it is the fixed inline buffer, which must never be passed to free.
    /// </summary>
    internal static unsafe void FreeHeapBuffer(sbyte* pBuff, sbyte* pszFixedBuffer, int nFixedBufferLength) {
        if (pBuff != pszFixedBuffer) {
            free((void*)pBuff);
        }
    }

    /// <summary>
    /// Returns p itself, so construction happens in storage the caller already owns.
    /// </summary>
    internal static unsafe void* PlacementNew(uint size, ushort* p) {
        return (void*)p;
    }
    internal static unsafe void WrapperDestroy(void* memory, ushort* p) {
    }

    /// <summary>
    /// Makes *ppBuff point to at least nLength bytes. The fixed buffer is used when nLength ≤
    /// nFixedBufferLength, and a heap block otherwise. A null ppBuff, a negative length or a null
    /// fixed buffer is reported through ape with a failure code. For example, with a 128-byte fixed
    /// buffer, 16 bytes gives the fixed buffer and 300 gives a zeroed 300-byte heap block.
    /// </summary>
    internal static unsafe void AllocBuffer(sbyte** ppBuff, int nLength, sbyte* pszFixedBuffer, int nFixedBufferLength) {
        if (ppBuff == null) {
            ape(-2147024809);
        }
        if (nLength < 0) {
            ape(-2147024809);
        }
        if (pszFixedBuffer == null) {
            ape(-2147024809);
        }
        uint buffer = (uint)(*(int*)ppBuff);
        // The current buffer is on the heap. It is resized with _recalloc when still too large for
        // the fixed buffer; otherwise it is freed and the fixed buffer is used again.
        if (buffer != (uint)pszFixedBuffer) {
            if (nLength > nFixedBufferLength) {
                sbyte* resized = (sbyte*)_recalloc((void*)buffer, (uint)nLength, 1u);
                if (resized == null) {
                    ape(-2147024882);
                }
                *(int*)ppBuff = (int)resized;
            }
            else {
                free((void*)buffer);
                *(int*)ppBuff = (int)pszFixedBuffer;
            }
        }
        else if (nLength > nFixedBufferLength) {
            *(int*)ppBuff = (int)calloc((uint)nLength, 1u);
        }
        else {
            *(int*)ppBuff = (int)pszFixedBuffer;
        }
        // Catches a null result from calloc when switching from the fixed buffer to the heap.
        if (*(int*)ppBuff == 0) {
            ape(-2147024882);
        }
    }

    /// <summary>
    /// Initializes the critical section at offset 4 with a spin count of 0 and sets the byte at
    /// offset 24 of the section to 1, marking it initialized. On failure it returns the HRESULT
    /// built from GetLastError and leaves that byte unchanged.
    /// </summary>
    internal static unsafe int CriticalSectionInit(ATL.cl* __this) {
        var section = (ATL.CComSafeDeleteCriticalSection*)((nint)__this + 4);
        int hr = 0;
        if (InitializeCriticalSectionAndSpinCount((_RTL_CRITICAL_SECTION*)section, 0u) == 0) {
            uint error = GetLastError();
            // Maps a positive Win32 error into failure form: low 16 bits OR 0x80070000. For
            // example, error 8 gives 0x80070008. A zero error leaves hr at 0.
            hr = (int)error <= 0 ? (int)error : ((int)error & 65535) | -2147024896;
            if (hr < 0) {
                return hr;
            }
        }
        *(sbyte*)((nint)section + 24) = 1;
        return hr;
    }

    internal static unsafe ITypeInfo2* ComPtrGet(ATL.fh* __this) {
        return (ITypeInfo2*)*(int*)__this;
    }

    internal static unsafe void ComPtrFinalize(IUnknown** __this) {
    }

    /// <summary>
    /// factor = 20 / ln 10 ≈ 8.6859, so ln(amp) · factor equals 20 · log10(amp), and inverse
    /// reverses the conversion. ln 10 is rounded to float before the division.
    /// </summary>
    internal static unsafe DB* DbInit(DB* __this) {
        double factor = 20.0 / (float)System.Math.Log(10.0);
        __this->factor = factor;
        __this->inverse = 1.0 / factor;
        return __this;
    }

    /// <summary>
    /// Amplitudes below 1e-30, including zero and negative values, return a floor of −600 dB
    /// instead of passing them to Log. For example, amp 10 gives 20 dB and amp 0.1 gives −20 dB.
    /// </summary>
    internal static unsafe double AmpToDb(DB* __this, double amp) {
        if (amp < 1E-30) {
            return -600.0;
        }
        return System.Math.Log(amp) * __this->factor;
    }

    /// <summary>
    /// Computes exp(db / factor) = 10^(db/20). For example, 20 dB gives 10 and 0 dB gives 1.
    /// </summary>
    internal static unsafe double DbToAmp(DB* __this, double db) {
        return System.Math.Exp(__this->inverse * db);
    }
    internal static double sqrtl(double _X) {
        return System.Math.Sqrt(_X);
    }
    internal static double sqrt(double _X) {
        return System.Math.Sqrt(_X);
    }

    /// <summary>
    /// Adds 0.5 and then truncates toward zero. So 2.5 gives 3 and 2.4 gives 2, while −2.7 becomes
    /// −2.2 and then −2.
    /// </summary>
    internal static int Round(double x) {
        return (int)(x + 0.5);
    }

    internal static double sqr(double x) {
        return x * x;
    }

    /// <summary>
    /// Initializes the dB converter and sets both table fields to zero, so FftDestroy deletes
    /// nothing when the tables were never set.
    /// </summary>
    internal static unsafe FFT* FftInit(FFT* __this) {
        DbInit(&__this->db);
        __this->table1 = 0;
        __this->table2 = 0;
        return __this;
    }

    internal static unsafe void FftDestroy(FFT* __this) {
        delete(__this->table1);
        delete(__this->table2);
    }

    /// <summary>
    /// Runs bva over X, then writes amplitudes for bins 0 through size/2 into A, so A needs size/2
    /// + 1 floats. The DC and top bins use re/n; the bins between use |X[k]| · 2/n, counting both
    /// positive and negative frequencies. For size 8: A[0] = X[0].re/8, A[1..3] = |X[k]|/4, A[4] =
    /// X[4].re/8.
    /// </summary>
    internal static unsafe void FftAmplitude(FFT* __this, tag_C* X, float* A) {
        int k;
        int size = __this->size;
        bva(__this, X);
        double n = size;
        double scale = 2.0 / n;
        int half = size >> 1;
        *A = (float)(X->re / n);
        k = 1;
        if (1 < half) {
            var bin = X + 1;
            do {
                double re = bin->re;
                double im = bin->im;
                A[k] = (float)(System.Math.Sqrt(im * im + re * re) * scale);
                k = k + 1;
                bin++;
            } while (k < half);
        }
        A[half] = (float)(X[half].re / n);
    }

    /// <summary>
    /// Runs bvb, then reads two spectra from X. The first, starting at X, fills AR. The second,
    /// starting at X + half, fills AI. Each output array needs half + 1 floats, and both use the
    /// same 2/n and 1/n scaling as FftAmplitude.
    /// </summary>
    internal static unsafe void FftAmplitudePair(FFT* __this, tag_C* X, float* AR, float* AI) {
        int size = __this->size;

        double n = size;
        bvb(__this, X);
        double scale = 2.0 / n;
        int half = size >> 1;
        *AR = (float)(X->re / n);
        var X2 = X + half;
        *AI = (float)(X2->re / n);
        if (1 < half) {
            float* p = AI + 1;
            var bin1 = X + 1;
            var bin2 = X2 + 1;
            // offset is the byte distance from AI to AR, so the single pointer p walks both
            // arrays: p + offset addresses AR[k] whenever p addresses AI[k].
            nint offset = (nint)AR - (nint)AI;
            // count = half − 1 covers bins 1 through half − 1. Bins 0 and half are filled outside
            // the loop.
            int count = half - 1;
            do {
                double re1 = bin1->re;
                double im1 = bin1->im;
                *(float*)((nint)p + offset) = (float)(System.Math.Sqrt(im1 * im1 + re1 * re1) * scale);
                double re2 = bin2->re;
                double im2 = bin2->im;
                *p = (float)(System.Math.Sqrt(im2 * im2 + re2 * re2) * scale);
                bin1++;
                bin2++;
                p++;
                count = count - 1;
            } while (count != 0);
        }
        // The top-bin values are read from the im fields of X[0] and X[half], not from X[half].re
        // and X[2·half].re.
        AR[half] = (float)(X->im / n);
        AI[half] = (float)(X2->im / n);
    }

    /// <summary>
    /// Converts A[0] through A[size/2] to dB in place with AmpToDb, the same range FftAmplitude
    /// fills. For size 8 that is 5 entries.
    /// </summary>
    internal static unsafe void FftToDb(FFT* __this, float* X) {
        int i = 0;
        if (0 <= (__this->size & -2)) {
            var db = &__this->db;
            do {
                X[i] = (float)AmpToDb(db, X[i]);
                i = i + 1;
            } while (i <= (__this->size >> 1));
        }
    }

    /// <summary>
    /// Estimates the level at Freq from a bin array such as the one FftAmplitude writes, possibly
    /// after FftToDb. Bins below 2 and the top two bins are returned directly; other positions use
    /// a four-bin cubic fit.
    /// </summary>
    internal static unsafe double FftInterpolate(FFT* __this, float* X, float Freq) {
        int bin;

        int size = __this->size;
        // position is a fractional bin index: Freq divided by the bin width, where the bin width is
        // the sample rate divided by the size. For example, a sample rate of 8000, a size of 1024
        // and Freq 1000 give a width of 7.8125 and position = 128.0.
        float position = Freq / (__this->sampleRate / size);
        // Truncates toward zero, so a position of 128.6 gives bin 128 and the window covers bins
        // 127 through 130.
        bin = (int)position;
        // The four-point window needs bin−1, so bins 0 and 1 return the stored level with no
        // interpolation.
        if (bin <= 1) {
            return X[bin];
        }
        int half = size >> 1;
        // The window also reads bin+2, which would pass the last bin at size/2. The top two bins
        // therefore return the stored level directly.
        if (bin >= half - 1 && bin <= half) {
            return X[bin];
        }
        // i, j, k and l are the consecutive bins bin−1, bin, bin+1 and bin+2, so position lies
        // between j and k.
        int i = bin - 1;
        int j = i + 1;
        int k = j + 1;
        int l = k + 1;
        double di = (double)position - (float)i;
        double dk = (double)position - (float)k;
        double dl = (double)position - (float)l;
        double dj = (double)position - (float)j;
        // Cubic Lagrange interpolation through bins i..i+3, where di, dj, dk and dl are Freq's
        // distances from bins i, j = i+1, k = i+2 and l = i+3. The weight of bin j is
        // di·dk·dl/((1)(−1)(−2)) = di·dk·dl/2. The weight of bin i is dj·dk·dl/((−1)(−2)(−3)) =
        // −dj·dk·dl/6. The other two weights follow the same way. At an integer position, such as
        // position = 23.0 with i = 22, only the X[23] term is nonzero and the result is X[23].
        return X[j] * di * dk * dl * 0.5 - X[i] * dj * dk * dl / 6.0 - X[k] * di * dj * dl * 0.5 + X[l] * di * dj * dk / 6.0;
    }
}
