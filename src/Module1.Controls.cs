internal partial class Module1
{
    internal static unsafe int ColumnsDescriptorGetItemNames(elsystem.windows.forms.DataGridViewColumnCollectionTypeDescriptor* self, elsystem.collections.Vector* vCompNames, elsystem.collections.Vector* vLocalVars, elsystem.collections.Vector** ppRetVal)
    {
        return lqw((elsystem.elcomponentmodel.CollectionTypeDescriptor*)self, vCompNames, vLocalVars, ppRetVal);
    }

    internal static unsafe void ColumnsDescriptorInit(elsystem.windows.forms.DataGridViewColumnCollectionTypeDescriptor* self)
    {
        lra((elsystem.elcomponentmodel.CollectionTypeDescriptor*)self);
    }

    internal static unsafe int ColumnsDescriptorGetValue(elsystem.windows.forms.DataGridViewColumnCollectionTypeDescriptor* self, elsystem.Object** ppRetVal)
    {
        return lrb((elsystem.elcomponentmodel.BaseTypeDescriptor*)self, ppRetVal);
    }

    internal static unsafe void ColumnsDescriptorSetValue(elsystem.windows.forms.DataGridViewColumnCollectionTypeDescriptor* self, elsystem.Object* value)
    {
    }

    internal static unsafe void GroupBoxCreate(elsystem.windows.forms.GroupBox* self)
    {
        ContainerControl_Construct((elsystem.windows.forms.ContainerControl*)self);
    }

    internal static unsafe void GroupBoxInit(elsystem.windows.forms.GroupBox* self)
    {
        ContainerControl_FinalConstruct((elsystem.windows.forms.ContainerControl*)self);
    }

    internal static unsafe void GroupBoxRelease(elsystem.windows.forms.GroupBox* self)
    {
        ContainerControl_FinalRelease((elsystem.windows.forms.ContainerControl*)self);
    }

    internal static unsafe void LabelInit(elsystem.windows.forms.Label* self)
    {
        jvk((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void LabelRelease(elsystem.windows.forms.Label* self)
    {
        Control_FinalRelease((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void LinkLabelInit(elsystem.windows.forms.LinkLabel* self)
    {
        LabelInit((elsystem.windows.forms.Label*)self);
    }

    internal static unsafe void LinkLabelRelease(elsystem.windows.forms.LinkLabel* self)
    {
        lmj((elsystem.Object**)((nint)self + 92), null);
        LabelRelease((elsystem.windows.forms.Label*)self);
    }

    internal static unsafe void LinkLabelOnNotify(elsystem.windows.forms.LinkLabel* self, int lParam)
    {
        if (lParam == 1)
        {
            uint handler = (uint)(*(int*)((nint)self + 92));
            if (0u != handler)
            {
                lst(handler, (elsystem.Object*)self, 0);
            }
        }
    }

    internal static unsafe void LinkLabelRaiseLinkClicked(elsystem.windows.forms.LinkLabel* self)
    {
        uint handler = (uint)(*(int*)((nint)self + 92));
        if (0u != handler)
        {
            lst(handler, (elsystem.Object*)self, 0);
        }
    }

    internal static unsafe int LinkLabelGetLinkClicked(elsystem.windows.forms.LinkLabel* self, elsystem.windows.forms.OnLinkClickedEventHandler** ppRetVal)
    {
        elsystem.windows.forms.LinkLabel* handlerField = (elsystem.windows.forms.LinkLabel*)((nint)self + 92);
        if (*(int*)handlerField == 0)
        {
            int result = lsu((elsystem.windows.forms.OnLinkClickedEventHandler**)handlerField);
            if (result != 1)
            {
                return result;
            }
        }

        if (!(0 == (nint)ppRetVal))
        {
            lmj((elsystem.Object**)ppRetVal, (elsystem.Object*)*(int*)handlerField);
        }

        return 1;
    }

    internal static unsafe void ColumnHeaderCreate(elsystem.windows.forms.ColumnHeader* self)
    {
        lsx((elsystem.Object*)self);
    }

    internal static unsafe void ColumnHeaderInit(elsystem.windows.forms.ColumnHeader* self)
    {
        lmx((elsystem.Object*)self);
    }

    internal static unsafe void ColumnHeaderRelease(elsystem.windows.forms.ColumnHeader* self)
    {
        llz(*(int*)((nint)self + 28));
        lmy((elsystem.Object*)self);
    }

    internal static unsafe sbyte* ColumnHeaderGetText(elsystem.windows.forms.ColumnHeader* self)
    {
        return (sbyte*)*(int*)((nint)self + 28);
    }

    internal static unsafe elsystem.windows.forms.HorizontalAlignment.values ColumnHeaderGetTextAlign(elsystem.windows.forms.ColumnHeader* self)
    {
        return (elsystem.windows.forms.HorizontalAlignment.values)(*(int*)((nint)self + 32));
    }

    internal static unsafe int ColumnHeaderGetWidth(elsystem.windows.forms.ColumnHeader* self)
    {
        return *(int*)((nint)self + 36);
    }

    internal static unsafe void ColumnHeaderSetText(elsystem.windows.forms.ColumnHeader* self, sbyte* sText)
    {
        llz(*(int*)((nint)self + 28));
        sbyte* end = sText;
        if (*sText != 0)
        {
            do
            {
                end = (sbyte*)((nint)end + 1);
            }
            while (*end != 0);
        }

        void* buffer;
        int size = (int)((nint)end - (nint)sText + 1);
        buffer = lma((uint)size);
        *(int*)((nint)self + 28) = (int)buffer;
        strcpy_s((sbyte*)buffer, (uint)size, sText);
    }

    internal static unsafe void ColumnHeaderSetTextAlign(elsystem.windows.forms.ColumnHeader* self, elsystem.windows.forms.HorizontalAlignment.values eTextAlign)
    {
        *(int*)((nint)self + 32) = (int)eTextAlign;
    }

    internal static unsafe void ColumnHeaderSetWidth(elsystem.windows.forms.ColumnHeader* self, int nWidth)
    {
        *(int*)((nint)self + 36) = nWidth;
    }

    internal static unsafe void ListViewItemCreate(elsystem.windows.forms.ListViewItem* self)
    {
        lnd((elsystem.DotNetObject*)self);
    }

    internal static unsafe void ListViewItemInit(elsystem.windows.forms.ListViewItem* self)
    {
        lne((elsystem.DotNetObject*)self);
    }

    internal static unsafe void ListViewItemRelease(elsystem.windows.forms.ListViewItem* self)
    {
        lnf((elsystem.DotNetObject*)self);
    }

    internal static unsafe void ListViewCreate(elsystem.windows.forms.ListView* self)
    {
        Control_Construct((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void ListViewInit(elsystem.windows.forms.ListView* self)
    {
        jvk((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void ListViewRelease(elsystem.windows.forms.ListView* self)
    {
        Control_FinalRelease((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe System.Windows.Forms.ColumnHeader CreateColumnHeader(sbyte* colText, int ncolWidth, int nAlignment)
    {
        System.Windows.Forms.ColumnHeader header = new System.Windows.Forms.ColumnHeader();
        header.Text = new string(colText);
        header.Width = ncolWidth;
        header.TextAlign = (System.Windows.Forms.HorizontalAlignment)nAlignment;
        return header;
    }

    internal static unsafe void* ListViewAddRow(elsystem.windows.forms.ListView* self, void* Source, js* ItemList)
    {
        __POSITION* node = (__POSITION*)*(int*)((nint)ItemList + 4);
        System.Collections.Generic.List<string> values;
        string text;
        AsyncListView listView = (AsyncListView)GlobalHandle.get(Source);
        values = new System.Collections.Generic.List<string>();
        if (!(0 == (nint)node))
        {
            do
            {
                __POSITION* current = node;
                node = (__POSITION*)*(int*)node;
                text = new string(lmp((ATL.dz*)((nint)current + 8)));
                values.Add(text);
            }
            while (0 != (nint)node);
        }

        return GlobalHandle.set(listView.AddRow(values));
    }

    internal static unsafe int ListViewGetSelectedIndexChanged(elsystem.windows.forms.ListView* self, elsystem.windows.forms.OnSelectedIndexChangedEventHandler** ppRetVal)
    {
        elsystem.windows.forms.ListView* handlerField = (elsystem.windows.forms.ListView*)((nint)self + 92);
        if (*(int*)handlerField == 0)
        {
            int result = lrh((elsystem.windows.forms.OnSelectedIndexChangedEventHandler**)handlerField);
            if (result != 1)
            {
                return result;
            }
        }

        if (!(0 == (nint)ppRetVal))
        {
            lmj((elsystem.Object**)ppRetVal, (elsystem.Object*)*(int*)handlerField);
        }

        return 1;
    }

    internal static unsafe void ListViewOnNotify(elsystem.windows.forms.ListView* self, int lParam)
    {
        if (lParam == 2)
        {
            uint handler = (uint)(*(int*)((nint)self + 92));
            if (0u != handler)
            {
                lrg(handler, (elsystem.Object*)self, 0);
            }
        }
    }

    internal static unsafe void ListViewRaiseSelectedIndexChanged(elsystem.windows.forms.ListView* self)
    {
        uint handler = (uint)(*(int*)((nint)self + 92));
        if (0u != handler)
        {
            lrg(handler, (elsystem.Object*)self, 0);
        }
    }

    internal static unsafe void* ListViewInsertRow(elsystem.windows.forms.ListView* self, void* Source, jt* ItemList, int index)
    {
        __POSITION* node = (__POSITION*)*(int*)((nint)ItemList + 4);
        System.Collections.Generic.List<string> values;
        string text;
        AsyncListView listView = (AsyncListView)GlobalHandle.get(Source);
        values = new System.Collections.Generic.List<string>();
        if (!(0 == (nint)node))
        {
            do
            {
                __POSITION* current = node;
                node = (__POSITION*)*(int*)node;
                text = new string(lms((ATL.bb*)((nint)current + 8)));
                values.Add(text);
            }
            while (0 != (nint)node);
        }

        return GlobalHandle.set(listView.InsertRow(index, values));
    }

    internal static unsafe void AnsiStringListRemoveAll(js* list)
    {
        js.CNode* node = (js.CNode*)*(int*)((nint)list + 4);
        if (node != null)
        {
            do
            {
                lmr((ATL.ea*)((nint)node + 8));
                node = (js.CNode*)*(int*)node;
            }
            while (node != null);
        }

        *(int*)((nint)list + 12) = 0;
        *(int*)((nint)list + 16) = 0;
        *(int*)((nint)list + 8) = 0;
        *(int*)((nint)list + 4) = 0;
        lsk(*(int*)((nint)list + 20));
        *(int*)((nint)list + 20) = 0;
    }

    internal static unsafe void StringListRemoveAll(jt* list)
    {
        jt.CNode* node = (jt.CNode*)*(int*)((nint)list + 4);
        if (node != null)
        {
            do
            {
                CTSString* text = (CTSString*)((nint)node + 8);
                lla((ATL.ba*)text);
                node = (jt.CNode*)*(int*)node;
            }
            while (node != null);
        }

        *(int*)((nint)list + 12) = 0;
        *(int*)((nint)list + 16) = 0;
        *(int*)((nint)list + 8) = 0;
        *(int*)((nint)list + 4) = 0;
        lsk(*(int*)((nint)list + 20));
        *(int*)((nint)list + 20) = 0;
    }

    internal static unsafe void ContextMenuInit(elsystem.windows.forms.ContextMenu* self)
    {
        *(int*)((nint)self + 32) = 0;
        lne((elsystem.DotNetObject*)self);
    }

    internal static unsafe void ContextMenuCreate(elsystem.windows.forms.ContextMenu* self)
    {
        lnd((elsystem.DotNetObject*)self);
    }

    internal static unsafe void ContextMenuRelease(elsystem.windows.forms.ContextMenu* self)
    {
        lmj((elsystem.Object**)((nint)self + 32), null);
        lmj((elsystem.Object**)((nint)self + 36), null);
        lnf((elsystem.DotNetObject*)self);
    }

    internal static unsafe void ContextMenuFormCreate(elsystem.windows.forms.ContextMenuForm* self)
    {
        Form_Construct((elsystem.windows.forms.Form*)self);
    }

    internal static unsafe void ContextMenuFormInit(elsystem.windows.forms.ContextMenuForm* self)
    {
        kbn((elsystem.windows.forms.Form*)self);
    }

    internal static unsafe void ContextMenuFormRelease(elsystem.windows.forms.ContextMenuForm* self)
    {
        Form_FinalRelease((elsystem.windows.forms.Form*)self);
    }

    internal static unsafe void ContextMenuFormDispose(elsystem.windows.forms.ContextMenuForm* self)
    {
        kbq((elsystem.windows.forms.Form*)self);
    }

    internal static unsafe void MenuItemCreate(elsystem.windows.forms.MenuItem* self)
    {
        Control_Construct((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void MenuItemInit(elsystem.windows.forms.MenuItem* self)
    {
        jvk((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void MenuItemRelease(elsystem.windows.forms.MenuItem* self)
    {
        lmj((elsystem.Object**)((nint)self + 92), null);
        lmj((elsystem.Object**)((nint)self + 96), null);
        Control_FinalRelease((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void MenuItemRaiseClick(elsystem.windows.forms.MenuItem* self)
    {
        uint handler = (uint)(*(int*)((nint)self + 92));
        if (0u != handler)
        {
            lpa(handler, (elsystem.Object*)self, 0);
        }
    }

    internal static unsafe void MenuItemOnNotify(elsystem.windows.forms.MenuItem* self, int lParam)
    {
        if (lParam == 1)
        {
            uint handler = (uint)(*(int*)((nint)self + 92));
            if (0u != handler)
            {
                lpa(handler, (elsystem.Object*)self, 0);
            }
        }
    }

    internal static unsafe void MenuItemSetTag(elsystem.windows.forms.MenuItem* self, elsystem.Object* value)
    {
        lmj((elsystem.Object**)((nint)self + 96), value);
    }

    internal static unsafe int MenuItemGetTag(elsystem.windows.forms.MenuItem* self, elsystem.Object** ppRetVal)
    {
        lmj(ppRetVal, *(int*)((nint)self + 96));
        return 1;
    }

    internal static unsafe int MenuItemGetClick(elsystem.windows.forms.MenuItem* self, elsystem.windows.forms.OnClickEventHandler** ppRetVal)
    {
        elsystem.windows.forms.MenuItem* handlerField = (elsystem.windows.forms.MenuItem*)((nint)self + 92);
        if (*(int*)handlerField == 0)
        {
            int result = lpb((elsystem.windows.forms.OnClickEventHandler**)handlerField);
            if (result != 1)
            {
                return result;
            }
        }

        if (!(0 == (nint)ppRetVal))
        {
            lmj((elsystem.Object**)ppRetVal, (elsystem.Object*)*(int*)handlerField);
        }

        return 1;
    }

    internal static unsafe void MenuItemCollectionCreate(elsystem.windows.forms.MenuItemCollection* self)
    {
        lnd((elsystem.DotNetObject*)self);
    }

    internal static unsafe void MenuItemCollectionRelease(elsystem.windows.forms.MenuItemCollection* self)
    {
        std.ih* items;
        uint storage = (uint)(*(int*)((nint)self + 36));
        if (storage != 0u)
        {
            items = (std.ih*)storage;
            if (*(int*)items != 0)
            {
                llw((std._Container_base0*)items);
                delete(*(int*)items);
            }

            *(int*)items = 0;
            *(int*)((nint)items + 4) = 0;
            *(int*)((nint)items + 8) = 0;
            delete((void*)items);
            *(int*)((nint)self + 36) = 0;
        }

        lnf((elsystem.DotNetObject*)self);
    }

    internal static unsafe void NumericUpDownCreate(elsystem.windows.forms.NumericUpDown* self)
    {
        Control_Construct((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void NumericUpDownInit(elsystem.windows.forms.NumericUpDown* self)
    {
        jvk((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void NumericUpDownRelease(elsystem.windows.forms.NumericUpDown* self)
    {
        lmj((elsystem.Object**)((nint)self + 92), null);
        Control_FinalRelease((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void NumericUpDownOnNotify(elsystem.windows.forms.NumericUpDown* self, int lParam)
    {
        if (lParam == 3)
        {
            uint handler = (uint)(*(int*)((nint)self + 92));
            if (0u != handler)
            {
                lrt(handler, (elsystem.Object*)self, 0);
            }
        }
    }

    internal static unsafe void NumericUpDownRaiseValueChanged(elsystem.windows.forms.NumericUpDown* self)
    {
        uint handler = (uint)(*(int*)((nint)self + 92));
        if (0u != handler)
        {
            lrt(handler, (elsystem.Object*)self, 0);
        }
    }

    internal static unsafe int NumericUpDownGetValueChanged(elsystem.windows.forms.NumericUpDown* self, elsystem.windows.forms.OnValueChangedEventHandler** ppRetVal)
    {
        elsystem.windows.forms.NumericUpDown* handlerField = (elsystem.windows.forms.NumericUpDown*)((nint)self + 92);
        if (*(int*)handlerField == 0)
        {
            int result = lrx((elsystem.windows.forms.OnValueChangedEventHandler**)handlerField);
            if (result != 1)
            {
                return result;
            }
        }

        if (!(0 == (nint)ppRetVal))
        {
            lmj((elsystem.Object**)ppRetVal, (elsystem.Object*)*(int*)handlerField);
        }

        return 1;
    }

    internal static unsafe void PanelCreate(elsystem.windows.forms.Panel* self)
    {
        ContainerControl_Construct((elsystem.windows.forms.ContainerControl*)self);
    }

    internal static unsafe void PanelInit(elsystem.windows.forms.Panel* self)
    {
        ContainerControl_FinalConstruct((elsystem.windows.forms.ContainerControl*)self);
    }

    internal static unsafe void PanelRelease(elsystem.windows.forms.Panel* self)
    {
        ContainerControl_FinalRelease((elsystem.windows.forms.ContainerControl*)self);
    }

    internal static unsafe void PointInit(elsystem.drawing.Point* self)
    {
        lne((elsystem.DotNetObject*)self);
    }

    internal static unsafe void PointCreate(elsystem.drawing.Point* self)
    {
        lnd((elsystem.DotNetObject*)self);
    }

    internal static unsafe void PointRelease(elsystem.drawing.Point* self)
    {
        lnf((elsystem.DotNetObject*)self);
    }

    internal static unsafe int ksy(elsystem.drawing.Point** ppRetVal)
    {
        return ELRuntime.Create((elsystem.Object**)ppRetVal, 40u, (delegate*<elsystem.drawing.Point*, void>)&PointInit, (delegate*<elsystem.drawing.Point*, void>)&PointCreate, (delegate*<elsystem.drawing.Point*, void>)&PointRelease);
    }

    internal static unsafe void kte(elsystem.drawing.Point* self, int x)
    {
        *(int*)((nint)self + 32) = x;
    }

    internal static unsafe void ktf(elsystem.drawing.Point* self, int y)
    {
        *(int*)((nint)self + 36) = y;
    }

    internal static unsafe void ProgressBarCreate(elsystem.windows.forms.ProgressBar* self)
    {
        Control_Construct((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void ProgressBarInit(elsystem.windows.forms.ProgressBar* self)
    {
        jvk((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void ProgressBarRelease(elsystem.windows.forms.ProgressBar* self)
    {
        Control_FinalRelease((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void RadioButtonCreate(elsystem.windows.forms.RadioButton* self)
    {
        Control_Construct((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void RadioButtonInit(elsystem.windows.forms.RadioButton* self)
    {
        jvk((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void RadioButtonRelease(elsystem.windows.forms.RadioButton* self)
    {
        lmj((elsystem.Object**)((nint)self + 92), null);
        Control_FinalRelease((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void RadioButtonOnNotify(elsystem.windows.forms.RadioButton* self, int lParam)
    {
        if (lParam == 1)
        {
            uint handler = (uint)(*(int*)((nint)self + 92));
            if (0u != handler)
            {
                lpa(handler, (elsystem.Object*)self, 0);
            }
        }
    }

    internal static unsafe void RadioButtonRaiseClick(elsystem.windows.forms.RadioButton* self)
    {
        uint handler = (uint)(*(int*)((nint)self + 92));
        if (0u != handler)
        {
            lpa(handler, (elsystem.Object*)self, 0);
        }
    }

    internal static unsafe int RadioButtonGetClick(elsystem.windows.forms.RadioButton* self, elsystem.windows.forms.OnClickEventHandler** ppRetVal)
    {
        elsystem.windows.forms.RadioButton* handlerField = (elsystem.windows.forms.RadioButton*)((nint)self + 92);
        if (*(int*)handlerField == 0)
        {
            int result = lpb((elsystem.windows.forms.OnClickEventHandler**)handlerField);
            if (result != 1)
            {
                return result;
            }
        }

        if (!(0 == (nint)ppRetVal))
        {
            lmj((elsystem.Object**)ppRetVal, (elsystem.Object*)*(int*)handlerField);
        }

        return 1;
    }

    internal static unsafe void SliderCreate(elsystem.windows.forms.Slider* self)
    {
        Control_Construct((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void SliderInit(elsystem.windows.forms.Slider* self)
    {
        jvk((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void SliderRelease(elsystem.windows.forms.Slider* self)
    {
        lmj((elsystem.Object**)((nint)self + 92), null);
        Control_FinalRelease((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void SliderOnNotify(elsystem.windows.forms.Slider* self, int lParam)
    {
        if (lParam == 4) // Scroll: code 4, posted by lmf
        {
            uint handler = (uint)(*(int*)((nint)self + 92));
            if (0u != handler)
            {
                ELRuntime.Raise((void*)handler, self, null);
            }
        }
    }

    internal static unsafe int SliderGetScroll(elsystem.windows.forms.Slider* self, elsystem.windows.forms.OnScrollEventHandler** ppRetVal)
    {
        elsystem.windows.forms.Slider* handlerField = (elsystem.windows.forms.Slider*)((nint)self + 92);
        if (*(int*)handlerField == 0)
        {
            int result = kwl((elsystem.windows.forms.OnScrollEventHandler**)handlerField);
            if (result != 1)
            {
                return result;
            }
        }

        if (!(0 == (nint)ppRetVal))
        {
            lmj((elsystem.Object**)ppRetVal, (elsystem.Object*)*(int*)handlerField);
        }

        return 1;
    }

    internal static unsafe void ScrollEventHandlerInit(elsystem.windows.forms.OnScrollEventHandler* self)
    {
        lnc((elsystem.ELEvent*)self);
    }

    internal static unsafe int kwl(elsystem.windows.forms.OnScrollEventHandler** ppRetVal)
    {
        return ELRuntime.CreateEvent(ppRetVal, (delegate*<elsystem.windows.forms.OnScrollEventHandler*, void>)&ScrollEventHandlerInit);
    }

    internal static unsafe int NewTabControlEventArgs(elsystem.windows.forms.TabControlAction.values action, int tabPageIndex, elsystem.windows.forms.TabPage* tp, elsystem.windows.forms.TabControlEventArgs** ppRetVal)
    {
        kxa(ppRetVal);
        elsystem.windows.forms.TabControlEventArgs* args = *ppRetVal;
        *(int*)((nint)args + 28) = (int)action;
        *(elsystem.windows.forms.TabPage**)((nint)args + 32) = tp;
        *(int*)((nint)args + 36) = tabPageIndex;
        return 1;
    }

    internal static unsafe void TabControlEventArgsCreate(elsystem.windows.forms.TabControlEventArgs* self)
    {
        lmx((elsystem.Object*)self);
    }

    internal static unsafe void TabControlEventArgsInit(elsystem.windows.forms.TabControlEventArgs* self)
    {
        lmz((elsystem.EventArgs*)self);
    }

    internal static unsafe void TabControlEventArgsRelease(elsystem.windows.forms.TabControlEventArgs* self)
    {
        lmy((elsystem.Object*)self);
    }

    internal static unsafe int kxa(elsystem.windows.forms.TabControlEventArgs** ppRetVal)
    {
        return ELRuntime.Create((elsystem.Object**)ppRetVal, 40u, (delegate*<elsystem.windows.forms.TabControlEventArgs*, void>)&TabControlEventArgsCreate, (delegate*<elsystem.windows.forms.TabControlEventArgs*, void>)&TabControlEventArgsInit, (delegate*<elsystem.windows.forms.TabControlEventArgs*, void>)&TabControlEventArgsRelease);
    }

    internal static unsafe elsystem.windows.forms.TabControlAction.values TabControlEventArgsGetAction(elsystem.windows.forms.TabControlEventArgs* self)
    {
        return (elsystem.windows.forms.TabControlAction.values)(*(int*)((nint)self + 28));
    }

    internal static unsafe int TabControlEventArgsGetTabPage(elsystem.windows.forms.TabControlEventArgs* self, elsystem.windows.forms.TabPage** ppRetVal)
    {
        *(int*)ppRetVal = *(int*)((nint)self + 32);
        return 1;
    }

    internal static unsafe int TabControlEventArgsGetTabPageIndex(elsystem.windows.forms.TabControlEventArgs* self)
    {
        return *(int*)((nint)self + 36);
    }

    internal static unsafe void TabControlCreate(elsystem.windows.forms.TabControl* self)
    {
        ContainerControl_Construct((elsystem.windows.forms.ContainerControl*)self);
    }

    internal static unsafe void TabControlInit(elsystem.windows.forms.TabControl* self)
    {
        ContainerControl_FinalConstruct((elsystem.windows.forms.ContainerControl*)self);
    }

    internal static unsafe void TabControlRelease(elsystem.windows.forms.TabControl* self)
    {
        lmj((elsystem.Object**)((nint)self + 92), null);
        lmj((elsystem.Object**)((nint)self + 96), null);
        ContainerControl_FinalRelease((elsystem.windows.forms.ContainerControl*)self);
    }

    internal static unsafe void TabControlOnNotify(elsystem.windows.forms.TabControl* self, int lParam)
    {
        if (lParam != 14)
        {
            if (lParam == 15)
            {
                kxr(self);
            }
        }
        else
        {
            kxq(self);
        }
    }

    // Page changing (14): the deselected page's index comes in the message's wParam (lmh).
    internal static unsafe void kxq(elsystem.windows.forms.TabControl* self)
    {
        RaiseTabPageChanged(self, 92, 3, (int)AfxGetCurrentMessage()->wParam);
    }

    // Page changed (15): the managed tab control's selected index.
    internal static unsafe void kxr(elsystem.windows.forms.TabControl* self)
    {
        RaiseTabPageChanged(self, 96, 1, ((AsyncTabControl)GlobalHandle.get((void*)*(int*)((nint)self + 28))).GetSelectedIndex());
    }

    private static unsafe void RaiseTabPageChanged(elsystem.windows.forms.TabControl* self, int offset, int action, int index)
    {
        uint handler = (uint)(*(int*)((nint)self + offset));
        if (0u != handler)
        {
            elsystem.windows.forms.TabControlEventArgs* args = null;
            NewTabControlEventArgs((elsystem.windows.forms.TabControlAction.values)action, index, null, &args);
            ELRuntime.Raise((void*)handler, self, args);
            lmi((elsystem.Object*)args);
        }
    }

    internal static unsafe int TabControlGetPageChangingEvent(elsystem.windows.forms.TabControl* self, elsystem.windows.forms.OnTabPageChangedEventHandler** ppRetVal)
    {
        elsystem.windows.forms.TabControl* handlerField = (elsystem.windows.forms.TabControl*)((nint)self + 92);
        if (*(int*)handlerField == 0)
        {
            int result = ltf((elsystem.windows.forms.OnTabPageChangedEventHandler**)handlerField);
            if (result != 1)
            {
                return result;
            }
        }

        if (!(0 == (nint)ppRetVal))
        {
            lmj((elsystem.Object**)ppRetVal, (elsystem.Object*)*(int*)handlerField);
        }

        return 1;
    }

    internal static unsafe int TabControlGetPageChangedEvent(elsystem.windows.forms.TabControl* self, elsystem.windows.forms.OnTabPageChangedEventHandler** ppRetVal)
    {
        elsystem.windows.forms.TabControl* handlerField = (elsystem.windows.forms.TabControl*)((nint)self + 96);
        if (*(int*)handlerField == 0)
        {
            int result = ltf((elsystem.windows.forms.OnTabPageChangedEventHandler**)handlerField);
            if (result != 1)
            {
                return result;
            }
        }

        if (!(0 == (nint)ppRetVal))
        {
            lmj((elsystem.Object**)ppRetVal, (elsystem.Object*)*(int*)handlerField);
        }

        return 1;
    }

    internal static unsafe void TableLayoutPanelCreate(elsystem.windows.forms.TableLayoutPanel* self)
    {
        Control_Construct((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void TableLayoutPanelInit(elsystem.windows.forms.TableLayoutPanel* self)
    {
        jvk((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void TableLayoutPanelRelease(elsystem.windows.forms.TableLayoutPanel* self)
    {
        Control_FinalRelease((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void TabPageCreate(elsystem.windows.forms.TabPage* self)
    {
        ContainerControl_Construct((elsystem.windows.forms.ContainerControl*)self);
    }

    internal static unsafe void TabPageInit(elsystem.windows.forms.TabPage* self)
    {
        ContainerControl_FinalConstruct((elsystem.windows.forms.ContainerControl*)self);
    }

    internal static unsafe void TabPageRelease(elsystem.windows.forms.TabPage* self)
    {
        ContainerControl_FinalRelease((elsystem.windows.forms.ContainerControl*)self);
    }

    internal static unsafe void TextBoxCreate(elsystem.windows.forms.TextBox* self)
    {
        Control_Construct((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void TextBoxInit(elsystem.windows.forms.TextBox* self)
    {
        jvk((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void TextBoxRelease(elsystem.windows.forms.TextBox* self)
    {
        Control_FinalRelease((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void* RefCountGetDeleter(std.tr1._Ref_count_base* refCount, type_info* type)
    {
        return null;
    }

    internal static unsafe void RegisterExitCleanup()
    {
        _atexit_m((delegate*<void>)(&lbb));
    }

    internal static unsafe void SharedPtrRelease(std.tr1.jz* ptr)
    {
        lbj((std.tr1.kb*)ptr);
    }

    internal static unsafe void AllocatorDeallocate(std.ka* allocator, std.tr1.jz* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.tr1.jz* VectorUninitializedMove(std.jy* vector, std.tr1.jz* _First, std.tr1.jz* _Last, std.tr1.jz* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag tag, emptyTag = default(std._Nonscalar_ptr_iterator_tag);
        tag = emptyTag;
        return lbx(_First, _Last, _Ptr, (std.ka*)((nint)vector + 12), 0, tag);
    }

    internal static unsafe void* TlsStringDeletingDestructor(CTlsString* text, uint flags)
    {
        uint buffer = (uint)(*(int*)text);
        if (buffer != 0u)
        {
            llz(buffer);
        }

        if ((flags & 1u) != 0u)
        {
            delete((void*)text);
        }

        return (void*)text;
    }
}
