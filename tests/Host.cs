// The test host: one Outlook stand-in on a temporary mailbox with the add-in loaded as the example host
// loads it, the database reloaded from the schema and the example rows, and a watcher that answers the
// add-in's message boxes and dialogs.
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Windows.Forms;
using GalbeNia;
using Microsoft.Office.Interop.Outlook;
using MimeKit;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Shared by every test class. The static constructor runs once per test run, so all tests use one
/// Outlook, one add-in and one database, and parallel runs are turned off above.
/// </summary>
internal static class Host
{
    internal const string User = "uzivatel@vzorova-firma.example";
    internal static readonly string Root = Path.Combine(Path.GetTempPath(), "evnelia-tests");
    internal static readonly string Klic = @"HKEY_CURRENT_USER\Software\Rennedor Software\KELSQL\EvneliaOutlookAddIn\" + Environment.UserName;
    internal static readonly Microsoft.Office.Interop.Outlook.Application Outlook;
    internal static readonly Explorer Explorer;
    internal static readonly ThisAddIn AddIn;
    internal static readonly OfficeCommandBar MenuBar;
    internal static readonly EvneliaRibbonOutlookMailRead2010 Ribbon;
    private static readonly List<string> zpravy = new List<string>();
    private static readonly Dictionary<Type, Action<Form>> dialogy = new Dictionary<Type, Action<Form>>();
    private static readonly HashSet<Form> vyrizene = new HashSet<Form>();
    /// <summary>
    /// Field initializers run before the static constructor, so this timer is already ticking,
    /// first after 200 ms and then every 100 ms, on a thread-pool thread.
    /// </summary>
    private static readonly System.Threading.Timer hlidac = new System.Threading.Timer(Hlidej, null, 200, 100);

    static Host()
    {
        // This must run before any form is created. Exceptions from form events then reach the
        // test instead of the Windows Forms error dialog.
        System.Windows.Forms.Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
        if (Directory.Exists(Root))
        {
            // Mails from earlier runs are removed, so a folder holds only the mails its test
            // writes.
            Directory.Delete(Root, true);
        }
        Directory.CreateDirectory(Path.Combine(Root, User, "Doručená pošta"));
        Outlook = new Microsoft.Office.Interop.Outlook.Application(Path.Combine(Root, User));
        Explorer = Outlook.Explorers.Add(Slozka("Doručená pošta"), null);
        MenuBar = ((OfficeCommandBars)((OfficeProxy)RemotingServices.GetRealProxy(Explorer.CommandBars)).Target).ActiveMenuBar;
        // A control with the add-in's tag is placed before the add-in loads. StartTests then
        // checks that only one such control remains afterwards.
        MenuBar.Controls.Add(10, null, null, null, true).Tag = "EvneliaSQL";
        // The database and registry must hold the example agenda before Load reads them.
        Reset();
        AddIn = new ThisAddIn(new Microsoft.Office.Tools.Outlook.Factory(), null);
        AddIn.Load(Outlook);
        Ribbon = Globals.Ribbons.RibbonOut;
    }

