// Stand-in for Crestron's control-system runtime (Crestron.SimplSharp): only the members that EvdaRel.cs calls.
using System.Threading;

namespace Crestron.SimplSharp
{
    public enum CrestronStringEncoding { eEncodingASCII }

    /// <summary>
    /// This has no members, unlike Crestron's CCriticalSection, which has Enter and Leave.
    /// </summary>
    public class CCriticalSection { }

    public class CEvent
    {
        readonly EventWaitHandle handle = new EventWaitHandle(false, EventResetMode.AutoReset);

        public void Close() => handle.Close();
        public bool Reset() => handle.Reset();
        public bool Set() => handle.Set();
        public bool Wait(int timeOutInMs) => handle.WaitOne(timeOutInMs);
    }

    public class CMutex
    {
        readonly Mutex mutex = new Mutex();

        public void Close() => mutex.Close();
        public void ReleaseMutex() => mutex.ReleaseMutex();
        public bool WaitForMutex() => mutex.WaitOne();
    }
}
