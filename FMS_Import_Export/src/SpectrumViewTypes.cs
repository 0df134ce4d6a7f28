using System.Runtime.InteropServices;

internal unsafe struct InvisibleWindow {
    public HWND__* Hwnd;
}

/// <summary>
/// Decibel converter: the factor 20/ln 10, then its inverse.
/// </summary>
internal struct DB {
    public double factor;
    public double inverse;
}

/// <summary>
/// One complex value.
/// </summary>
internal struct tag_C {
    public double re;
    public double im;
}

/// <summary>
/// FFT state: the transform size and the sample rate, two 32-bit table slots that FftDestroy
/// frees, and the dB converter.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 40)]
internal struct FFT {
    [FieldOffset(0)] public int size;
    [FieldOffset(4)] public float sampleRate;
    [FieldOffset(12)] public int table1;
    [FieldOffset(16)] public int table2;
    [FieldOffset(24)] public DB db;
}

namespace BelnoTra.SpectrumViewNet {
    internal unsafe struct CSpectrumView {
        public int m_lImageType;
        public int m_bmWidth;
        public double m_bmMul;
        public int m_imgIndent;
        public uint m_clrLeft;
        public uint m_clrBackground;
        public int m_bmSizeDiv;
        public float m_bmKilHz;
        public int m_lBitsPerPixel;
        public int m_lAlgorithm;
        public int m_lWindow;
        public uint m_clrGridLines;
        public uint m_clrThick;
        public uint m_clrAxesText;
        public int m_lLoFreq;
        public InvisibleWindow m_fft1;
        public WTL.CDC* m_pMemDCs;
        public WTL.CDC* m_pMemDC;
        public WTL.CBitmapHandle* m_pHOldBmp;
        public WTL.CBitmapHandle* m_pHOldBmps;
        public void* m_pBuffer;
        // The view's window and the height of its drawing surface.
        public HWND__* m_hWnd;
        public int m_bmHeight;
    }

    internal unsafe struct CAboutBox {
        public HWND__* m_hWnd;
    }
}
