/*
 * A designer-time AsyncChart. It removes "designer" from its Text whenever the text changes, skips
 * painting until it has a chart area, and holds a raw view pointer set through SetView.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ELUI.Host.Metadata;

[Designer(typeof(ELControlDesigner))]
class DesignerAsyncChart : AsyncChart, IDesignerNotification
{
    public unsafe DesignerAsyncChart()
    {
        bool complete = false;

        try
        {
            m_pView = null;

            complete = true;

        }
        finally
        {
            if (complete == false)
                this.Dispose(true);
        }
    }

    protected override void OnTextChanged(EventArgs e)
    {
        try
        {
            // The replace is case-sensitive, so "chartdesigner1" becomes "chart1". Setting Text
            // again re-enters this method, but no "designer" remains to remove.
            string str = this.Text.Replace("designer", "");
            this.Text = str;
        }
        catch (System.Exception)
        {
        }

        base.OnTextChanged(e);
    }

    unsafe public CView* m_pView;

    protected override void OnPaint(PaintEventArgs e)
    {
        // base.OnPaint is AsyncChart's override, so its stacked-area check still applies after
        // this one.
        if (ChartAreas.Count > 0)
            base.OnPaint(e);
    }

    public virtual unsafe void SetView(void *pV)
    {
        m_pView = (CView*)pV;
    }

};
