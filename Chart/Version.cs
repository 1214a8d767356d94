/*
 * Builds a display string made of a fixed label followed by this assembly's version number.
 */
using System;

namespace Chart
{
    static class Version
    {
        public static string getVersion
        {
            get
            {
                System.Reflection.Assembly asm = System.Reflection.Assembly.GetAssembly(typeof(Version));
                return "Net-analyser " + asm.GetName().Version.ToString();
            }
        }
    }
}
