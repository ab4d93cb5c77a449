/*
 * Wraps a WinForms NumericUpDown so code on any thread can read and write its value, range,
 * decimal places, step, text alignment and border style through Double, Int32 and enum getters and
 * setters. Each accessor checks InvokeRequired and, off the UI thread, re-invokes itself through a
 * matching private delegate with Control.Invoke, which blocks until the UI thread has run it.
 * Every change of Value, whether typed by the user or made through SetValue, reaches
 * Module1.NotifyValueChanged tagged with the handle stored by SetELHandle. The internal designer
 * subclass adds a raw view pointer and strips the word "designer" from its text.
 */
using System;
using System.Windows.Forms;
using ELUI.Host.Metadata;
using System.ComponentModel;
using System.ComponentModel.Design;

public class AsyncNumericUpDown : NumericUpDown {
    /// <summary>
    /// Identifier passed with each notification. It stays 0 until SetELHandle runs, so events
    /// raised before then carry 0. It is read and written without marshaling to the UI thread.
    /// </summary>
    uint _elHandle;

    public AsyncNumericUpDown() : base() {
        // Subscribed once per instance. ValueChanged fires for user edits and for programmatic
        // changes, including a Value that is clamped when Minimum or Maximum moves past it.
        this.ValueChanged += new System.EventHandler(numericUpDown1_ValueChanged);
    }
    
    void numericUpDown1_ValueChanged(object sender, EventArgs e)
    {
        Module1.NotifyValueChanged(GetELHandle());
    }

    public Double GetValue()
    {
        // Off the UI thread, this method wraps itself in a delegate and runs it there through
        // Invoke; the nested call sees InvokeRequired false and reads the property. Invoke returns
        // object, so the result is unboxed back to Double.
        if (InvokeRequired)
        {
            GetValueDelegate deleg = new GetValueDelegate(GetValue);
            return (Double)(this.Invoke(deleg));
        }
        else
        {
            // Converting Decimal to Double can lose digits beyond Double precision; for example,
            // 0.1m comes back as the nearest Double to 0.1.
            return (Double)(Value);
        }
    }

    public void SetValue(Double value)
    {
        if (InvokeRequired)
        {
            SetValueDelegate deleg = new SetValueDelegate(SetValue);
            this.Invoke(deleg, new object[] { value });
        }
        else
        {
            // The Double-to-Decimal cast throws OverflowException for NaN, infinities or
            // magnitudes beyond Decimal. NumericUpDown also rejects a Value outside
            // Minimum..Maximum, so the range must be set before the value. For example, with a
            // range of 0..10, SetValue(2.5) stores 2.5m.
            Value = (Decimal)(value);
        }
    }

    public Double GetMaxValue()
    {
        if (InvokeRequired)
        {
            GetMaxValueDelegate deleg = new GetMaxValueDelegate(GetMaxValue);
            return (Double)(this.Invoke(deleg));
        }
        else
        {
            return (Double)(Maximum);
        }
    }

    public void SetMaxValue(Double value)
    {
        if (InvokeRequired)
        {
            SetMaxValueDelegate deleg = new SetMaxValueDelegate(SetMaxValue);
            this.Invoke(deleg, new object[] { value });
        }
        else
        {
            Maximum = (Decimal)(value);
        }
    }

    public Double GetMinValue()
    {
        if (InvokeRequired)
        {
            GetMinValueDelegate deleg = new GetMinValueDelegate(GetMinValue);
            return (Double)(this.Invoke(deleg));
        }
        else
        {
            return (Double)(Minimum);
        }
    }

    public void SetMinValue(Double value)
    {
        if (InvokeRequired)
        {
            SetMinValueDelegate deleg = new SetMinValueDelegate(SetMinValue);
            this.Invoke(deleg, new object[] { value });
        }
        else
        {
            // When the new Minimum exceeds Maximum, NumericUpDown raises Maximum to match and
            // clamps Value, which in turn fires ValueChanged.
            Minimum = (Decimal)(value);
        }
    }

    public Int32 GetDecimalPlaces()
    {
        Int32 v;
        if (InvokeRequired)
        {
            GetDecimalPlacesDelegate deleg = new GetDecimalPlacesDelegate(GetDecimalPlaces);
            v = (Int32)(this.Invoke(deleg));
        }
        else
        {
            v = (DecimalPlaces);
        }
        return v;
    }

