// The host's part, done through the runtime stand-in (stubs/ELRuntime.cs) and no more: a UI thread, an EL
// Form with its AsyncForm, an EL Button with its AsyncButton, a list view and a chart, driven from this
// thread (the EL thread); a click on the UI thread reaches the EL Button's Click handler.
using System;
using System.Threading;
using System.Windows.Forms;
using EL = elsystem.windows.forms;

/// <summary>
/// Runs a demo in two threads. A background STA thread owns a hidden Control and runs its message
/// loop, and the main thread uses Invoke on that Control to build the managed controls there. The
/// main thread creates the EL Form and Button, binds the button's handle to the EL Button's
/// OnNotify, and lays out a button, a list and a chart. It then clicks the button on the UI thread
/// and pumps the runtime, which dispatches the posted events on the main thread. Last, it prints
/// the list rows and chart points, waits, closes the form and releases its EL references.
/// </summary>
internal static unsafe class Program
{
    /// <summary>
    /// Kept so OnClick can check that the sender it is handed is this EL Button.
    /// </summary>
    private static EL.Button* s_elButton;

    // The EL script's Click handler.
    private static void OnClick(void* sender, void* args)
    {
        Console.WriteLine("EL handler: Click, sender is the EL Button: {0}, args: {1}",
            sender == s_elButton, args == null ? "none" : "EL EventArgs");
    }

    private static int Main(string[] args)
    {
        // Seconds to keep the form open at the end, 0 with no argument; int.Parse throws on a
        // non-numeric argument.
        int seconds = args.Length > 0 ? int.Parse(args[0]) : 0;

        Control ui = null;
        var started = new ManualResetEvent(false);
        var uiThread = new Thread(() =>
        {
            ui = new Control();
            // Reading Handle creates the window on this thread, so later Invoke calls from the
            // main thread have a target.
            IntPtr window = ui.Handle;
            started.Set();
            Application.Run();
        });
        uiThread.SetApartmentState(ApartmentState.STA);
        uiThread.IsBackground = true;
        uiThread.Start();
        // Blocks until ui has its handle; calling Invoke before that would fail.
        started.WaitOne();

        elsystem.Object* elForm = null;
        // Allocates a 184-byte EL Form; Create stores it in elForm with one reference, released at
        // the end.
        ELRuntime.Create(&elForm, 184, (delegate*<EL.Form*, void>)&Module1.Form_Construct,
            (delegate*<EL.Form*, void>)&Module1.Form_FinalConstruct, (delegate*<EL.Form*, void>)&Module1.Form_FinalRelease);
        var formReady = new ManualResetEvent(false);
        var creator = new FormCreatorThread(false, (uint)elForm, new ManualResetEvent(false), formReady);
        // Runs the form's creation on the UI thread; the creator is given formReady, which the
        // next line waits on.
        ui.Invoke(new Action(creator.FormCreatorMethodNoThread));
        formReady.WaitOne();
        AsyncForm form = creator.GetForm();
        form._Size(new System.Drawing.Size(520, 360));

        elsystem.Object* elButton = null;
        ELRuntime.Create(&elButton, 100, (delegate*<EL.Button*, void>)&Module1.Button_Construct,
            (delegate*<EL.Button*, void>)&Module1.Button_FinalConstruct, (delegate*<EL.Button*, void>)&Module1.Button_FinalRelease);
        s_elButton = (EL.Button*)elButton;
        var button = (AsyncButton)ui.Invoke(new Func<AsyncButton>(() => new AsyncButton()));
        const uint buttonHandle = 1;
        // Messages posted for handle 1 reach Button_OnNotify with elButton when Pump dispatches
        // them.
        ELRuntime.Bind(buttonHandle, elButton, (delegate*<void*, int, void>)(delegate*<EL.Button*, int, void>)&Module1.Button_OnNotify);
        // The managed button's GCHandle then goes into +28, the slot where the runtime keeps a
        // DotNetObject's managed handle.
        button.SetELHandle(buttonHandle);
        *(int*)((byte*)elButton + 28) = (int)GlobalHandle.set(button);

        var list = (AsyncListView)ui.Invoke(new Func<AsyncListView>(() => new AsyncListView { View = View.Details }));
        var chart = (AsyncChart)ui.Invoke(new Func<AsyncChart>(() => new AsyncChart()));
        AsyncControl.Add(form, button);
        AsyncControl.Add(form, list);
        AsyncControl.Add(form, chart);

        AsyncControl.SetText(button, "Buy");
        AsyncControl.SetBackColor(button, 0x2E8B57);
        AsyncControl.SetForeColor(button, 0xFFFFFF);
        AsyncControl.SetWidth(button, 100);
        AsyncControl.SetHeight(button, 30);
        AsyncControl.SetControlLocation(button, new System.Drawing.Point(10, 10));
        AsyncControl.SetControlLocation(list, new System.Drawing.Point(10, 50));
        AsyncControl.SetWidth(list, 200);
        list.AddColumns("Symbol", "Last");
        list.AddRow("MSFT", "411.20");
        list.AddRow("AAPL", "229.10");
        AsyncControl.SetControlLocation(chart, new System.Drawing.Point(220, 50));
        AsyncControl.SetWidth(chart, 280);
        AsyncControl.SetHeight(chart, 200);
        AsyncChart.InitializeDesignerChartArea(chart, "prices");
        AsyncChart.InitializeDesignerSeries(chart, "last");
        AsyncChart.AddXY(chart, 0, 1, 410.5);
        AsyncChart.AddXY(chart, 0, 2, 412.0);
        AsyncChart.AddXY(chart, 0, 3, 411.2);
        form._Refresh();

        EL.OnClickEventHandler* click = null;
        // The getter fills click with the Click event object and a reference, released at the end.
        Module1.Button_GetClick(s_elButton, &click);
        ELRuntime.Subscribe(click, &OnClick);
        ui.Invoke(new Action(button.PerformClick));
        // Pump dispatches every message queued so far, such as the click's, on this thread and
        // returns how many.
        Console.WriteLine("runtime pumped {0} event(s)", ELRuntime.Pump());

        foreach (ListViewItem row in list.GetItems())
        {
            Console.WriteLine("row: {0} {1}", row.Text, row.SubItems[1].Text);
        }
        var series = chart.GetSeries()[0];
        // Three AddXY calls were made, so this reads points 0 to 2 of series 0.
        for (int i = 0; i < AsyncChart.TotalPoints(chart, 0); i++)
        {
            object point = series.Points[i];
            Console.WriteLine("point: x={0} y={1}", AsyncChart.GetX(chart, point), AsyncChart.at(chart, point, 0));
        }

        Thread.Sleep(seconds * 1000);
        form._Close();
        // Releases the event object, then the button and then the form: the three references this
        // method took.
        Module1.Object_Release((elsystem.Object*)click);
        Module1.Object_Release(elButton);
        Module1.Object_Release(elForm);
        return 0;
    }
}
