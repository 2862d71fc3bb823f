// Stand-in for Enterprise Library's Microsoft.Practices.EnterpriseLibrary.Logging (no registry serves it):
// only the members the app calls. Each entry goes to standard error, where the host's output shows it.
using System;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public class LogEntry
    {
        public string Title { get; set; }
        public string Message { get; set; }
    }

    public static class Logger
    {
        public static void Write(LogEntry log)
        {
            Console.Error.WriteLine("{0:u} {1}: {2}", DateTime.Now, log.Title, log.Message);
        }
    }
}
