/*
 * Button that can paint itself with a linear or radial gradient instead of the standard look, and
 * that reports clicks by passing its stored handle to Module1.NotifyClick. The gradient setters
 * only store colors and two mutually exclusive mode flags, and OnPaint reads them on every
 * repaint. The mouse handlers toggle a hover flag that makes OnPaint fall back to standard
 * painting while the pointer is over the button.
 */
using System;
using ELUI;
using ELUI.Host.Metadata;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

public class AsyncButton : Button
{
    /// <summary>
    /// Handle passed on each click; it stays 0 until SetELHandle is called.
    /// </summary>
    private uint _elHandle;

    // 色属性
    private Color m_startColor;             // 渐变色起始色
    private Color m_endColor;              // 渐变色终止色
    private LinearGradientMode m_linearGradientMode; // 线性渐变色
    private bool m_bLinearGradientMode;     // 线性渐变模式
    private bool m_bRadialGradientMode;     // 放射渐变模式
    /// <summary>
    /// While true, OnPaint skips both gradient branches and calls base painting instead.
    /// </summary>
    private bool m_bMouseHovering;          // 防止色移动生变动

    public AsyncButton()
    {
        // 事件
        this.Click += new System.EventHandler(this.Button_Click);

        // 色参数
        m_bLinearGradientMode = false;       // 线性渐变模式
        m_bRadialGradientMode = false;       // 放射渐变模式
        m_bMouseHovering      = false;       // 防止色移动生变动

        this.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
        this.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
    }

    private void Button_Click(Object sender, EventArgs e)
    {
        // The handle is read at click time, so a SetELHandle call made after construction still
        // takes effect.
        Module1.NotifyClick(GetELHandle());
    }

    private void Button_MouseEnter(Object sender, EventArgs e)
    {
        // 鼠标开始进入内部，运行方法
        this.m_bMouseHovering = true;

        // 此处设定进入渐变色后各颜色值
        if (this.m_bLinearGradientMode)
        {
            // Base painting runs while hovering, so this gives a flat start-color fill; the leave
            // handler does not reset BackColor, so later gradient borders are drawn in this color
            // too.
            this.BackColor = m_startColor;
        }
        else if (this.m_bRadialGradientMode)
        {
            this.BackColor = m_startColor;
        }
    }

    private void Button_MouseLeave(Object sender, EventArgs e)
    {
        // 鼠标移出，运行方法
        this.m_bMouseHovering = false;
    }

    public uint GetELHandle()
    {
        return _elHandle;
    }
    public void SetELHandle(uint elHandle)
    {
        _elHandle = elHandle;
    }

    /// <summary>
    /// 设置线性渐变样式
    /// </summary>
    public void SetLinearGradient(LinearGradientMode linearGradientMode,
        Color startColor, Color endColor)
    {
        // Selecting linear mode clears radial mode, so OnPaint never sees both flags set; the new
        // look shows on the next repaint.
        m_linearGradientMode = linearGradientMode;
        m_startColor = startColor;
        m_endColor = endColor;
        // 改变渐变模式
        this.m_bLinearGradientMode = true;
        this.m_bRadialGradientMode = false;
    }
    /// <summary>
    /// 设置径向渐变样式
    /// </summary>
    public void SetRadialGradient(Color startColor, Color endColor)
    {
        m_startColor = startColor;
        m_endColor = endColor;
        // 改变渐变模式
        this.m_bRadialGradientMode = true;
        this.m_bLinearGradientMode = false;
    }

    // 去除渐变效果
    public void RemoveGradient()
    {
        this.m_bLinearGradientMode = false;
        this.m_bRadialGradientMode = false;
    }

    /// <summary>
    /// 绘制事件
    /// </summary>
    /// <param name="e">绘制事件参数</param>
    protected override void OnPaint(PaintEventArgs e)
    {
        // Gradient painting replaces base painting entirely, so the border and the text are drawn
        // by hand below.
        if (this.m_bLinearGradientMode && !this.m_bMouseHovering)
        {
            // 如果设置为由限的渐变模式
            Graphics g = e.Graphics;

            // 只有在按钮的尺寸不为0时才进行绘制
            if (this.Width != 0 && this.Height != 0)
            {
                // LinearGradientBrush rejects a rectangle with zero width or height, which is why
                // the size check guards this block.
                Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
                LinearGradientBrush lBrush = new LinearGradientBrush(rect,
                    m_startColor, m_endColor, m_linearGradientMode);

                g.FillRectangle(lBrush, rect);
                lBrush.Dispose();
                // The one-pixel border is drawn in BackColor on top of the gradient edge.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, this.BackColor,
                    ButtonBorderStyle.Solid);

                Brush foreBrush = new SolidBrush(this.ForeColor);
                // With a 100x40 button, 60x20 text and MiddleCenter, GetTextPosition returns (20,
                // 10) as the text origin.
                PointF point = AsyncControl.GetTextPosition(e.Graphics.MeasureString(
                    this.Text, this.Font), this.TextAlign, this.Width, this.Height);
                e.Graphics.DrawString(Text, Font, foreBrush, point);
                foreBrush.Dispose();
            }
        }
        else if (this.m_bRadialGradientMode && !this.m_bMouseHovering)
        {
            // 如果设置为径向的渐变模式
            Graphics g = e.Graphics;

            // 只有在按钮的尺寸不为0时才进行绘制
            if (this.Width != 0 && this.Height != 0)
            {
                Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);

                GraphicsPath path = new GraphicsPath();
                path.AddRectangle(rect);

                // The path gradient blends from m_startColor at the rectangle's center to
                // m_endColor at its edges; the single surround color applies to every edge point.
                PathGradientBrush pBrush = new PathGradientBrush(path);
                pBrush.CenterColor = m_startColor;
                Color[] surroundColors = { m_endColor };
                pBrush.SurroundColors = surroundColors;

                g.FillRectangle(pBrush, rect);
                pBrush.Dispose();
                path.Dispose();
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, this.BackColor,
                    ButtonBorderStyle.Solid);

                Brush foreBrush = new SolidBrush(this.ForeColor);
                PointF point = AsyncControl.GetTextPosition(e.Graphics.MeasureString(
                    this.Text, this.Font), this.TextAlign, this.Width, this.Height);
                e.Graphics.DrawString(Text, Font, foreBrush, point);
                foreBrush.Dispose();
            }
        }
        else
        {
            base.OnPaint(e);
        }
    }
}
