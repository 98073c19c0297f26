/*
 * Writes a send line and an error entry to a log named by the first argument, then closes it.
 */
using System;

namespace SendMail
{
    class Program
    {
        // Usage: <log name> <recipient> <error text>
        static void Main(string[] args)
        {
            Logging log = new Logging(args[0]);
            log.WriteLog("Sending mail to {0}", args[1]);
            log.WriteError("Send failed", args[2]);
            log.Dispose();
        }
    }
}
