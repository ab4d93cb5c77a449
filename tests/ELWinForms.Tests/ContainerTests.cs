/*
 * Exercises the Async container controls from the test thread: a panel's border style, table
 * layout columns and cell placement, adding a child through a global handle, and the runtime
 * messages a tab selection change sends. Tabs builds a tab control and its pages on the UI thread,
 * then binds it to a runtime handle.
 */
using System.Windows.Forms;
using Xunit;

public unsafe class ContainerTests
{
    private static AsyncTabControl Tabs(uint handle, int pages)
    {
        var tabs = UiThread.Create(() => new AsyncTabControl());
        UiThread.Run(() =>
        {
            for (int i = 0; i < pages; i++)
            {
                tabs.TabPages.Add(new AsyncTabPage { Text = "Page" + i });
            }
            return tabs;
        });
        tabs.SetELHandle(handle);
        // The pump's result is discarded so that later assertions see only the messages from
        // selection changes.
        Runtime.Pump();
        return tabs;
    }

    // Panel, table layout, tab control and container control driven from the runtime's thread;
    // a page change → NotifyPageChanging (deselected) then NotifyPageChanged (selected).
    [Fact]
    public void ContainersAndTabChange()
    {
        var panel = UiThread.Create(() => new AsyncPanel());
        panel.SetBorderStyle((int)BorderStyle.Fixed3D);
        Assert.Equal((int)BorderStyle.Fixed3D, panel.GetBorderStyle());

        var table = UiThread.Create(() => new AsyncTableLayoutPanel());
        table.SetColumnCount(2);
        table.AddColumnStyle((int)SizeType.Percent, 50);
        var cell = UiThread.Run(() => new Button());
        table.AddControl(cell, 1, 0);
        Assert.Equal(2, table.GetColumnCount());
        Assert.Equal(new TableLayoutPanelCellPosition(1, 0), UiThread.Run(() => table.GetCellPosition(cell)));

        var container = UiThread.Create(() => new AsyncContainerControl());
        var child = UiThread.Run(() => new Label());
        // The child is passed as a global handle cast to uint, and it ends up parented to the
        // container.
        AsyncContainerControl.AddControl(container, (uint)GlobalHandle.set(child));
        Assert.Same(container, UiThread.Run(() => child.Parent));

        uint h = Runtime.Handle();
        var tabs = Tabs(h, 2);
        // Moving from page 0 to page 1 posts exactly two messages to the bound handle.
        tabs.SetSelectedIndex(1);
        Assert.Equal((2, 1), (tabs.GetTabCount(), tabs.GetSelectedIndex()));
        Assert.Equal(new[] { (h, 14), (h, 15) }, Runtime.Pump());
    }

    // The deselected page's index reaches the runtime in wParam.
    [Fact]
    public void DeselectedTabIndexIsPosted()
    {
        uint h = Runtime.Handle();
        var tabs = Tabs(h, 3);
        // Two changes are made: page 0 to page 2, then page 2 to page 1.
        tabs.SetSelectedIndex(2);
        tabs.SetSelectedIndex(1);
        tagMSG msg;
        var seen = new (uint, int, int)[4];
        for (int i = 0; i < seen.Length; i++)
        {
            // GetMessageW returns 1 for any message other than quit, and blocks until one is
            // queued.
            Assert.Equal(1, Module1.GetMessageW(&msg, null, 0, 0));
            // hwnd carries the bound handle, lParam the event code and wParam the index.
            seen[i] = ((uint)msg.hwnd, (int)msg.lParam, (int)msg.wParam);
        }
        // The deselect messages carry 0 and then 2, the pages left. The select messages carry 0 in
        // wParam.
        Assert.Equal(new[] { (h, 14, 0), (h, 15, 0), (h, 14, 2), (h, 15, 0) }, seen);
    }
}
