using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using ELUI;

internal partial class Module1
{
    internal static void iqf(int hr)
    {
        if (hr == -2147024882)
        {
            AfxThrowMemoryException();
        }
        AfxThrowOleException(hr);
    }

    internal static unsafe void irn()
    {
        _atexit_m(&iro);
    }

    // The module's static CTSString that irn's atexit entry destroys.
    internal static CTSString iroString;

    internal static unsafe void iro()
    {
        fixed (CTSString* self = &iroString) irp(self);
    }

    internal static unsafe void irp(CTSString* self)
    {
        lla((ATL.ba*)self);
    }

    internal static unsafe void UnPack(int* a, int* r, int* g, int* b, int color)
    {
        *a = (int)((uint)color >> 24);
        *r = color >> 16 & 255;
        *g = color >> 8 & 255;
        *b = color & 255;
    }

    internal static unsafe int irr(void* Source)
    {
        int num = 0;
        if (Source != null)
        {
            Color borderColor = ((FlatButtonAppearance)GlobalHandle.@get(Source)).BorderColor;
            num = borderColor.ToArgb();
        }
        return num;
    }

    internal static unsafe int irs(void* Source)
    {
        int result = 0;
        if (Source != null)
        {
            result = ((FlatButtonAppearance)GlobalHandle.@get(Source)).BorderSize;
        }
        return result;
    }

    internal static unsafe int irt(void* Source)
    {
        int num = 0;
        if (Source != null)
        {
            Color checkedBackColor = ((FlatButtonAppearance)GlobalHandle.@get(Source)).CheckedBackColor;
            num = checkedBackColor.ToArgb();
        }
        return num;
    }

    internal static unsafe int iru(void* Source)
    {
        int num = 0;
        if (Source != null)
        {
            Color mouseDownBackColor = ((FlatButtonAppearance)GlobalHandle.@get(Source)).MouseDownBackColor;
            num = mouseDownBackColor.ToArgb();
        }
        return num;
    }

    internal static unsafe int irv(void* Source)
    {
        int num = 0;
        if (Source != null)
        {
            Color mouseOverBackColor = ((FlatButtonAppearance)GlobalHandle.@get(Source)).MouseOverBackColor;
            num = mouseOverBackColor.ToArgb();
        }
        return num;
    }

    internal static unsafe void irx(void* Source, int size)
    {
        ((FlatButtonAppearance)GlobalHandle.@get(Source)).BorderSize = size;
    }

    internal unsafe static void* @new(uint size, void* _Where)
    {
        return _Where;
    }

    internal unsafe static void delete(void* pointer, void* place)
    {
    }

    internal unsafe static CTSString* isd(CTSString* self)
    {
        lkx((ATL.ba*)self);
        return self;
    }

    internal unsafe static CTSString* isd(CTSString* self, string text)
    {
        sbyte* copy = (sbyte*)lma((uint)text.Length + 1);
        for (int i = 0; i < text.Length; i++) copy[i] = (sbyte)text[i];
        *(int*)self = (int)copy;
        return self;
    }

    internal unsafe static tslib.Nil* ise(tslib.Nil* self)
    {
        return (tslib.Nil*)self;
    }

    internal unsafe static ELMeta.ColumnInfo* isf(ELMeta.ColumnInfo* self, sbyte* cszName, int nPos)
    {
        strcpy_s((sbyte*)self, 32u, cszName);
        *(System.Int32*)((byte*)self + 32) = nPos;
        return self;
    }

    internal unsafe static void ist(std.fa* self)
    {
        if (16u <= (uint)(*(System.Int32*)((byte*)self + 20)))
        {
            delete((void*)(*(System.Int32*)self));
        }
        *(System.Int32*)((byte*)self + 20) = 15;
        *(System.Int32*)((byte*)self + 16) = 0;
        *(SByte*)self = 0;
    }

    internal unsafe static std.fh* isv(std.fh* self, sbyte** _Val1, int* _Val2)
    {
        *(System.Int32*)self = *(System.Int32*)_Val1;
        *(System.Int32*)((byte*)self + 4) = *(System.Int32*)_Val2;
        return self;
    }

    internal unsafe static std.fh* ita(std.fh* self, d.ei* _Val1, ELMeta.eMDSignatureType* _Val2)
    {
        *(System.Int32*)self = (System.Int32)_Val1;
        *(System.Int32*)((byte*)self + 4) = *(System.Int32*)_Val2;
        return self;
    }

    internal unsafe static std.fh* itb(std.fh* self, d.az* _Val1, ELMeta.eMDSignatureType* _Val2)
    {
        *(System.Int32*)self = (System.Int32)_Val1;
        *(System.Int32*)((byte*)self + 4) = *(System.Int32*)_Val2;
        return self;
    }

    internal unsafe static std.fh* itc(std.fh* self, d.av* _Val1, ELMeta.eMDSignatureType* _Val2)
    {
        *(System.Int32*)self = (System.Int32)_Val1;
        *(System.Int32*)((byte*)self + 4) = *(System.Int32*)_Val2;
        return self;
    }

