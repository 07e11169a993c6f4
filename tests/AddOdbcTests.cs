/*
 * Runs the add_odbc program under mono with HOME, the working folder and mono's file-backed
 * registry all pointed into a fresh temporary folder. Each case then inspects that folder. Run
 * prepares the folder, starts the program, checks its exit code and returns the folder. Values
 * reads one registry key's values.xml as a name-to-values lookup. AssertDataSource uses it to
 * check the data source list and the source's own settings.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

// add_odbc.exe run under mono as its user runs it, with HOME and the registry in a new folder.
public class AddOdbcTests
{
    static string Run(bool desktop, bool registryWritable = true)
    {
        string home = Directory.CreateTempSubdirectory().FullName;
        if (desktop) Directory.CreateDirectory(Path.Combine(home, "Desktop"));
        // A plain file where the registry folder belongs stops mono creating it, so the program's
        // registry writes fail and exit code 1 is expected.
        if (!registryWritable) File.WriteAllText(Path.Combine(home, "registry"), "");
        // The program's build output is reached by climbing four folders up from the test
        // assembly's folder.
        var start = new ProcessStartInfo("mono", Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../add_odbc/bin/Debug/net48/add_odbc.exe"))) { WorkingDirectory = home };
        start.Environment["HOME"] = home;
        start.Environment["MONO_REGISTRY_PATH"] = Path.Combine(home, "registry");
        // Lets the program's Windows-style paths resolve here whatever their slashes and letter
        // case.
        start.Environment["MONO_IOMAP"] = "all";
        var process = Process.Start(start);
        process.WaitForExit();
        Assert.Equal(registryWritable ? 0 : 1, process.ExitCode);
        return home;
    }

    static ILookup<string, string> Values(string home, string key) =>
        XDocument.Load(Path.Combine(home, "registry/LocalMachine/software/wow6432node/odbc/odbc.ini", key, "values.xml"))
            .Root.Elements("value").ToLookup(v => (string)v.Attribute("name"), v => v.Value);

    static void AssertDataSource(string home)
    {
        Assert.Equal("PostgreSQL ODBC Driver(UNICODE)", Values(home, "odbc data sources")["postgres"].Single());
        var dsn = Values(home, "postgres");
        // Joining the nine values in a fixed order makes one comparison show every difference at
        // once. Single fails if a name is missing or repeated.
        Assert.Equal(
            "Database=postgres Description=postgres Driver=C:\\Program Files\\PostgreSQL\\psqlODBC\\bin\\psqlodbc35w.dll UID=postgres Server=localhost username=postgres password=<password> port=5432 Trusted_Connection=No",
            string.Join(" ", new[] { "Database", "Description", "Driver", "UID", "Server", "username", "password", "port", "Trusted_Connection" }.Select(n => n + "=" + dsn[n].Single())));
    }

    [Fact]
    public void RegistersTheDataSourceAndPutsTheShortcutOnTheDesktop()
    {
        string home = Run(desktop: true);
        AssertDataSource(home);
        Assert.Equal("[InternetShortcut]\nURL=localhost\n", File.ReadAllText(Path.Combine(home, "Desktop", "Sample Ledger.url")));
    }

    [Fact]
    public void WithoutADesktopFolderRegistersTheDataSourceAndWritesNoShortcut()
    {
        string home = Run(desktop: false);
        AssertDataSource(home);
        // The search covers the whole home folder, so a shortcut written anywhere fails the case.
        Assert.Empty(Directory.GetFiles(home, "*.url", SearchOption.AllDirectories));
    }

    [Fact]
    public void WhenTheRegistryCannotBeWrittenExitsWithOneAndStillPutsTheShortcut()
    {
        string home = Run(desktop: true, registryWritable: false);
        Assert.True(File.Exists(Path.Combine(home, "Desktop", "Sample Ledger.url")));
    }
}
