/*
 * Runs msiexec from the system folder with "/i" and the quoted value of the first "/i=value"
 * argument; without one it does nothing.
 */
using System;
using System.Diagnostics;

namespace Uninstaller
{
    public class Unistaller
    {
        public static void Main(string[] args)
        {
            try
            {
                string id = null;
                foreach (string a in args)
                {
                    string[] arg = a.Split(new char[] { '=' });

                    // Case-insensitive; "/i=a=b" yields "a", and a bare "/i" throws on arg[1],
                    // ending silently in the catch.
                    if (arg[0].ToLower() == "/i")
                    {
                        id = arg[1];
                        break;
                    }
                }

                if (id == null)
                    return;

                {
                    string sysContPath = Environment.GetFolderPath(Environment.SpecialFolder.System);

                    // Quotes are stripped so the id stays one quoted argument.
                    ProcessStartInfo startInfo = new ProcessStartInfo(sysContPath + "\\msiexec.exe", "/i \"" + id.Replace("\"", "") + "\"");
                    Process.Start(startInfo);
                }
            }
            catch
            {

            }
        }
    }
}