    internal unsafe static std.fh* itd(std.fh* self, d.ay* _Val1, ELMeta.eMDSignatureType* _Val2)
    {
        *(System.Int32*)self = (System.Int32)_Val1;
        *(System.Int32*)((byte*)self + 4) = *(System.Int32*)_Val2;
        return self;
    }

    internal unsafe static std.fh* ite(std.fh* self, d.em* _Val1, ELMeta.eMDSignatureType* _Val2)
    {
        *(System.Int32*)self = (System.Int32)_Val1;
        *(System.Int32*)((byte*)self + 4) = *(System.Int32*)_Val2;
        return self;
    }

    internal unsafe static std.fh* itf(std.fh* self, d.ei* _Val1, ELMeta.eSignatureDataType* _Val2)
    {
        *(System.Int32*)self = (System.Int32)_Val1;
        *(System.Int32*)((byte*)self + 4) = *(System.Int32*)_Val2;
        return self;
    }

    internal unsafe static std.fh* itg(std.fh* self, d.az* _Val1, ELMeta.eSignatureDataType* _Val2)
    {
        *(System.Int32*)self = (System.Int32)_Val1;
        *(System.Int32*)((byte*)self + 4) = *(System.Int32*)_Val2;
        return self;
    }

    internal unsafe static std.fh* ith(std.fh* self, d.el* _Val1, ELMeta.eSignatureDataType* _Val2)
    {
        *(System.Int32*)self = (System.Int32)_Val1;
        *(System.Int32*)((byte*)self + 4) = *(System.Int32*)_Val2;
        return self;
    }

    internal unsafe static std.fh* iti(std.fh* self, d.eh* _Val1, ELMeta.eSignatureDataType* _Val2)
    {
        *(System.Int32*)self = (System.Int32)_Val1;
        *(System.Int32*)((byte*)self + 4) = *(System.Int32*)_Val2;
        return self;
    }

    internal unsafe static std.fh* itj(std.fh* self, d.eg* _Val1, ELMeta.eSignatureDataType* _Val2)
    {
        *(System.Int32*)self = (System.Int32)_Val1;
        *(System.Int32*)((byte*)self + 4) = *(System.Int32*)_Val2;
        return self;
    }

    internal unsafe static std.fh* itk(std.fh* self, d.em* _Val1, ELMeta.eSignatureDataType* _Val2)
    {
        *(System.Int32*)self = (System.Int32)_Val1;
        *(System.Int32*)((byte*)self + 4) = *(System.Int32*)_Val2;
        return self;
    }

    internal unsafe static std.fh* itl(std.fh* self, d.ef* _Val1, ELMeta.eSignatureDataType* _Val2)
    {
        *(System.Int32*)self = (System.Int32)_Val1;
        *(System.Int32*)((byte*)self + 4) = *(System.Int32*)_Val2;
        return self;
    }

    internal unsafe static std.fh* itm(std.fh* self, d.eg* _Val1, ELMeta.eMDCommonFlags* _Val2)
    {
        *(System.Int32*)self = (System.Int32)_Val1;
        *(System.Int32*)((byte*)self + 4) = *(System.Int32*)_Val2;
        return self;
    }

    internal unsafe static std.fh* itn(std.fh* self, d.az* _Val1, ELMeta.eMDCommonFlags* _Val2)
    {
        *(System.Int32*)self = (System.Int32)_Val1;
        *(System.Int32*)((byte*)self + 4) = *(System.Int32*)_Val2;
        return self;
    }

    internal unsafe static std.fh* ito(std.fh* self, d.ef* _Val1, ELMeta.eMDCommonFlags* _Val2)
    {
        *(System.Int32*)self = (System.Int32)_Val1;
        *(System.Int32*)((byte*)self + 4) = *(System.Int32*)_Val2;
        return self;
    }

    internal unsafe static std.fh* itp(std.fh* self, d.ee* _Val1, ELMeta.eMDParamFlags* _Val2)
    {
        *(System.Int32*)self = (System.Int32)_Val1;
        *(System.Int32*)((byte*)self + 4) = *(System.Int32*)_Val2;
        return self;
    }

    internal unsafe static std.fh* itq(std.fh* self, d.el* _Val1, ELMeta.eMDParamFlags* _Val2)
    {
        *(System.Int32*)self = (System.Int32)_Val1;
        *(System.Int32*)((byte*)self + 4) = *(System.Int32*)_Val2;
        return self;
    }

    internal unsafe static std.fh* itr(std.fh* self, d.eg* _Val1, ELMeta.eMDParamFlags* _Val2)
    {
        *(System.Int32*)self = (System.Int32)_Val1;
        *(System.Int32*)((byte*)self + 4) = *(System.Int32*)_Val2;
        return self;
    }

    internal unsafe static std.fh* its(std.fh* self, d.av* _Val1, ELMeta.eMDParamFlags* _Val2)
    {
        *(System.Int32*)self = (System.Int32)_Val1;
        *(System.Int32*)((byte*)self + 4) = *(System.Int32*)_Val2;
        return self;
    }

    internal unsafe static int DispatchMessage(tagMSG* lpMsg)
    {
        return DispatchMessageW(lpMsg);
    }

