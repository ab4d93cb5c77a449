/*
 * A Label that can paint itself with a linear or radial gradient, and that exposes FlatStyle and
 * TextAlign through thread-marshalled int accessors. The gradient setters store the colors and
 * turn one mode flag on and the other off, and RemoveGradient clears both. OnPaint reads the flags
 * to choose linear, radial or stock label painting; gradient painting draws the fill, a border and
 * centred text itself. The setters do not invalidate the control, so a change shows at the next
 * repaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;

public class AsyncLabel : Label
{
  /// <summary>
  /// Both gradient flags start false, so the label paints normally until a gradient is set.
  /// </summary>
  public AsyncLabel()
  {
    try
    {
      m_bLinearGradientMode = false;
      m_bRadialGradientMode = false;
    }
    catch
    {
      this.Dispose(true);
      throw;
    }
  }

  #region EXPORT

  public uint GetELHandle()
  {
    return _elHandle;
  }

  public void SetELHandle(uint elHandle)
  {
    _elHandle = elHandle;
  }

  /// <summary>
  /// Off the owning thread, re-enters itself through a blocking Invoke and returns the unboxed int.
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

  /// <summary>
  /// The int is cast straight to ContentAlignment; it affects only stock painting, because gradient
  /// painting centres the text itself.
  /// </summary>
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
  /// Selecting linear mode clears radial mode, and the radial setter does the reverse, so at most
  /// one flag is set.
  /// </summary>
  public void SetLinearGradient(LinearGradientMode linearGradientMode, Color startColor, Color endColor)
  {
    m_linearGradientMode = linearGradientMode;
    m_startColor = startColor;
    m_endColor = endColor;
    m_bLinearGradientMode = true;
    m_bRadialGradientMode = false;
  }

  public void SetRadialGradient(Color startColor, Color endColor)
  {
    m_startColor = startColor;
    m_endColor = endColor;
    m_bRadialGradientMode = true;
    m_bLinearGradientMode = false;
  }

  public void RemoveGradient()
  {
    m_bRadialGradientMode = false;
    m_bLinearGradientMode = false;
  }

  #endregion


  #region DELEGATES

  private delegate int GetFlatStyleDelegate();
  private delegate int GetTextAlignDelegate();

  private delegate void SetFlatStyleDelegate(int value);
  private delegate void SetTextAlignDelegate(int value);

  #endregion

  /// <summary>
  /// Linear mode is checked first; with neither flag set, the base Label paints. In either gradient
  /// mode nothing is drawn when the width or height is 0.
  /// </summary>
  protected override void OnPaint(PaintEventArgs e)
  {
    if (m_bLinearGradientMode)
    {
      Graphics g = e.Graphics;
      if (this.Width != 0 && this.Height != 0)
      {
        Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
        LinearGradientBrush brush = new LinearGradientBrush(rect, m_startColor, m_endColor, m_linearGradientMode);
        g.FillRectangle(brush, rect);
        brush.Dispose();

        // The border is drawn in BackColor.
        ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, this.BackColor, ButtonBorderStyle.Solid); // Draws a border around the control

        Brush textBrush = new SolidBrush(this.ForeColor);
        SizeF stringSize = e.Graphics.MeasureString(this.Text, this.Font);
        float height = (float)this.Height;
        float width = (float)this.Width;
        // Centres the text: a width of 100 and a text width of 40 give x = (100 - 40) * 0.5 = 30;
        // text wider than the label gets a negative offset and is cut off on both sides.
        PointF textPoint = new PointF((width - stringSize.Width) * 0.5f, (height - stringSize.Height) * 0.5f);

        e.Graphics.DrawString(this.Text, this.Font, textBrush, textPoint);
        textBrush.Dispose();
      }
    }
    else if (m_bRadialGradientMode)
    {
      Graphics g = e.Graphics;
      if (this.Width != 0 && this.Height != 0)
      {
        Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
        GraphicsPath gp = new GraphicsPath();
        gp.AddRectangle(rect);
        // The centre of the rectangle takes the start color, fading to the end color at the
        // rectangle's edges.
        PathGradientBrush gpb = new PathGradientBrush(gp)
        {
          CenterColor = m_startColor,
          SurroundColors = new Color[] { m_endColor }
        };
        g.FillRectangle(gpb, rect);
        gpb.Dispose();
        gp.Dispose();

        ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, this.BackColor, ButtonBorderStyle.Solid); // Draws a border around the control

        Brush textBrush = new SolidBrush(this.ForeColor);
        SizeF stringSize = e.Graphics.MeasureString(this.Text, this.Font);
        float height = (float)this.Height;
        float width = (float)this.Width;
        PointF textPoint = new PointF((width - stringSize.Width) * 0.5f, (height - stringSize.Height) * 0.5f);

        e.Graphics.DrawString(this.Text, this.Font, textBrush, textPoint);
        textBrush.Dispose();
      }
    }
    else
    {
      base.OnPaint(e);
    }
  }

  private uint _elHandle;

  /// <summary>
  /// Shared by both gradient modes; m_linearGradientMode is used only in linear mode.
  /// </summary>
  private Color m_startColor;
  private Color m_endColor;
  private LinearGradientMode m_linearGradientMode;
  private bool m_bLinearGradientMode;
  private bool m_bRadialGradientMode;
}

//Designer

[Designer(typeof(ELUI.Host.Metadata.ELControlDesigner))]
class DesignerAsyncLabel : AsyncLabel, IDesignerNotification
{
  public unsafe DesignerAsyncLabel()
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

  protected override void OnTextChanged(EventArgs e)
  {
    try
    {
      // Strips every "designer" substring from the text, ignoring any exception, then raises the
      // base event.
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
