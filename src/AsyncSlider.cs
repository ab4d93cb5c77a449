/*
 * Wraps a WinForms TrackBar. Static methods set its range, value, tick spacing, step sizes and
 * orientation, and read its orientation, from any thread. Each takes the control as an Object and
 * casts it to TrackBar. If that control needs it, the method re-invokes itself with the same
 * arguments through Control.Invoke, which blocks until the UI thread has applied the change. User
 * scrolling reaches Module1.NotifyScroll with the handle set through SetELHandle, and the designer
 * subclass keeps a native view pointer and strips "designer" from its text.
 */
using System;
using System.Windows.Forms;
using ELUI.Host.Metadata;
using System.ComponentModel;

public class AsyncSlider : TrackBar {
    UInt32 _elHandle;

    public AsyncSlider() : base() {
        // Scroll comes only from mouse or keyboard movement. SetValue changes Value without
        // raising it, so programmatic moves are not reported.
        this.Scroll += new System.EventHandler(slider_Scroll);
    }

    public UInt32 GetELHandle() {
        return (_elHandle);
    }
    
    public void SetELHandle(UInt32 elHandle) {
        _elHandle = elHandle;
    }

    private delegate void SetMaximumDelegate(Object obj, Int32 maximum);

    public static void SetMaximum(Object obj, Int32 maximum)
    {
        // The cast throws InvalidCastException for anything but a TrackBar, and a null obj fails
        // at InvokeRequired.
        TrackBar p = ((TrackBar)obj);
        if (p.InvokeRequired)
        {
            SetMaximumDelegate deleg = new SetMaximumDelegate(SetMaximum);
            p.Invoke(deleg, new object[] { obj, maximum });
        }
        else
        {
            // If the new Maximum is below Minimum, TrackBar moves Minimum down to it and clamps
            // Value into the range.
            p.Maximum = maximum;
        }
    }

    private delegate void SetMinimumDelegate(Object obj, Int32 minimum);

    public static void SetMinimum(Object obj, Int32 minimum)
    {
        TrackBar p = ((TrackBar)obj);
        if (p.InvokeRequired)
        {
            SetMinimumDelegate deleg = new SetMinimumDelegate(SetMinimum);
            p.Invoke(deleg, new object[] { obj, minimum } );
        }
        else
        {
            // A Minimum above Maximum raises Maximum to match; for example, a range of 0..10 with
            // SetMinimum(15) becomes 15..15.
            p.Minimum = minimum;
        }
    }

    private delegate void SetValueDelegate(Object obj, Int32 value);

    public static void SetValue(Object obj, Int32 value)
    {
        TrackBar p = ((TrackBar)obj);
        if (p.InvokeRequired)
        {
            SetValueDelegate deleg = new SetValueDelegate(SetValue);
            p.Invoke(deleg, new object[] { obj, value });
        }
        else
        {
            // TrackBar throws ArgumentOutOfRangeException for a value outside Minimum..Maximum.
            p.Value = value;
        }
    }

    private delegate void SetTickFrequencyDelegate(Object obj, Int32 value);

    public static void SetTickFrequency(Object obj, Int32 value)
    {
        TrackBar p = ((TrackBar)obj);
        if (p.InvokeRequired)
        {
            SetTickFrequencyDelegate deleg = new SetTickFrequencyDelegate(SetTickFrequency);
            p.Invoke(deleg, new object[] { obj, value });
        }
        else
        {
            p.TickFrequency = value;
        }
    }

    private delegate void SetLargeChangeDelegate(Object obj, Int32 value);

    public static void SetLargeChange(Object obj, Int32 value)
    {
        TrackBar p = ((TrackBar)obj);
        if (p.InvokeRequired)
        {
            SetLargeChangeDelegate deleg = new SetLargeChangeDelegate(SetLargeChange);
            p.Invoke(deleg, new object[] { obj, value });
        }
        else
        {
            // LargeChange and SmallChange reject negative values with ArgumentOutOfRangeException.
            p.LargeChange = value;
        }
    }

    private delegate void SetSmallChangeDelegate(Object obj, Int32 value);

    public static void SetSmallChange(Object obj, Int32 value)
    {
        TrackBar p = ((TrackBar)obj);
        if (p.InvokeRequired)
        {
            SetSmallChangeDelegate deleg = new SetSmallChangeDelegate(SetSmallChange);
            p.Invoke(deleg, new object[] { obj, value });
        }
        else
        {
            p.SmallChange = value;
        }
    }

    private delegate Int32 GetOrientationDelegate(Object obj);

    /// <summary>
    /// Returns the Orientation enum as an integer: 0 Horizontal, 1 Vertical.
    /// </summary>
    public static Int32 GetOrientation(Object obj)
    {
        TrackBar p = ((TrackBar)obj);
        if (p.InvokeRequired)
        {
            GetOrientationDelegate deleg = new GetOrientationDelegate(GetOrientation);
            // obj is passed along so the UI-thread call reads the same control, and the boxed
            // result is unboxed to Int32.
            return (Int32)(p.Invoke(deleg, new object[] { obj }));
        }
        else
        {
            return (Int32)(p.Orientation);
        }
    }

    private delegate void SetOrientationDelegate(Object obj, Int32 value);

    public static void SetOrientation(Object obj, Int32 value)
    {
        TrackBar p = ((TrackBar)obj);
        if (p.InvokeRequired)
        {
            SetOrientationDelegate deleg = new SetOrientationDelegate(SetOrientation);
            p.Invoke(deleg, new object[] { obj, value });
        }
        else
        {
            // The integer is cast to Orientation without a check, and TrackBar rejects values
            // outside the enum with InvalidEnumArgumentException.
            p.Orientation = (Orientation)value;
        }
    }

    private void slider_Scroll(object sender, EventArgs e)
    {
        // Reads _elHandle at event time, so the handle must be set before the user scrolls;
        // otherwise 0 is sent.
        Module1.NotifyScroll(GetELHandle());
    }
}

[Designer(typeof(ELControlDesigner))]
internal class DesignerAsyncSlider : AsyncSlider, IDesignerNotification {
    unsafe public CView* m_pView;

    public unsafe DesignerAsyncSlider() : base() {         
      m_pView = null;
    }

    override protected void OnTextChanged(EventArgs e) {
      try{
         // Exceptions are swallowed so base.OnTextChanged always runs.
         string labelMessage=Text.Replace("designer","");  
         Text=labelMessage;
      }
      catch(Exception)
      {  
      }
      base.OnTextChanged(e);
    }

    unsafe public virtual void SetView(void* pV)
    {
        m_pView = (CView*)pV;
    }
}
