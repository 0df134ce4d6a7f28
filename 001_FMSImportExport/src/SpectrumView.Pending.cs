// PENDING: placeholder bodies, to be replaced.
internal unsafe partial class Module1
{
    internal static void bfi(BelnoTra.SpectrumViewNet.CSpectrumView* b) => throw new System.NotImplementedException();
    internal static void bgw(BelnoTra.SpectrumViewNet.CSpectrumView* b, float level) => throw new System.NotImplementedException();
    internal static void bhc(BelnoTra.SpectrumViewNet.CSpectrumView* b) => throw new System.NotImplementedException();
    internal static void bva(FFT* b, tag_C* X) => throw new System.NotImplementedException();
    internal static void bvb(FFT* b, tag_C* X) => throw new System.NotImplementedException();
}
