/*
 * Designer-time button that strips every "designer" substring from its text on each change and
 * keeps a raw view pointer set through SetView.
 */
using System;
using ELUI;
using System.ComponentModel;
using System.ComponentModel.Design;

[Designer(typeof(ELUI.Host.Metadata.ELControlDesigner))]
internal class DesignerAsyncButton : AsyncButton, IDesignerNotification
{
    public unsafe CView* m_pView;

    public unsafe DesignerAsyncButton()
	{
        m_pView = null;
	}

	// for removing designer Suffix
	protected override void OnTextChanged(EventArgs e)
	{		
		try
		{
			// The match is case-sensitive: "button1designer" becomes "button1", and a re-entered
			// call finds nothing left to remove.
			string szMyText = Text.Replace("designer" , "");	
			this.Text = szMyText;
		}
		catch(Exception)
		{
			;
		}
		base.OnTextChanged(e);
	}

    public virtual unsafe void SetView(void* pV)
    {
        m_pView = (CView*)pV;
    }
}
