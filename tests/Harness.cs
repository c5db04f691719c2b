using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace rexsvcadmin.Tests
{
    /// <summary>
    /// Points the program's settings at a folder of the test run's own, puts recording
    /// notepad.exe and xdg-open commands on its PATH, and runs each test on a UI thread whose
    /// modal dialogs are answered, so that no test waits on one.
    /// </summary>
    public static class Harness
    {
        /// <summary>
        /// The process id keeps two test runs on one machine apart.
        /// </summary>
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "rexsvc-tests-" + Process.GetCurrentProcess().Id);
        /// <summary>
        /// Run deletes Root/2017 as a whole, so everything under ConfigFolder is wiped before each
        /// test.
        /// </summary>
        public static readonly string ConfigFolder = Path.Combine(Root, "2017", "Remote Simulation");
        public static readonly string ServicesFolder = Path.Combine(Root, "services");
        public static readonly string InstallFolder = Path.Combine(Root, "install");
        public static readonly string Recorded = Path.Combine(Root, "recorded.txt");
        private static readonly string BinFolder = Path.Combine(Root, "bin");

        static Harness()
        {
            Directory.CreateDirectory(BinFolder);
            foreach (string command in new[] {"notepad.exe", "xdg-open"})
            {
                string script = Path.Combine(BinFolder, command);
                // Each script appends its own name and its arguments as one line to Recorded, e.g.
                // "xdg-open /tmp/a.log".
                File.WriteAllText(script, "#!/bin/sh\nprintf '%s %s\\n' \"$(basename \"$0\")\" \"$*\" >> '" + Recorded + "'\n");
                // Waiting for chmod to end makes the script executable before any test can call
                // it.
                Process.Start("chmod", "+x '" + script + "'").WaitForExit();
            }
            // Putting BinFolder first makes these scripts win over any commands of the same name
            // already on the PATH; the separator is the Unix colon.
            Environment.SetEnvironmentVariable("PATH", BinFolder + ":" + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("REXSVC_ROOT_KEY", Root + "\\2017");
            Environment.SetEnvironmentVariable("REXSVC_INSTALL_ROOT", InstallFolder);
            Environment.SetEnvironmentVariable("REXSVC_SERVICES_DIR", ServicesFolder);
            // Setting the value to null removes the variable from this process's environment.
            Environment.SetEnvironmentVariable("I_MPI_ROOT", null);
        }

        public static string ConfigFile(string name)
        {
            return Path.Combine(ConfigFolder, name);
        }

        public static void SetService(string name, string startMode, string state)
        {
            // Writes the same two-line format that ServiceTable.write produces, replacing any
            // earlier file.
            File.WriteAllText(Path.Combine(ServicesFolder, name), "StartMode=" + startMode + "\nState=" + state + "\n");
        }

        public static string ServiceEntry(string name)
        {
            // The newlines become spaces, giving e.g. "StartMode=Auto State=Running".
            return File.ReadAllText(Path.Combine(ServicesFolder, name)).Replace("\n", " ").Trim();
        }

        public static string[] RecordedCommands()
        {
            // Gives an empty array when nothing has been recorded since Run deleted the file.
            return File.Exists(Recorded) ? File.ReadAllLines(Recorded) : new string[0];
        }

        /// <summary>
        /// Runs the body on a fresh UI thread: a clean configuration folder (written by
        /// checkConfigurationFiles unless told not to), the three services installed as Manual
        /// and Stopped, and no recorded commands. Every form left open is closed afterwards.
        /// </summary>
        public static void Run(Action<Dialogs> body, bool writeConfiguration = true)
        {
            // The UI thread sets this, and it is read only after Join has returned.
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                // Dialogs is created on this thread so that its WinForms timer ticks in this
                // thread's message loop.
                using (Dialogs dialogs = new Dialogs())
                {
                    try
                    {
                        if (Directory.Exists(Path.Combine(Root, "2017")))
                        {
                            Directory.Delete(Path.Combine(Root, "2017"), true);
                        }
                        if (Directory.Exists(ServicesFolder))
                        {
                            Directory.Delete(ServicesFolder, true);
                        }
                        Directory.CreateDirectory(ServicesFolder);
                        File.Delete(Recorded);
                        foreach (string service in new[] {"dhiappsvc", "dhidatasvc", "dhifeaturesvc"})
                        {
                            SetService(service, "Manual", "Stopped");
                        }
                        if (writeConfiguration)
                        {
                            AdminHelper.checkConfigurationFiles();
                            // Clears anything checkConfigurationFiles showed, so that Seen holds
                            // only the body's dialogs.
                            dialogs.Seen.Clear();
                        }
                        body(dialogs);
                    }
                    catch (Exception e)
                    {
                        failure = e;
                    }
                    finally
                    {
                        // ToArray takes a snapshot, because closing a form changes OpenForms.
                        foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                        {
                            form.Close();
                            form.Dispose();
                            RexSvcAdmin main = form as RexSvcAdmin;
                            if (main != null)
                            {
                                main.unlockAllConfigurationFiles();
                            }
                        }
                    }
                }
            });
            // WinForms needs a single-threaded apartment on its UI thread.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // On timeout the assertion fails; a failure inside the body is thrown again below,
            // with the original as its inner exception.
            Assert.True(thread.Join(TimeSpan.FromSeconds(120)), "the test did not end within two minutes");
            if (failure != null)
            {
                throw new Exception("UI thread failed: " + failure.Message, failure);
            }
        }

        /// <summary>
        /// Opens the main window as Program does once the configuration files are in place.
        /// </summary>
        public static RexSvcAdmin OpenMain()
        {
            RexSvcAdmin main = new RexSvcAdmin();
            main.Show();
            // Pumping lets the window's Load and Shown handlers run before the test touches it.
            Pump(100);
            return main;
        }

        public static void Pump(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // The do-while pumps at least once, even when milliseconds is 0.
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (watch.ElapsedMilliseconds < milliseconds);
        }

        public static T Get<T>(object owner, string field)
        {
            // The binding flags also reach private fields.
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        /// <summary>
        /// Clicks a control as a user does: a check box toggles and raises Click.
        /// </summary>
        public static void Click(Control control)
        {
            // OnClick is protected, so it is called through reflection; pumping afterwards lets
            // the handlers and any dialog they open start.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] {EventArgs.Empty});
            Pump(50);
        }

        public static T OpenForm<T>() where T : Form
        {
            Pump(200);
            // Single throws unless exactly one undisposed form of type T is open.
            return Application.OpenForms.OfType<T>().Single(form => !form.IsDisposed);
        }
    }

    /// <summary>
    /// Answers each modal dialog on the UI thread: a message box with the button named by Answer
    /// (OK where it has no such button), any other dialog with its accept button. Seen keeps
    /// their texts in order.
    /// </summary>
    public class Dialogs : IDisposable
    {
        public readonly List<string> Seen = new List<string>();
        public string Answer = "OK";
        /// <summary>
        /// The timer fires every 50 ms, so this set makes sure each form is answered only once.
        /// </summary>
        private readonly HashSet<Form> _answered = new HashSet<Form>();
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer {Interval = 50};

        public Dialogs()
        {
            // Tick also runs while a modal ShowDialog loop is pumping messages, and that is what
            // reaches a blocked dialog.
            _timer.Tick += delegate { answer(); };
            _timer.Start();
        }

        private void answer()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (!form.Modal || !form.Visible || !_answered.Add(form))
                {
                    continue;
                }
                // A form with a nonpublic msgbox_text field is treated as a message box.
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text != null)
                {
                    Seen.Add(form.Text + ": " + text.GetValue(form));
                    // Empty slots in the buttons array are skipped; when no button matches Answer,
                    // OK is clicked, and First throws if there is no OK either.
                    Button[] buttons = ((Button[])form.GetType().GetField("buttons", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form))
                        .Where(b => b != null).ToArray();
                    (buttons.FirstOrDefault(b => b.Text == Answer) ?? buttons.First(b => b.Text == "OK")).PerformClick();
                }
                else
                {
                    // Other dialogs are recorded by their label texts joined with " | ", e.g.
                    // "About: name | version".
                    Seen.Add(form.Text + ": " + string.Join(" | ", form.Controls.OfType<Label>().Select(l => l.Text)));
                    ((Button)form.AcceptButton).PerformClick();
                }
            }
        }

        public void Dispose()
        {
            // Once the timer is disposed, no more dialogs are answered.
            _timer.Dispose();
        }
    }
}
