using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// Menu's private Wnd holds the popup control; it is non-null once the popup is shown.
    /// </summary>
    private static readonly FieldInfo s_popup = typeof(Menu).GetField("Wnd", BindingFlags.Instance | BindingFlags.NonPublic);

    private static void WaitFor(Func<bool> condition)
    {
        // Polls up to 100 times 50 ms, about 5 s. The final assert reports the condition's last
        // value if it never held.
        for (int i = 0; i < 100 && !condition(); i++)
        {
            Thread.Sleep(50);
        }
        Assert.True(condition());
    }

    private static CMForm[] MenuForms()
    {
        return UiThread.Run(() => Application.OpenForms.OfType<CMForm>().ToArray());
    }

    // Shows the menu and waits until it is up: its CMForm open and the popup shown by the form.
    private static CMForm Show(AsyncContextMenu menu, int x, int y)
    {
        menu.ShowContextMenu(x, y);
        // The form opens before Wnd is set, so both conditions are awaited.
        WaitFor(() => MenuForms().Length == 1 && s_popup.GetValue(menu) != null);
        return MenuForms()[0];
    }

    // Collapses the shown menu (its popup hidden, as a click outside does) and waits for its form to close.
    private static void Collapse(AsyncContextMenu menu, CMForm form)
    {
        var popup = (Control)s_popup.GetValue(menu);
        // The popup lives on the menu form's thread, so Hide has to be invoked there.
        form.Invoke(new Action(popup.Hide));
        WaitFor(() => MenuForms().Length == 0);
    }

    private static AsyncContextMenu Menu(AsyncMenuItem item)
    {
        return UiThread.Run(() =>
        {
            var menu = new AsyncContextMenu();
            menu.GetMenuItems().Add(item);
            return menu;
        });
    }

    // The menu is shown at the position from its own thread; a menu item's click → NotifyClick.
    [Fact]
    public void MenuShownAndItemClick()
    {
        var item = UiThread.Run(() => new AsyncMenuItem { Text = "Buy" });
        var menu = Menu(item);
        CMForm form = Show(menu, 50, 60);
        // InvokeRequired being true from the UI thread shows the menu form runs on a thread of its
        // own.
        Assert.True(UiThread.Run(() => form.InvokeRequired));
        Assert.Equal(new Point(50, 60), (Point)form.Invoke(new Func<Point>(() => form.Location)));
        Collapse(menu, form);

        uint h = Runtime.Handle();
        item.SetELHandle(h);
        // Returns item only because UiThread.Run needs a value.
        UiThread.Run(() => { item.PerformClick(); return item; });
        Assert.Equal(new[] { (h, 1) }, Runtime.Pump());
    }

    // A second show while the menu is up starts no second menu; once it has collapsed, the next show works.
    [Fact]
    public void MenuIsShownOnceAtATime()
    {
        var menu = Menu(UiThread.Run(() => new AsyncMenuItem { Text = "Sell" }));
        CMForm first = Show(menu, 10, 10);
        menu.ShowContextMenu(20, 20);
        // A fixed wait gives a second menu time to appear, had the show started one.
        Thread.Sleep(500);
        Assert.Equal(new[] { first }, MenuForms());
        Collapse(menu, first);

        // The show is repeated inside the poll, since a show made right after a collapse may not
        // start a menu until the previous one has finished.
        WaitFor(() =>
        {
            menu.ShowContextMenu(30, 30);
            return MenuForms().Length == 1;
        });
        CMForm next = MenuForms()[0];
        Assert.NotSame(first, next);
        // Wnd is set only after the form opens, so collapsing needs it awaited again.
        WaitFor(() => s_popup.GetValue(menu) != null);
        Collapse(menu, next);
    }
}
