using System;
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
            Timer Tick = new Timer { Interval = 100 };
            Tick.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f.Modal) { Answer(f); break; }
            };
            Tick.Start();
            try { Action(); }
            finally { Tick.Dispose(); }
        }

        /// <summary>
        /// The main window, created and loaded as at the start; the port dialog is closed unlinked.
        /// </summary>
        public static RFID_Main StartMain()
        {
            MyFunction.ProgramPlace = Place;
            RFID_Main Main = new RFID_Main();
            Answering(() => { Main.Show(); Application.DoEvents(); }, f => f.Close());
            return Main;
        }

        /// <summary>
        /// Clicks the button captioned Text on a dialog (a message box's OK, say).
        /// </summary>
        public static void Press(Form Dialog, string Text)
        {
            foreach (Control c in Dialog.Controls)
                if (c is Button && c.Text == Text) { ((Button)c).PerformClick(); return; }
            Dialog.Close();
        }

        /// <summary>
        /// Closes the main window through its own exit prompt, answered OK.
        /// </summary>
        public static void CloseMain(RFID_Main Main)
        {
            Answering(() => Main.Close(), f => Press(f, "OK"));
            MyFunction.blProgramRun = false;
        }

        public static T Get<T>(object Obj, string Name)
        {
            return (T)Obj.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Obj);
        }

        public static object Call(object Obj, string Name, params object[] Args)
        {
            return Obj.GetType().GetMethod(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(Obj, Args);
        }
    }
}
