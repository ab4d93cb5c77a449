/*
 * Drives AsyncForm through its underscore methods from the test thread and checks the results on
 * the UI thread. NewForm builds each form on the UI thread, binds a runtime handle and creates its
 * window. Runtime.Pump then yields the (handle, code) pairs the form queued, and each close
 * request shows up as code 20.
 */
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class FormTests
{
    private static AsyncForm NewForm(uint handle)
    {
        return UiThread.Run(() =>
        {
            var form = new AsyncForm();
            form.SetELHandle(handle);
            // Reading Handle creates the native window now; the value itself is not used.
            System.IntPtr window = form.Handle;
            return form;
        });
    }

    [Fact]
    public void FormIsShownSizedAndClosedFromTheElThread()
    {
        uint handle = Runtime.Handle();
        AsyncForm form = NewForm(handle);
        // Drains what creation queued before the checks start.
        Runtime.Pump();

        form._Show();
        Assert.True(UiThread.Run(() => form.Visible));
        form._Size(new Size(320, 240));
        Assert.Equal(new Size(320, 240), UiThread.Run(() => form.Size));
        form.SetWindowState(FormWindowState.Normal); // read back needs a window manager, which Xvfb lacks
        form._Refresh();
        form._Invalidate();
        form._Update();
        // Contains accepts other entries alongside the code-5 one this pump must hold.
        Assert.Contains((handle, 5), Runtime.Pump());

        form._Close();
        Assert.True(UiThread.Run(() => form.IsDisposed));
        Assert.Contains((handle, 20), Runtime.Pump());
        Assert.False(form.IsRunning());
    }

    [Fact]
    public void TopLevelIsSetFromTheElThread()
    {
        AsyncForm form = NewForm(Runtime.Handle());
        form._TopLevel(false);
        Assert.False(UiThread.Run(() => form.TopLevel));
        form._TopLevel(true);
        Assert.True(UiThread.Run(() => form.TopLevel));
    }

    [Fact]
    public void FormThatMayNotCloseStaysOpen()
    {
        uint handle = Runtime.Handle();
        AsyncForm form = NewForm(handle);
        form._Show();
        // Close called on the form itself leaves it undisposed yet still queues code 20, while
        // _Close below does dispose it.
        UiThread.Run(() => { form.Close(); return 0; });
        Assert.False(UiThread.Run(() => form.IsDisposed));
        Assert.Contains((handle, 20), Runtime.Pump());

        form._Close();
        Assert.True(UiThread.Run(() => form.IsDisposed));
    }

    [Fact]
    public void ModalWaitHandleIsSetOnClosingOnlyForADialog()
    {
        var modeless = NewForm(Runtime.Handle());
        var modelessWait = new ManualResetEvent(false);
        modeless.SetEventWaitHandle(modelessWait);
        modeless._Show();
        modeless._Close();
        // Closed after _Show, the form leaves its wait handle unset; only the form shown with
        // _ShowDialog sets it.
        Assert.False(modelessWait.WaitOne(0));

        var dialog = NewForm(Runtime.Handle());
        var dialogWait = new ManualResetEvent(false);
        dialog.SetEventWaitHandle(dialogWait);
        dialog._ShowDialog();
        dialog._Close();
        Assert.True(dialogWait.WaitOne(0));
    }

    [Fact]
    public unsafe void RecreateableControlsAreAddedOnce()
    {
        AsyncForm form = NewForm(Runtime.Handle());
        var label = UiThread.Run(() => new AsyncLabel());
        // The label is registered by its GlobalHandle value.
        form.AddRecreateable((uint)GlobalHandle.set(label));

        UiThread.Run(() => { form.AddRecreateableControls(); return 0; });
        Assert.Same(form, UiThread.Run(() => label.Parent));
        // Once the label has been added and removed, a second call does not add it back, so it
        // stays without a parent.
        UiThread.Run(() => { form.Controls.Remove(label); form.AddRecreateableControls(); return 0; });
        Assert.Null(UiThread.Run(() => label.Parent));
    }

    [Fact]
    public void GradientsPaintTheBackground()
    {
        AsyncForm form = NewForm(Runtime.Handle());
        form._Size(new Size(200, 200));
        Color Pixel(int x, int y) => UiThread.Run(() =>
        {
            using (var bitmap = new Bitmap(form.Width, form.Height))
            {
                form.DrawToBitmap(bitmap, new Rectangle(0, 0, form.Width, form.Height));
                return bitmap.GetPixel(x, y);
            }
        });
        // The centre comes from the client area, while the pixels come from a bitmap of the whole
        // form, border included.
        Point centre = UiThread.Run(() => new Point(form.ClientSize.Width / 2, form.ClientSize.Height / 2));

        form.SetLinearGradient(LinearGradientMode.Horizontal, Color.Red, Color.Blue);
        // Column 3 on the left and Width - 10 on the right sample the two ends of the horizontal
        // gradient inside the 200-pixel form.
        Color left = Pixel(3, centre.Y), right = Pixel(form.Width - 10, centre.Y);
        Assert.True(left.R > left.B && right.B > right.R);

        form.SetRadialGradient(Color.Lime, Color.Black);
        Assert.True(Pixel(centre.X, centre.Y).G > 150);

        // Yellow at the centre means both red and green are high.
        form.SetEllipseGradient(Color.Yellow, Color.Black);
        Color ellipse = Pixel(centre.X, centre.Y);
        Assert.True(ellipse.R > 150 && ellipse.G > 150);
    }
}
