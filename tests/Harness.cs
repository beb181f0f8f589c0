using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Timer = System.Windows.Forms.Timer;
using System.Windows.Forms;
using MARI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MARI.Tests
{
    /// <summary>
    /// Opens the main window as Program.Main does and drives its own handlers. The window's
    /// BackgroundWorkers report back through the WinForms synchronization context, so the test
    /// thread pumps messages while they run.
    /// </summary>
    static class Harness
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        static FormMari last;

        /// <summary>Opens a new main window; the previous test's window is closed first.</summary>
        public static FormMari Open()
        {
            last?.Dispose();
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            FormMari form = last = new FormMari();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, Members).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            try
            {
                return owner.GetType().GetMethod(method, Members).Invoke(owner, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Drops the files on the per-log result grid and waits for the parser.</summary>
        public static void Drop(FormMari form, params string[] files)
        {
            DropFiles(form, "dGvRmtTbl", files);
            Wait(Get<BackgroundWorker>(form, "bwLogParser"));
        }

        /// <summary>Runs the DragDrop handler of the window's control with the files as a FileDrop.</summary>
        public static void DropFiles(Form window, string control, params string[] files)
        {
            DropData(window, control, new DataObject(DataFormats.FileDrop, files));
        }

        /// <summary>Runs the DragDrop handler of the window's control with the data given.</summary>
        public static void DropData(Form window, string control, DataObject data)
        {
            Call(window, control + "_DragDrop", Get<Control>(window, control), new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        public static void Wait(BackgroundWorker worker)
        {
            DateTime until = DateTime.Now.AddSeconds(60);
            while (worker.IsBusy && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Closes the next modal window once it is shown, after handing it to inspect; the
        /// window's own modal loop runs the timer.
        /// </summary>
        public static void CloseModal(Action<Form> inspect)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (modal != null)
                {
                    timer.Dispose();
                    inspect(modal);
                    modal.Close();
                }
            };
            timer.Start();
        }

        public static string Data(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name);
        }

        /// <summary>A new empty folder for a test's own files.</summary>
        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "mari-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