    /// <summary>No form left open; the schema and the example rows anew, the user's registry key on the example agenda.</summary>
    internal static void Reset()
    {
        // The forms are copied first because Close removes a form from OpenForms.
        foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToArray())
        {
            form.Close();
        }
        // The repository root is four levels above the test output directory.
        string repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
        Psql("-f", Path.Combine(repo, "stubs/PVConnectorLib/schema.sql"));
        // The example rows need the schema loaded first. data.sql receives the Windows user name
        // as the psql variable user.
        Psql("-v", "user=" + Environment.UserName, "-f", Path.Combine(repo, "example/data.sql"));
        Microsoft.Win32.Registry.SetValue(Klic, "Database", "agenda");
        Microsoft.Win32.Registry.SetValue(Klic, "Agenda", "Stavební agenda");
        // This drops a broken connection string set by a test, so it does not reach the next test.
        Environment.SetEnvironmentVariable("KELSQL_CONNECTION", null);
    }

    internal static void Psql(params string[] args)
    {
        // Each argument is wrapped in double quotes, so an argument cannot contain a double quote
        // itself. ON_ERROR_STOP makes psql stop at the first failing statement with a nonzero exit
        // code.
        ProcessStartInfo start = new ProcessStartInfo("psql", "-q -v ON_ERROR_STOP=1 -d evneliasql " + string.Join(" ", args.Select(a => "\"" + a + "\"")))
        {
            UseShellExecute = false,
            RedirectStandardError = true
        };
        start.EnvironmentVariables["PGOPTIONS"] = "-c client_min_messages=warning";
        using (Process p = Process.Start(start))
        {
            // Standard error is read to the end before waiting. Otherwise a full pipe could block
            // psql and WaitForExit would never return.
            string chyba = p.StandardError.ReadToEnd();
            p.WaitForExit();
            Assert.True(p.ExitCode == 0, chyba);
        }
    }

    internal static DataRow[] Sql(string sql)
    {
        // The connection is rebuilt on every query, so the registry or environment as the test has
        // just set them takes effect.
        Connect();
        return FenleVik.PVStatic.SqlConnector.GetTablebySQLCommand("t", sql).Rows.Cast<DataRow>().ToArray();
    }

    internal static Folder Slozka(string nazev)
    {
        Directory.CreateDirectory(Path.Combine(Root, User, nazev));
        return (Folder)Outlook.Session.Folders[1].Folders[nazev];
    }

    /// <summary>A mail written as an .eml file into the folder; an attachment "name:size" gets size bytes, "name=text" the text.</summary>
    internal static MailItem Mail(string slozka, string od, string komu, string predmet, params string[] prilohy)
    {
        BodyBuilder body = new BodyBuilder { TextBody = "Text zprávy " + predmet };
        foreach (string priloha in prilohy)
        {
            // The text is split at the first ':' or '=' only. "a.txt:10" becomes "a.txt" with 10
            // bytes, and "DZ.ZFO=<p:dmID>…" becomes "DZ.ZFO" with the rest as its text.
            string[] p = priloha.Split(new[] { ':', '=' }, 2);
            body.Attachments.Add(p[0], priloha.Contains("=") ? System.Text.Encoding.UTF8.GetBytes(p[1]) : Obsah(p[0], int.Parse(p[1])));
        }
        MimeMessage zprava = new MimeMessage { Subject = predmet, Date = new DateTimeOffset(2026, 12, 7, 9, 15, 0, TimeSpan.Zero), Body = body.ToMessageBody() };
        zprava.From.Add(MailboxAddress.Parse(od));
        zprava.To.AddRange(komu.Split(',').Select(MailboxAddress.Parse));
        // A new file name for each mail lets mails with the same subject share a folder.
        string soubor = Path.Combine(Slozka(slozka).Dir(), Guid.NewGuid() + ".eml");
        zprava.WriteTo(soubor);
        return new MailItem(Outlook, soubor);
    }

    internal static string Dir(this MAPIFolder folder)
    {
        return Path.Combine(Root, User, folder.Name);
    }

    internal static byte[] Obsah(string nazev, int delka)
    {
        // The name's characters repeat, so Obsah("ab", 5) gives the bytes of "ababa". An empty
        // name with a nonzero length throws DivideByZeroException.
        return Enumerable.Range(0, delka).Select(i => (byte)nazev[i % nazev.Length]).ToArray();
    }

    internal static T Najdi<T>(Control control, string name) where T : Control
    {
        // This throws unless exactly one control of that name exists at any depth.
        return (T)control.Controls.Find(name, true).Single();
    }

    internal static object Pole(object o, string name)
    {
        return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    /// <summary>Runs the action and returns the texts of the message boxes it showed, each answered with OK.</summary>
    internal static List<string> Zpravy(Action akce)
    {
        lock (zpravy)
        {
            zpravy.Clear();
        }
        akce();
        // Three watcher periods pass before the collected texts are read.
        System.Threading.Thread.Sleep(300);
        lock (zpravy)
        {
            return zpravy.ToList();
        }
    }

    /// <summary>Runs the action, which must show a dialog of type T; runs obsluha on the dialog and closes it.</summary>
    internal static void Dialog<T>(Action akce, Action<T> obsluha) where T : Form
    {
        Exception chyba = null;
        bool hotovo = false;
        lock (dialogy)
        {
            dialogy[typeof(T)] = f =>
            {
                try
                {
                    obsluha((T)f);
                }
                catch (Exception e)
                {
                    // The exception is kept rather than thrown here, so the watcher still closes
                    // the dialog. It is rethrown on the test thread below.
                    chyba = e;
                }
                hotovo = true;
            };
        }
        try
        {
            akce();
        }
        finally
        {
            lock (dialogy)
            {
                // The handler is removed even when the action throws, so a later dialog of the
                // same type is not answered by it.
                dialogy.Remove(typeof(T));
            }
        }
        Assert.True(hotovo, typeof(T).Name + " was not shown");
        if (chyba != null)
        {
            throw new Exception("In " + typeof(T).Name, chyba);
        }
    }

    /// <summary>The control shown on an EvneliaForm, so that it binds and its buttons can be pressed.</summary>
    internal static T Ukaz<T>(T control) where T : Control
    {
        // A shown form gives the control a window handle, which data binding needs.
        Form form = new FenleVik.EvneliaForm();
        form.Controls.Add(control);
        form.Show();
        return control;
    }

    internal static void Connect()
    {
        AddIn.InitConnector();
        FenleVik.PVStatic.SqlConnector = AddIn.Sqlconnector;
    }

    private static void Hlidej(object stav)
    {
        try
        {
            // OpenForms is read off the UI thread. When it changes mid-enumeration, the
            // InvalidOperationException below skips this tick and the next tick tries again.
            foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToArray())
            {
                Action<Form> obsluha = null;
                lock (dialogy)
                {
                    dialogy.TryGetValue(form.GetType(), out obsluha);
                }
                bool zprava = form.GetType().Name == "MessageBoxForm";
                bool nova;
                lock (vyrizene)
                {
                    // vyrizene.Add is false for a form already handled, so each form is answered
                    // once across many ticks. It is never cleared. A form is handled only once it
                    // has a handle, because BeginInvoke needs one.
                    nova = (zprava || obsluha != null) && form.IsHandleCreated && form.Visible && vyrizene.Add(form);
                }
                if (nova)
                {
                    // The form's controls are touched only on its own UI thread.
                    form.BeginInvoke((MethodInvoker)delegate
                    {
                        if (zprava)
                        {
                            lock (zpravy)
                            {
                                zpravy.Add((string)Pole(form, "msgbox_text"));
                            }
                        }
                        else
                        {
                            obsluha(form);
                        }
                        form.Close();
                    });
                }
            }
        }
        catch (InvalidOperationException)
        {
        }
    }
}
