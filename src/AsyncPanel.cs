/*
 * Adds an optional painted background to a WinForms Panel: either a linear gradient in a chosen
 * direction or a radial one fading from a centre colour to an edge colour. SetLinearGradient,
 * SetRadialGradient and RemoveGradient only record colours and set two flags, which are never both
 * true. OnPaint reads those flags to pick one of three painting paths. Either gradient path draws
 * the gradient, a solid border in BackColor and the centred Text in place of the base painting.
 * BorderStyle can be read and set from any thread through Invoke, and the designer subclass posts
 * a message to its host form window whenever it moves.
 */
using System;
using ELUI.Host.Metadata;
using ELUI;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

public class AsyncPanel : Panel {
    /// <summary>
    /// Identifier returned by GetELHandle; it stays 0 until SetELHandle is called.
    /// </summary>
    UInt32 _elHandle;
    //グラデーション設定用変数
    private Color m_startColor;
    private Color m_endColor;
    private LinearGradientMode m_linearGradientMode;

    /// <summary>
    /// Gradient switches. Each setter clears the other flag, so at most one is true and OnPaint
    /// never has to choose between them.
    /// </summary>
    private bool m_bLinearGradientMode;
    private bool m_bRadialGradientMode;

    public AsyncPanel()
      : base()
    {
        m_bLinearGradientMode = false;
        m_bRadialGradientMode = false;
    }

    public UInt32 GetELHandle() {
        return (_elHandle);
    }
    
    public void SetELHandle(UInt32 elHandle) {
        _elHandle = elHandle;
    }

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

    /// <summary>
    /// Keeps the stored colours and only clears the flags, so OnPaint falls back to the base
    /// painting.
    /// </summary>
    public void RemoveGradient()
    {
        m_bLinearGradientMode = false;
        m_bRadialGradientMode = false;
    }
    /// <summary>
    /// None of the gradient setters invalidate the panel, so a changed gradient appears at the next
    /// repaint.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
        if (m_bLinearGradientMode)
        {

            Graphics g = e.Graphics;
            // A zero width or height is skipped because a gradient brush cannot be built over an
            // empty rectangle. The panel is then left unpainted, since the base painting is not
            // called either.
            if (this.Width != 0 && this.Height != 0)
            {
                Rectangle r = new Rectangle(0, 0, this.Width, this.Height);
                LinearGradientBrush brush = new LinearGradientBrush(r, m_startColor, m_endColor, m_linearGradientMode);
                g.FillRectangle(brush, r);
                brush.Dispose();

                //形を作る
                Rectangle rectBorder = this.ClientRectangle;
                // 枠線を描く
                Color borderColor = this.BackColor;
                // The border is drawn in the panel's own BackColor over the client area, so it
                // takes that colour rather than the gradient's.
                System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, rectBorder, borderColor, ButtonBorderStyle.Solid);

                //文字列を描く
                Brush fonBrush = new SolidBrush(ForeColor);
                SizeF textSize = e.Graphics.MeasureString(Text, Font);
                float height = this.Height;
                float width = this.Width;
                // Centres the text: for example, a 100x40 panel with 60x14 text draws it at (20,
                // 13). Text larger than the panel gives negative offsets and is clipped on both
                // sides.
                PointF po = new PointF((width - textSize.Width) / 2.0f, (height - textSize.Height) / 2.0f);
                e.Graphics.DrawString(Text, Font, fonBrush, po);
                fonBrush.Dispose();
            }
        }
        else if (m_bRadialGradientMode)
        {
            //放射グラデーション
            Graphics g = e.Graphics;
            if (this.Width != 0 && this.Height != 0)
            {
                Rectangle r = new Rectangle(0, 0, this.Width, this.Height);
                GraphicsPath gp = new GraphicsPath();
                gp.AddRectangle(r);
                // The path's centre becomes the gradient centre. A single SurroundColors entry is
                // used for every boundary point, so the fill fades evenly from m_startColor in the
                // middle to m_endColor at the edges.
                PathGradientBrush pg = new PathGradientBrush(gp);
                pg.CenterColor = m_startColor;
                pg.SurroundColors = (new Color[] { m_endColor });
                g.FillRectangle(pg, r);
                // The brush and path are disposed right after filling to release their GDI+
                // resources.
                pg.Dispose();
                gp.Dispose();

                //形を作る
                Rectangle rectBorder = this.ClientRectangle;
                // 枠線を描く
                Color borderColor = this.BackColor;
                System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, rectBorder, borderColor, ButtonBorderStyle.Solid);

                //文字列を描く
                Brush fonBrush = new SolidBrush(ForeColor);
                SizeF textSize = e.Graphics.MeasureString(Text, Font);
                float height = this.Height;
                float width = this.Width;
                PointF po = new PointF((width - textSize.Width) / 2.0f, (height - textSize.Height) / 2.0f);
                e.Graphics.DrawString(Text, Font, fonBrush, po);
                fonBrush.Dispose();
            }
        } else {
            // Without a gradient, the ordinary Panel painting runs.
            base.OnPaint(e);
        }
    }

    // BorderStyleの処理
    // 別スレッドから呼ばれた場合はInvokeを使用
    private delegate Int32 GetBorderStyleDelegate();
    private delegate void SetBorderStyleDelegate(Int32 value);
    public Int32 GetBorderStyle() {
        if (InvokeRequired) {
            GetBorderStyleDelegate d = new GetBorderStyleDelegate(GetBorderStyle);
            return (Int32)(Invoke(d));
        }
        return (Int32)BorderStyle;
    }
    public void SetBorderStyle(Int32 value) {
        if (InvokeRequired) {
            SetBorderStyleDelegate d = new SetBorderStyleDelegate(SetBorderStyle);
            Invoke(d, new object[] { value });
        }
        else {
            // Integers outside the BorderStyle enum make the setter throw
            // InvalidEnumArgumentException.
            BorderStyle = (BorderStyle)value;
        }
    }
}

[Designer(typeof(ELControlDesigner))]
internal class DesignerAsyncPanel : AsyncPanel, IDesignerNotification {
    /// <summary>
    /// Native view pointer, null until SetView. OnLocationChanged posts nothing while it is null.
    /// </summary>
    unsafe public CView* m_pView;

    public unsafe DesignerAsyncPanel() : base() {         
      m_pView = null;
    }

    unsafe override protected void OnLocationChanged(EventArgs e) {
      base.OnLocationChanged(e);        
      // Skipped until SetView supplies a view, so moves made before then are not reported.
      if (m_pView!=null) 
      {
        CDocument* pDoc=(CDocument*)m_pView->m_pDoc;
        // The value returned by GlobalHandle.set(this) is sent as the last argument, with the
        // document pointer before it, to the window held in m_hFormWindow.
        void* pLong = GlobalHandle.set(this);
        Module1.PostMessageW((void*)m_pView->m_hFormWindow, 0x403, pDoc, (void *)pLong);
      }
    }

    unsafe override protected void OnTextChanged(EventArgs e) {
      try{
         // Strips every case-sensitive occurrence of the substring. Exceptions are swallowed so
         // base.OnTextChanged always runs.
         string labelMessage=Text.Replace("designer","");  
         Text=labelMessage;
      } catch(Exception) {  
      }
      base.OnTextChanged(e);
    }

    unsafe public virtual void SetView(void* pV)
    {
        m_pView = (CView*)pV;
    }
}
