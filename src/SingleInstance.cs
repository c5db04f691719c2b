using System.IO;

namespace rexsvcadmin
{
    /// <summary>
    /// Lets one copy of the program run at a time. The first copy holds a lock on a file in the
    /// temporary folder until it exits; a file lock is seen by other processes, where a named
    /// mutex is not under Mono.
    /// </summary>
    internal static class SingleInstance
    {
        private const string LOCKFILENAME = "rexsvcadmin.lock";

        // Kept open for the life of the process, so the lock holds until it exits.
        private static FileStream _lockStream;

        /// <summary>
        /// Returns true for the first copy and false while another copy holds the lock.
        /// </summary>
        public static bool Run()
        {
            FileStream stream = new FileStream(Path.Combine(Path.GetTempPath(), LOCKFILENAME),
                                               FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            try
            {
                stream.Lock(0, 1);
            }
            catch (IOException)
            {
                stream.Close();
                return false;
            }
            _lockStream = stream;
            return true;
        }
    }
}
