// The COM container's part: it constructs a spectrum view, gives it a window, uses its properties
// and level meter, runs the module's FFT, extent conversion and About box, and releases the view.
using System;
using System.Linq;
using BelnoTra.SpectrumViewNet;

unsafe
{
    // 1. The view with its defaults, and a window from the host, on which it makes its surface.
    var view = Module1.SpectrumViewInit((CSpectrumView*)Module1.calloc(1, (uint)sizeof(CSpectrumView)));
    // The class name is a UTF-8 literal with an explicit terminator because CreateWindowExA takes
    // a null-terminated sbyte pointer, and fixed pins those bytes for the duration of the call.
    fixed (byte* cls = "SpectrumView\0"u8)
    {
        Module1.SpectrumViewCreate(view, Module1.CreateWindowExA(0, (sbyte*)cls, null, 0, 0, 0, 400, 40, null, null, null, null));
    }
    Console.WriteLine($"Surface made: {Module1.GdiObjectsAlive()} GDI objects alive");

    // 2. Properties.
    int i;
    // Colour properties are read into c as uint and printed as six hex digits, and the LoFreq
    // getter writes a short into s.
    uint c;
    short s;
    Module1.bfr(view, &i); Console.WriteLine($"ImageType      {i}");
    Module1.bgb(view, &c); Console.WriteLine($"LeftColor      0x{c:X6}");
    Module1.bgd(view, &c); Console.WriteLine($"BackColor      0x{c:X6}");
    Module1.bgh(view, &i); Console.WriteLine($"SampleRate     {i}");
    Module1.bgj(view, &i); Console.WriteLine($"BitsPerPixel   {i}");
    Module1.bgy(view, &i); Console.WriteLine($"Algorithm      {i}");
    Module1.bha(view, &i); Console.WriteLine($"Window         {i}");
    Module1.bhe(view, &c); Console.WriteLine($"GridColor      0x{c:X6}");
    Module1.bhg(view, &c); Console.WriteLine($"ThickColor     0x{c:X6}");
    Module1.bhi(view, &c); Console.WriteLine($"AxisTextColor  0x{c:X6}");
    Module1.bhk(view, &s); Console.WriteLine($"LoFreq         {s}");
    Console.WriteLine($"put SampleRate 44100: 0x{Module1.bgi(view, 44100):X8}");
    // The put calls return HRESULTs, printed in hex; reading the value back after the put of 12
    // shows whether that second put changed what is stored.
    Console.WriteLine($"put BitsPerPixel 16: 0x{Module1.bgk(view, 16):X8}");
    Console.WriteLine($"put BitsPerPixel 12: 0x{Module1.bgk(view, 12):X8}");
    Module1.bgj(view, &i); Console.WriteLine($"BitsPerPixel still {i}");
    // The log is cleared just before the put, so Summary shows only the drawing calls that the put
    // itself caused.
    Module1.GdiLog.Clear();
    Console.WriteLine($"put GridColor 0x0000C0: 0x{Module1.bhf(view, 0x0000C0):X8}, redraw: {Summary()}");

    // 3. The level meter.
    foreach (float dB in new[] { -6f, -40f, 3f })
    {
        Module1.GdiLog.Clear();
        Console.WriteLine($"put Volume {dB} dB: 0x{Module1.bgx(view, dB):X8}, drawing calls: {Summary()}");
    }

    // 4. The amplitude spectrum of two tones: 1060 Hz at 1.0 and 2500 Hz at 0.25, 64 points at 8000 Hz.
    var fft = Module1.FftInit((FFT*)Module1.calloc(1, (uint)sizeof(FFT)));
    // 64 points at 8000 Hz gives bins 125 Hz apart, so the 33 outputs cover bins 0 to 32, that is
    // 0 to 4000 Hz.
    fft->size = 64;
    fft->sampleRate = 8000;
    var x = stackalloc tag_C[64];
    var a = stackalloc float[33];
    for (int n = 0; n < 64; n++)
    {
        // 2500 Hz lands exactly on bin 20 (2500 * 64 / 8000), while 1060 Hz falls at 8.48, between
        // bin 8 (1000 Hz) and bin 9 (1125 Hz).
        x[n].re = Math.Sin(2 * Math.PI * 1060 * n / 8000) + 0.25 * Math.Sin(2 * Math.PI * 2500 * n / 8000);
    }
    Module1.FftAmplitude(fft, x, a);
    Module1.FftToDb(fft, a);
    var spectrum = new ReadOnlySpan<float>(a, 33).ToArray();
    // Checking bins 1 to 31 keeps k - 1 and k + 1 inside 0..32; the strict test on the left and >=
    // on the right count a flat top once, at its left end.
    var peaks = Enumerable.Range(1, 31).Where(k => spectrum[k] > spectrum[k - 1] && spectrum[k] >= spectrum[k + 1]);
    // The two highest peaks are taken and then sorted by bin, so the lower frequency prints first.
    foreach (int k in peaks.OrderByDescending(k => spectrum[k]).Take(2).Order())
    {
        Console.WriteLine($"peak bin {k}: {k * 8000 / 64} Hz, {spectrum[k]:F1} dB");
    }
    Console.WriteLine($"level at 1060 Hz (between bins 8 and 9): {Module1.FftInterpolate(fft, a, 1060f):F1} dB");
    Module1.FftDestroy(fft);

    // 5. The control's extent, and the About box's message map.
    var himetric = (tagSIZE*)Module1.calloc(2, (uint)sizeof(tagSIZE));
    var pixels = himetric + 1;
    *himetric = new tagSIZE { cx = 2540, cy = 1270 };
    // At the 96 DPI that GetDeviceCaps reports, 2540 x 1270 HIMETRIC (one inch by half an inch) is
    // 96 x 48 pixels; converting back into the same slot shows any rounding in the round trip.
    Module1.bfe(himetric, pixels);
    Console.Write($"extent 2540 x 1270 HIMETRIC = {pixels->cx} x {pixels->cy} px");
    Module1.bff(pixels, himetric);
    Console.WriteLine($" = {himetric->cx} x {himetric->cy} HIMETRIC");
    var about = (CAboutBox*)Module1.calloc(1, (uint)sizeof(CAboutBox));
    fixed (byte* cls = "#32770\0"u8)
    {
        about->m_hWnd = Module1.CreateWindowExA(0, (sbyte*)cls, null, 0, 0, 0, 200, 100, null, null, null, null);
    }
    int lResult;
    // 272 is WM_INITDIALOG and 273 is WM_COMMAND, with wParam 1 being IDOK.
    int handled = Module1.bfo(about, about->m_hWnd, 272, 0, 0, &lResult, 0);
    Console.WriteLine($"About box WM_INITDIALOG: handled {handled}, result {lResult}");
    handled = Module1.bfo(about, about->m_hWnd, 273, 1, 0, &lResult, 0);
    Console.WriteLine($"About box IDOK: handled {handled}, dialog ended with {Module1.EndDialogResult(about->m_hWnd)}");

    // 6. Release.
    Module1.bgo(view);
    // Compare this with the count after creation: window DCs and stock objects are not counted.
    Console.WriteLine($"View released: {Module1.GdiObjectsAlive()} GDI objects alive");
}

/// <summary>The drawing log, each run of one function as its count, first and last call.</summary>
static string Summary()
{
    var text = new System.Collections.Generic.List<string>();
    // The log is grouped into runs of consecutive calls to the same function; n jumps past each
    // run.
    for (int n = 0; n < Module1.GdiLog.Count;)
    {
        int end = n;
        while (end + 1 < Module1.GdiLog.Count && Module1.GdiLog[end + 1].Function == Module1.GdiLog[n].Function)
        {
            end++;
        }
        // For example, three LineTo calls in a row print as "3 x LineTo: first .. last", while a
        // single call prints alone.
        text.Add(end == n ? Call(Module1.GdiLog[n]) : $"{end - n + 1} x {Module1.GdiLog[n].Function}: {Call(Module1.GdiLog[n])} .. {Call(Module1.GdiLog[end])}");
        n = end + 1;
    }
    return text.Count == 0 ? "none" : string.Join("; ", text);
}

// For BitBlt the hex colour field holds the raster operation, and text appears only for TextOutA.
static string Call(Module1.GdiCall c) =>
    $"{c.Function}(dc {c.Dc:X}, {string.Join(", ", c.Args)}{(c.Text == null ? "" : $", \"{c.Text}\"")}) 0x{c.Color:X6}";