    public void SetDecimalPlaces(Int32 value)
    {
        if (InvokeRequired)
        {
            SetDecimalPlacesDelegate deleg = new SetDecimalPlacesDelegate(SetDecimalPlaces);
            this.Invoke(deleg, new object[] { value });
        }
        else
        {
            // NumericUpDown accepts 0 through 99 here and throws outside that range.
            DecimalPlaces = value;
        }
    }

    public Double GetIncrement()
    {
        Double v;
        if (InvokeRequired)
        {
            GetIncrementDelegate deleg = new GetIncrementDelegate(GetIncrement);
            v = (Double)(this.Invoke(deleg));
        }
        else
        {
            v = (Double)(Increment);
        }
        return v;
    }

    public void SetIncrement(Double value)
    {
        if (InvokeRequired)
        {
            SetIncrementDelegate deleg = new SetIncrementDelegate(SetIncrement);
            this.Invoke(deleg, new object[] { value });
        }
        else
        {
            // NumericUpDown rejects a negative increment with an exception.
            Increment = (Decimal)(value);
        }
    }


    public HorizontalAlignment GetTextAlignValue()
    {
        HorizontalAlignment v;
        if (InvokeRequired)
        {
            GetTextAlignDelegate deleg = new GetTextAlignDelegate(GetTextAlignValue);
            v = (HorizontalAlignment)(this.Invoke(deleg));
        }
        else
        {
            v = (TextAlign);
        }
        return v;
    }

    public void SetTextAlignValue(HorizontalAlignment value)
    {
        if (InvokeRequired)
        {
            SetTextAlignDelegate deleg = new SetTextAlignDelegate(SetTextAlignValue);
            this.Invoke(deleg, new object[] { value });
        }
        else
        {
            TextAlign = value;
        }
    }

    private delegate HorizontalAlignment GetTextAlignDelegate();
    private delegate void SetTextAlignDelegate(HorizontalAlignment value);

    /// <summary>
    /// Returns the BorderStyle enum as its integer value: 0 None, 1 FixedSingle, 2 Fixed3D.
    /// </summary>
    public Int32 GetBorderStyle() {
        if (InvokeRequired) {
            GetBorderStyleDelegate d = new GetBorderStyleDelegate(GetBorderStyle);
            return (Int32)(Invoke(d));
        }
        // Reached only on the UI thread, because the Invoke branch returns early.
        return (Int32)BorderStyle;
    }

    public void SetBorderStyle(Int32 value) {
        if (InvokeRequired) {
            SetBorderStyleDelegate d = new SetBorderStyleDelegate(SetBorderStyle);
            Invoke(d, new object[] { value });
        }
        else {
            // An integer outside the defined BorderStyle values makes the setter throw
            // InvalidEnumArgumentException.
            BorderStyle = (BorderStyle)value;
        }
    }


    private delegate Int32 GetBorderStyleDelegate();
    private delegate void SetBorderStyleDelegate(Int32 value);

    public UInt32 GetELHandle() {
        return (_elHandle);
    }
    
    public void SetELHandle(UInt32 elHandle) {
        _elHandle = elHandle;
    }
    private delegate Double GetValueDelegate();
    private delegate void SetValueDelegate(Double value);

    private delegate Double GetMaxValueDelegate();
    private delegate void SetMaxValueDelegate(Double value);

    private delegate Double GetMinValueDelegate();
    private delegate void SetMinValueDelegate(Double value);

    private delegate Int32 GetDecimalPlacesDelegate();
    private delegate void SetDecimalPlacesDelegate(Int32 value);

    private delegate Double GetIncrementDelegate();
    private delegate void SetIncrementDelegate(Double value);
}

[Designer(typeof(ELControlDesigner))]
internal class DesignerAsyncNumericUpDown : AsyncNumericUpDown, IDesignerNotification {
    /// <summary>
    /// Raw pointer to a native view. It is null until SetView assigns it.
    /// </summary>
    public unsafe CView* m_pView;
    public unsafe DesignerAsyncNumericUpDown() : base() {         
      m_pView = null;
    }

    override protected void OnTextChanged(EventArgs e) {
      try{
         // Removes every case-sensitive occurrence of the substring; String.Replace returns the
         // same text when it finds none. Any exception is swallowed so base.OnTextChanged still
         // runs and TextChanged subscribers are notified.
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
