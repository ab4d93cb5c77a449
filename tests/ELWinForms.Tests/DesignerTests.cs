using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Each test gets its control from UiThread.Create and drives it from the test thread, as the
/// runtime's thread does.
/// </summary>
public unsafe class DesignerTests
{
    // "designer" is dropped from the text each designer control is given.
    [Theory]
    [InlineData(typeof(DesignerAsyncPanel))]
    [InlineData(typeof(DesignerAsyncTabPage))]
    [InlineData(typeof(DesignerAsyncTextBox))]
    [InlineData(typeof(DesignerAsyncListView))]
    public void DesignerIsDroppedFromText(Type type)
    {
        // The true argument lets Activator use a non-public parameterless constructor.
        var control = UiThread.Create(() => (Control)Activator.CreateInstance(type, true));
        AsyncControl.SetText(control, "Orderdesigner Bar");
        Assert.Equal("Order Bar", AsyncControl.GetText(control));
    }

    // Once it has a view, a designer control's move posts 0x403 (the view's document, the control's
    // GlobalHandle) to the view's window; before, a move posts nothing.
    [Theory]
    [InlineData(typeof(DesignerAsyncPanel))]
    [InlineData(typeof(DesignerAsyncTabControl))]
    [InlineData(typeof(DesignerAsyncTabPage))]
    public void MovePostsToTheView(Type type)
    {
        var control = UiThread.Create(() => (Control)Activator.CreateInstance(type, true));
        // Pumps away what creation posted, so the Pending check below counts only what the first
        // move posts.
        Runtime.Pump();
        AsyncControl.SetControlLocation(control, new Point(3, 4));
        Assert.Equal(0, ELRuntime.Pending());

        // Only the window and document fields are set. The move reads them, and the view is freed
        // only after the posted message has been taken and pumped.
        CView* view = (CView*)Marshal.AllocHGlobal(sizeof(CView));
        view->m_hFormWindow = 0x1234;
        view->m_pDoc = 0x5678;
        ((IDesignerNotification)control).SetView(view);
        AsyncControl.SetControlLocation(control, new Point(5, 6));
        tagMSG msg;
        // A return of 1 means a message was taken; the move posts it to this thread's queue.
        Assert.Equal(1, Module1.GetMessageW(&msg, null, 0, 0));
        Assert.Equal((0x1234L, 0x403u, 0x5678L), ((long)msg.hwnd, msg.message, (long)msg.wParam));
        Assert.Same(control, GlobalHandle.get(msg.lParam));
        Runtime.Pump();
        Marshal.FreeHGlobal((IntPtr)view);
    }
}
