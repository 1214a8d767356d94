/*
 * Gives the process a console window through kernel32 and releases it again, and writes and reads
 * whole lines through the standard Console streams.
 */
using System;
using System.Runtime.InteropServices;

namespace Log
{
    public class LogForm
    {
        [DllImport( "kernel32.dll" )]
        static extern bool AllocConsole();

        [DllImport( "kernel32.dll" )]
        static extern bool FreeConsole();

        /// <summary>
        /// Windows allows one console per process, so AllocConsole fails when one is already
        /// attached.
        /// </summary>
        public static void StartLogForm()
        {
            AllocConsole();
        }

        public static void StopLogForm()
        {
            FreeConsole();
        }

        public static void Write( string str )
        {
            Console.WriteLine( str );
        }

        public static string Read()
        {
            return Console.ReadLine();
        }
    }
}
