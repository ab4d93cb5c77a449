/*
 * Text box that can draw a linear or radial gradient background instead of the default painting.
 * SetLinearGradient and SetRadialGradient store the colors and set exactly one of two mode flags,
 * RemoveGradient clears both, and OnPaint picks its branch from those flags. The Multiline
 * accessors move onto the UI thread through Invoke when needed, and an unsigned handle is stored
 * without marshalling.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

public class AsyncTextBox : TextBox
{
    [return: MarshalAs(UnmanagedType.U1)]
    private delegate Boolean GetMultilineDelegate();
    private delegate void SetMultilineDelegate([MarshalAs(UnmanagedType.U1)] Boolean value);

    private UInt32 _elHandle;
    
    /// <summary>
    /// Gradient colors shared by both modes; the linear direction is used only while the linear
    /// flag is set.
    /// </summary>
    private Color m_startColor;
    private Color m_endColor;
    private LinearGradientMode m_linearGradientMode;
    /// <summary>
    /// At most one of these flags is true; both false means the base painting is used.
    /// </summary>
    private Boolean m_bLinearGradientMode;
    private Boolean m_bRadialGradientMode;

    public AsyncTextBox()
    {        
        m_bLinearGradientMode = false;
        m_bRadialGradientMode = false;
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    public Boolean GetMultiline()
    {
        Boolean bReturn;
        if (InvokeRequired)
        {
            GetMultilineDelegate dd = new GetMultilineDelegate(this.GetMultiline);
            bReturn = (Boolean)this.Invoke(dd, new object [] {});
        }
        else
        {
            bReturn = Multiline;
        }

        return bReturn;
    }
    
    public void SetMultiline([MarshalAs(UnmanagedType.U1)] Boolean value)
    {
        if (InvokeRequired)
        {
            SetMultilineDelegate dd = new SetMultilineDelegate(this.SetMultiline);
            this.Invoke(dd, new object [] {value});
        }
        else
        {
            Multiline = value;
            // Turning multiline on also shows a vertical scroll bar; turning it off leaves
            // ScrollBars unchanged.
            if (value)
            {
                ScrollBars = ScrollBars.Vertical;
            }
        }
    }
    
    public UInt32 GetELHandle()
    {
        return _elHandle;
    }

    public void SetELHandle(UInt32 elHandle)
    {
        _elHandle = elHandle;
    }
    
    /// <summary>
    /// Selecting linear mode cancels radial mode; the settings take effect at the next paint, since
    /// nothing here invalidates the control.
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
        m_bLinearGradientMode = false;
        m_bRadialGradientMode = false;
    }
    
    protected override void OnPaint(PaintEventArgs e)
    {
        if (m_bLinearGradientMode)
        {
            Graphics g = e.Graphics;
            // LinearGradientBrush rejects an empty rectangle, so a zero-sized box skips all
            // drawing, including the text.
            if (this.Width != 0 && this.Height != 0)
            {
                Rectangle rect = new Rectangle (0, 0, this.Width, this.Height);

                Brush backGround = new LinearGradientBrush(rect, m_startColor, m_endColor, m_linearGradientMode);
                g.FillRectangle(backGround, rect);
                backGround.Dispose();

                // The border is drawn in BackColor over the gradient's edge pixels.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, BackColor, ButtonBorderStyle.Solid);

                Brush ForeBrush = new SolidBrush(ForeColor);
                SizeF size = e.Graphics.MeasureString(Text, this.Font);
                float yReal = (float)this.Height;
                float xReal = (float)this.Width;
                // Centers the text: e.g. width 100 and measured text width 40 give x = (100 - 40)
                // * 0.5 = 30; text larger than the box yields a negative offset.
                PointF point = new PointF((float)((xReal - size.Width) * 0.5), (float)((yReal - size.Height) * 0.5));
                e.Graphics.DrawString(Text, this.Font, ForeBrush, point);
                ForeBrush.Dispose();
            }
        }
        else if (m_bRadialGradientMode)
        {
            Graphics g = e.Graphics;
            
            if (this.Width != 0 && this.Height != 0)
            {
                Rectangle rect = new Rectangle (0, 0, this.Width, this.Height);

                // A rectangle path with one surround color shades from the start color at the
                // center out to the end color along every edge.
                GraphicsPath pth = new GraphicsPath();
                pth.AddRectangle(rect);
                PathGradientBrush brush = new PathGradientBrush(pth);
                brush.CenterColor = m_startColor;
                Color[] colrs = new Color[] {m_endColor};
                brush.SurroundColors = colrs;
                g.FillRectangle(brush, rect);
                brush.Dispose();
                pth.Dispose();

                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, BackColor, ButtonBorderStyle.Solid);

                Brush ForeBrush = new SolidBrush(ForeColor);
                SizeF size = e.Graphics.MeasureString(Text, this.Font);
                float yReal = (float)this.Height;
                float xReal = (float)this.Width;
                PointF point = new PointF((float)((xReal - size.Width) * 0.5), (float)((yReal - size.Height) * 0.5));
                e.Graphics.DrawString(Text, this.Font, ForeBrush, point);
                ForeBrush.Dispose();
            }
        }
        else
        {
            // Without a gradient the standard painting is used.
            base.OnPaint(e);
        }
    }
}
