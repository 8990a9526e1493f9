using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The program keeps its state in static fields, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RFID_Utility.Tests
{
    /// <summary>
    /// Starts the program's main window the way Program.Main does and answers its dialogs.
    /// </summary>
    static class Harness
    {
        public static readonly string Place = Path.GetDirectoryName(typeof(RFID_Main).Assembly.Location);

        static Harness()
        {
            MyFunction.ProgramPlace = Place;
        }

        /// <summary>
        /// Runs Action while every modal dialog that opens is handed to Answer (which closes it).
        /// </summary>
        public static void Answering(Action Action, Action<Form> Answer)
        {
            Answering(Action, Answer, new System.Collections.Generic.List<Form>());
        }

        // A dialog being answered may open another (a message box over its dialog): each answer
        // runs under a timer of its own, which answers the dialog on top unless it is already
        // being answered (a timer does not tick again while its own handler runs) or still
        // loading. A failed answer, or a dialog still open after Limit, closes the dialogs on top
        // and fails the test once Action has returned.
        static void Answering(Action Action, Action<Form> Answer, System.Collections.Generic.List<Form> Busy)
        {
            Exception Failed = null;
            Stopwatch Watch = Stopwatch.StartNew();
            Timer Tick = new Timer { Interval = 100 };
            Tick.Tick += (s, e) =>
            {
                Tick.Stop();
                Form Top = null;
                foreach (Form f in Application.OpenForms)
                    if (f.Modal && f.Visible) Top = f;
                if (Top != null && Failed == null && Watch.ElapsedMilliseconds > Limit)
                    Failed = new TimeoutException("the dialog \"" + Top.Text + "\" (" + Top.GetType().Name + ") was still open after " + Limit / 1000 + " s");
                if (Top != null && Failed != null) Top.Close();
                else if (Top != null && !Busy.Contains(Top) && !Loading(Top))
                {
                    Busy.Add(Top);
                    try { Answering(() => Answer(Top), Answer, Busy); }
                    catch (Exception x) { Failed = x; Top.Close(); }
                    finally { Busy.Remove(Top); }
                }
                Tick.Start();
            };
            Tick.Start();
            try { Action(); }
            finally { Tick.Dispose(); }
            if (Failed != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(Failed).Throw();
        }

        /// <summary>
        /// How long Answering waits for the dialogs to close (ms), also on a busy machine.
        /// </summary>
        public const int Limit = 120000;

        // A dialog that loads on a timer of its own (the keypad's LoadTimer1) is still loading
        // until that timer has stopped; WinProgress runs its job from Shown and closes itself.
        static bool Loading(Form f)
        {
            if (f is WinProgress) return true;
            foreach (FieldInfo Field in f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                if (Field.FieldType == typeof(Timer) && ((Timer)Field.GetValue(f)).Enabled) return true;
            return false;
        }

        /// <summary>
        /// The main window, created and loaded as at the start. The port dialog links to Port
        /// (typed into its port box), or is closed unlinked when Port is null or linking fails;
        /// the other dialogs run on.
        /// </summary>
        public static RFID_Main StartMain(string Port = null)
        {
            MyFunction.ProgramPlace = Place;
            // A start begins as a fresh process would: the terminal page present, no table source
            // left from an earlier link.
            MyFunction.IsTestViewPage = true;
            MyFunction.SourceTableLoad = 1;
            RFID_Main Main = new RFID_Main();
            Answering(() => { Main.Show(); Application.DoEvents(); }, f => LinkDialog(f, Port));
            return Main;
        }

        /// <summary>
        /// Answers the Communication dialog: links to Port once, else closes it.
        /// </summary>
        public static void LinkDialog(Form f, string Port)
        {
            if (!(f is Communication)) return;
            if (Port == null || f.Tag != null) { f.Close(); return; }
            f.Tag = Port;
            Get<ComboBox>(f, "cmb_Comm").Text = Port;
            Get<Button>(f, "btn_LinkStop").PerformClick();
        }

        /// <summary>
        /// Clicks the button captioned Text on a dialog (a message box's OK, say).
        /// </summary>
        public static void Press(Form Dialog, string Text)
        {
            Button Found = Find(Dialog, Text);
            Assert.True(Found != null, "no button \"" + Text + "\" on the dialog \"" + Dialog.Text + "\"");
            Found.PerformClick();
        }

        // The button captioned Text anywhere on Parent (Mono's file dialog nests them).
        static Button Find(Control Parent, string Text)
        {
            foreach (Control c in Parent.Controls)
            {
                Button Found = c is Button && c.Text == Text ? (Button)c : Find(c, Text);
                if (Found != null) return Found;
            }
            return null;
        }

        /// <summary>
        /// Closes the main window through its own exit prompt, answered OK.
        /// </summary>
        public static void CloseMain(RFID_Main Main)
        {
            Answering(() => Main.Close(), f => Press(f, "OK"));
            MyFunction.blProgramRun = false;
        }

        /// <summary>
        /// The reader stand-in behind a pseudo-terminal (stubs/start-reader.sh); Type 1 HF, 2 UHF.
        /// Dispose closes the port and stops it.
        /// </summary>
        public sealed class Reader : IDisposable
        {
            public readonly string Dir = Path.Combine(Path.GetTempPath(), "rfid-tests-" + Process.GetCurrentProcess().Id);
            public readonly string Port;

            public Reader(int Type)
            {
                string Root = Place;
                while (!Directory.Exists(Path.Combine(Root, "stubs"))) Root = Path.GetDirectoryName(Root);
                Process p = Process.Start(new ProcessStartInfo("bash", "stubs/start-reader.sh " + Type + " " + Dir)
                    { WorkingDirectory = Root, UseShellExecute = false, RedirectStandardOutput = true });
                Port = p.StandardOutput.ReadToEnd().Trim();
                Assert.True(p.WaitForExit(Limit), "stubs/start-reader.sh did not end");
                Assert.True(File.Exists(Port), "no stand-in port");
            }

            public void Dispose()
            {
                if (Communication_RFID.objRS232.IsOpen) Communication_RFID.objRS232.Close();
                MyFunction.LinkMachine = false;
                Process.Start("kill", File.ReadAllText(Path.Combine(Dir, "socat.pid")).Trim()).WaitForExit();
                System.Threading.Thread.Sleep(200);
            }
        }

        public static T Get<T>(object Obj, string Name)
        {
            return (T)Obj.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Obj);
        }

        public static object Call(object Obj, string Name, params object[] Args)
        {
            return Obj.GetType().GetMethod(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(Obj, Args);
        }

        /// <summary>
        /// The program's settings, by name.
        /// </summary>
        public static System.Configuration.ApplicationSettingsBase Settings
        {
            get { return Properties.Settings.Default; }
        }
    }
}
