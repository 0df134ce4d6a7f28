/*
 * Pointer-level helpers for wrapper objects passed in as raw pointers, with fields read and
 * written at fixed byte offsets: string handles, VARIANTs, handles and registry keys that can be
 * moved out, critical sections, checked copy routines and 13-byte call thunks. In each wrapper the
 * first 4 bytes hold the owned value, so constructors, attach, detach and free all work on that
 * one slot. Failures are turned into negative result codes and passed to ape, using the Win32
 * conversion shown in HRESULT_FROM_WIN32. A critical section must be initialized with asf or asi
 * before asd and ase use it, and deleted after its last use.
 */
using System;

	static partial class Module1
	{
		/// <summary>
		/// Stores hr in the first 4 bytes of the exception object and returns the same pointer, so
		/// it can be used where the object is created.
		/// </summary>
		unsafe static ATL.CAtlException* apd(ATL.CAtlException* __this, int hr)
		{
			*(int*)__this = hr;
			return __this;
		}
		unsafe static int apf(ATL.CComCriticalSection* __this)
		{
			DeleteCriticalSection((_RTL_CRITICAL_SECTION*)__this);
			return 0;
		}
		/// <summary>
		/// Copies by byte length rather than by character count, so the copy has exactly as many
		/// bytes as the source, including any embedded zeros; a null source gives a null copy.
		/// </summary>
		unsafe static ATL.CComBSTR* apj(ATL.CComBSTR* __this, ATL.CComBSTR* src)
		{
			char* copy;
			uint source = (uint)(*(int*)src);
			if (source == 0)
			{
				copy = null;
			}
			else
			{
				copy = SysAllocStringByteLen(*(int*)src, SysStringByteLen(source));
			}
			*(int*)__this = (int)copy;
			// The result is stored before this check, so on allocation failure the wrapper holds
			// null when ape is called.
			if (*(int*)src != 0 && copy == null)
			{
				ape(-2147024882);
			}
			return __this;
		}
		unsafe static char* apk(ATL.CComBSTR* __this)
		{
			// Returns a new byte-length copy that the caller owns, and leaves the wrapper's own
			// string in place.
			uint source = (uint)(*(int*)__this);
			if (source == 0)
			{
				return null;
			}
			return SysAllocStringByteLen(*(int*)__this, SysStringByteLen(source));
		}
		unsafe static bool apl(ATL.CComBSTR* __this)
		{
			return *(int*)__this == 0;
		}
		unsafe static void apm(ATL.CComBSTR* __this)
		{
			SysFreeString(*(int*)__this);
		}
		unsafe static ATL.CComVariant* aqt(ATL.CComVariant* __this, ATL.CComVariant* varSrc)
		{
			*(short*)__this = 0;
			int hr = VariantCopy((tagVARIANT*)__this, (tagVARIANT*)varSrc);
			if (hr < 0)
			{
				*(short*)__this = 10;
				*(int*)((byte*)__this + 8) = hr;
				ape(hr);
			}
			return __this;
		}
		/// <summary>
		/// Returns VariantCopy's result without changing the destination on failure, unlike aqv and
		/// aqt.
		/// </summary>
		unsafe static int aqu(ATL.CComVariant* __this, tagVARIANT* pSrc)
		{
			return VariantCopy((tagVARIANT*)__this, pSrc);
		}
		unsafe static void aqv(ATL.CComVariant* __this, tagVARIANT* pSrc)
		{
			// Unlike aqt, the destination is not reset first, so VariantCopy clears its existing
			// contents before copying.
			int hr = VariantCopy((tagVARIANT*)__this, pSrc);
			if (hr < 0)
			{
				*(short*)__this = 10;
				*(int*)((byte*)__this + 8) = hr;
				ape(hr);
			}
		}
		unsafe static ATL.CHandle* aqw(ATL.CHandle* __this, ATL.CHandle* h)
		{
			// Moves ownership: the source is zeroed so only this wrapper holds the handle and only
			// one of them will close it.
			int handle = *(int*)h;
			*(int*)h = 0;
			*(int*)__this = handle;
			return __this;
		}
		unsafe static void aqx(ATL.CHandle* __this, void* h)
		{
			*(int*)__this = (int)h;
		}
		unsafe static void* aqy(ATL.CHandle* __this)
		{
			// Detaches the handle. The caller becomes its owner and the wrapper is left at zero.
			int handle = *(int*)__this;
			*(int*)__this = 0;
			return (void*)handle;
		}
		unsafe static ATL.CAtlReleaseManagedClassFactories* ara(ATL.CAtlReleaseManagedClassFactories* __this)
		{
			return __this;
		}
		unsafe static void arc()
		{
			_atexit_m(&ard);
		}
		unsafe static ATL.CRegKey* are(ATL.CRegKey* __this, ATL.CRegKey* key)
		{
			// Same move pattern as aqw, but the fields at offsets 4 and 8 are also cleared on both
			// keys.
			int handle = *(int*)key;
			*(int*)key = 0;
			*(int*)((byte*)key + 4) = 0;
			*(int*)((byte*)key + 8) = 0;
			*(int*)__this = handle;
			*(int*)((byte*)__this + 4) = 0;
			*(int*)((byte*)__this + 8) = 0;
			return __this;
		}
		unsafe static HKEY__* arf(ATL.CRegKey* __this)
		{
			int handle = *(int*)__this;
			*(int*)__this = 0;
			*(int*)((byte*)__this + 4) = 0;
			*(int*)((byte*)__this + 8) = 0;
			return (HKEY__*)handle;
		}
		unsafe static void arg(ATL.CRegKey* __this, HKEY__* hKey)
		{
			*(int*)__this = (int)hKey;
			*(int*)((byte*)__this + 4) = 0;
			*(int*)((byte*)__this + 8) = 0;
		}
		unsafe static void ari(ATL.CComTypeInfoHolder.stringdispid* __this)
		{
			SysFreeString(*(int*)__this);
		}
		/// <summary>
		/// Writes the marker into the first 4 bytes and returns a pointer 8 bytes further on. A
		/// null block stays null.
		/// </summary>
		unsafe static void* _MarkAllocaS(void* _Ptr, uint _Marker)
		{
			if (_Ptr != null)
			{
				*(int*)_Ptr = (int)_Marker;
				_Ptr = (byte*)_Ptr + 8;
			}
			return _Ptr;
		}
		unsafe static void _freea(void* _Memory)
		{
			if (_Memory != null)
			{
				// Steps back over the 8-byte header written by _MarkAllocaS. Only blocks whose
				// marker is 0xDDDD are freed; any other marker leaves the block untouched.
				_Memory = (byte*)_Memory - 8;
				if (*(int*)_Memory == 0xDDDD)
				{
					free(_Memory);
				}
			}
		}
		unsafe static int InlineIsEqualGUID(_GUID* rguid1, _GUID* rguid2)
		{
			int equal;
			// Compares the 16 bytes as four 4-byte words and returns 1 only when all four match.
			if (*(int*)rguid1 == *(int*)rguid2
				&& *(int*)((byte*)rguid1 + 4) == *(int*)((byte*)rguid2 + 4)
				&& *(int*)((byte*)rguid1 + 8) == *(int*)((byte*)rguid2 + 8)
				&& *(int*)((byte*)rguid1 + 12) == *(int*)((byte*)rguid2 + 12))
			{
				equal = 1;
			}
			else
			{
				equal = 0;
			}
			return equal;
		}
		static int HRESULT_FROM_WIN32(uint x)
		{
			uint result;
			// Values that are zero or negative as signed ints pass through unchanged. For example,
			// 5 keeps its low 16 bits and has 0x80070000 added, giving 0x80070005 (-2147024891).
			if ((int)x <= 0)
			{
				result = x;
			}
			else
			{
				result = (x & 65535) | 2147942400;
			}
			return (int)result;
		}
		unsafe static int SendMessage(HWND__* hWnd, uint Msg, uint wParam, int lParam)
		{
			return SendMessageA(hWnd, Msg, wParam, lParam);
		}
		unsafe static int GetClassName(HWND__* hWnd, sbyte* lpClassName, int nMaxCount)
		{
			return GetClassNameA(hWnd, lpClassName, nMaxCount);
		}
		static int abs(int _X)
		{
			return Math.Abs(_X);
		}
		unsafe static int arr(int* piResult, int iLeft, int iRight)
		{
			// The product is computed in 64 bits. Adding 2^31 and comparing as unsigned accepts
			// exactly -2^31..2^31-1. For example, 65536*65536 = 2^32 fails, returns the error code
			// and leaves *piResult unchanged.
			long product = ((long)iLeft) * ((long)iRight);
			if ((ulong)(product + 2147483648) <= 4294967295)
			{
				*piResult = (int)product;
				return 0;
			}
			return -2147024362;
		}
		unsafe static void* ars(uint nBytes)
		{
			return malloc(nBytes);
		}
		unsafe static void art(void* p)
		{
			free(p);
		}
		static uint arv()
		{
			return 3;
		}
		unsafe static int ocslen(char* x)
		{
			return lstrlenW(x);
		}
		static void arw(uint dwExceptionCode, uint dwExceptionFlags)
		{
			RaiseException(dwExceptionCode, dwExceptionFlags, 0u, 0);
		}
		static void arx()
		{
			uint error = GetLastError();
			uint result;
			if ((int)error <= 0)
			{
				result = error;
			}
			else
			{
				result = (error & 65535) | 2147942400;
			}
			ape((int)result);
		}
		static int ary(int nError)
		{
			// Maps a status code to calls to ape. Codes 0 and 80 return unchanged, 12 and 22/34
			// return unchanged after ape, and any other code returns 0 after ape.
			switch (nError)
			{
				case 0:
				case 80:
					return nError;
				case 12:
					ape(-2147024882);
					ape(-2147024809);
					return nError;
				case 22:
				case 34:
					ape(-2147024809);
					return nError;
				default:
					ape(-2147467259);
					return 0;
			}
		}
		/// <summary>
		/// Same status mapping as ary applied to memcpy_s, but the cases run on into further ape
		/// calls and nothing is returned.
		/// </summary>
		unsafe static void arz(void* _S1, uint _S1max, void* _S2, uint _N)
		{
			switch (memcpy_s(_S1, _S1max, _S2, _N))
			{
				case 0:
				case 80:
					break;
				case 12:
					ape(-2147024882);
					ape(-2147024809);
					ape(-2147467259);
					break;
				case 22:
				case 34:
					ape(-2147024809);
					ape(-2147467259);
					break;
				default:
					ape(-2147467259);
					break;
			}
		}
		unsafe static int asa(sbyte* _Dest, uint _SizeInChars, sbyte* _Source, uint _Count)
		{
			int result = strncpy_s(_Dest, _SizeInChars, _Source, _Count);
			switch (result)
			{
				case 0:
				case 80:
					return result;
				case 12:
					ape(-2147024882);
					ape(-2147024809);
					return result;
				case 22:
				case 34:
					ape(-2147024809);
					return result;
				default:
					ape(-2147467259);
					return 0;
			}
		}
		unsafe static void asc(ATL.CComCriticalSection* __this)
		{
		}
		unsafe static int asd(ATL.CComCriticalSection* __this)
		{
			EnterCriticalSection((_RTL_CRITICAL_SECTION*)__this);
			return 0;
		}
		unsafe static int ase(ATL.CComCriticalSection* __this)
		{
			LeaveCriticalSection((_RTL_CRITICAL_SECTION*)__this);
			return 0;
		}
		unsafe static int asf(ATL.CComCriticalSection* __this)
		{
			int hr = 0;
			// A spin count of 0 is passed. Returns 0 on success and the converted last error on
			// failure.
			if (InitializeCriticalSectionAndSpinCount((_RTL_CRITICAL_SECTION*)__this, 0u) == 0)
			{
				uint error = GetLastError();
				uint result;
				if ((int)error <= 0)
				{
					result = error;
				}
				else
				{
					result = (error & 65535) | 2147942400;
				}
				hr = (int)result;
			}
			return hr;
		}
		unsafe static void ash(ATL.CComSafeDeleteCriticalSection* __this)
		{
			// The byte at offset 24 records whether asi succeeded. It is cleared before deleting,
			// so a second call does nothing.
			if (*((byte*)__this + 24) != 0)
			{
				*((byte*)__this + 24) = 0;
				DeleteCriticalSection((_RTL_CRITICAL_SECTION*)__this);
			}
		}
		unsafe static int asi(ATL.CComSafeDeleteCriticalSection* __this)
		{
			int hr = 0;
			if (InitializeCriticalSectionAndSpinCount((_RTL_CRITICAL_SECTION*)__this, 0u) == 0)
			{
				uint error = GetLastError();
				if ((int)error <= 0)
				{
					hr = (int)error;
				}
				else
				{
					// Same conversion as HRESULT_FROM_WIN32, written with a signed mask. The flag
					// is set only when initialization succeeded or the converted code is not
					// negative.
					hr = ((int)error & 65535) | -2147024896;
				}
				if (hr < 0)
				{
					return hr;
				}
			}
			*((byte*)__this + 24) = 1;
			return hr;
		}
		unsafe static HINSTANCE__* asj(ATL.CAtlBaseModule* __this)
		{
			return (HINSTANCE__*)*(int*)((byte*)__this + 4);
		}
		unsafe static HINSTANCE__* ask(ATL.CAtlBaseModule* __this)
		{
			return (HINSTANCE__*)*(int*)((byte*)__this + 8);
		}
		static int asl()
		{
			uint error = GetLastError();
			uint result;
			if ((int)error <= 0)
			{
				result = error;
			}
			else
			{
				result = (error & 65535) | 2147942400;
			}
			return (int)result;
		}
		unsafe static ATL.bl* apg(ATL.bl* __this)
		{
			*(int*)__this = 0;
			return __this;
		}
		unsafe static ATL.CComBSTR* apj(ATL.CComBSTR* __this)
		{
			*(int*)__this = 0;
			return __this;
		}
		/// <summary>
		/// Negative sizes go to ape. A size of 0 gives a null string. Otherwise a string of nSize
		/// characters is allocated with no source text.
		/// </summary>
		unsafe static ATL.CComBSTR* apj(ATL.CComBSTR* __this, int nSize)
		{
			if (nSize < 0)
			{
				ape(-2147024809);
			}
			if (nSize == 0)
			{
				*(int*)__this = 0;
			}
			else
			{
				char* allocated = SysAllocStringLen(0, (uint)nSize);
				*(int*)__this = (int)allocated;
				if (allocated == null)
				{
					ape(-2147024882);
				}
			}
			return __this;
		}
		unsafe static ATL.CComBSTR* apj(ATL.CComBSTR* __this, char* pSrc)
		{
			if (pSrc == null)
			{
				*(int*)__this = 0;
			}
			else
			{
				char* allocated = SysAllocString(pSrc);
				*(int*)__this = (int)allocated;
				if (allocated == null)
				{
					ape(-2147024882);
				}
			}
			return __this;
		}
		unsafe static ATL.CComBSTR* asp(ATL.CComBSTR* __this, char* pSrc)
		{
			uint current = (uint)(*(int*)__this);
			// Assigning the pointer the wrapper already holds does nothing, so the string is not
			// freed before it is copied from.
			if ((int)pSrc != (int)current)
			{
				SysFreeString(current);
				if (pSrc != null)
				{
					char* allocated = SysAllocString(pSrc);
					*(int*)__this = (int)allocated;
					if (allocated != null)
					{
						return __this;
					}
					// Reached only when allocation failed. If ape returns, the wrapper is set to
					// null so it never keeps the freed pointer.
					ape(-2147024882);
				}
				*(int*)__this = 0;
			}
			return __this;
		}
		unsafe static uint asq(ATL.CComBSTR* __this)
		{
			return SysStringLen(*(int*)__this);
		}
		unsafe static char* asr(ATL.CComBSTR* __this)
		{
			return (char*)*(int*)__this;
		}
		unsafe static char** ass(ATL.CComBSTR* __this)
		{
			return (char**)__this;
		}
		/// <summary>
		/// Takes ownership of src without copying it, and frees the previous string unless it is
		/// the same pointer.
		/// </summary>
		unsafe static void ast(ATL.CComBSTR* __this, char* src)
		{
			uint current = (uint)(*(int*)__this);
			if ((int)current != (int)src)
			{
				SysFreeString(current);
				*(int*)__this = (int)src;
			}
		}
		/// <summary>
		/// Detaches the string: the caller must free the returned pointer, and the wrapper becomes
		/// null.
		/// </summary>
		unsafe static char* asu(ATL.CComBSTR* __this)
		{
			int current = *(int*)__this;
			*(int*)__this = 0;
			return (char*)current;
		}
		unsafe static void aub(ATL.CComVariant* __this)
		{
			VariantClear((tagVARIANT*)__this);
		}
		unsafe static ATL.CComVariant* auc(ATL.CComVariant* __this, char* lpszSrc)
		{
			// The old contents are cleared before the new string is stored. A failed clear goes to
			// ape before the type is overwritten with 8.
			int hr = VariantClear((tagVARIANT*)__this);
			if (hr < 0)
			{
				ape(hr);
			}
			*(short*)__this = 8;
			char* allocated = SysAllocString(lpszSrc);
			*(int*)((byte*)__this + 8) = (int)allocated;
			// A null lpszSrc gives a null string without an error. Only a failed allocation of a
			// non-null source records type 10 with the code at offset 8.
			if (allocated == null && lpszSrc != null)
			{
				*(short*)__this = 10;
				*(int*)((byte*)__this + 8) = -2147024882;
				ape(-2147024882);
			}
			return __this;
		}
		unsafe static int aud(ATL.CComVariant* __this)
		{
			return VariantClear((tagVARIANT*)__this);
		}
		unsafe static void aue(ATL.CComVariant* __this)
		{
			int hr = VariantClear((tagVARIANT*)__this);
			if (hr < 0)
			{
				ape(hr);
			}
		}
		/// <summary>
		/// Plain read-modify-write, not atomic. Returns the new count as unsigned, so decrementing
		/// 0 in auh returns 4294967295.
		/// </summary>
		unsafe static uint aug(int* p)
		{
			*p = *p + 1;
			return (uint)*p;
		}
		unsafe static uint auh(int* p)
		{
			*p = *p - 1;
			return (uint)*p;
		}
		unsafe static int aui(_GUID* rguid1)
		{
			int equal;
			// Returns 1 only when the four 4-byte words equal these fixed values, and 0 otherwise.
			if (*(int*)rguid1 == 0
				&& *(int*)((byte*)rguid1 + 4) == 0
				&& *(int*)((byte*)rguid1 + 8) == 192
				&& *(int*)((byte*)rguid1 + 12) == 1174405120)
			{
				equal = 1;
			}
			else
			{
				equal = 0;
			}
			return equal;
		}
		unsafe static void auj(ATL.CAtlWinModule* __this, ATL._AtlCreateWndData* pData, void* pObject)
		{
			aux((ATL._ATL_WIN_MODULE70*)__this, pData, pObject);
		}
		unsafe static void* auk(ATL.CAtlWinModule* __this)
		{
			return auy((ATL._ATL_WIN_MODULE70*)__this);
		}
		unsafe static void aul()
		{
			_atexit_m(&aum);
		}
		/// <summary>
		/// Scans p1 for the first character also found in p2 and returns the position after it,
		/// advancing with CharNextA so multibyte characters are stepped over whole. For example, p1
		/// "a;b" with p2 ";" returns a pointer to "b". Null is returned at the terminator or when
		/// p1 is null.
		/// </summary>
		unsafe static sbyte* auo(sbyte* p1, sbyte* p2)
		{
			if (p1 != null)
			{
				do
				{
					if (*p1 == 0)
					{
						return null;
					}
					sbyte* delimiter = p2;
					if (p2 != null)
					{
						do
						{
							sbyte current = *delimiter;
							if (current == 0)
							{
								break;
							}
							if (*p1 == current)
							{
								return CharNextA(p1);
							}
							delimiter = CharNextA(delimiter);
						}
						while (delimiter != null);
					}
					p1 = CharNextA(p1);
				}
				while (p1 != null);
			}
			return null;
		}
		unsafe static void aup(ATL.CComAutoDeleteCriticalSection* __this)
		{
			// Same flag-guarded delete as ash, using the byte at offset 24.
			byte* initialized = (byte*)__this + 24;
			if (*initialized != 0)
			{
				*initialized = 0;
				DeleteCriticalSection((_RTL_CRITICAL_SECTION*)__this);
			}
		}
		unsafe static IUnknown* aur(IUnknown* __this)
		{
			return __this;
		}
		unsafe static int ava(sbyte* lpstrDest, uint cchDest, sbyte* lpstrSrc, uint cchCount)
		{
			int result = strncpy_s(lpstrDest, cchDest, lpstrSrc, cchCount);
			switch (result)
			{
				case 0:
				case 80:
					return result;
				case 12:
					ape(-2147024882);
					ape(-2147024809);
					return result;
				case 22:
				case 34:
					ape(-2147024809);
					return result;
				default:
					ape(-2147467259);
					return 0;
			}
		}
		unsafe static int avb(sbyte* lpstrDest, uint cchDest, sbyte* lpstrSrc, uint cchCount)
		{
			int result = strncpy_s(lpstrDest, cchDest, lpstrSrc, cchCount);
			switch (result)
			{
				case 0:
				case 80:
					return result;
				case 12:
					ape(-2147024882);
					ape(-2147024809);
					return result;
				case 22:
				case 34:
					ape(-2147024809);
					return result;
				default:
					ape(-2147467259);
					return 0;
			}
		}
		unsafe static int avc(ATL._stdcallthunk* __this, uint proc, void* pThis)
		{
			*(int*)__this = 69485767;
			*(int*)((byte*)__this + 4) = (int)pThis;
			*((byte*)__this + 8) = 0xE9;
			*(int*)((byte*)__this + 9) = (int)proc - (int)__this - 13;
			// The instruction cache is flushed over the 13 bytes just written so the processor
			// does not run older contents at that address.
			FlushInstructionCache(GetCurrentProcess(), (void*)__this, 13u);
			return 1;
		}
		unsafe static void* avd(ATL._stdcallthunk* __this)
		{
			return (void*)__this;
		}
		/// <summary>
		/// The size argument is ignored; allocation is left entirely to caa.
		/// </summary>
		unsafe static void* ave(uint size)
		{
			return caa();
		}
		unsafe static void avf(void* pThunk)
		{
			bzz(pThunk);
		}
		unsafe static ATL.CDynamicStdCallThunk* avg(ATL.CDynamicStdCallThunk* __this)
		{
			*(int*)__this = 0;
			return __this;
		}
		unsafe static void avh(ATL.CDynamicStdCallThunk* __this)
		{
			void* thunk = (void*)*(int*)__this;
			if (thunk != null)
			{
				bzz(thunk);
			}
		}
		unsafe static int avi(ATL.CDynamicStdCallThunk* __this, uint proc, void* pThis)
		{
			// The thunk memory is allocated once and reused on later calls. Returns 0 when
			// allocation fails, and the stored pointer stays null.
			if (*(int*)__this == 0)
			{
				void* allocated = caa();
				*(int*)__this = (int)allocated;
				if (allocated == null)
				{
					return 0;
				}
			}
			// Writes the same 13-byte layout as avc, but into the separately allocated block.
			byte* thunk = (byte*)*(int*)__this;
			*(int*)thunk = 69485767;
			*(int*)(thunk + 4) = (int)pThis;
			*(thunk + 8) = 0xE9;
			*(int*)(thunk + 9) = (int)proc - (int)thunk - 13;
			FlushInstructionCache(GetCurrentProcess(), (void*)thunk, 13u);
			return 1;
		}
		unsafe static void* avj(ATL.CDynamicStdCallThunk* __this)
		{
			return (void*)*(int*)__this;
		}
		/// <summary>
		/// Maps the pointer-sized call onto SetWindowLongA, so values are 32-bit ints here;
		/// GetWindowLongPtrA does the same for reads.
		/// </summary>
		unsafe static int SetWindowLongPtrA(HWND__* hWnd, int nIndex, int dwNewLong)
		{
			return SetWindowLongA(hWnd, nIndex, dwNewLong);
		}
		unsafe static int GetWindowLongPtrA(HWND__* hWnd, int nIndex)
		{
			return GetWindowLongA(hWnd, nIndex);
		}
	}
