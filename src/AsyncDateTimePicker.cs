/*
 * Wraps a Windows Forms date picker and reports value changes by passing the value stored with
 * SetELHandle to Module1.NotifyValueChanged. Its static accessors take the control as object, cast
 * it to DateTimePicker and, off the UI thread, re-invoke themselves through Control.Invoke so the
 * property is touched on the owning thread. Dates arrive as strings parsed with DateTime.Parse,
 * and the display format crosses as an int code from 0 to 3. The designer subclass holds a view
 * pointer and strips a marker word from its text.
 */
using System;
using System.Windows.Forms;

public class AsyncDateTimePicker : DateTimePicker
{

    /// <summary>
    /// These delegates carry the control as their first argument because the methods they call are
    /// static.
    /// </summary>
    private delegate int GetFormatDelegate(object obj);

    private delegate void SetFormatDelegate(object obj, int value);



    private delegate void SetMaxDateDelegate(object obj, object value);
    private delegate void SetMinDateDelegate(object obj, object value);

    private delegate void SetValueDelegate(object obj, object value);

    private uint _elHandle;

    public AsyncDateTimePicker()
    {
        try
        {
            this.ValueChanged += this.dateTimePicker1_ValueChanged;
        }
        catch (Exception)
        {
            base.Dispose(true);
            throw;
        }
    }

    private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
    {
        Module1.NotifyValueChanged(this.GetELHandle());
    }

   

    public uint GetELHandle()
    {
        return _elHandle;
    }

    public void SetELHandle(uint elHandle)
    {
        _elHandle = elHandle;
    }

    public static void SetValue(object obj, object value)
    {
        // Any DateTimePicker works here, not only this subclass; another type throws
        // InvalidCastException.
        System.Windows.Forms.DateTimePicker control = (System.Windows.Forms.DateTimePicker)obj;
        if (control.InvokeRequired)
        {
            var d = new SetValueDelegate(AsyncDateTimePicker.SetValue);
            control.Invoke(d, new object[] { obj, value });
        }
        else
        {
            // value must be a string; DateTime.Parse reads it with the current culture and throws
            // FormatException on text it cannot read.
            var val = DateTime.Parse((string)value);
            // The Value setter throws if the date lies outside MinDate..MaxDate.
            control.Value = val;
        }
    }

    public static int GetFormat(object obj)
    {
        System.Windows.Forms.DateTimePicker control = (System.Windows.Forms.DateTimePicker)obj;
        if (control.InvokeRequired)
        {
            var d = new GetFormatDelegate(AsyncDateTimePicker.GetFormat);
            return (int)control.Invoke(d, new object[] { obj });
        }
        else
        {
            // Maps Long, Short, Time and Custom to 0, 1, 2 and 3, the same codes SetFormat
            // accepts, so a value read here can be written back unchanged.
            switch (control.Format)
            {
                case DateTimePickerFormat.Long:
                    {
                        return 0;
                    }
                case DateTimePickerFormat.Short:
                    {
                        return 1;
                    }
                case DateTimePickerFormat.Time:
                    {
                        return 2;
                    }
                case DateTimePickerFormat.Custom:
                    {
                        return 3;
                    }

            }

            // Fallback for any enum value outside the four cases, reported as Long.
            return 0;
        }
    }

    public static void SetFormat(object obj, int value)
    {
        System.Windows.Forms.DateTimePicker control = (System.Windows.Forms.DateTimePicker)obj;
        if (control.InvokeRequired)
        {
            var d = new SetFormatDelegate(AsyncDateTimePicker.SetFormat);
            control.Invoke(d, new object[] { obj, value });
        }
        else
        {
            switch (value)
            {

                case 0:
                    {
                        control.Format = DateTimePickerFormat.Long;
                        break;
                    }
                case 1:
                    {
                        control.Format = DateTimePickerFormat.Short;
                        break;
                    }
                case 2:
                    {
                        control.Format = DateTimePickerFormat.Time;
                        break;
                    }
                case 3:
                    {
                        control.Format = DateTimePickerFormat.Custom;
                        break;
                    }
                // Unknown codes such as 7 or -1 fall back to Long, matching the fallback in
                // GetFormat.
                default:
                    {
                        control.Format = DateTimePickerFormat.Long;
                        break;
                    }

            }

        }
    }

    public static void SetMaxDate(object obj, object value)
    {

        System.Windows.Forms.DateTimePicker control = (System.Windows.Forms.DateTimePicker)obj;
        if (control.InvokeRequired)
        {
            var d = new SetMaxDateDelegate(AsyncDateTimePicker.SetMaxDate);
            control.Invoke(d, new object[] { obj, value });
        }
        else
        {
            var val = DateTime.Parse((string)value);
            // Setting MaxDate below the current MinDate makes the setter throw, so to move a range
            // later call SetMaxDate before SetMinDate.
            control.MaxDate = val;
        }
    }

    public static void SetMinDate(object obj, object value)
    {

        System.Windows.Forms.DateTimePicker control = (System.Windows.Forms.DateTimePicker)obj;
        if (control.InvokeRequired)
        {
            var d = new SetMinDateDelegate(AsyncDateTimePicker.SetMinDate);
            control.Invoke(d, new object[] { obj, value });
        }
        else
        {
            var val = DateTime.Parse((string)value);
            // Likewise a MinDate above the current MaxDate throws, so to move a range earlier call
            // SetMinDate first.
            control.MinDate = val;
        }

    }
}

[System.ComponentModel.Designer(typeof(ELUI.Host.Metadata.ELControlDesigner))]
class DesignerAsyncDateTimePicker : AsyncDateTimePicker, IDesignerNotification
{
    public unsafe CView* m_pView;

    public unsafe DesignerAsyncDateTimePicker()
    {
        try
        {
            m_pView = null;
        }
        catch (Exception)
        {
            base.Dispose(true);
            throw;
        }
    }

    protected override void OnTextChanged(EventArgs e)
    {
        try
        {
            // Strips "designer" from the text as the other designer classes do; exceptions are
            // ignored so base.OnTextChanged still runs.
            string val = this.Text.Replace("designer", "");
            this.Text = val;
        }
        catch (Exception)
        {

        }

        base.OnTextChanged(e);
    }

    public virtual unsafe void SetView(void* pV)
    {
        m_pView = (CView*)pV;
    }

}
