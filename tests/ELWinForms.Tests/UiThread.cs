using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Mono's X11 driver wants one UI thread: every test shares this one, with its message loop, and the
// test classes run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

internal static class UiThread
{
    private static readonly Control s_marshal = Start();

    private static Control Start()
    {
        Control marshal = null;
        using (var ready = new ManualResetEventSlim())
        {
            var thread = new Thread(() =>
            {
                marshal = new Control();
                marshal.CreateControl();
                // Reading Handle makes sure the window exists before the test thread is released,
                // since Invoke needs a handle. Messages posted before Application.Run starts wait
                // in the queue.
                IntPtr handle = marshal.Handle;
                ready.Set();
                Application.Run();
            });
            // A background thread lets the test process exit while the loop is still running.
            thread.IsBackground = true;
            // WinForms needs a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
        }
        return marshal;
    }

    // Runs the function on the UI thread and returns its result.
    public static T Run<T>(Func<T> function)
    {
        // Invoke blocks until the function has run on the UI thread.
        return (T)s_marshal.Invoke(function);
    }

    // Creates a control on the UI thread, shown on a form there, so that it has a window and the
    // thread-safe statics must Invoke onto it from the test thread.
    public static T Create<T>(Func<T> create) where T : Control
    {
        return Run(() =>
        {
            T control = create();
            var host = new Form();
            host.Controls.Add(control);
            // Showing the form creates the control's window.
            host.Show();
            return control;
        });
    }

    // Calls the target's protected On<Event>(args) on the UI thread, as the control does when the user acts.
    public static void Raise(object target, string method, EventArgs args)
    {
        MethodInfo raise = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public,
            null, new[] { args.GetType() }, null);
        Run(() => raise.Invoke(target, new object[] { args }));
    }
}
