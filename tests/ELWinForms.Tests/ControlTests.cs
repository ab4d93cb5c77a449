/*
 * Exercises the managed control wrappers the way the EL side drives them. Controls are built on
 * the UI thread through UiThread, then changed and read back from the test thread through static
 * AsyncControl, AsyncButtonBase, AsyncDateTimePicker, AsyncSlider and AsyncProgressBar calls or
 * instance setters, and events are raised on the UI thread. Controls that report events first get
 * a runtime handle from Bound. Runtime.Pump then returns the (handle, code) pairs queued since the
 * last pump, so each test compares exactly what its own steps produced.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Xunit;

public class ControlTests
{
    /// <summary>
    /// Creates the control on the UI thread, takes a fresh runtime handle and hands it to the
    /// control's SetELHandle, found by reflection because T is only known to be a Control. The pump
    /// afterwards drains whatever binding queued, so the test's next Pump holds only the
    /// notifications it triggers.
    /// </summary>
    private static T Bound<T>(Func<T> create, out uint handle) where T : Control
    {
        T control = UiThread.Create(create);
        handle = Runtime.Handle();
        control.GetType().GetMethod("SetELHandle").Invoke(control, new object[] { handle });
        Runtime.Pump();
        return control;
    }

    [Fact]
    public void ControlStaticsSetAndReadFromTheElThread()
    {
        // One geometry change a control: Mono's X11 driver may replay a control's earlier size or place
        // when a second change follows at once.
        var button = UiThread.Create(() => new AsyncButton());
        var panel = UiThread.Create(() => new AsyncPanel());
        var label = UiThread.Create(() => new AsyncLabel());
        var text = UiThread.Create(() => new AsyncTextBox());
        // The unchecked cast is needed because an ARGB value with alpha 0xFF is above int.MaxValue
        // and so is negative as an int.
        AsyncControl.SetBackColor(button, unchecked((int)0xFF102030));
        Assert.Equal(unchecked((int)0xFF102030), AsyncControl.GetBackColor(button));
        AsyncControl.SetWidth(button, 90);
        AsyncControl.SetHeight(panel, 30);
        Assert.Equal((90, 30), (AsyncControl.GetWidth(button), AsyncControl.GetHeight(panel)));
        AsyncControl.SetText(button, "Buy");
        Assert.Equal("Buy", AsyncControl.GetText(button));
        // Two ways of placing a control are covered: SetControlLocation read back as a Point, and
        // Location read back through GetLeft and GetTop.
        AsyncControl.SetControlLocation(label, new Point(5, 7));
        Assert.Equal(new Point(5, 7), AsyncControl.GetControlLocation(label));
        AsyncControl.Location(text, new Point(6, 8));
        Assert.Equal((6, 8), (AsyncControl.GetLeft(text), AsyncControl.GetTop(text)));
        // PointToScreen runs on the UI thread, and mapping its result back through PointToClient
        // must return the starting (3, 4), wherever the button sits on screen.
        Point screen = UiThread.Run(() => button.PointToScreen(new Point(3, 4)));
        Assert.Equal(new Point(3, 4), AsyncControl.PointToClient(button, screen));
        AsyncControl.SetEnabled(button, false);
        Assert.False(AsyncControl.GetEnabled(button));
        AsyncControl.SetVisible(button, false);
        Assert.False(AsyncControl.GetVisible(button));
        // After Add the panel is the button's parent; Parent is read on the UI thread.
        AsyncControl.Add(panel, button);
        Assert.Same(panel, UiThread.Run(() => button.Parent));
        // SetDock takes the style as an int while GetDock returns a DockStyle.
        AsyncControl.SetDock(button, (int)DockStyle.Fill);
        Assert.Equal(DockStyle.Fill, AsyncControl.GetDock(button));
        AsyncControl.SetFont(button, new Font(FontFamily.GenericSansSerif, 13f));
        Assert.Equal(13f, UiThread.Run(() => button.Font.Size));
    }

    [Fact]
    public void ColourWithAlphaZeroIsMadeOpaque()
    {
        var label = UiThread.Create(() => new AsyncLabel());
        // Only an alpha of exactly zero is replaced: 0x00102030 reads back as 0xFF102030, while
        // 0x80102030 keeps its alpha of 0x80. Back colours follow the same rule.
        AsyncControl.SetForeColor(label, 0x00102030);
        Assert.Equal(unchecked((int)0xFF102030), AsyncControl.GetForeColor(label));
        AsyncControl.SetForeColor(label, unchecked((int)0x80102030));
        Assert.Equal(unchecked((int)0x80102030), AsyncControl.GetForeColor(label));
        AsyncControl.SetBackColor(label, 0x00405060);
        Assert.Equal(unchecked((int)0xFF405060), AsyncControl.GetBackColor(label));
    }

    [Theory]
    [InlineData(ContentAlignment.TopLeft, 0, 0)]
    [InlineData(ContentAlignment.TopCenter, 40, 0)]
    [InlineData(ContentAlignment.TopRight, 80, 0)]
    [InlineData(ContentAlignment.MiddleLeft, 0, 20)]
    [InlineData(ContentAlignment.MiddleCenter, 40, 20)]
    [InlineData(ContentAlignment.MiddleRight, 80, 20)]
    [InlineData(ContentAlignment.BottomLeft, 0, 40)]
    [InlineData(ContentAlignment.BottomCenter, 40, 40)]
    [InlineData(ContentAlignment.BottomRight, 80, 40)]
    [InlineData((ContentAlignment)0, 40, 20)]
    public void TextPositionFollowsTheAlignment(ContentAlignment alignment, float x, float y)
    {
        // A 20 by 10 text in a 100 by 50 box: left, centre and right give x = 0, (100 - 20) / 2 =
        // 40 and 100 - 20 = 80; top, middle and bottom give y = 0, (50 - 10) / 2 = 20 and 50 - 10
        // = 40. An alignment of 0, which names no position, lands in the centre at (40, 20).
        Assert.Equal(new PointF(x, y), AsyncControl.GetTextPosition(new SizeF(20, 10), alignment, 100, 50));
    }

    [Fact]
    public void ButtonClickReachesTheRuntimeAndGradientsPaint()
    {
        // The click reaches the runtime as one notification with code 1 on the button's handle.
        var button = Bound(() => new AsyncButton { Size = new Size(80, 40) }, out uint handle);
        UiThread.Run(() => { button.PerformClick(); return 0; });
        Assert.Equal(new[] { (handle, 1) }, Runtime.Pump());

        // Renders the whole 80 by 40 button into a bitmap on the UI thread and samples the middle
        // row, y = 20, at column x.
        Color Pixel(int x) => UiThread.Run(() =>
        {
            using (var bitmap = new Bitmap(80, 40))
            {
                button.DrawToBitmap(bitmap, new Rectangle(0, 0, 80, 40));
                return bitmap.GetPixel(x, 20);
            }
        });
        button.SetLinearGradient(LinearGradientMode.Horizontal, Color.Red, Color.Blue);
        // Horizontal red-to-blue fill: near the left edge red outweighs blue, near the right edge
        // blue outweighs red.
        Assert.True(Pixel(3).R > Pixel(3).B && Pixel(76).B > Pixel(76).R);
        button.SetRadialGradient(Color.Lime, Color.Black);
        // A radial fill puts its start colour, lime, at the centre, so the pixel at x = 40 is
        // strongly green.
        Assert.True(Pixel(40).G > 150);

        // OnMouseEnter is protected, so UiThread.Raise invokes it; while hovered the back colour
        // reads as lime, the start colour of the gradient set last.
        UiThread.Raise(button, "OnMouseEnter", EventArgs.Empty);
        Assert.Equal(Color.Lime, UiThread.Run(() => button.BackColor));
        UiThread.Raise(button, "OnMouseLeave", EventArgs.Empty);
    }

    [Fact]
    public void ButtonBaseFlatStyleAndTextAlign()
    {
        var button = UiThread.Create(() => new AsyncButton());
        // Both properties travel as ints and read back as the same ints.
        AsyncButtonBase.SetFlatStyle(button, (int)FlatStyle.Flat);
        Assert.Equal((int)FlatStyle.Flat, AsyncButtonBase.GetFlatStyle(button));
        AsyncButtonBase.SetTextAlign(button, (int)ContentAlignment.BottomRight);
        Assert.Equal((int)ContentAlignment.BottomRight, AsyncButtonBase.GetTextAlign(button));
    }

    [Fact]
    public void CheckBoxAndRadioButtonStateAndClick()
    {
        var check = Bound(() => new AsyncCheckBox(), out uint checkHandle);
        var radio = Bound(() => new AsyncRadioButton(), out uint radioHandle);
        // Setting Checked queues nothing: the pump below holds only the two clicks, in the order
        // they were raised.
        check.SetChecked(true);
        radio.SetChecked(true);
        Assert.True(check.GetChecked() && radio.GetChecked());
        UiThread.Raise(check, "OnClick", EventArgs.Empty);
        UiThread.Raise(radio, "OnClick", EventArgs.Empty);
        Assert.Equal(new[] { (checkHandle, 1), (radioHandle, 1) }, Runtime.Pump());
    }

    [Fact]
    public void ComboBoxItemsAndSelection()
    {
        var combo = Bound(() => new AsyncComboBox(), out uint handle);
        combo.AddItem("MSFT");
        combo.AddItem("AAPL");
        combo.AddItem("IBM");
        // Index 2 is IBM, so MSFT and AAPL remain, with AAPL at index 1.
        combo.RemoveItem(2);
        Assert.Equal(2, combo.GetCount());
        Assert.Equal(1, combo.FindStringExactE("AAPL"));
        combo.SetSelectedIndex(1);
        Assert.Equal(1, combo.GetSelectedIndex());
        // Adding and removing items queued nothing; only the selection change shows up, as code 2.
        Assert.Equal(new[] { (handle, 2) }, Runtime.Pump());
        combo.SetSorted(true);
        // With sorting on, AAPL comes before MSFT, so the prefix search for AA finds index 0.
        Assert.Equal(0, combo.FindStringE("AA"));
        combo.Clear();
        Assert.Equal(0, combo.GetCount());
    }

    [Fact]
    public void DateTimePickerValueAndFormat()
    {
        var picker = Bound(() => new AsyncDateTimePicker(), out uint handle);
        // Dates pass as year-month-day strings; the range is set before the value so that
        // 2026-03-04 lies inside it.
        AsyncDateTimePicker.SetMinDate(picker, "2020-01-01");
        AsyncDateTimePicker.SetMaxDate(picker, "2030-01-01");
        AsyncDateTimePicker.SetValue(picker, "2026-03-04");
        Assert.Equal(new DateTime(2026, 3, 4), UiThread.Run(() => picker.Value));
        // Contains rather than Equal lets other entries arrive in the same pump; the code-3 entry
        // must be among them.
        Assert.Contains((handle, 3), Runtime.Pump());
        AsyncDateTimePicker.SetFormat(picker, 2);
        Assert.Equal(2, AsyncDateTimePicker.GetFormat(picker));
        // A format outside the accepted values, 9 here, reads back as 0.
        AsyncDateTimePicker.SetFormat(picker, 9);
        Assert.Equal(0, AsyncDateTimePicker.GetFormat(picker));
    }

    [Fact]
    public void NumericUpDownSliderAndProgressBarValues()
    {
        var numeric = Bound(() => new AsyncNumericUpDown(), out uint numericHandle);
        numeric.SetMinValue(-5);
        numeric.SetMaxValue(50);
        numeric.SetDecimalPlaces(2);
        numeric.SetIncrement(0.25);
        numeric.SetValue(12.5);
        Assert.Equal((12.5, -5.0, 50.0, 0.25), (numeric.GetValue(), numeric.GetMinValue(), numeric.GetMaxValue(), numeric.GetIncrement()));
        // Five setters ran, yet exactly one code-3 notification is expected.
        Assert.Equal(new[] { (numericHandle, 3) }, Runtime.Pump());

        var slider = Bound(() => new AsyncSlider(), out uint sliderHandle);
        AsyncSlider.SetMinimum(slider, 10);
        AsyncSlider.SetMaximum(slider, 20);
        AsyncSlider.SetValue(slider, 15);
        AsyncSlider.SetOrientation(slider, (int)Orientation.Vertical);
        Assert.Equal((10, 20, 15), UiThread.Run(() => (slider.Minimum, slider.Maximum, slider.Value)));
        Assert.Equal((int)Orientation.Vertical, AsyncSlider.GetOrientation(slider));
        UiThread.Raise(slider, "OnScroll", EventArgs.Empty);
        // A scroll is reported as code 4; the slider's setters before it queued nothing.
        Assert.Equal(new[] { (sliderHandle, 4) }, Runtime.Pump());

        // The progress bar gets no handle, as nothing it does is pumped.
        var progress = UiThread.Create(() => new AsyncProgressBar());
        AsyncProgressBar.SetMinimum(progress, 5);
        AsyncProgressBar.SetMaximum(progress, 9);
        AsyncProgressBar.SetValue(progress, 7);
        Assert.Equal((5, 9, 7), UiThread.Run(() => (progress.Minimum, progress.Maximum, progress.Value)));
    }
}
