/*
 * Builds an AsyncForm bound to a native form object identified by an unsigned source value, and
 * signals when it is ready. FormCreatorMethodNoThread creates the form on the calling thread,
 * passes the value GlobalHandle.set returns for it to form1_SetMyObject and form1_Initialize, then
 * runs FormCreatorMethod. That method sets the icon, modality and wait handle, calls
 * Form1_CreateControl, configures scaling and docking, records the window handle, and finally sets
 * the ready flag and signals the update-properties event.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using System.Drawing;

internal unsafe class FormCreatorThread
{
    private AsyncForm _form;
    private Boolean m_bModal;
    UInt32 m_dwSource;
    EventWaitHandle m_hEventWait;
    private Boolean m_bReady;
    private EventWaitHandle m_hEventWaitUpdateProperties;
    
    public FormCreatorThread([MarshalAs(UnmanagedType.U1)] Boolean bModal,  UInt32 Source, EventWaitHandle ewh, EventWaitHandle ewhUpdateProperties)
    {
        _form = null;
        m_bModal = bModal;
        m_dwSource = Source;
        m_hEventWait = ewh;
        m_hEventWaitUpdateProperties = ewhUpdateProperties;
        m_bReady = false;
    }

    public Icon LoadIconFromResource()
    {
        HICON__* HiconToDestroy = Module1.LoadIconW(Module1.GetResourceHandle(), 8478);
        IntPtr RegularIconHandle = new IntPtr(HiconToDestroy);
        Icon icon = Icon.FromHandle(RegularIconHandle);
        
        IntPtr hIcon = icon.Handle;
        Module1.DestroyIcon((HICON__*) hIcon.ToPointer());
        
        return icon;       
    }
    
    public AsyncForm GetForm()
    {
        return _form;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public Boolean IsReady()
    {
        return m_bReady;
    }

    public void FormCreatorMethodNoThread()
    {
        _form = new AsyncForm();
        Module1.form1_SetMyObject(m_dwSource, GlobalHandle.set(_form));
        elsystem.windows.forms.Form* pForm = (elsystem.windows.forms.Form*) m_dwSource;
        Module1.form1_Initialize(pForm, GlobalHandle.set(_form));
        FormCreatorMethod();
    }

    private void FormCreatorMethod()
    {
        _form.Icon = LoadIconFromResource();

        _form.SetModal(m_bModal);
        _form.SetEventWaitHandle(m_hEventWait);
        
        Module1.Form1_CreateControl(m_dwSource);

        _form.AutoScroll = true;

        _form.AutoScaleDimensions = new SizeF(96, 96);
        _form.AutoScaleMode = AutoScaleMode.Dpi;

        // An undocked form gets its recreateable controls and is shown topmost; a docked one loses
        // its control box and border.
        if (_form.Dock == DockStyle.None)
        {
            _form.AddRecreateableControls();
            _form.TopMost = true;
            _form.Visible = true;
        }
        else
        {
            _form.ControlBox = false;
            _form.FormBorderStyle = FormBorderStyle.None;
        }

        IntPtr hWndAux = _form.Handle;
        HWND__* hWnd = (HWND__*)(Int32)hWndAux;
        _form.SetWindowHandle((nint)hWnd);

        // Set only after the window handle is stored, so IsReady and the event both mean the form
        // is fully configured.
        m_bReady = true;

        m_hEventWaitUpdateProperties.Set();
    }
}
