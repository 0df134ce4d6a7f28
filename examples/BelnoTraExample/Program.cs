// The host program's part: it creates the component, reads its lists, opens the speech
// configuration pages and raises two events through a derived component.
using System;
using BelnoTra;

var ctl = new HostCtl();
Console.WriteLine($"LocationInfos twice, same object: {ReferenceEquals(ctl.LocationInfos, ctl.LocationInfos)}");
Console.WriteLine($"Lines: {ctl.Lines?.ToString() ?? "null"}, Phones: {ctl.Phones?.ToString() ?? "null"}");
Console.WriteLine($"ShowTTSConfigureDialog() = 0x{ctl.ShowTTSConfigureDialog():X8}");
Console.WriteLine($"ShowSRConfigureDialog() = 0x{ctl.ShowSRConfigureDialog():X8}");
Console.WriteLine($"ShowPropertyPage(7) = 0x{ctl.ShowPropertyPage(7):X8}");

ctl.OnIdle += (sender, e) => Console.WriteLine($"OnIdle from {sender}: call {e.Call}");
ctl.OnAddressStateChange += (sender, e) => Console.WriteLine($"OnAddressStateChange from {sender}: {e.Address}, {e.NewState}");
ctl.Idle(new TAPICall());
ctl.AddressStateChange(new TAPIAddress(), LINEADDRESSSTATE.ADDRESSSTATE_INUSEONE);

/// <summary>The raisers are protected, so the host derives its own component to raise events.</summary>
class HostCtl : BelnoTraCtl
{
    public void Idle(TAPICall call) => raise_OnIdle(this, new OnReferCallArgs(call));

    public void AddressStateChange(TAPIAddress address, LINEADDRESSSTATE state) =>
        raise_OnAddressStateChange(this, new OnAddressStateChangeArgs(address, state));

    public override string ToString() => nameof(HostCtl);
}
