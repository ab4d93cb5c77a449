/*
 * A LinkLabel whose style, alignment, link colors and visited state can be read and set from any
 * thread, and which reports clicks to Module1 with its stored handle. Each accessor checks
 * InvokeRequired. Off the owning thread, the accessor calls itself again through a blocking
 * Control.Invoke with a matching private delegate, so the property is touched only on the owning
 * thread. Colors are read back as 32-bit ARGB ints but set as Color values, and bools travel as
 * one byte for native callers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;

public class AsyncLinkLabel : LinkLabel
{
  /// <summary>
  /// Subscribes the click handler; if that throws, the control is disposed and the exception
  /// rethrown.
  /// </summary>
  public AsyncLinkLabel()
  {
    try
    {
      LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel_Clicked);
    }
    catch
    {
      this.Dispose(true);
      throw;
    }
  }

  /// <summary>
  /// Runs for a click on any link in the label and passes only the handle, not which link was
  /// clicked.
  /// </summary>
  private void linkLabel_Clicked(object sender, LinkLabelLinkClickedEventArgs e)
  {
    Module1.NotifyClick(GetELHandle());
  }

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

  public int GetTextAlign()
  {
    if (this.InvokeRequired)
    {
      GetTextAlignDelegate method = new GetTextAlignDelegate(GetTextAlign);
      return (int)this.Invoke(method);
    }
    else
    {
      return (int)TextAlign;
    }
  }

  public void SetTextAlign(int value)
  {
    if (this.InvokeRequired)
    {
      SetTextAlignDelegate method = new SetTextAlignDelegate(SetTextAlign);
      object[] args = new object[1] { value };
      this.Invoke(method, args);
    }
    else
    {
      TextAlign = (ContentAlignment)value;
    }
  }

  /// <summary>
  /// Returns DisabledLinkColor packed by Color.ToArgb; marshalled calls unbox the int result of
  /// Invoke.
  /// </summary>
  public int GetDisabledLinkColor()
  {
    if (this.InvokeRequired)
    {
      GetDisabledLinkColorDelegate method = new GetDisabledLinkColorDelegate(GetDisabledLinkColor);
      return (int)this.Invoke(method);
    }
    else
    {
      return DisabledLinkColor.ToArgb();
    }
  }

  public int GetLinkColor()
  {
    if (this.InvokeRequired)
    {
      GetLinkColorDelegate method = new GetLinkColorDelegate(GetLinkColor);
      return (int)this.Invoke(method);
    }
    else
    {
      return LinkColor.ToArgb();
    }
  }

  public int GetVisitedLinkColor()
  {
    if (this.InvokeRequired)
    {
      GetVisitedLinkColorDelegate method = new GetVisitedLinkColorDelegate(GetVisitedLinkColor);
      return (int)this.Invoke(method);
    }
    else
    {
      return VisitedLinkColor.ToArgb();
    }
  }

  /// <summary>
  /// Returns a one-byte bool; the delegate carries the same marshalling.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public bool GetVisited()
  {
    if (this.InvokeRequired)
    {
      GetVisitedDelegate method = new GetVisitedDelegate(GetVisited);
      return (bool)this.Invoke(method);
    }
    else
    {
      return LinkVisited;
    }
  }

  /// <summary>
  /// Takes a Color, not an ARGB int, so the read and write forms differ; when marshalled, the Color
  /// is boxed into the Invoke argument array.
  /// </summary>
  public void SetDisabledLinkColor(Color color)
  {
    if (this.InvokeRequired)
    {
      SetDisabledLinkColorDelegate method = new SetDisabledLinkColorDelegate(SetDisabledLinkColor);
      object[] args = new object[1] { color };
      this.Invoke(method, args);
    }
    else
    {
      DisabledLinkColor = color;
    }
  }

  public void SetLinkColor(Color color)
  {
    if (this.InvokeRequired)
    {
      SetLinkColorDelegate method = new SetLinkColorDelegate(SetLinkColor);
      object[] args = new object[1] { color };
      this.Invoke(method, args);
    }
    else
    {
      LinkColor = color;
    }
  }

  public void SetVisitedLinkColor(Color color)
  {
    if (this.InvokeRequired)
    {
      SetVisitedLinkColorDelegate method = new SetVisitedLinkColorDelegate(SetVisitedLinkColor);
      object[] args = new object[1] { color };
      this.Invoke(method, args);
    }
    else
    {
      VisitedLinkColor = color;
    }
  }

  /// <summary>
  /// Sets LinkVisited on the owning thread; the bool arrives as one byte from native callers.
  /// </summary>
  public void SetVisited([MarshalAs(UnmanagedType.U1)] bool visited)
  {
    if (this.InvokeRequired)
    {
      SetVisitedDelegate method = new SetVisitedDelegate(SetVisited);
      object[] args = new object[1] { visited };
      this.Invoke(method, args);
    }
    else
    {
      LinkVisited = visited;
    }
  }

  /// <summary>
  /// Returns 0 until SetELHandle is called; the click handler forwards this value.
  /// </summary>
  public uint GetELHandle()
  {
    return _elHandle;
  }

  public void SetELHandle(uint elHandle)
  {
    _elHandle = elHandle;
  }

  private delegate int GetDisabledLinkColorDelegate();
  private delegate int GetFlatStyleDelegate();
  private delegate int GetLinkColorDelegate();
  private delegate int GetTextAlignDelegate();
  [return: MarshalAs(UnmanagedType.U1)]
  private delegate bool GetVisitedDelegate();
  private delegate int GetVisitedLinkColorDelegate();

  private delegate void SetDisabledLinkColorDelegate(Color color);
  private delegate void SetFlatStyleDelegate(int value);
  private delegate void SetLinkColorDelegate(Color color);
  private delegate void SetTextAlignDelegate(int value);
  private delegate void SetVisitedDelegate([MarshalAs(UnmanagedType.U1)] bool visited);
  private delegate void SetVisitedLinkColorDelegate(Color color);

  private uint _elHandle;
}

//Designer

[Designer(typeof(ELUI.Host.Metadata.ELControlDesigner))]
class DesignerAsyncLinkLabel : AsyncLinkLabel, IDesignerNotification
{
  public unsafe DesignerAsyncLinkLabel()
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
  /// <summary>
  /// Keeps the native view pointer as given; nothing here frees it.
  /// </summary>
  public virtual unsafe void SetView(void* pV)
  {
    m_pView = (CView*)pV;
  }
}
