/*
 * Drives AsyncListView from the test thread and compares its rows through Rows, which joins each
 * row's sub item texts with a bar: MSFT with 410 and 409 reads "MSFT|410|409". Gradients are
 * checked by calling the protected OnPaint straight onto a bitmap.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class ListViewTests
{
    private static string[] Rows(AsyncListView list)
    {
        return UiThread.Run(() => list.Items.Cast<ListViewItem>()
            .Select(row => string.Join("|", row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray());
    }

    // Columns, rows, insert, sub items, delete, find, sorting and selection from the runtime's thread;
    // a selection change → NotifySelectedIndexChanged.
    [Fact]
    public void RowsAndSelection()
    {
        var list = UiThread.Create(() => new AsyncListView());
        list.AddColumns("Symbol", "Last");
        list.AddColumns(new ColumnHeader { Text = "Bid" });
        ListViewItem msft = list.AddRow("MSFT", "410");
        list.AddRow(new List<string> { "AAPL", "190" });
        list.InsertRow(0, new List<string> { "IBM", "150" });
        list.AddSubItem(msft, "409");
        list.AddRow("TSLA");
        // Before the delete the rows are IBM, MSFT, AAPL and TSLA, so index 3 removes TSLA.
        list.DeleteRow(3);
        // Two columns come from the first call and one from the header object.
        Assert.Equal((2 + 1, 3), (list.ColumnsCount(), list.RowsCount()));
        Assert.Equal(new[] { "IBM|150", "MSFT|410|409", "AAPL|190" }, Rows(list));
        Assert.Same(msft, list.FindItemWithTextE("MSFT"));
        list.SetSorting(SortOrder.Ascending);
        Assert.Equal(new[] { "AAPL|190", "IBM|150", "MSFT|410|409" }, Rows(list));
        list.SetFullRowSelect(true);
        list.SetBorderStyle((int)BorderStyle.FixedSingle);
        Assert.True(list.GetFullRowSelect());
        Assert.Equal((int)BorderStyle.FixedSingle, list.GetBorderStyle());

        uint h = Runtime.Handle();
        list.SetELHandle(h);
        UiThread.Run(() => msft.Selected = true);
        // After the ascending sort MSFT is the third row, index 2; the selection change arrives as
        // code 2.
        Assert.Equal(new[] { 2 }, list.GetSelectedIndices().Cast<int>());
        Assert.Equal(new[] { (h, 2) }, Runtime.Pump());
        list.Clear();
        Assert.Equal(0, list.RowsCount());
    }

    // Past the maximum, each way of adding a row drops the oldest, inserting at the end too.
    [Fact]
    public void MaxRowsDropsTheOldestRow()
    {
        var list = UiThread.Create(() => new AsyncListView());
        list.SetMaxNumberOfRows(2);
        list.AddRow("a");
        list.AddRow("b");
        list.AddRow("c");
        Assert.Equal(new[] { "b", "c" }, Rows(list));
        list.AddRow(new List<string> { "d" });
        Assert.Equal(new[] { "c", "d" }, Rows(list));
        list.AddRow(new ListViewItem("e"));
        Assert.Equal(new[] { "d", "e" }, Rows(list));
        // From d, e, inserting f at index 1 gives e, f, and inserting g at index 2, the end, gives
        // f, g. In both cases the oldest row goes and the new row stays.
        list.InsertRow(1, new List<string> { "f" });
        Assert.Equal(new[] { "e", "f" }, Rows(list));
        list.InsertRow(2, new List<string> { "g" });
        Assert.Equal(new[] { "f", "g" }, Rows(list));
    }

    // A gradient fills the list from the start colour to the end colour; removed, the list paints as before.
    [Theory]
    [InlineData("linear")]
    [InlineData("radial")]
    [InlineData("none")]
    public void GradientPaintsTheBackground(string mode)
    {
        // The size matches the 40 by 40 bitmap and the clip rectangle passed to OnPaint.
        var list = UiThread.Create(() => new AsyncListView { Size = new Size(40, 40) });
        if (mode == "linear")
            list.SetLinearGradient(LinearGradientMode.Vertical, Color.Red, Color.Blue);
        else if (mode == "radial")
            list.SetRadialGradient(Color.Red, Color.Blue);
        else
        {
            list.SetLinearGradient(LinearGradientMode.Vertical, Color.Red, Color.Blue);
            list.RemoveGradient();
        }
        using (var bitmap = new Bitmap(40, 40))
        {
            UiThread.Run(() =>
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    // OnPaint is protected, so it is invoked by reflection with a Graphics on the
                    // bitmap. Only what the list paints lands there, and untouched pixels stay
                    // fully transparent.
                    typeof(AsyncListView).GetMethod("OnPaint", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(list, new object[] { new PaintEventArgs(g, new Rectangle(0, 0, 40, 40)) });
                }
                return bitmap;
            });
            // Samples near the top middle, at the centre and near the bottom-left corner.
            Color top = bitmap.GetPixel(20, 2), centre = bitmap.GetPixel(20, 20), corner = bitmap.GetPixel(2, 37);
            // Vertical linear: red at the top and blue near the bottom. Radial: red at the centre
            // and blue towards the corner. Removed: nothing painted, so alpha stays 0.
            if (mode == "linear")
                Assert.True(top.R > 200 && top.B < 50 && corner.B > 200 && corner.R < 50, $"{top} {corner}");
            else if (mode == "radial")
                Assert.True(centre.R > 200 && centre.B < 50 && corner.B > 150, $"{centre} {corner}");
            else
                Assert.True(top.A == 0 && centre.A == 0, $"{top} {centre}");
        }
    }
}
