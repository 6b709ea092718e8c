/*
 * Binds a native function statically linked into the app binary through P/Invoke.
 */
using System.Runtime.InteropServices;

public class IconBadgeCleanerBinding
{
    [DllImport ("__Internal", EntryPoint = "CleanIconBadge_")]
    static extern private void CleanIconBadge_();

    public static void Clean()
    {
    }
}
