// PENDING
internal struct CTAPIEx { }
internal unsafe partial class Module1
{
    internal static int ShowNativePropertyPage(CTAPIEx* pTapi, int flag) => throw new System.NotImplementedException();
}
