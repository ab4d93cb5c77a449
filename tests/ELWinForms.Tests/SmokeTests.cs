using Xunit;

public class SmokeTests
{
    [Fact]
    public void ControlsInvokeOntoTheUiThread()
    {
        var button = UiThread.Create(() => new AsyncButton());
        Assert.True(button.InvokeRequired);
        AsyncControl.SetText(button, "Buy");
        Assert.Equal("Buy", AsyncControl.GetText(button));
    }
}
