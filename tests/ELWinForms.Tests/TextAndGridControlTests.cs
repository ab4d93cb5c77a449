/*
 * Drives the async wrappers of text, label, link label, group box and grid controls from the test
 * thread, then reads the results back on the shared UI thread. Events are fired by invoking a
 * control's protected On-method after binding a fresh runtime handle to it. Runtime.Pump returns
 * what the control posted as (handle, code) pairs for comparison.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

public class TextAndGridControlTests
{
    // Text box, label, link label and group box set from the runtime's thread; a link click → NotifyClick.
    [Fact]
    public void TextControlsAndLinkClick()
    {
        var text = UiThread.Create(() => new AsyncTextBox());
        text.SetMultiline(true);
        Assert.True(text.GetMultiline());
        // Turning multiline on is expected to bring vertical scroll bars with it.
        Assert.Equal(ScrollBars.Vertical, UiThread.Run(() => text.ScrollBars));

        var label = UiThread.Create(() => new AsyncLabel());
        label.SetTextAlign((int)ContentAlignment.BottomRight);
        label.SetFlatStyle((int)FlatStyle.Popup);
        Assert.Equal((int)ContentAlignment.BottomRight, label.GetTextAlign());
        Assert.Equal((int)FlatStyle.Popup, label.GetFlatStyle());

        var group = UiThread.Create(() => new AsyncGroupBox());
        group.SetFlatStyle((int)FlatStyle.Flat);
        Assert.Equal((int)FlatStyle.Flat, group.GetFlatStyle());

        var link = UiThread.Create(() => new AsyncLinkLabel { Text = "Quote" });
        link.SetLinkColor(Color.Red);
        link.SetVisited(true);
        // GetLinkColor returns an ARGB integer, so the expected colour is converted to match.
        Assert.Equal(Color.Red.ToArgb(), link.GetLinkColor());
        Assert.True(link.GetVisited());
        // The handle is bound before the click is raised, and Handle pumps leftovers first, so
        // Pump sees only this click, with code 1.
        uint h = Runtime.Handle();
        link.SetELHandle(h);
        UiThread.Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(UiThread.Run(() => link.Links[0])));
        Assert.Equal(new[] { (h, 1) }, Runtime.Pump());
    }

    // Columns and rows through the grid's own async collections; a cell click → OnCellClick with its cell.
    [Fact]
    public void DataGridViewCollectionsAndCellClick()
    {
        var grid = UiThread.Create(() => new AsyncDataGridView());
        var columns = (AsyncDataGridViewColumnCollection)UiThread.Run(() => grid.Columns);
        var rows = (AsyncDataGridViewRowCollection)UiThread.Run(() => grid.Rows);
        // Without this the grid's new-row placeholder would count toward Rows.Count below.
        AsyncDataGridView.SetAllowUserToAddRows(grid, false);
        Assert.Equal(0, columns.AsyncAdd(new AsyncDataGridViewColumn { HeaderText = "Bid" }));
        Assert.Equal(1, columns.AsyncAdd(new AsyncDataGridViewColumn { HeaderText = "Ask" }));
        // Bid goes to 0 and Ask to 1; removing 0 shifts Ask to 0, and the set then replaces that
        // slot, keeping the count at 1.
        columns.AsyncRemoveAt(0);
        Assert.Equal("Ask", UiThread.Run(() => grid.Columns[0].HeaderText));
        columns.AsyncSetValue(0, new AsyncDataGridViewColumn { HeaderText = "Last" });
        Assert.Equal(("Last", 1), UiThread.Run(() => (grid.Columns[0].HeaderText, grid.Columns.Count)));

        var row = new AsyncDataGridViewRow();
        rows.AsyncAdd(row);
        // Inserting at 0 pushes the first row to index 1, where its height and cell are read.
        rows.AsyncInsert(0, new AsyncDataGridViewRow());
        row.AsyncSetHeigh(40);
        UiThread.Run(() => row.GetCells()[0].Value = "1.25");
        Assert.Equal(2, UiThread.Run(() => grid.Rows.Count));
        Assert.Equal(40, UiThread.Run(() => grid.Rows[1].Height));
        Assert.Equal("1.25", UiThread.Run(() => grid.Rows[1].Cells[0].Value));
        var first = new AsyncDataGridViewRow();
        rows.AsyncSetValue(0, first);
        Assert.Same(first, UiThread.Run(() => grid.Rows[0]));
        Assert.Equal(2, UiThread.Run(() => grid.Rows.Count));

        uint h = Runtime.Handle();
        grid.SetELHandle(h);
        // The arguments are (column 0, row 1), so the grid records row 1 and column 0 and posts
        // code 25.
        UiThread.Raise(grid, "OnCellClick", new DataGridViewCellEventArgs(0, 1));
        Assert.Equal(new[] { (h, 25) }, Runtime.Pump());
        Assert.Equal((1, 0), (grid.GetRowIndex(), grid.GetColumnIndex()));

        rows.AsyncClear();
        columns.AsyncClear();
        Assert.Equal((0, 0), UiThread.Run(() => (grid.Rows.Count, grid.Columns.Count)));
    }
}
