/*
 * Registers a PostgreSQL ODBC data source in the 32-bit view of the machine registry, then writes
 * an internet shortcut file to the user's desktop. The two steps run in separate try blocks, so a
 * registry failure does not stop the shortcut from being written, and only the registry step sets
 * a failing exit code.
 */
using System;
using Microsoft.Win32;
using System.IO;

namespace add_odbc
{
    class Program
    {
        static void Main(string[] args)
        {
            RegistryKey key;
            // The trailing backslash lets subkey names be appended directly, and WOW6432Node is
            // where 32-bit ODBC settings live on 64-bit Windows.
            String rootAddress = "SOFTWARE\\WOW6432Node\\ODBC\\ODBC.INI\\";
            String driverName = "PostgreSQL ODBC Driver(UNICODE)";
            String DSN = "postgres";
            String databaseName = "postgres";
            String description = "postgres";
            String serverAddress = "localhost";
            Boolean trustedConnection = false;
            String driverPath = "C:\\Program Files\\PostgreSQL\\psqlODBC\\bin\\psqlodbc35w.dll";

            // Any failure here skips the remaining values, is reported and sets exit code 1; the
            // shortcut step runs anyway.
            try
            {
                // CreateSubKey opens the key if it exists or creates it, and writing under
                // LocalMachine needs administrator rights.
                key = Registry.LocalMachine.CreateSubKey(rootAddress + @"ODBC Data Sources");
                if (key == null)
                {
                    throw new Exception("ODBC Registry key does not exist");
                }
                // Lists the DSN name against its driver name, and the per-DSN key created next
                // must use this same name.
                key.SetValue(DSN, driverName);
                key.Close();
                key = Registry.LocalMachine.CreateSubKey(rootAddress + DSN);
                if (key == null)
                {
                    throw new Exception("ODBC Registry key for DSN was not created");
                }
                key.SetValue("Database", databaseName);
                key.SetValue("Description", description);
                key.SetValue("Driver", driverPath);
                key.SetValue("UID", "postgres");
                key.SetValue("Server", serverAddress);
                key.SetValue("Database", databaseName);
                key.SetValue("username", "postgres");
                key.SetValue("password", "<password>");
                key.SetValue("port", "5432");
                key.SetValue("Trusted_Connection", trustedConnection ? "Yes" : "No");
                key.Close();
            }
            catch (Exception e) { Console.Error.WriteLine(e.Message); Environment.ExitCode = 1; }


            try
            {
String desktoppath = Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
        string _sAppName = "Sample Ledger";
        string _sUrl = "localhost";

        // A StreamWriter opened on a path overwrites any existing file of the same name.
        using (StreamWriter writer = new StreamWriter(desktoppath + @"\" + _sAppName + ".url"))
        {
            writer.WriteLine("[InternetShortcut]");
            writer.WriteLine("URL=" + _sUrl);
            writer.Flush();
        }
            }
            catch (Exception e) { Console.Error.WriteLine(e.Message); }
        }
    }
}
