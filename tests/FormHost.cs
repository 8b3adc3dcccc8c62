using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Reflection;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Atlas_Full_Server_Controller.Tests
{
    /// <summary>
    /// Holds one AtlasServerController at a time on the one STA thread that runs every form test, as
    /// Program.Main's thread holds it: with a WindowsFormsSynchronizationContext, a pump, answers to
    /// its message boxes and a record of the exceptions that its async handlers throw. The working
    /// folder is a new, empty server root.
    /// </summary>
    internal sealed class FormHost
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// The test build's folder, which holds the program and the game server stand-in
        /// </summary>
        public static readonly string Output = Path.GetDirectoryName(new Uri(typeof(FormHost).Assembly.CodeBase).LocalPath);
        private static readonly BlockingCollection<Action> tests = new BlockingCollection<Action>();
        private static readonly List<Exception> errors = new List<Exception>();
        public AtlasServerController Form;
        public string Root;
        /// <summary>
        /// The captions of the message boxes shown so far, in order
        /// </summary>
        public readonly List<string> Boxes = new List<string>();
        /// <summary>
        /// The answers for the next message boxes. A box with no answer left gets OK.
        /// </summary>
        public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();

        static FormHost()
        {
            var thread = new Thread(() =>
            {
                WindowsFormsSynchronizationContext.AutoInstall = false;
                SynchronizationContext.SetSynchronizationContext(new RecordingContext());
                foreach (Action test in tests.GetConsumingEnumerable())
                {
                    test();
                }
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }
        /// <summary>
        /// Runs test against a new form on the form thread and rethrows its failure. An exception of
        /// a handler that the test did not take fails it too.
        /// </summary>
        public static void Run(Action<FormHost> test)
        {
            Exception failure = null;
            using (var done = new ManualResetEventSlim())
            {
                tests.Add(() =>
                {
                    var host = new FormHost { Root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) };
                    Directory.CreateDirectory(host.Root);
                    Directory.SetCurrentDirectory(host.Root);
                    errors.Clear();
                    var timer = new System.Windows.Forms.Timer { Interval = 50 };
                    timer.Tick += (s, e) => host.AnswerBoxes();
                    timer.Start();
                    try
                    {
                        host.Form = new AtlasServerController();
                        host.Form.Show();
                        test(host);
                        Assert.Empty(errors);
                    }
                    catch (Exception e)
                    {
                        failure = e;
                    }
                    finally
                    {
                        timer.Dispose();
                        host.Form?.Dispose();
                        // The pump sends Mono's pending X requests, so the window is gone now.
                        Application.DoEvents();
                        Directory.SetCurrentDirectory(Path.GetTempPath());
                        Directory.Delete(host.Root, true);
                        foreach (string script in Directory.GetFiles(Application.StartupPath, "*.bat"))
                        {
                            File.Delete(script);
                        }
                        done.Set();
                    }
                });
                done.Wait();
            }
            if (failure != null)
            {
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
        }
        /// <summary>
        /// Reads a field of the form, a control or a value
        /// </summary>
        public T Get<T>(string name)
        {
            return (T)typeof(AtlasServerController).GetField(name, Members).GetValue(Form);
        }
        /// <summary>
        /// Calls a private event handler of the form
        /// </summary>
        public void Call(string handler)
        {
            try
            {
                typeof(AtlasServerController).GetMethod(handler, Members).Invoke(Form, new object[] { null, EventArgs.Empty });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
        /// <summary>
        /// Pumps the form's messages until done holds, or fails after the given seconds
        /// </summary>
        public void Pump(Func<bool> done, double seconds)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "Timed out waiting for the form");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
        /// <summary>
        /// Waits for the next exception of an async handler and takes it
        /// </summary>
        public Exception TakeError()
        {
            Pump(() => errors.Count > 0, 30);
            Exception error = errors[0];
            errors.RemoveAt(0);
            return error;
        }
        /// <summary>
        /// Creates an empty file whose name has backslashes. Mono reads such a relative name in
        /// File.Exists as one file, but maps it to folders when it writes.
        /// </summary>
        public static void Touch(string name)
        {
            using (Process touch = Process.Start(new ProcessStartInfo("touch", "\"" + name + "\"") { UseShellExecute = false }))
            {
                touch.WaitForExit();
            }
        }
        private void AnswerBoxes()
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.DialogResult == DialogResult.None).ToList())
            {
                Boxes.Add(box.Text);
                box.DialogResult = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.OK;
            }
        }
        /// <summary>
        /// Records what an async handler throws. Mono's WindowsFormsSynchronizationContext keeps such an
        /// exception in the result of its BeginInvoke, where nothing reads it.
        /// </summary>
        private sealed class RecordingContext : SynchronizationContext
        {
            private readonly WindowsFormsSynchronizationContext forms = new WindowsFormsSynchronizationContext();

            public override void Post(SendOrPostCallback callback, object state)
            {
                forms.Post(s =>
                {
                    try
                    {
                        callback(s);
                    }
                    catch (Exception e)
                    {
                        errors.Add(e);
                    }
                }, state);
            }
            public override void Send(SendOrPostCallback callback, object state)
            {
                forms.Send(callback, state);
            }
        }
    }
    /// <summary>
    /// Debian's redis-server, copied to a file of that name so that its process has that name, on a
    /// loopback port
    /// </summary>
    internal sealed class Redis : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly Process process;

        public Redis()
        {
            Directory.CreateDirectory(folder);
            File.Copy("/usr/bin/redis-server", Path.Combine(folder, "redis-server"));
            process = Process.Start(new ProcessStartInfo(Path.Combine(folder, "redis-server"), "--bind 127.0.0.1 --port 16379 --save \"\" --logfile redis.log") { UseShellExecute = false, WorkingDirectory = folder });
            while (Process.GetProcessesByName("redis-server").Length == 0)
            {
                Thread.Sleep(50);
            }
        }
        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
            Directory.Delete(folder, true);
        }
    }
}
