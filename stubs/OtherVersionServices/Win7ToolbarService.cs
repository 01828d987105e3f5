// A stand-in for the Windows 7 taskbar service, which shows the program's progress on its taskbar
// button from a thread of its own. There is no Windows 7 taskbar here, so no such thread runs: it
// counts as stopped from the start, and a shutdown request has nothing to wait for.
using System.Threading;

namespace AbCommons
{
    public static class Win7ToolbarService
    {
        public static volatile bool ShutdownPending;
        public static readonly ManualResetEvent ThreadStopped = new ManualResetEvent(true);
    }
}
