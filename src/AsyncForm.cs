/*
 * A form that other threads drive. Each public underscore method and SetWindowState marshals
 * itself onto the form's UI thread with Invoke before changing the form. Closing is vetoed unless
 * _canClose has been set by CanClose or _Close, so any other close only hides the form. In either
 * case the close is reported to Module1 with the stored handle, a modal caller's wait handle is
 * signalled and IsRunning turns false. The form also keeps a thread, a window handle, an exception
 * code and a list of recreateable ids, which it passes once to AsyncContainerControl, and it can
 * paint linear, radial or elliptical gradient backgrounds.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

public class AsyncForm: Form
{
    /// <summary>
    /// Zero means no handle; the closing and resize handlers send notifications only when it is
    /// nonzero.
    /// </summary>
    uint _elHandle = 0;

    uint _dwException = 0;

    /// <summary>
    /// Read by the closing handler: while false, every close is cancelled and the form is only
    /// hidden.
    /// </summary>
    bool _canClose = false;

    /// <summary>
    /// When true, the closing handler signals _ewh, so a thread waiting for this dialog can resume.
    /// </summary>
    bool _modalDialog = false;

    EventWaitHandle _ewh = null;

    /// <summary>
    /// Starts true and turns false in the closing handler, including when the close itself is
    /// cancelled.
    /// </summary>
    bool _Running = true;

    Thread _thread = null;

    IntPtr _hwnd = IntPtr.Zero;

    bool _destroying = false;

    /// <summary>
    /// Makes AddRecreateableControls act only once per form.
    /// </summary>
    private bool bAlreadyAdded = false;

    /// <summary>
    /// Holds boxed uint ids in the order they were added.
    /// </summary>
    private ArrayList ARecreateables = new ArrayList();

    private delegate void CloseDelegate();

    private delegate void InvalidateDelegate();

    private delegate void RefreshDelegate();

    private delegate void SetWindowStateDelegate(FormWindowState FWS);

    private delegate void ShowDelegate();

    private delegate void ShowDialogDelegate();

    private delegate void SizeDelegate(Size newSize);

    private delegate void TopLevelDelegate(bool topLevel);

    private delegate void UpdateDelegate();

    public AsyncForm()
    {
        // Despite its name, this flag turns true only after all three handlers are attached, so
        // the finally block disposes the form only when an attach throws.
        bool bException = false;
        try
        {
            this.FormClosing += new FormClosingEventHandler(AsyncForm_FormClosing);
            this.Resize +=new EventHandler(AsyncForm_Resize);
            this.Activated += new EventHandler(AsyncForm_Activated);
            bException = true;
        }
        finally
        {
            if (bException == false)
            {
                base.Dispose(true);
            }
        }
    }
    /// <summary>
    /// Runs for every close request, including one from _Close.
    /// </summary>
    public void AsyncForm_FormClosing(Object sender, FormClosingEventArgs e)
    {
        // With _canClose false the close is cancelled, but the steps below still run, so the form
        // is hidden, reported and treated as finished.
        e.Cancel = !_canClose;
        this.Visible = false;
        if (GetELHandle() != 0)
        {
            Module1.NotifyClosing(GetELHandle());
        }
        if (_modalDialog)
        {
            // Assumes SetEventWaitHandle has been called whenever _modalDialog is true.
            GetEventWaitHandle().Set();
        }
        _Running = false;
    }
    public void _Show()
    {
        if (this.InvokeRequired)
        {
            ShowDelegate d = new ShowDelegate(this._Show);
            this.Invoke(d);
        }
        else
        {
            this.Visible = true;
        }
    }
    public void _ShowDialog()
    {
        if (this.InvokeRequired)
        {
            ShowDialogDelegate d = new ShowDialogDelegate(this._ShowDialog);
            this.Invoke(d);
        }
        else
        {
            // The form is only made visible, not shown with ShowDialog; setting _modalDialog marks
            // that the closing handler must signal the wait handle.
            _modalDialog = true;
            this.Visible = true;
        }
    }
    public void _Close()
    {
        // Set before marshaling, so the flag is already true when the re-entered call runs Close
        // and the closing handler lets the close go through.
        _canClose = true;
        if (this.InvokeRequired)
        {
            CloseDelegate d = new CloseDelegate(this._Close);
            this.Invoke(d);
        }
        else
        {
            this.Close();
        }
    }
    public void _Refresh()
    {
        if (this.InvokeRequired)
        {
            RefreshDelegate d = new RefreshDelegate(this._Refresh);
            this.Invoke(d);
        }
        else
        {
            this.Refresh();
        }
    }
    public void _Invalidate()
    {
        if (this.InvokeRequired)
        {
            InvalidateDelegate d = new InvalidateDelegate(this._Invalidate);
            this.Invoke(d);
        }
        else
        {
            this.Invalidate();
        }
    }
    public void _Update()
    {
        if (this.InvokeRequired)
        {
            UpdateDelegate d = new UpdateDelegate(this._Update);
            this.Invoke(d);
        }
        else
        {
            this.Update();
        }
    }
    public void _TopLevel(bool topLevel)
    {
        if (this.InvokeRequired)
        {
            TopLevelDelegate d = new TopLevelDelegate(this._TopLevel);
            Object[] o = { topLevel };
            this.Invoke(d, o);
        }
        else
        {
            this.TopLevel = topLevel;
        }
    }
    public void _Size(Size newSize)
    {
        if (this.InvokeRequired)
        {
            SizeDelegate d = new SizeDelegate(this._Size);
            Object[] o = { newSize };
            this.Invoke(d, o);
        }
        else
        {
            this.Size = newSize;
        }
    }

    void AsyncForm_Resize(Object sender, EventArgs e)
    {
        if (GetELHandle() != 0)
        {
            Module1.NotifyResize(GetELHandle());
        }
    }
    /// <summary>
    /// Unlike the resize and closing handlers, this one notifies even when the handle is still
    /// zero.
    /// </summary>
    void AsyncForm_Activated(Object sender, EventArgs e)
    {
        Module1.NotifyActivated(GetELHandle());
    }

    public void SetWindowState(FormWindowState FWS)
    {
        if (this.InvokeRequired)
        {
            SetWindowStateDelegate d = new SetWindowStateDelegate(this.SetWindowState);
            Object[] o = { FWS };
            this.Invoke(d, o);
        }
        else
        {
            this.WindowState = FWS;
        }
    }
    public uint GetELHandle()
    {
        return _elHandle;
    }

    public void SetELHandle(uint elHandle)
    {
        _elHandle = elHandle;
    }

    public void SetEventWaitHandle(EventWaitHandle ewh)
    {
        _ewh = ewh;
    }

    public EventWaitHandle GetEventWaitHandle()
    {
        return _ewh;
    }

    public void SetModal(bool bModal)
    {
        _modalDialog = bModal;
    }
    public bool IsRunning()
    {
        return _Running;
    }

    public void SetException(uint dwException)
    {
        _dwException = dwException;
    }

    public uint GetException()
    {
        return _dwException;
    }

    public void SetThread(Thread thread)
    {
        _thread = thread;
    }

    public Thread GetThread()
    {
        return _thread;
    }

    public void SetWindowHandle(IntPtr hwnd)
    {
        _hwnd = hwnd;
    }

    public IntPtr GetWindowHandle()
    {
        return _hwnd;
    }

    public bool CanClose
    {
        get
        {
            return _canClose;
        }
        set
        {
            _canClose = value;
        }
    }
    public bool Destroying
    {
        get
        {
            return _destroying;
        }
        set
        {
            _destroying = value;
        }
    }

    public void AddRecreateable(uint dwRecreateable)
    {
        ARecreateables.Add(dwRecreateable);
    }

    /// <summary>
    /// Returns the live list and not a copy, so changes by the caller show up in later calls to
    /// AddRecreateableControls.
    /// </summary>
    public ArrayList GetRecreateables()
    {
        return ARecreateables;
    }

    public void AddRecreateableControls()
    {
        if (!bAlreadyAdded)
        {
            bAlreadyAdded = true;
            int iCount = 0;
            // The guard keeps the do-while loop from reading index 0 of an empty list.
            if (ARecreateables.Count > 0)
            {
                do
                {
                    // Each id is unboxed back to uint and passed along with this form as the
                    // owner.
                    AsyncContainerControl.AddControl(this, ((uint)ARecreateables[iCount]));
                    iCount ++;
                } while (iCount < ARecreateables.Count);
            }
        }
    }

    /// <summary>
    /// Each gradient setter turns its own mode flag on and the other two off, so OnPaintBackground
    /// uses only one mode at a time.
    /// </summary>
    public void SetLinearGradient(System.Drawing.Drawing2D.LinearGradientMode linearGradientMode, Color startColor, Color endColor)
    {
        m_linearGradientMode = linearGradientMode;
        m_startColor = startColor;
        m_endColor = endColor;

        m_bLinearGradientMode = true;
        m_bRadialGradientMode = false;
        m_bEllipseGradientMode = false;
    }

    /// <summary>
    /// The linear direction stored earlier is left as it is and ignored while this mode is on.
    /// </summary>
    public void SetRadialGradient(Color startColor, Color endColor)
    {
        m_startColor = startColor;
        m_endColor = endColor;

        m_bRadialGradientMode = true;
        m_bLinearGradientMode = false;
        m_bEllipseGradientMode = false;
    }

    public void SetEllipseGradient(Color startColor, Color endColor)
    {
        m_startColor = startColor;
        m_endColor = endColor;

        m_bRadialGradientMode = false;
        m_bLinearGradientMode = false;
        m_bEllipseGradientMode = true;
    }

    /// <summary>
    /// The colours are kept, but painting falls back to the base background.
    /// </summary>
    public void RemoveGradient()
    {
        m_bLinearGradientMode = false;
        m_bRadialGradientMode = false;
        m_bEllipseGradientMode = false;
    }

    protected override void OnPaintBackground(PaintEventArgs e)
    {
        if (m_bLinearGradientMode)
        {
            this.SuspendLayout();
            Graphics g = e.Graphics;
            // Skipped when either dimension is zero, so no gradient brush is built over an empty
            // rectangle.
            if (this.Width != 0 && this.Height != 0)
            {
                // Spans the form's outer Width and Height, while the border below uses the client
                // rectangle.
                Rectangle r = new Rectangle(0, 0, this.Width, this.Height);
                System.Drawing.Drawing2D.LinearGradientBrush b = new System.Drawing.Drawing2D.LinearGradientBrush(r, m_startColor, m_endColor, m_linearGradientMode);
                g.FillRectangle(b, r);
                b.Dispose();

                Rectangle borderRectangle = this.ClientRectangle;

                Color bcolor = this.BackColor;
                // The border is drawn in BackColor over the edge of the gradient.
                ControlPaint.DrawBorder(e.Graphics, borderRectangle, bcolor, ButtonBorderStyle.Solid);

                Brush br = new SolidBrush(this.ForeColor);
                SizeF sf = e.Graphics.MeasureString(this.Text, this.Font);

                float h=(float)this.Height;
                float w=(float)this.Width;
                // Centres the text; for a 300 by 200 form and text measuring 100 by 20, it is
                // drawn at (100, 90).
                PointF pf = new PointF((float)((w-sf.Width)*0.5), (float)((h-sf.Height)*0.5));
                e.Graphics.DrawString(this.Text, this.Font, br, pf);
                br.Dispose();
                
                this.ResumeLayout();
            }
        }
        else if (m_bRadialGradientMode)
        {                          
            this.SuspendLayout();
            Graphics g = e.Graphics;
            if (this.Width != 0 && this.Height != 0)
            {
                Rectangle r = new Rectangle(0, 0, this.Width, this.Height);

                System.Drawing.Drawing2D.GraphicsPath p = new System.Drawing.Drawing2D.GraphicsPath();
                p.AddRectangle(r);

                // A single surround colour applies to every point of the rectangle path, so colour
                // blends from m_startColor at the centre out to m_endColor at all four edges.
                System.Drawing.Drawing2D.PathGradientBrush b = new System.Drawing.Drawing2D.PathGradientBrush(p);
                b.CenterColor = m_startColor;

                Color[] colors = { m_endColor };
                b.SurroundColors = colors;

                g.FillRectangle(b, r);                
                b.Dispose();
                p.Dispose();
                
                Rectangle borderRectangle = this.ClientRectangle;

                Color bcolor = this.BackColor;
                ControlPaint.DrawBorder(e.Graphics, borderRectangle, bcolor, ButtonBorderStyle.Solid);

                Brush br = new SolidBrush(this.ForeColor);
                SizeF sf = e.Graphics.MeasureString(this.Text, this.Font);

                float h=(float)this.Height;
                float w=(float)this.Width;
                PointF pf = new PointF((float)((w-sf.Width)*0.5), (float)((h-sf.Height)*0.5));
                e.Graphics.DrawString(this.Text, this.Font, br, pf);
                br.Dispose();
                
                this.ResumeLayout();
            }
        } else if (m_bEllipseGradientMode) {            
            Rectangle r = this.ClientRectangle;
            double h=r.Height;
            double w=r.Width;
            // Each side grows by about 0.414 of the size; a 100 by 60 client area becomes 184 by
            // 110 starting at (-42, -25). The ellipse's semi-axes, about 0.92 of width and height,
            // reach past the client corners, so the whole fill lies inside the path.
            r.Inflate((int)Math.Ceiling(radialGradientRectRatio * w), (int)Math.Ceiling(radialGradientRectRatio * h));

            System.Drawing.Drawing2D.GraphicsPath p = new System.Drawing.Drawing2D.GraphicsPath();
            p.AddEllipse(r);
            System.Drawing.Drawing2D.PathGradientBrush b = new System.Drawing.Drawing2D.PathGradientBrush(p);
            b.CenterColor = m_startColor;
            
            // Centres the gradient on the client area, which is also the centre of the inflated
            // ellipse.
            PointF pf = new PointF(this.ClientRectangle.Width * 0.5F, this.ClientRectangle.Height * 0.5F);
            b.CenterPoint = pf;
            
            Color[] colors = { m_endColor };
            b.SurroundColors = colors;

            Rectangle fillRect = this.ClientRectangle;
            e.Graphics.FillRectangle(b, fillRect);
            b.Dispose();
            p.Dispose();
        }
        else
        {
            base.OnPaintBackground(e);
        }
    }

    /// <summary>
    /// Sqrt returns a double, so 2 divided by the square root of 2 is computed in floating point:
    /// square root of 2 minus 1, about 0.414.
    /// </summary>
    static double radialGradientRectRatio = (2/Math.Sqrt(2)-1);

    Color m_startColor;
    Color m_endColor;
    System.Drawing.Drawing2D.LinearGradientMode m_linearGradientMode;
    bool m_bLinearGradientMode = false;
    bool m_bRadialGradientMode = false;
    bool m_bEllipseGradientMode = false;
} // class AsyncForm