    internal unsafe static void itt(void* p)
    {
        delete(p);
    }

    internal unsafe static void* itu(uint nSize)
    {
        return @new(nSize);
    }

    internal unsafe static void iuk(elsystem.windows.forms.CancelEventArgs* self)
    {
        lmz((elsystem.EventArgs*)self);
    }

    internal unsafe static void iul(elsystem.windows.forms.CancelEventArgs* self)
    {
        lmx((elsystem.Object*)self);
        *(sbyte*)((byte*)self + 28) = 0;
    }

    internal unsafe static void ium(elsystem.windows.forms.CancelEventArgs* self)
    {
        lmy((elsystem.Object*)self);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool iun(elsystem.windows.forms.CancelEventArgs* self)
    {
        return *(byte*)((byte*)self + 28) != 0;
    }

    internal unsafe static void iuo(elsystem.windows.forms.CancelEventArgs* self, [MarshalAs(UnmanagedType.U1)] bool value)
    {
        *(System.Boolean*)((byte*)self + 28) = value;
    }

    internal unsafe static void iuq(elsystem.windows.forms.OnCancelEventHandler* self)
    {
        lnc((elsystem.ELEvent*)self);
    }

    internal unsafe static int iup(elsystem.windows.forms.OnCancelEventHandler** ppRetVal)
    {
        return ELRuntime.CreateEvent(ppRetVal, (delegate*<elsystem.windows.forms.OnCancelEventHandler*, void>)&iuq);
    }

    internal unsafe static void ius(elsystem.windows.forms.OnEventHandler* self)
    {
        lnc((elsystem.ELEvent*)self);
    }

    internal unsafe static int iur(elsystem.windows.forms.OnEventHandler** ppRetVal)
    {
        return ELRuntime.CreateEvent(ppRetVal, (delegate*<elsystem.windows.forms.OnEventHandler*, void>)&ius);
    }

    internal unsafe static int iut(elsystem.windows.forms.CommonDialog* self, elsystem.windows.forms.OnStatusChangedEventHandler** ppRetVal)
    {
        elsystem.windows.forms.CommonDialog* ptr = (elsystem.windows.forms.CommonDialog*)((byte*)self + 32);
        if (0 == *(System.Int32*)ptr)
        {
            int num = jaf((elsystem.windows.forms.OnStatusChangedEventHandler**)ptr);
            if (num != 1)
            {
                return num;
            }
        }
        if (null != ppRetVal)
        {
            lmj((elsystem.Object**)ppRetVal, *(System.Int32*)ptr);
        }
        return 1;
    }

    internal unsafe static elsystem.windows.forms.DialogResult.values iuu(elsystem.windows.forms.CommonDialog* self)
    {
        return (elsystem.windows.forms.DialogResult.values)(*(System.Int32*)((byte*)self + 40));
    }

    internal unsafe static void iuv(elsystem.windows.forms.CommonDialog* self, elsystem.windows.forms.DialogResult.values eStatus)
    {
        *(System.Int32*)((byte*)self + 40) = (System.Int32)eStatus;
    }

    internal unsafe static void iuy(elsystem.windows.forms.CommonDialog* self)
    {
        uint num = (uint)(*(System.Int32*)((byte*)self + 36));
        if (0u != num)
        {
            lmm(num, (elsystem.Object*)self, 0);
        }
    }

    internal unsafe static void ivd(elsystem.windows.forms.CommonDialog* self, int lParam)
    {
        if (lParam == 23) // HelpRequest: code 23, posted by lkz
        {
            iuy(self);
        }
    }

    internal unsafe static void iuz(elsystem.windows.forms.CommonDialog* self)
    {
        lnd((elsystem.DotNetObject*)self);
    }

    internal unsafe static void iva(elsystem.windows.forms.CommonDialog* self)
    {
        lne((elsystem.DotNetObject*)self);
        *(System.Int32*)((byte*)self + 72) = 0;
        *(System.Int32*)((byte*)self + 40) = 0;
        *(sbyte*)((byte*)self + 76) = 0;
        HiddenMsgWindow* ptr = (HiddenMsgWindow*)@new(116u);
        bool flag = false;
        int num;
        try
        {
            if (ptr != null)
            {
                HiddenMsgWindow* ptr2 = lhp(ptr);
                num = (int)ptr2;
            }
            else
            {
                num = 0;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                ___CxxCallUnwindDelDtor(&itt, ptr);
            }
        }
        *(System.Int32*)((byte*)self + 68) = num;
    }

    internal unsafe static int ive(elsystem.windows.forms.CommonDialog* self, elsystem.windows.forms.OnEventHandler** ppRetVal)
    {
        elsystem.windows.forms.CommonDialog* ptr = (elsystem.windows.forms.CommonDialog*)((byte*)self + 36);
        if (0 == *(System.Int32*)ptr)
        {
            int num = iur((elsystem.windows.forms.OnEventHandler**)ptr);
            if (num != 1)
            {
                return num;
            }
        }
        if (null != ppRetVal)
        {
            lmj((elsystem.Object**)ppRetVal, *(System.Int32*)ptr);
        }
        return 1;
    }

    internal unsafe static void ivf(elsystem.windows.forms.CommonDialog* self)
    {
        lmj((elsystem.Object**)((byte*)self + 32), 0);
        lmj((elsystem.Object**)((byte*)self + 36), 0);
        lnf((elsystem.DotNetObject*)self);
    }

    internal unsafe static int ivg(elsystem.windows.forms.FileDialog* self, elsystem.windows.forms.OnCancelEventHandler** ppRetVal)
    {
        elsystem.windows.forms.FileDialog* ptr = (elsystem.windows.forms.FileDialog*)((byte*)self + 80);
        if (0 == *(System.Int32*)ptr)
        {
            int num = iup((elsystem.windows.forms.OnCancelEventHandler**)ptr);
            if (num != 1)
            {
                return num;
            }
        }
        if (null != ppRetVal)
        {
            lmj((elsystem.Object**)ppRetVal, *(System.Int32*)ptr);
        }
        return 1;
    }

    internal unsafe static int ivh(elsystem.windows.forms.FileDialog** ppRetVal)
    {
        return 1;
    }

    internal unsafe static void ivi(elsystem.windows.forms.FileDialog* self)
    {
        lnd((elsystem.DotNetObject*)self);
    }

    internal unsafe static void ivk(elsystem.windows.forms.FileDialog* self, int lParam)
    {
        if (lParam != 22)
        {
            ivd((elsystem.windows.forms.CommonDialog*)self, lParam);
            return;
        }
        *(sbyte*)((byte*)self + 76) = 0;
        ivj(self);
    }

    internal unsafe static void ivj(elsystem.windows.forms.FileDialog* self)
    {
        uint handler = (uint)(*(System.Int32*)((byte*)self + 80));
        if (0u != handler)
        {
            elsystem.windows.forms.CancelEventArgs* e = null;
            ELRuntime.Create((elsystem.Object**)&e, 32u, (delegate*<elsystem.windows.forms.CancelEventArgs*, void>)&iul, (delegate*<elsystem.windows.forms.CancelEventArgs*, void>)&iuk, (delegate*<elsystem.windows.forms.CancelEventArgs*, void>)&ium);
            ELRuntime.Raise((void*)handler, self, e);
            *(System.Boolean*)((byte*)self + 76) = iun(e);
            lmi((elsystem.Object*)e);
        }
    }

    internal unsafe static void iwb(elsystem.windows.forms.FileDialog* self)
    {
        iva((elsystem.windows.forms.CommonDialog*)self);
    }

    internal unsafe static void iwr(elsystem.windows.forms.FileDialog* self)
    {
        lmj((elsystem.Object**)((byte*)self + 80), 0);
        lmj((elsystem.Object**)((byte*)self + 32), 0);
        lmj((elsystem.Object**)((byte*)self + 36), 0);
        lnf((elsystem.DotNetObject*)self);
    }

    internal unsafe static void iwu(elsystem.windows.forms.OpenFileDialog* self)
    {
        lnd((elsystem.DotNetObject*)self);
    }

    internal unsafe static void ixb(elsystem.windows.forms.OpenFileDialog* self)
    {
        iva((elsystem.windows.forms.CommonDialog*)self);
    }

    internal unsafe static void ixj(elsystem.windows.forms.SaveFileDialog* self)
    {
        iva((elsystem.windows.forms.CommonDialog*)self);
    }

    internal unsafe static void ixk(elsystem.windows.forms.SaveFileDialog* self)
    {
        lnd((elsystem.DotNetObject*)self);
    }

    internal static void ixq()
    {
        uint lastError = GetLastError();
        uint num;
        if ((int)lastError <= 0)
        {
            num = lastError;
        }
        else
        {
            num = (lastError & 65535U | 2147942400U);
        }
        iqf((int)num);
    }

    internal unsafe static void ixr(CObject* self, CArchive* ar)
    {
    }

    internal unsafe static int ixs(CDialog* self, uint nIDTemplate, CWnd* pParentWnd)
    {
        return ixs(self, (ushort)nIDTemplate, pParentWnd);
    }

    internal static unsafe void iyh()
    {
        cjf = GetStrRes(15150);
    }

    internal static unsafe void iyi()
    {
        cgw = GetStrRes(15149);
    }

    internal static unsafe void iyj()
    {
        cgc = GetStrRes(108);
    }

    internal static unsafe void iyk()
    {
        cfu = GetStringResource(36929);
    }

    internal static unsafe void iyl()
    {
        cid = GetStringResource(36930);
    }

    internal static void iym()
    {
        cfp = GetSystemMetrics(21) << 2;
    }

    internal static unsafe void iyn()
    {
        cey = GetStrRes(30984);
    }

    internal static unsafe void iyo()
    {
        cfm = GetStrRes(30985);
    }

    internal static unsafe void iyp()
    {
        cgr = GetStrRes(30986);
    }

    internal static unsafe void iyq()
    {
        cfn = GetStrRes(30987);
    }

    internal static unsafe void iyr()
    {
        chs = GetStrRes(30988);
    }

    internal static unsafe void iys()
    {
        cip = GetStrRes(30989);
    }

    internal static unsafe void iyt()
    {
        cjr = GetStrRes(30990);
    }

    internal static unsafe void iyu()
    {
        cff = GetStrRes(30991);
    }

    internal static unsafe void iyv()
    {
        cfg = GetStrRes(30992);
    }

    internal static unsafe void iyw()
    {
        cil = GetStrRes(30993);
    }

    internal static unsafe void iyx()
    {
        ckg = GetStrRes(30994);
    }

    internal static unsafe void iyy()
    {
        cke = GetStrRes(30995);
    }

    internal static unsafe void iyz()
    {
        cie = GetStrRes(30971);
    }

    internal static unsafe void iza()
    {
        cfd = GetStrRes(30972);
    }

    internal static unsafe void izb()
    {
        cjp = GetStrRes(30973);
    }

    internal static unsafe void izc()
    {
        cjh = GetStrRes(30974);
    }

    internal static unsafe void izd()
    {
        cgo = GetStrRes(30975);
    }

    internal static unsafe void ize()
    {
        cgh = GetStrRes(30976);
    }

    internal static unsafe void izf()
    {
        clb = GetStrRes(30977);
    }

    internal static unsafe void izg()
    {
        chd = GetStrRes(30978);
    }

    internal static unsafe void izh()
    {
        cgt = GetStrRes(30979);
    }

    internal static unsafe void izi()
    {
        cin = GetStrRes(30980);
    }

    internal static unsafe void izj()
    {
        cfr = GetStrRes(30981);
    }

    internal static unsafe void izk()
    {
        cgy = GetStrRes(30982);
    }

    internal static unsafe void izn()
    {
        chv = GetStrRes(16390);
    }

    internal static unsafe void izo()
    {
        cgb = GetStrRes(16391);
    }

    internal static unsafe void izp()
    {
        cfx = GetStrRes(16392);
    }

    internal static unsafe void izq()
    {
        cfz = GetStrRes(16393);
    }

    internal static unsafe void izr()
    {
        cld = GetStrRes(16394);
    }

    internal static unsafe void izs()
    {
        cgi = GetStrRes(16395);
    }

    internal static unsafe void izt()
    {
        ckt = GetStrRes(16396);
    }

    internal static unsafe void izv()
    {
        cfh = GetStrRes(48148);
    }

    internal static unsafe void izw()
    {
        chy = GetStrRes(48149);
    }

    internal static unsafe int izx(ELCSelectSymbolListDlg* self)
    {
        lnz((CSelectSymbolListDlg*)self);
        int num;
        if (self == null)
        {
            num = 0;
        }
        else
        {
            num = *(System.Int32*)((byte*)self + 32);
        }
        SetWindowPos(num, -1, 0, 0, 0, 0, 11u);
        return 1;
    }

    internal static unsafe void izz(ELCSelectSymbolListDlg* self)
    {
        lny((CSelectSymbolListDlg*)self);
    }

    internal static unsafe void jab(elsystem.windows.forms.DialogStatusChangedEventArgs* self)
    {
        lmz((elsystem.EventArgs*)self);
    }

    internal unsafe static elsystem.windows.forms.DialogResult.values jac(elsystem.windows.forms.DialogStatusChangedEventArgs* self)
    {
        return (elsystem.windows.forms.DialogResult.values)(*(System.Int32*)((byte*)self + 28));
    }

    internal unsafe static void jad(elsystem.windows.forms.DialogStatusChangedEventArgs* self)
    {
        lmx((elsystem.Object*)self);
        *(System.Int32*)((byte*)self + 28) = 0;
    }

    internal unsafe static void jae(elsystem.windows.forms.DialogStatusChangedEventArgs* self)
    {
        lmy((elsystem.Object*)self);
    }

    internal unsafe static void jag(elsystem.windows.forms.OnStatusChangedEventHandler* self)
    {
        lnc((elsystem.ELEvent*)self);
    }

    internal unsafe static int jaf(elsystem.windows.forms.OnStatusChangedEventHandler** ppRetVal)
    {
        return ELRuntime.CreateEvent(ppRetVal, (delegate*<elsystem.windows.forms.OnStatusChangedEventHandler*, void>)&jag);
    }

    internal unsafe static void jai(elsystem.windows.forms.SymbolListDialog* self)
    {
        iuz((elsystem.windows.forms.CommonDialog*)self);
    }

    internal unsafe static int jaj(elsystem.windows.forms.SymbolListDialog* self)
    {
        return (int)lnl(*(System.Int32*)((byte*)self + 80));
    }

    internal unsafe static void jal(elsystem.windows.forms.SymbolListDialog* self)
    {
        iva((elsystem.windows.forms.CommonDialog*)self);
        InitializeCriticalSection((_RTL_CRITICAL_SECTION*)((byte*)self + 44));
        bool flag = false;
        std.fj* ptr = (std.fj*)@new(16u);
        int num;
        try
        {
            if (ptr != null)
            {
                std.fj* ptr2 = lnj(ptr);
                num = (int)ptr2;
            }
            else
            {
                num = 0;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(ptr);
            }
        }
        *(System.Int32*)((byte*)self + 80) = num;
        bool flag2 = false;
        try
        {
            if ((CTSString*)((byte*)self + 84) != null)
            {
                isd((CTSString*)((byte*)self + 84), "");
            }
            flag2 = true;
        }
        finally
        {
            if (!flag2)
            {
                delete((CTSString*)((byte*)self + 84), (void*)((byte*)self + 84));
            }
        }
    }

    internal unsafe static void jao(elsystem.windows.forms.SymbolListDialog* self, CTSString* strSymbol)
    {
        elsystem.windows.forms.SymbolListDialog* ptr = (elsystem.windows.forms.SymbolListDialog*)((byte*)self + 44);
        EnterCriticalSection((_RTL_CRITICAL_SECTION*)ptr);
        lno(*(System.Int32*)((byte*)self + 80), strSymbol);
        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)ptr);
    }

    internal unsafe static void jaq(elsystem.windows.forms.SymbolListDialog* self)
    {
        elsystem.windows.forms.SymbolListDialog* ptr = (elsystem.windows.forms.SymbolListDialog*)((byte*)self + 44);
        EnterCriticalSection((_RTL_CRITICAL_SECTION*)ptr);
        lnp(*(System.Int32*)((byte*)self + 80));
        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)ptr);
    }

    internal unsafe static ATL.ip* jas(ATL.ip* self, char* psz)
    {
        *(int*)self = (int)((byte*)self + 4);
        jav(self, psz, 3u);
        return self;
    }

    internal unsafe static void jat(ATL.ip* self)
    {
        sbyte* ptr = (sbyte*)*(int*)self;
        if (ptr != (void*)((byte*)self + 4))
        {
            free((void*)ptr);
        }
    }

    internal unsafe static sbyte* jau(ATL.ip* self)
    {
        return (sbyte*)*(int*)self;
    }

    internal unsafe static void jav(ATL.ip* self, char* psz, uint nConvertCodePage)
    {
        if (psz == null)
        {
            *(int*)self = 0;
            return;
        }
        int num = lstrlenW(psz) + 1;
        int num2 = num << 2;
        jaw((sbyte**)self, num2, (sbyte*)((byte*)self + 4), 128);
        if (0 == WideCharToMultiByte(nConvertCodePage, 0u, psz, num, *(int*)self, num2, 0, 0))
        {
            if (GetLastError() == 122u)
            {
                num2 = WideCharToMultiByte(nConvertCodePage, 0u, psz, num, 0, 0, 0, 0);
                jaw((sbyte**)self, num2, (sbyte*)((byte*)self + 4), 128);
                if (0 != WideCharToMultiByte(nConvertCodePage, 0u, psz, num, *(int*)self, num2, 0, 0))
                {
                    return;
                }
            }
            ixq();
        }
    }

    internal unsafe static void jaw(sbyte** ppBuff, int nLength, sbyte* pszFixedBuffer, int nFixedBufferLength)
    {
        if (ppBuff == null)
        {
            iqf(-2147024809);
        }
        if (nLength < 0)
        {
            iqf(-2147024809);
        }
        if (pszFixedBuffer == null)
        {
            iqf(-2147024809);
        }
        uint num = (uint)(*(int*)ppBuff);
        if ((long)((CTSString*)num) != (long)((CTSString*)pszFixedBuffer))
        {
            if (nLength > nFixedBufferLength)
            {
                sbyte* ptr = (sbyte*)_recalloc(num, (uint)nLength, 1u);
                if (ptr == null)
                {
                    iqf(-2147024882);
                }
                *(int*)ppBuff = (int)ptr;
            }
            else
            {
                free((void*)num);
                *(int*)ppBuff = (int)pszFixedBuffer;
            }
        }
        else if (nLength > nFixedBufferLength)
        {
            *(int*)ppBuff = (int)calloc((uint)nLength, 1u);
        }
        else
        {
            *(int*)ppBuff = (int)pszFixedBuffer;
        }
        if (*(int*)ppBuff == 0)
        {
            iqf(-2147024882);
        }
    }

    internal unsafe static int jay(sbyte* _First1, sbyte* _First2, uint _Count)
    {
        sbyte* ptr = _First2;
        int result = 0;
        if (_Count != 0u)
        {
            byte b2 = (byte)(*_First1);
            byte b = (byte)(*_First2);
            if ((uint)b2 < (uint)b)
            {
                return -1;
            }
            int num = (int)((long)_First1 - (long)_First2);
            while ((uint)b2 == (uint)b)
            {
                if (_Count == 1u)
                {
                    return result;
                }
                _Count = _Count - 1u;
                ptr = ptr + 1;
                b2 = *(byte*)(num + ptr);
                b = (byte)(*ptr);
            }
            return (uint)b2 > (uint)b ? 1 : -1;
        }
        return result;
    }

    internal unsafe static void jbn(elsystem.windows.forms.WebBrowserDocumentCompletedEventArgs* self)
    {
        lmz((elsystem.EventArgs*)self);
    }

    internal unsafe static void iui(CTlsString* self, int text)
    {
        llz(*(System.Int32*)self);
        *(System.Int32*)self = 0;
        if (text != 0)
        {
            uint size = (uint)lstrlenA((sbyte*)text) + 1;
            *(System.Int32*)self = (int)lma(size);
            strcpy_s((sbyte*)*(System.Int32*)self, size, (sbyte*)text);
        }
    }

    internal unsafe static sbyte* jbo(elsystem.windows.forms.WebBrowserDocumentCompletedEventArgs* self)
    {
        CTlsString* ptr = lbe();
        iui(ptr, *(System.Int32*)((byte*)self + 28));
        return *(sbyte**)ptr;
    }

    internal unsafe static void jbp(elsystem.windows.forms.WebBrowserDocumentCompletedEventArgs* self)
    {
        lmx((elsystem.Object*)self);
        *(System.Int32*)((byte*)self + 28) = 0;
    }

    internal unsafe static void jbq(elsystem.windows.forms.WebBrowserDocumentCompletedEventArgs* self, sbyte* value)
    {
        llz(*(System.Int32*)((byte*)self + 28));
        sbyte* value2 = value;
        if (*value != 0)
        {
            do
            {
                value2 = value2 + 1;
            }
            while (*value2 != 0);
        }
        uint num = (uint)((long)value2 - (long)((ulong)value) + 1L);
        sbyte* ptr = (sbyte*)lma(num);
        *(System.Int32*)((byte*)self + 28) = (int)((void*)ptr);
        strcpy_s(ptr, num, value);
    }

    internal unsafe static void jbr(elsystem.windows.forms.WebBrowserDocumentCompletedEventArgs* self)
    {
        llz(*(System.Int32*)((byte*)self + 28));
        *(System.Int32*)((byte*)self + 28) = 0;
        lmy((elsystem.Object*)self);
    }

    internal unsafe static void jbt(elsystem.windows.forms.WebBrowserNavigatedEventArgs* self)
    {
        lmz((elsystem.EventArgs*)self);
    }

    internal static unsafe sbyte* jbu(elsystem.windows.forms.WebBrowserNavigatedEventArgs* self)
    {
        CTlsString* ptr = lbe();
        iui(ptr, *(System.Int32*)((byte*)self + 28));
        return *(sbyte**)ptr;
    }

    internal unsafe static void jbv(elsystem.windows.forms.WebBrowserNavigatedEventArgs* self)
    {
        lmx((elsystem.Object*)self);
        *(System.Int32*)((byte*)self + 28) = 0;
    }

    internal unsafe static void jbw(elsystem.windows.forms.WebBrowserNavigatedEventArgs* self, sbyte* value)
    {
        llz(*(System.Int32*)((byte*)self + 28));
        sbyte* value2 = value;
        if (*value != 0)
        {
            do
            {
                value2 = value2 + 1;
            }
            while (*value2 != 0);
        }
        uint num = (uint)((long)value2 - (long)((ulong)value) + 1L);
        sbyte* ptr = (sbyte*)lma(num);
        *(System.Int32*)((byte*)self + 28) = (int)((void*)ptr);
        strcpy_s(ptr, num, value);
    }

    internal unsafe static void jbx(elsystem.windows.forms.WebBrowserNavigatedEventArgs* self)
    {
        llz(*(System.Int32*)((byte*)self + 28));
        *(System.Int32*)((byte*)self + 28) = 0;
        lmy((elsystem.Object*)self);
    }

    internal unsafe static void jbz(elsystem.windows.forms.WebBrowserNavigatingEventArgs* self)
    {
        lmz((elsystem.EventArgs*)self);
    }

    internal static unsafe sbyte* jca(elsystem.windows.forms.WebBrowserNavigatingEventArgs* self)
    {
        CTlsString* ptr = lbe();
        iui(ptr, *(System.Int32*)((byte*)self + 28));
        return *(sbyte**)ptr;
    }

    internal unsafe static void jcb(elsystem.windows.forms.WebBrowserNavigatingEventArgs* self)
    {
        lmx((elsystem.Object*)self);
        *(System.Int32*)((byte*)self + 28) = 0;
        *(sbyte*)((byte*)self + 32) = 0;
    }

    internal unsafe static void jcc(elsystem.windows.forms.WebBrowserNavigatingEventArgs* self, sbyte* value)
    {
        llz(*(System.Int32*)((byte*)self + 28));
        sbyte* value2 = value;
        if (*value != 0)
        {
            do
            {
                value2 = value2 + 1;
            }
            while (*value2 != 0);
        }
        uint num = (uint)((long)value2 - (long)((ulong)value) + 1L);
        sbyte* ptr = (sbyte*)lma(num);
        *(System.Int32*)((byte*)self + 28) = (int)((void*)ptr);
        strcpy_s(ptr, num, value);
    }

    internal unsafe static void jcd(elsystem.windows.forms.WebBrowserNavigatingEventArgs* self)
    {
        llz(*(System.Int32*)((byte*)self + 28));
        *(System.Int32*)((byte*)self + 28) = 0;
        lmy((elsystem.Object*)self);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool jce(elsystem.windows.forms.WebBrowserNavigatingEventArgs* self)
    {
        return *(byte*)((byte*)self + 32) != 0;
    }

    internal unsafe static void jcf(elsystem.windows.forms.WebBrowserNavigatingEventArgs* self, [MarshalAs(UnmanagedType.U1)] bool value)
    {
        *(System.Boolean*)((byte*)self + 32) = value;
    }

    internal unsafe static void jch(elsystem.windows.forms.WebBrowserProgressChangedEventArgs* self)
    {
        lmz((elsystem.EventArgs*)self);
    }

    internal unsafe static void jci(elsystem.windows.forms.WebBrowserProgressChangedEventArgs* self)
    {
        lmx((elsystem.Object*)self);
        *(System.Int64*)((byte*)self + 40) = 0L;
        *(System.Int64*)((byte*)self + 32) = 0L;
    }

    internal unsafe static void jcj(elsystem.windows.forms.WebBrowserProgressChangedEventArgs* self)
    {
        lmy((elsystem.Object*)self);
    }

    internal unsafe static long jck(elsystem.windows.forms.WebBrowserProgressChangedEventArgs* self)
    {
        return *(System.Int64*)((byte*)self + 32);
    }

    internal unsafe static long jcl(elsystem.windows.forms.WebBrowserProgressChangedEventArgs* self)
    {
        return *(System.Int64*)((byte*)self + 40);
    }

    internal unsafe static void jcn(elsystem.windows.forms.OnCanGoBackChangedEventHandler* self)
    {
        lnc((elsystem.ELEvent*)self);
    }

    internal unsafe static void jcp(elsystem.windows.forms.OnCanGoForwardChangedEventHandler* self)
    {
        lnc((elsystem.ELEvent*)self);
    }

    internal unsafe static void jcr(elsystem.windows.forms.OnDocumentCompletedEventHandler* self)
    {
        lnc((elsystem.ELEvent*)self);
    }

    internal unsafe static void jct(elsystem.windows.forms.OnDocumentTitleChangedEventHandler* self)
    {
        lnc((elsystem.ELEvent*)self);
    }

    internal unsafe static void jcv(elsystem.windows.forms.OnNavigatedEventHandler* self)
    {
        lnc((elsystem.ELEvent*)self);
    }

    internal unsafe static void jcx(elsystem.windows.forms.OnNavigatingEventHandler* self)
    {
        lnc((elsystem.ELEvent*)self);
    }

    internal unsafe static void jcz(elsystem.windows.forms.OnProgressChangedEventHandler* self)
    {
        lnc((elsystem.ELEvent*)self);
    }

    internal unsafe static void jdb(elsystem.windows.forms.OnStatusTextChangedEventHandler* self)
    {
        lnc((elsystem.ELEvent*)self);
    }

    internal unsafe static int jcm(elsystem.windows.forms.OnCanGoBackChangedEventHandler** ppRetVal)
    {
        return ELRuntime.CreateEvent(ppRetVal, (delegate*<elsystem.windows.forms.OnCanGoBackChangedEventHandler*, void>)&jcn);
    }

    internal unsafe static int jco(elsystem.windows.forms.OnCanGoForwardChangedEventHandler** ppRetVal)
    {
        return ELRuntime.CreateEvent(ppRetVal, (delegate*<elsystem.windows.forms.OnCanGoForwardChangedEventHandler*, void>)&jcp);
    }

    internal unsafe static int jcq(elsystem.windows.forms.OnDocumentCompletedEventHandler** ppRetVal)
    {
        return ELRuntime.CreateEvent(ppRetVal, (delegate*<elsystem.windows.forms.OnDocumentCompletedEventHandler*, void>)&jcr);
    }

    internal unsafe static int jcs(elsystem.windows.forms.OnDocumentTitleChangedEventHandler** ppRetVal)
    {
        return ELRuntime.CreateEvent(ppRetVal, (delegate*<elsystem.windows.forms.OnDocumentTitleChangedEventHandler*, void>)&jct);
    }

    internal unsafe static int jcu(elsystem.windows.forms.OnNavigatedEventHandler** ppRetVal)
    {
        return ELRuntime.CreateEvent(ppRetVal, (delegate*<elsystem.windows.forms.OnNavigatedEventHandler*, void>)&jcv);
    }

    internal unsafe static int jcw(elsystem.windows.forms.OnNavigatingEventHandler** ppRetVal)
    {
        return ELRuntime.CreateEvent(ppRetVal, (delegate*<elsystem.windows.forms.OnNavigatingEventHandler*, void>)&jcx);
    }

    internal unsafe static int jcy(elsystem.windows.forms.OnProgressChangedEventHandler** ppRetVal)
    {
        return ELRuntime.CreateEvent(ppRetVal, (delegate*<elsystem.windows.forms.OnProgressChangedEventHandler*, void>)&jcz);
    }

    internal unsafe static int jda(elsystem.windows.forms.OnStatusTextChangedEventHandler** ppRetVal)
    {
        return ELRuntime.CreateEvent(ppRetVal, (delegate*<elsystem.windows.forms.OnStatusTextChangedEventHandler*, void>)&jdb);
    }
}
