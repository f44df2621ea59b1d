using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Every test here runs against its own stand-in SCADA host (stubs/setup.sh in a temporary
// IGSS_HOME) and changes process-wide settings, so none runs in parallel.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One file for the test projects of the parts that run on the host (linked into each); its types
// are in the global namespace, so each project's tests find them from their own namespace.

/// <summary>
/// A fresh stand-in host: settings INI, ODBC registration and the sample databases built by
/// stubs/setup.sh in a temporary folder, pointed at through the environment of this process.
/// </summary>
public sealed partial class IgssHost : IDisposable
{
    // unixODBC reads odbc.ini once per process, so every host of this process lives in the
    // same folder, emptied and built anew for each test.
    public static readonly string Home = Path.Combine(Path.GetTempPath(), "igss-tests-" + Process.GetCurrentProcess().Id);

    public IgssHost()
    {
        if (Directory.Exists(Home))
        {
            Directory.Delete(Home, true);
        }
        Directory.CreateDirectory(Home);
        ProcessStartInfo psi = new ProcessStartInfo("bash", "\"" + Path.Combine(RepoRoot, "stubs", "setup.sh") + "\"");
        psi.UseShellExecute = false;
        psi.RedirectStandardOutput = true;
        psi.RedirectStandardError = true;
        psi.EnvironmentVariables["IGSS_HOME"] = Home;
        using (Process p = Process.Start(psi))
        {
            string err = p.StandardError.ReadToEnd();
            p.WaitForExit();
            Assert.True(p.ExitCode == 0, "stubs/setup.sh failed: " + err);
        }
        Environment.SetEnvironmentVariable("IGSS_HOME", Home);
        Environment.SetEnvironmentVariable("IGSS_INI", Path.Combine(Home, "igss.ini"));
        Environment.SetEnvironmentVariable("ODBCSYSINI", Home);
        Environment.SetEnvironmentVariable("ODBCINI", Path.Combine(Home, "odbc.ini"));
    }

    /// <summary>
    /// The folder above the test's output that holds stubs/setup.sh, else the one stubs/env.sh
    /// named (IGSS_STUBS).
    /// </summary>
    public static string RepoRoot
    {
        get
        {
            for (string dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'); dir != ""; dir = dir.Substring(0, dir.LastIndexOf('/')))
            {
                if (File.Exists(Path.Combine(dir, "stubs", "setup.sh")))
                {
                    return dir;
                }
            }
            return Path.GetDirectoryName(Environment.GetEnvironmentVariable("IGSS_STUBS").TrimEnd('/'));
        }
    }

    /// <summary>Runs SQL with ? parameters on the SCADA database (or another ODBC source).</summary>
    public int Sql(string sql, params object[] values)
    {
        return SqlOn("DSN=IGSS", sql, values);
    }

    public int SqlOn(string connect, string sql, params object[] values)
    {
        using (OdbcConnection con = new OdbcConnection(connect))
        using (OdbcCommand cmd = new OdbcCommand(sql, con))
        {
            con.Open();
            foreach (object v in values)
            {
                cmd.Parameters.AddWithValue("?", v);
            }
            return cmd.ExecuteNonQuery();
        }
    }

    public object Scalar(string sql)
    {
        using (OdbcConnection con = new OdbcConnection("DSN=IGSS"))
        using (OdbcCommand cmd = new OdbcCommand(sql, con))
        {
            con.Open();
            return cmd.ExecuteScalar();
        }
    }

    public void Dispose()
    {
        letGo();
        foreach (Form f in new List<Form>(AsList(Application.OpenForms)))
        {
            f.Dispose();
        }
        Environment.SetEnvironmentVariable("IGSS_INI", null);
        try
        {
            Directory.Delete(Home, true);
        }
        catch
        {
        }
    }

    /// <summary>
    /// Makes the part's windows let go of what would still reach into the folder of the next
    /// test, which is the same (each test project says how, in its own file).
    /// </summary>
    partial void letGo();

    internal static IEnumerable<Form> AsList(FormCollection forms)
    {
        foreach (Form f in forms)
        {
            yield return f;
        }
    }
}

/// <summary>
/// Calls into a form's own private handlers and answers the dialogs they open.
/// </summary>
public static class Ui
{
    public static object Call(object target, string method, params object[] args)
    {
        MethodInfo m = null;
        for (Type t = target.GetType(); m == null && t != null; t = t.BaseType)
        {
            m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
        }
        try
        {
            return m.Invoke(target, args);
        }
        catch (TargetInvocationException e)
        {
            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            throw;
        }
    }

    public static T Get<T>(object target, string field)
    {
        for (Type t = target.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
            if (f != null)
            {
                return (T) f.GetValue(target);
            }
        }
        throw new MissingFieldException(target.GetType().Name, field);
    }

    /// <summary>
    /// Runs a call that opens modal dialogs; each dialog (a modal form not open before)
    /// is handed to answer once it shows. Returns the captions of the dialogs seen.
    /// </summary>
    public static List<string> Answering(Action<Form> answer, Action call)
    {
        List<Form> before = new List<Form>();
        foreach (Form f in Application.OpenForms)
        {
            before.Add(f);
        }
        List<string> seen = new List<string>();
        List<Form> handled = new List<Form>();
        Timer timer = new Timer();
        timer.Interval = 200;
        timer.Tick += delegate
        {
            foreach (Form f in Application.OpenForms)
            {
                if (!before.Contains(f) && !handled.Contains(f) && f.Visible && f.Modal)
                {
                    handled.Add(f);
                    seen.Add(f.Text + "|" + TextOf(f));
                    answer(f);
                    return;
                }
            }
        };
        timer.Start();
        try
        {
            call();
        }
        finally
        {
            timer.Stop();
            timer.Dispose();
        }
        return seen;
    }

    /// <summary>
    /// The texts of a form: its controls' texts and its own string fields (a message box may
    /// draw its text instead of holding it in a control).
    /// </summary>
    public static string TextOf(Control c)
    {
        string s = "";
        foreach (FieldInfo fi in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
        {
            if (fi.FieldType == typeof(string))
            {
                s += fi.GetValue(c) + "|";
            }
        }
        foreach (Control child in c.Controls)
        {
            s += child.Text + "|" + TextOf(child);
        }
        return s;
    }

    /// <summary>Fills the text box of an input dialog and confirms it.</summary>
    public static Action<Form> Enter(string text)
    {
        return delegate(Form f)
        {
            foreach (Control c in f.Controls)
            {
                if (c is TextBox)
                {
                    c.Text = text;
                }
            }
            f.DialogResult = DialogResult.OK;
        };
    }

    /// <summary>Sets the dialog's first text box (when text is given) and presses its OK button.</summary>
    public static Action<Form> Ok(string text)
    {
        return delegate(Form f)
        {
            foreach (Control c in f.Controls)
            {
                if (c is TextBox && text != null)
                {
                    c.Text = text;
                    text = null;
                }
            }
            foreach (Control c in f.Controls)
            {
                if (c is Button && c.Text == "OK")
                {
                    ((Button) c).PerformClick();
                }
            }
        };
    }

    public static Action<Form> Close(DialogResult result)
    {
        return delegate(Form f) { f.DialogResult = result; };
    }

    /// <summary>Lets the form's timers and events run for a while.</summary>
    public static void Pump(int ms)
    {
        DateTime end = DateTime.Now.AddMilliseconds(ms);
        while (DateTime.Now < end)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
        }
    }
}
