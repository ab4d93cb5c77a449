/*
 * Runs the same option and event checks on an open and a save file dialog, each built on the UI
 * thread and used through the common AsyncFileDialog type, with the type-specific option checked
 * in its own branch.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using Xunit;

public class DialogTests
{
    // The dialogs' options read back; FileOk → NotifyFileOk and HelpRequest → NotifyHelpRequest.
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void OptionsAndEvents(bool save)
    {
        AsyncFileDialog dialog = UiThread.Run<AsyncFileDialog>(() => save ? new AsyncSaveFileDialog() : new AsyncOpenFileDialog());
        dialog.SetFilter("Text|*.txt|All|*.*");
        dialog.SetFilterIndex(2);
        dialog.SetTitle("Export");
        dialog.SetCheckFileExists(true);
        Assert.Equal(("Text|*.txt|All|*.*", 2, "Export", true),
            (dialog.GetFilter(), dialog.GetFilterIndex(), dialog.GetTitle(), dialog.GetCheckFileExists()));
        if (dialog is AsyncOpenFileDialog open)
        {
            open.SetMultiselect(true);
            Assert.True(open.GetMultiselect());
        }
        else
        {
            var saveDialog = (AsyncSaveFileDialog)dialog;
            saveDialog.SetOverwritePrompt(false);
            Assert.False(saveDialog.GetOverwritePrompt());
        }

        // The handle is bound only after the options are set. The events are then raised on the
        // wrapped dialog in the private m_ofd field, whose protected On* methods fire them.
        uint h = Runtime.Handle();
        dialog.SetELHandle(h);
        object inner = typeof(AsyncCommonDialog).GetField("m_ofd", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
        UiThread.Raise(inner, "OnFileOk", new CancelEventArgs());
        UiThread.Raise(inner, "OnHelpRequest", EventArgs.Empty);
        Assert.Equal(new[] { (h, 22), (h, 23) }, Runtime.Pump());
    }
}
