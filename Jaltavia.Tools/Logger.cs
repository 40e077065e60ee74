/*
 * Prints sender, message and state to standard output as one comma-joined line.
 */
using System;

namespace Jaltavia.Tools
{
    public static class log
    {
        public static void writeLog(string sender, string message, string state)
        {
            Console.WriteLine("{0},{1},{2}", sender, message, state);
        }

    }
}
