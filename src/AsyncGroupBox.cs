/*
 * A GroupBox whose FlatStyle can be read and written from any thread, plus a designer variant.
 * Each accessor checks InvokeRequired and, off the owning thread, re-enters itself through a
 * blocking Control.Invoke, so the property is touched only on that thread. Values cross as ints.
 * It also stores a numeric handle.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

public class AsyncGroupBox : GroupBox
{
  public AsyncGroupBox()
  {
  }

  /// <summary>
  /// Returns FlatStyle as its int value, unboxed from the Invoke result when marshalled.
  /// </summary>
  public int GetFlatStyle()
  {
    if (this.InvokeRequired)
    {
      GetFlatStyleDelegate method = new GetFlatStyleDelegate(GetFlatStyle);
      return (int)this.Invoke(method);
    }
    else
    {
      return (int)base.FlatStyle;
    }
  }

  public void SetFlatStyle(int value)
  {
    if (this.InvokeRequired)
    {
      SetFlatStyleDelegate method = new SetFlatStyleDelegate(SetFlatStyle);
      object[] args = new object[1] { value };
      this.Invoke(method, args);
    }
    else
    {
      FlatStyle = (FlatStyle)value;
    }
  }

  protected override void OnPaint(PaintEventArgs e)
  {
    base.OnPaint(e);
  }

  public uint GetELHandle()
  {
    return _elHandle;
  }

  public void SetELHandle(uint elHandle)
  {
    _elHandle = elHandle;
  }

  private uint _elHandle;

  #region DELEGATES

  private delegate int GetFlatStyleDelegate();
  private delegate void SetFlatStyleDelegate(int value);

  #endregion
}

//Designer

[Designer(typeof(ELUI.Host.Metadata.ELControlDesigner))]
class DesignerAsyncGroupBox : AsyncGroupBox, IDesignerNotification
{
  public unsafe DesignerAsyncGroupBox()
  {
    try
    {
      m_pView = null;
    }
    catch
    {
      this.Dispose(true);
      throw;
    }
  }

  /// <summary>
  /// Strips every "designer" substring from the text, ignoring any exception, then raises the base
  /// event.
  /// </summary>
  protected override void OnTextChanged(EventArgs e)
  {
    try
    {
      Text = Text.Replace("designer", "");
    }
    catch (Exception)
    {

    }

    base.OnTextChanged(e);
  }

  public unsafe CView* m_pView = null;
  public virtual unsafe void SetView(void* pV)
  {
    m_pView = (CView*)pV;
  }
}
