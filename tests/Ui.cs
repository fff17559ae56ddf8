/*
 * Runs every test window on one background STA thread fed by a queue, so windows made in one Run
 * are still alive in the next. NewData builds a fresh SQLite database in its own temp folder and
 * points DataDirectory at it. Sql reads that file directly. Get, Call and Click reach Main's
 * private fields and handlers by reflection. Answer answers modal windows from a timer on the
 * calling thread.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using ImageSave;
using Mono.Data.Sqlite;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Runs the windows of the program for the tests, all on one thread as the program does, and
// reaches their private controls and handlers by name.
static class Ui
{
    /// <summary>
    /// The queue of actions that the one Ui thread runs in the order they were added.
    /// </summary>
    static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

    static Ui()
    {
        // The thread runs forever and is a background thread, so it does not keep the test process
        // alive.
        Thread thread = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); });
        thread.IsBackground = true;
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
    }

    public static void Run(Action action)
    {
        Exception error = null;
        ManualResetEventSlim done = new ManualResetEventSlim();
        // Any exception is caught on the Ui thread so that done is still set and the caller is
        // never left waiting.
        work.Add(() => { try { action(); } catch (Exception e) { error = e; } done.Set(); });
        done.Wait();
        // ExceptionDispatchInfo rethrows on the test's thread with the original stack trace, so
        // xUnit reports the failing assertion.
        if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
    }

    // A fresh elist.mdb from elist.sql in a folder of its own, which becomes the DataDirectory;
    // extraSql takes its values as @p0, @p1, ...
    public static string NewData(string extraSql = "", params object[] values)
    {
        string dir = Path.Combine(Path.GetTempPath(), "elist-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        // The schema script and any extra statements run as one batch against the new file.
        Sql(dir, File.ReadAllText("elist.sql") + extraSql, values);
        AppDomain.CurrentDomain.SetData("DataDirectory", dir);
        return dir;
    }

    public static List<object[]> Sql(string dir, string sql, params object[] values)
    {
        List<object[]> rows = new List<object[]>();
        using (SqliteConnection c = new SqliteConnection("Data Source=" + Path.Combine(dir, "elist.mdb")))
        using (SqliteCommand cmd = new SqliteCommand(sql, c))
        {
            // Values bind by position: values[0] is @p0, values[1] is @p1.
            for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
            c.Open();
            using (SqliteDataReader r = cmd.ExecuteReader())
                while (r.Read())
                {
                    object[] row = new object[r.FieldCount];
                    r.GetValues(row);
                    rows.Add(row);
                }
        }
        return rows;
    }

    public static Main Start()
    {
        Main main = new Main();
        // Show rather than ShowDialog, so Start returns and the test goes on driving the open
        // window.
        main.Show();
        return main;
    }

    public static T Get<T>(object owner, string field)
    {
        // Both public and non-public instance fields are found; a wrong name makes GetField return
        // null, and the call then throws.
        return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
    }

    public static object Call(object owner, string method, params object[] args)
    {
        // Exceptions from the handler arrive wrapped in TargetInvocationException.
        return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
    }

    public static void Click(object owner, string control)
    {
        object c = Get<object>(owner, control);
        // Anything other than a Button or a ToolStripItem fails the cast.
        if (c is Button) ((Button)c).PerformClick(); else ((ToolStripItem)c).PerformClick();
    }

    public static List<string> Notes(Main main)
    {
        return Get<ListView>(main, "listView1").Items.Cast<ListViewItem>().Select(i => i.Text).ToList();
    }

    // Adds a note as the 新規 and 確定 buttons do.
    public static void Add(Main main, string text, bool important = false, bool done = false)
    {
        Click(main, "buttonNew");
        Get<TextBox>(main, "textBox1").Text = text;
        Get<CheckBox>(main, "checkBox1").Checked = important;
        Get<CheckBox>(main, "checkBox2").Checked = done;
        Click(main, "buttonOK");
    }

    /// <summary>
    /// Setting DialogResult on a modal form closes it and returns that result to whoever opened it.
    /// </summary>
    public static readonly Action<Form> Ok = f => f.DialogResult = DialogResult.OK;
    public static readonly Action<Form> Yes = f => f.DialogResult = DialogResult.Yes;
    public static readonly Action<Form> No = f => f.DialogResult = DialogResult.No;
    public static readonly Action<Form> Cancel = f => f.DialogResult = DialogResult.Cancel;

    // Runs the action and answers each modal window that it opens, in turn, with the steps;
    // one more than the steps is cancelled. Returns what each window said (a message box's text).
    public static List<string> Answer(Action action, params Action<Form>[] steps)
    {
        List<string> said = new List<string>();
        List<Form> seen = new List<Form>();
        // A Windows Forms timer ticks on the calling thread, so it keeps firing inside each nested
        // modal loop that action starts.
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        timer.Interval = 50;
        timer.Tick += (s, e) =>
        {
            // seen stops the same window from being answered twice while it closes.
            Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal && x.Visible && !seen.Contains(x));
            if (f == null) return;
            seen.Add(f);
            // For a message box the private msgbox_text field holds its text; any other form
            // reports its title.
            FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            said.Add(text != null ? (string)text.GetValue(f) : f.Text);
            (said.Count <= steps.Length ? steps[said.Count - 1] : Cancel)(f);
        };
        timer.Start();
        try { action(); } finally { timer.Dispose(); }
        return said;
    }

    public static T Find<T>(Control parent, Func<T, bool> match) where T : Control
    {
        foreach (Control c in parent.Controls)
        {
            // Depth-first: a control of type T that matches is returned; otherwise its children
            // are searched, and null comes back if nothing matches.
            T found = c as T != null && match((T)c) ? (T)c : Find(c, match);
            if (found != null) return found;
        }
        return null;
    }
}
