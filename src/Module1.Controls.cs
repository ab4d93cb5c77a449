internal partial class Module1
{
    /// <summary>
    /// Completion names come entirely from the collection descriptor routine. The pointer is
    /// reinterpreted as a CollectionTypeDescriptor, so this type must keep that layout at its
    /// start. The int result is passed back unchanged.
    /// </summary>
    internal static unsafe int DataGridViewColumnCollectionTypeDescriptor_GetCompletionNames(elsystem.windows.forms.DataGridViewColumnCollectionTypeDescriptor* self, elsystem.collections.Vector* vCompNames, elsystem.collections.Vector* vLocalVars, elsystem.collections.Vector** ppRetVal)
    {
        return CollectionTypeDescriptor_GetCompletionNames((elsystem.elcomponentmodel.CollectionTypeDescriptor*)self, vCompNames, vLocalVars, ppRetVal);
    }

    /// <summary>
    /// Uses the collection descriptor's release through the same cast, so instance release follows
    /// CollectionTypeDescriptor.
    /// </summary>
    internal static unsafe void DataGridViewColumnCollectionTypeDescriptor_ReleaseInstance(elsystem.windows.forms.DataGridViewColumnCollectionTypeDescriptor* self)
    {
        CollectionTypeDescriptor_ReleaseInstance((elsystem.elcomponentmodel.CollectionTypeDescriptor*)self);
    }

    /// <summary>
    /// Reads the instance through the base descriptor routine, one level further up than the
    /// completion and release calls above.
    /// </summary>
    internal static unsafe int DataGridViewColumnCollectionTypeDescriptor_GetInstance(elsystem.windows.forms.DataGridViewColumnCollectionTypeDescriptor* self, elsystem.Object** ppRetVal)
    {
        return BaseTypeDescriptor_GetInstance((elsystem.elcomponentmodel.BaseTypeDescriptor*)self, ppRetVal);
    }

    internal static unsafe void DataGridViewColumnCollectionTypeDescriptor_SetInstance(elsystem.windows.forms.DataGridViewColumnCollectionTypeDescriptor* self, elsystem.Object* value)
    {
    }

    /// <summary>
    /// GroupBox keeps no state of its own here. Construction, final construction and release all
    /// forward to ContainerControl.
    /// </summary>
    internal static unsafe void GroupBox_Construct(elsystem.windows.forms.GroupBox* self)
    {
        ContainerControl_Construct((elsystem.windows.forms.ContainerControl*)self);
    }

    internal static unsafe void GroupBox_FinalConstruct(elsystem.windows.forms.GroupBox* self)
    {
        ContainerControl_FinalConstruct((elsystem.windows.forms.ContainerControl*)self);
    }

    internal static unsafe void GroupBox_FinalRelease(elsystem.windows.forms.GroupBox* self)
    {
        ContainerControl_FinalRelease((elsystem.windows.forms.ContainerControl*)self);
    }

    /// <summary>
    /// Final construction and release go to Control, so LinkLabel below reaches Control through
    /// Label.
    /// </summary>
    internal static unsafe void Label_FinalConstruct(elsystem.windows.forms.Label* self)
    {
        Control_FinalConstruct((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void Label_FinalRelease(elsystem.windows.forms.Label* self)
    {
        Control_FinalRelease((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void LinkLabel_FinalConstruct(elsystem.windows.forms.LinkLabel* self)
    {
        Label_FinalConstruct((elsystem.windows.forms.Label*)self);
    }

    /// <summary>
    /// The slot at offset 92 holds the LinkClicked handler created by LinkLabel_GetLinkClicked. It
    /// is cleared through AssignReference before the Label release runs, so the handler reference
    /// is dropped while the rest of the object is still in place.
    /// </summary>
    internal static unsafe void LinkLabel_FinalRelease(elsystem.windows.forms.LinkLabel* self)
    {
        AssignReference((elsystem.Object**)((nint)self + 92), null);
        Label_FinalRelease((elsystem.windows.forms.Label*)self);
    }

    /// <summary>
    /// Only notification code 1 raises LinkClicked, and any other code is ignored. The handler slot
    /// is read, not created. If no caller ever requested the event through
    /// LinkLabel_GetLinkClicked, the slot is zero and nothing is raised.
    /// </summary>
    internal static unsafe void LinkLabel_OnNotify(elsystem.windows.forms.LinkLabel* self, int lParam)
    {
        if (lParam == 1)
        {
            uint handler = (uint)(*(int*)((nint)self + 92));
            if (0u != handler)
            {
                OnLinkClickedEventHandler_Raise(handler, (elsystem.Object*)self, 0);
            }
        }
    }

    /// <summary>
    /// Same raise as the code-1 branch of LinkLabel_OnNotify, without the code check. The sender is
    /// the label itself and the last argument is 0.
    /// </summary>
    internal static unsafe void LinkLabel_RaiseLinkClicked(elsystem.windows.forms.LinkLabel* self)
    {
        uint handler = (uint)(*(int*)((nint)self + 92));
        if (0u != handler)
        {
            OnLinkClickedEventHandler_Raise(handler, (elsystem.Object*)self, 0);
        }
    }

    /// <summary>
    /// Creates the handler lazily. The first call fills offset 92 through
    /// OnLinkClickedEventHandler_CreateInstance, and later calls reuse it. If the create call
    /// returns anything other than 1, that result goes back to the caller and nothing is written to
    /// ppRetVal. ppRetVal may be null, in which case the call only makes sure the handler exists.
    /// On return 1 the caller gets a reference assigned through AssignReference.
    /// </summary>
    internal static unsafe int LinkLabel_GetLinkClicked(elsystem.windows.forms.LinkLabel* self, elsystem.windows.forms.OnLinkClickedEventHandler** ppRetVal)
    {
        elsystem.windows.forms.OnLinkClickedEventHandler** handlerField = (elsystem.windows.forms.OnLinkClickedEventHandler**)((nint)self + 92);
        if (*(int*)handlerField == 0)
        {
            int result = OnLinkClickedEventHandler_CreateInstance(handlerField);
            if (result != 1)
            {
                return result;
            }
        }

        if (ppRetVal != null)
        {
            AssignReference((elsystem.Object**)ppRetVal, (elsystem.Object*)*(int*)handlerField);
        }

        return 1;
    }

    internal static unsafe void ColumnHeader_FinalConstruct(elsystem.windows.forms.ColumnHeader* self)
    {
        Object_FinalConstruct((elsystem.Object*)self);
    }

    internal static unsafe void ColumnHeader_Construct(elsystem.windows.forms.ColumnHeader* self)
    {
        Object_Construct((elsystem.Object*)self);
    }

    /// <summary>
    /// The text buffer at offset 28 belongs to this object and is freed here, before the Object
    /// release runs.
    /// </summary>
    internal static unsafe void ColumnHeader_FinalRelease(elsystem.windows.forms.ColumnHeader* self)
    {
        FreeRuntimeString(*(int*)((nint)self + 28));
        Object_FinalRelease((elsystem.Object*)self);
    }

    /// <summary>
    /// Returns the stored buffer itself, not a copy. The pointer is only usable until the next
    /// ColumnHeader_SetText or the release frees it.
    /// </summary>
    internal static unsafe sbyte* ColumnHeader_GetText(elsystem.windows.forms.ColumnHeader* self)
    {
        return (sbyte*)*(int*)((nint)self + 28);
    }

    /// <summary>
    /// Alignment at offset 32 and width at offset 36 are plain ints, with no checks in the getters
    /// or setters. Each getter returns whatever its setter stored.
    /// </summary>
    internal static unsafe elsystem.windows.forms.HorizontalAlignment.values ColumnHeader_GetTextAlign(elsystem.windows.forms.ColumnHeader* self)
    {
        return (elsystem.windows.forms.HorizontalAlignment.values)(*(int*)((nint)self + 32));
    }

    internal static unsafe int ColumnHeader_GetWidth(elsystem.windows.forms.ColumnHeader* self)
    {
        return *(int*)((nint)self + 36);
    }

    /// <summary>
    /// Frees the current text first, then allocates a fresh buffer sized to the new string plus its
    /// terminator and copies into it. The object never keeps the caller's buffer.
    /// </summary>
    internal static unsafe void ColumnHeader_SetText(elsystem.windows.forms.ColumnHeader* self, sbyte* sText)
    {
        FreeRuntimeString(*(int*)((nint)self + 28));
        // Finds the terminator by walking from the start. For "abc" the pointer moves three times
        // to the zero byte, giving size 3 + 1 = 4. For an empty string the loop is skipped and
        // size is 1, which holds the terminator alone.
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
        buffer = AllocRuntimeString((uint)size);
        *(int*)((nint)self + 28) = (int)buffer;
        strcpy_s((sbyte*)buffer, (uint)size, sText);
    }

    internal static unsafe void ColumnHeader_SetTextAlign(elsystem.windows.forms.ColumnHeader* self, elsystem.windows.forms.HorizontalAlignment.values eTextAlign)
    {
        *(int*)((nint)self + 32) = (int)eTextAlign;
    }

    internal static unsafe void ColumnHeader_SetWidth(elsystem.windows.forms.ColumnHeader* self, int nWidth)
    {
        *(int*)((nint)self + 36) = nWidth;
    }

    /// <summary>
    /// ListViewItem only forwards its life-cycle steps to DotNetObject.
    /// </summary>
    internal static unsafe void ListViewItem_FinalConstruct(elsystem.windows.forms.ListViewItem* self)
    {
        DotNetObject_FinalConstruct((elsystem.DotNetObject*)self);
    }

    internal static unsafe void ListViewItem_Construct(elsystem.windows.forms.ListViewItem* self)
    {
        DotNetObject_Construct((elsystem.DotNetObject*)self);
    }

    internal static unsafe void ListViewItem_FinalRelease(elsystem.windows.forms.ListViewItem* self)
    {
        DotNetObject_FinalRelease((elsystem.DotNetObject*)self);
    }

    internal static unsafe void ListView_Construct(elsystem.windows.forms.ListView* self)
    {
        Control_Construct((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void ListView_FinalConstruct(elsystem.windows.forms.ListView* self)
    {
        Control_FinalConstruct((elsystem.windows.forms.Control*)self);
    }

    /// <summary>
    /// Clears the SelectedIndexChanged handler slot at offset 92 before the Control release. This
    /// is the slot filled lazily by ListView_GetSelectedIndexChanged.
    /// </summary>
    internal static unsafe void ListView_FinalRelease(elsystem.windows.forms.ListView* self)
    {
        AssignReference((elsystem.Object**)((nint)self + 92), null);
        Control_FinalRelease((elsystem.windows.forms.Control*)self);
    }

    /// <summary>
    /// Builds a managed column header from the native text, width and alignment. nAlignment is cast
    /// straight to HorizontalAlignment, so the caller's numbering must match that enum's values.
    /// </summary>
    internal static unsafe System.Windows.Forms.ColumnHeader CreateColumnHeader(sbyte* colText, int ncolWidth, int nAlignment)
    {
        System.Windows.Forms.ColumnHeader header = new System.Windows.Forms.ColumnHeader();
        header.Text = new string(colText);
        header.Width = ncolWidth;
        header.TextAlign = (System.Windows.Forms.HorizontalAlignment)nAlignment;
        return header;
    }

    /// <summary>
    /// Copies a native string list into a managed List&lt;string&gt; in list order and hands it to
    /// the AsyncListView found through the handle Source. The row the view returns is wrapped in a
    /// new GlobalHandle, and that handle pointer is the result.
    /// </summary>
    internal static unsafe void* ListViewAddRow(elsystem.windows.forms.ListView* self, void* Source, CStringAList* ItemList)
    {
        // The head node pointer sits at offset 4 of the list. Each node keeps its next pointer at
        // offset 0 and its string at offset 8. An empty list leaves node null, skips the loop and
        // sends an empty row.
        __POSITION* node = (__POSITION*)*(int*)((nint)ItemList + 4);
        System.Collections.Generic.List<string> values;
        string text;
        AsyncListView listView = (AsyncListView)GlobalHandle.get(Source);
        values = new System.Collections.Generic.List<string>();
        if (node != null)
        {
            do
            {
                __POSITION* current = node;
                // The next pointer is read before the current node's string is converted. The walk
                // goes head to tail and adds one entry per node.
                node = (__POSITION*)*(int*)node;
                text = new string(CSimpleStringA_GetString((ATL.CSimpleStringA*)((nint)current + 8)));
                values.Add(text);
            }
            while (node != null);
        }

        return GlobalHandle.set(listView.AddRow(values));
    }

    /// <summary>
    /// Follows the same lazy pattern as LinkLabel_GetLinkClicked for the handler at offset 92. The
    /// handler is created on first request, a create result other than 1 is returned as is, and
    /// ppRetVal may be null.
    /// </summary>
    internal static unsafe int ListView_GetSelectedIndexChanged(elsystem.windows.forms.ListView* self, elsystem.windows.forms.OnSelectedIndexChangedEventHandler** ppRetVal)
    {
        elsystem.windows.forms.OnSelectedIndexChangedEventHandler** handlerField = (elsystem.windows.forms.OnSelectedIndexChangedEventHandler**)((nint)self + 92);
        if (*(int*)handlerField == 0)
        {
            int result = OnSelectedIndexChangedEventHandler_CreateInstance(handlerField);
            if (result != 1)
            {
                return result;
            }
        }

        if (ppRetVal != null)
        {
            AssignReference((elsystem.Object**)ppRetVal, (elsystem.Object*)*(int*)handlerField);
        }

        return 1;
    }

    /// <summary>
    /// Only code 2 raises SelectedIndexChanged. If the handler slot was never created, nothing is
    /// raised.
    /// </summary>
    internal static unsafe void ListView_OnNotify(elsystem.windows.forms.ListView* self, int lParam)
    {
        if (lParam == 2)
        {
            uint handler = (uint)(*(int*)((nint)self + 92));
            if (0u != handler)
            {
                OnSelectedIndexChangedEventHandler_Raise(handler, (elsystem.Object*)self, 0);
            }
        }
    }

    internal static unsafe void ListView_RaiseSelectedIndexChanged(elsystem.windows.forms.ListView* self)
    {
        uint handler = (uint)(*(int*)((nint)self + 92));
        if (0u != handler)
        {
            OnSelectedIndexChangedEventHandler_Raise(handler, (elsystem.Object*)self, 0);
        }
    }

    /// <summary>
    /// Works like ListViewAddRow but reads a CTSStringList through CSimpleString_GetString and
    /// passes index on to InsertRow. The index is not checked here; its range is left to the
    /// managed view.
    /// </summary>
    internal static unsafe void* ListViewInsertRow(elsystem.windows.forms.ListView* self, void* Source, CTSStringList* ItemList, int index)
    {
        __POSITION* node = (__POSITION*)*(int*)((nint)ItemList + 4);
        System.Collections.Generic.List<string> values;
        string text;
        AsyncListView listView = (AsyncListView)GlobalHandle.get(Source);
        values = new System.Collections.Generic.List<string>();
        if (node != null)
        {
            do
            {
                __POSITION* current = node;
                node = (__POSITION*)*(int*)node;
                text = new string(CSimpleString_GetString((ATL.CSimpleString*)((nint)current + 8)));
                values.Add(text);
            }
            while (node != null);
        }

        return GlobalHandle.set(listView.InsertRow(index, values));
    }

    /// <summary>
    /// Empties a CStringAList in place without freeing the list object itself. Each element string
    /// is destroyed by walking from the head. Then the slots at offsets 4, 8, 12 and 16 are zeroed
    /// and the block chain at offset 20 is freed. Nodes are not freed one by one; their memory goes
    /// back in one step with the chain.
    /// </summary>
    internal static unsafe void AnsiStringListRemoveAll(CStringAList* list)
    {
        CStringAList.CNode* node = (CStringAList.CNode*)*(int*)((nint)list + 4);
        if (node != null)
        {
            do
            {
                CStringA_Destroy((ATL.CStringA*)((nint)node + 8));
                node = (CStringAList.CNode*)*(int*)node;
            }
            while (node != null);
        }

        *(int*)((nint)list + 12) = 0;
        *(int*)((nint)list + 16) = 0;
        *(int*)((nint)list + 8) = 0;
        *(int*)((nint)list + 4) = 0;
        // Runs only after every string has been destroyed, because the strings live inside the
        // nodes held in that chain. The slot is then zeroed so the list no longer refers to the
        // freed chain.
        CPlex_FreeDataChain(*(int*)((nint)list + 20));
        *(int*)((nint)list + 20) = 0;
    }

    /// <summary>
    /// Performs the same reset for a CTSStringList, using the same offsets and order as
    /// AnsiStringListRemoveAll. Each element is destroyed as an ATL CString.
    /// </summary>
    internal static unsafe void StringListRemoveAll(CTSStringList* list)
    {
        CTSStringList.CNode* node = (CTSStringList.CNode*)*(int*)((nint)list + 4);
        if (node != null)
        {
            do
            {
                CTSString* text = (CTSString*)((nint)node + 8);
                CString_Destroy((ATL.CString*)text);
                node = (CTSStringList.CNode*)*(int*)node;
            }
            while (node != null);
        }

        *(int*)((nint)list + 12) = 0;
        *(int*)((nint)list + 16) = 0;
        *(int*)((nint)list + 8) = 0;
        *(int*)((nint)list + 4) = 0;
        CPlex_FreeDataChain(*(int*)((nint)list + 20));
        *(int*)((nint)list + 20) = 0;
    }

    /// <summary>
    /// Zeroes the slot at offset 32 before the base construction. ContextMenu_FinalRelease later
    /// clears this slot through AssignReference.
    /// </summary>
    internal static unsafe void ContextMenu_Construct(elsystem.windows.forms.ContextMenu* self)
    {
        *(int*)((nint)self + 32) = 0;
        DotNetObject_Construct((elsystem.DotNetObject*)self);
    }

    internal static unsafe void ContextMenu_FinalConstruct(elsystem.windows.forms.ContextMenu* self)
    {
        DotNetObject_FinalConstruct((elsystem.DotNetObject*)self);
    }

    /// <summary>
    /// Drops both references held at offsets 32 and 36 before the DotNetObject release.
    /// </summary>
    internal static unsafe void ContextMenu_FinalRelease(elsystem.windows.forms.ContextMenu* self)
    {
        AssignReference((elsystem.Object**)((nint)self + 32), null);
        AssignReference((elsystem.Object**)((nint)self + 36), null);
        DotNetObject_FinalRelease((elsystem.DotNetObject*)self);
    }

    /// <summary>
    /// ContextMenuForm forwards every life-cycle step, including Dispose, to Form.
    /// </summary>
    internal static unsafe void ContextMenuForm_Construct(elsystem.windows.forms.ContextMenuForm* self)
    {
        Form_Construct((elsystem.windows.forms.Form*)self);
    }

    internal static unsafe void ContextMenuForm_FinalConstruct(elsystem.windows.forms.ContextMenuForm* self)
    {
        Form_FinalConstruct((elsystem.windows.forms.Form*)self);
    }

    internal static unsafe void ContextMenuForm_FinalRelease(elsystem.windows.forms.ContextMenuForm* self)
    {
        Form_FinalRelease((elsystem.windows.forms.Form*)self);
    }

    internal static unsafe void ContextMenuForm_Dispose(elsystem.windows.forms.ContextMenuForm* self)
    {
        Form_Dispose((elsystem.windows.forms.Form*)self);
    }

    internal static unsafe void MenuItem_Construct(elsystem.windows.forms.MenuItem* self)
    {
        Control_Construct((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void MenuItem_FinalConstruct(elsystem.windows.forms.MenuItem* self)
    {
        Control_FinalConstruct((elsystem.windows.forms.Control*)self);
    }

    /// <summary>
    /// Releases two references: the Click handler at offset 92 and the tag at offset 96 stored by
    /// MenuItem_SetTag.
    /// </summary>
    internal static unsafe void MenuItem_FinalRelease(elsystem.windows.forms.MenuItem* self)
    {
        AssignReference((elsystem.Object**)((nint)self + 92), null);
        AssignReference((elsystem.Object**)((nint)self + 96), null);
        Control_FinalRelease((elsystem.windows.forms.Control*)self);
    }

    /// <summary>
    /// Raises Click only if MenuItem_GetClick has already created the handler. MenuItem_OnNotify
    /// does the same for code 1.
    /// </summary>
    internal static unsafe void MenuItem_RaiseClick(elsystem.windows.forms.MenuItem* self)
    {
        uint handler = (uint)(*(int*)((nint)self + 92));
        if (0u != handler)
        {
            OnClickEventHandler_Raise(handler, (elsystem.Object*)self, 0);
        }
    }

    internal static unsafe void MenuItem_OnNotify(elsystem.windows.forms.MenuItem* self, int lParam)
    {
        if (lParam == 1)
        {
            uint handler = (uint)(*(int*)((nint)self + 92));
            if (0u != handler)
            {
                OnClickEventHandler_Raise(handler, (elsystem.Object*)self, 0);
            }
        }
    }

    /// <summary>
    /// Stores the tag through AssignReference, so the menu item keeps the value until it is
    /// replaced or the item is released.
    /// </summary>
    internal static unsafe void MenuItem_SetTag(elsystem.windows.forms.MenuItem* self, elsystem.Object* value)
    {
        AssignReference((elsystem.Object**)((nint)self + 96), value);
    }

    /// <summary>
    /// Hands the stored tag out through AssignReference. The result is always 1.
    /// </summary>
    internal static unsafe int MenuItem_GetTag(elsystem.windows.forms.MenuItem* self, elsystem.Object** ppRetVal)
    {
        AssignReference(ppRetVal, *(int*)((nint)self + 96));
        return 1;
    }

    /// <summary>
    /// Creates the Click handler at offset 92 lazily on first request. ppRetVal may be null, and a
    /// create result other than 1 is returned unchanged.
    /// </summary>
    internal static unsafe int MenuItem_GetClick(elsystem.windows.forms.MenuItem* self, elsystem.windows.forms.OnClickEventHandler** ppRetVal)
    {
        elsystem.windows.forms.OnClickEventHandler** handlerField = (elsystem.windows.forms.OnClickEventHandler**)((nint)self + 92);
        if (*(int*)handlerField == 0)
        {
            int result = OnClickEventHandler_CreateInstance(handlerField);
            if (result != 1)
            {
                return result;
            }
        }

        if (ppRetVal != null)
        {
            AssignReference((elsystem.Object**)ppRetVal, (elsystem.Object*)*(int*)handlerField);
        }

        return 1;
    }

    internal static unsafe void MenuItemCollection_FinalConstruct(elsystem.windows.forms.MenuItemCollection* self)
    {
        DotNetObject_FinalConstruct((elsystem.DotNetObject*)self);
    }

    /// <summary>
    /// The item storage at offset 36 is a separately allocated vector object. If its buffer pointer
    /// is set, outstanding iterators are orphaned and the buffer is deleted. Then the vector's
    /// three pointer slots are zeroed, the vector object itself is deleted, and the field is
    /// cleared before the DotNetObject release.
    /// </summary>
    internal static unsafe void MenuItemCollection_FinalRelease(elsystem.windows.forms.MenuItemCollection* self)
    {
        std.ObjectVector* items;
        uint storage = (uint)(*(int*)((nint)self + 36));
        if (storage != 0u)
        {
            items = (std.ObjectVector*)storage;
            if (*(int*)items != 0)
            {
                // Orphans iterators before the buffer is deleted, so none is left pointing into
                // freed storage.
                OrphanAllIterators((std._Container_base0*)items);
                delete(*(int*)items);
            }

            *(int*)items = 0;
            *(int*)((nint)items + 4) = 0;
            *(int*)((nint)items + 8) = 0;
            delete((void*)items);
            *(int*)((nint)self + 36) = 0;
        }

        DotNetObject_FinalRelease((elsystem.DotNetObject*)self);
    }

    internal static unsafe void NumericUpDown_Construct(elsystem.windows.forms.NumericUpDown* self)
    {
        Control_Construct((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void NumericUpDown_FinalConstruct(elsystem.windows.forms.NumericUpDown* self)
    {
        Control_FinalConstruct((elsystem.windows.forms.Control*)self);
    }

    /// <summary>
    /// Drops the ValueChanged handler at offset 92 before releasing as a Control.
    /// </summary>
    internal static unsafe void NumericUpDown_FinalRelease(elsystem.windows.forms.NumericUpDown* self)
    {
        AssignReference((elsystem.Object**)((nint)self + 92), null);
        Control_FinalRelease((elsystem.windows.forms.Control*)self);
    }

    /// <summary>
    /// Code 3 raises ValueChanged. Other codes do nothing, and nothing is raised if the handler
    /// slot was never created.
    /// </summary>
    internal static unsafe void NumericUpDown_OnNotify(elsystem.windows.forms.NumericUpDown* self, int lParam)
    {
        if (lParam == 3)
        {
            uint handler = (uint)(*(int*)((nint)self + 92));
            if (0u != handler)
            {
                OnValueChangedEventHandler_Raise(handler, (elsystem.Object*)self, 0);
            }
        }
    }

    internal static unsafe void NumericUpDown_RaiseValueChanged(elsystem.windows.forms.NumericUpDown* self)
    {
        uint handler = (uint)(*(int*)((nint)self + 92));
        if (0u != handler)
        {
            OnValueChangedEventHandler_Raise(handler, (elsystem.Object*)self, 0);
        }
    }

    /// <summary>
    /// Creates the ValueChanged handler at offset 92 lazily, following the same flow as the other
    /// event getters. A create result other than 1 is returned unchanged, and ppRetVal may be null.
    /// </summary>
    internal static unsafe int NumericUpDown_GetValueChanged(elsystem.windows.forms.NumericUpDown* self, elsystem.windows.forms.OnValueChangedEventHandler** ppRetVal)
    {
        elsystem.windows.forms.OnValueChangedEventHandler** handlerField = (elsystem.windows.forms.OnValueChangedEventHandler**)((nint)self + 92);
        if (*(int*)handlerField == 0)
        {
            int result = OnValueChangedEventHandler_CreateInstance(handlerField);
            if (result != 1)
            {
                return result;
            }
        }

        if (ppRetVal != null)
        {
            AssignReference((elsystem.Object**)ppRetVal, (elsystem.Object*)*(int*)handlerField);
        }

        return 1;
    }

    /// <summary>
    /// Panel only forwards to ContainerControl.
    /// </summary>
    internal static unsafe void Panel_Construct(elsystem.windows.forms.Panel* self)
    {
        ContainerControl_Construct((elsystem.windows.forms.ContainerControl*)self);
    }

    internal static unsafe void Panel_FinalConstruct(elsystem.windows.forms.Panel* self)
    {
        ContainerControl_FinalConstruct((elsystem.windows.forms.ContainerControl*)self);
    }

    internal static unsafe void Panel_FinalRelease(elsystem.windows.forms.Panel* self)
    {
        ContainerControl_FinalRelease((elsystem.windows.forms.ContainerControl*)self);
    }

    internal static unsafe void Point_Construct(elsystem.drawing.Point* self)
    {
        DotNetObject_Construct((elsystem.DotNetObject*)self);
    }

    internal static unsafe void Point_FinalConstruct(elsystem.drawing.Point* self)
    {
        DotNetObject_FinalConstruct((elsystem.DotNetObject*)self);
    }

    internal static unsafe void Point_FinalRelease(elsystem.drawing.Point* self)
    {
        DotNetObject_FinalRelease((elsystem.DotNetObject*)self);
    }

    /// <summary>
    /// Allocates 40 bytes through ELRuntime.Create with the three Point life-cycle routines. X
    /// lives at offset 32 and Y at offset 36, both inside that size.
    /// </summary>
    internal static unsafe int Point_CreateInstance(elsystem.drawing.Point** ppRetVal)
    {
        return ELRuntime.Create((elsystem.Object**)ppRetVal, 40u, (delegate*<elsystem.drawing.Point*, void>)&Point_Construct, (delegate*<elsystem.drawing.Point*, void>)&Point_FinalConstruct, (delegate*<elsystem.drawing.Point*, void>)&Point_FinalRelease);
    }

    /// <summary>
    /// Stores the value directly with no range check; Point_SetY does the same at offset 36.
    /// </summary>
    internal static unsafe void Point_SetX(elsystem.drawing.Point* self, int x)
    {
        *(int*)((nint)self + 32) = x;
    }

    internal static unsafe void Point_SetY(elsystem.drawing.Point* self, int y)
    {
        *(int*)((nint)self + 36) = y;
    }

    /// <summary>
    /// ProgressBar holds no handler here, so its release goes straight to Control.
    /// </summary>
    internal static unsafe void ProgressBar_Construct(elsystem.windows.forms.ProgressBar* self)
    {
        Control_Construct((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void ProgressBar_FinalConstruct(elsystem.windows.forms.ProgressBar* self)
    {
        Control_FinalConstruct((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void ProgressBar_FinalRelease(elsystem.windows.forms.ProgressBar* self)
    {
        Control_FinalRelease((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void RadioButton_Construct(elsystem.windows.forms.RadioButton* self)
    {
        Control_Construct((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void RadioButton_FinalConstruct(elsystem.windows.forms.RadioButton* self)
    {
        Control_FinalConstruct((elsystem.windows.forms.Control*)self);
    }

    /// <summary>
    /// Drops the Click handler at offset 92 before the Control release.
    /// </summary>
    internal static unsafe void RadioButton_FinalRelease(elsystem.windows.forms.RadioButton* self)
    {
        AssignReference((elsystem.Object**)((nint)self + 92), null);
        Control_FinalRelease((elsystem.windows.forms.Control*)self);
    }

    /// <summary>
    /// Code 1 raises Click, as for MenuItem. The raise only happens once RadioButton_GetClick has
    /// created the handler.
    /// </summary>
    internal static unsafe void RadioButton_OnNotify(elsystem.windows.forms.RadioButton* self, int lParam)
    {
        if (lParam == 1)
        {
            uint handler = (uint)(*(int*)((nint)self + 92));
            if (0u != handler)
            {
                OnClickEventHandler_Raise(handler, (elsystem.Object*)self, 0);
            }
        }
    }

    internal static unsafe void RadioButton_RaiseClick(elsystem.windows.forms.RadioButton* self)
    {
        uint handler = (uint)(*(int*)((nint)self + 92));
        if (0u != handler)
        {
            OnClickEventHandler_Raise(handler, (elsystem.Object*)self, 0);
        }
    }

    /// <summary>
    /// Creates the Click handler at offset 92 lazily, with the same result and null rules as
    /// MenuItem_GetClick.
    /// </summary>
    internal static unsafe int RadioButton_GetClick(elsystem.windows.forms.RadioButton* self, elsystem.windows.forms.OnClickEventHandler** ppRetVal)
    {
        elsystem.windows.forms.OnClickEventHandler** handlerField = (elsystem.windows.forms.OnClickEventHandler**)((nint)self + 92);
        if (*(int*)handlerField == 0)
        {
            int result = OnClickEventHandler_CreateInstance(handlerField);
            if (result != 1)
            {
                return result;
            }
        }

        if (ppRetVal != null)
        {
            AssignReference((elsystem.Object**)ppRetVal, (elsystem.Object*)*(int*)handlerField);
        }

        return 1;
    }

    internal static unsafe void Slider_Construct(elsystem.windows.forms.Slider* self)
    {
        Control_Construct((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void Slider_FinalConstruct(elsystem.windows.forms.Slider* self)
    {
        Control_FinalConstruct((elsystem.windows.forms.Control*)self);
    }

    /// <summary>
    /// Drops the Scroll handler at offset 92 before the Control release.
    /// </summary>
    internal static unsafe void Slider_FinalRelease(elsystem.windows.forms.Slider* self)
    {
        AssignReference((elsystem.Object**)((nint)self + 92), null);
        Control_FinalRelease((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void Slider_OnNotify(elsystem.windows.forms.Slider* self, int lParam)
    {
        if (lParam == 4) // Scroll: code 4, posted by NotifyScroll
        {
            uint handler = (uint)(*(int*)((nint)self + 92));
            if (0u != handler)
            {
                // Unlike the other controls, Scroll is raised through the generic ELRuntime.Raise
                // with null event args.
                ELRuntime.Raise((void*)handler, self, null);
            }
        }
    }

    /// <summary>
    /// Creates the Scroll handler at offset 92 lazily through OnScrollEventHandler_CreateInstance.
    /// A result other than 1 is returned unchanged, and ppRetVal may be null.
    /// </summary>
    internal static unsafe int Slider_GetScroll(elsystem.windows.forms.Slider* self, elsystem.windows.forms.OnScrollEventHandler** ppRetVal)
    {
        elsystem.windows.forms.OnScrollEventHandler** handlerField = (elsystem.windows.forms.OnScrollEventHandler**)((nint)self + 92);
        if (*(int*)handlerField == 0)
        {
            int result = OnScrollEventHandler_CreateInstance(handlerField);
            if (result != 1)
            {
                return result;
            }
        }

        if (ppRetVal != null)
        {
            AssignReference((elsystem.Object**)ppRetVal, (elsystem.Object*)*(int*)handlerField);
        }

        return 1;
    }

    internal static unsafe void OnScrollEventHandler_Construct(elsystem.windows.forms.OnScrollEventHandler* self)
    {
        ELEvent_Construct((elsystem.ELEvent*)self);
    }

    /// <summary>
    /// Creates the event object through ELRuntime.CreateEvent, with OnScrollEventHandler_Construct
    /// running the ELEvent construction.
    /// </summary>
    internal static unsafe int OnScrollEventHandler_CreateInstance(elsystem.windows.forms.OnScrollEventHandler** ppRetVal)
    {
        return ELRuntime.CreateEvent(ppRetVal, (delegate*<elsystem.windows.forms.OnScrollEventHandler*, void>)&OnScrollEventHandler_Construct);
    }

    /// <summary>
    /// Creates an args object, then fills action at offset 28, page at 32 and index at 36, the
    /// offsets the getters below read. The page pointer is stored as given, without
    /// AssignReference. Example: TabControl_RaisePageChanged with selected index 2 stores action 1,
    /// page null and index 2.
    /// </summary>
    internal static unsafe int TabControlEventArgs_Create(elsystem.windows.forms.TabControlAction.values action, int tabPageIndex, elsystem.windows.forms.TabPage* tp, elsystem.windows.forms.TabControlEventArgs** ppRetVal)
    {
        TabControlEventArgs_CreateInstance(ppRetVal);
        elsystem.windows.forms.TabControlEventArgs* args = *ppRetVal;
        *(int*)((nint)args + 28) = (int)action;
        *(elsystem.windows.forms.TabPage**)((nint)args + 32) = tp;
        *(int*)((nint)args + 36) = tabPageIndex;
        return 1;
    }

    internal static unsafe void TabControlEventArgs_Construct(elsystem.windows.forms.TabControlEventArgs* self)
    {
        Object_Construct((elsystem.Object*)self);
    }

    /// <summary>
    /// Final construction goes to EventArgs, while construction and release go to Object.
    /// </summary>
    internal static unsafe void TabControlEventArgs_FinalConstruct(elsystem.windows.forms.TabControlEventArgs* self)
    {
        EventArgs_FinalConstruct((elsystem.EventArgs*)self);
    }

    internal static unsafe void TabControlEventArgs_FinalRelease(elsystem.windows.forms.TabControlEventArgs* self)
    {
        Object_FinalRelease((elsystem.Object*)self);
    }

    /// <summary>
    /// Allocates 40 bytes, which covers the int-sized fields that end at offset 36.
    /// </summary>
    internal static unsafe int TabControlEventArgs_CreateInstance(elsystem.windows.forms.TabControlEventArgs** ppRetVal)
    {
        return ELRuntime.Create((elsystem.Object**)ppRetVal, 40u, (delegate*<elsystem.windows.forms.TabControlEventArgs*, void>)&TabControlEventArgs_Construct, (delegate*<elsystem.windows.forms.TabControlEventArgs*, void>)&TabControlEventArgs_FinalConstruct, (delegate*<elsystem.windows.forms.TabControlEventArgs*, void>)&TabControlEventArgs_FinalRelease);
    }

    internal static unsafe elsystem.windows.forms.TabControlAction.values TabControlEventArgs_GetAction(elsystem.windows.forms.TabControlEventArgs* self)
    {
        return (elsystem.windows.forms.TabControlAction.values)(*(int*)((nint)self + 28));
    }

    /// <summary>
    /// Copies the page pointer at offset 32 straight into *ppRetVal, with no AssignReference, and
    /// always returns 1. Args built by TabControl_RaiseTabPageEvent hold null in this field.
    /// </summary>
    internal static unsafe int TabControlEventArgs_GetTabPage(elsystem.windows.forms.TabControlEventArgs* self, elsystem.windows.forms.TabPage** ppRetVal)
    {
        *(int*)ppRetVal = *(int*)((nint)self + 32);
        return 1;
    }

    internal static unsafe int TabControlEventArgs_GetTabPageIndex(elsystem.windows.forms.TabControlEventArgs* self)
    {
        return *(int*)((nint)self + 36);
    }

    internal static unsafe void TabControl_Construct(elsystem.windows.forms.TabControl* self)
    {
        ContainerControl_Construct((elsystem.windows.forms.ContainerControl*)self);
    }

    internal static unsafe void TabControl_FinalConstruct(elsystem.windows.forms.TabControl* self)
    {
        ContainerControl_FinalConstruct((elsystem.windows.forms.ContainerControl*)self);
    }

    /// <summary>
    /// Releases both handlers, PageChanging at offset 92 and PageChanged at offset 96, before the
    /// ContainerControl release.
    /// </summary>
    internal static unsafe void TabControl_FinalRelease(elsystem.windows.forms.TabControl* self)
    {
        AssignReference((elsystem.Object**)((nint)self + 92), null);
        AssignReference((elsystem.Object**)((nint)self + 96), null);
        ContainerControl_FinalRelease((elsystem.windows.forms.ContainerControl*)self);
    }

    /// <summary>
    /// Code 14 raises PageChanging and code 15 raises PageChanged. Any other code is ignored.
    /// </summary>
    internal static unsafe void TabControl_OnNotify(elsystem.windows.forms.TabControl* self, int lParam)
    {
        if (lParam != 14)
        {
            if (lParam == 15)
            {
                TabControl_RaisePageChanged(self);
            }
        }
        else
        {
            TabControl_RaisePageChanging(self);
        }
    }

    // Page changing (14): the deselected page's index comes in the message's wParam (NotifyPageChanging).
    internal static unsafe void TabControl_RaisePageChanging(elsystem.windows.forms.TabControl* self)
    {
        // Reads wParam from AfxGetCurrentMessage, so the index depends on the message being
        // handled at the time of the call, as when reached from TabControl_OnNotify. Uses action 3
        // and the PageChanging slot at offset 92.
        TabControl_RaiseTabPageEvent(self, 92, 3, (int)AfxGetCurrentMessage()->wParam);
    }

    // Page changed (15): the managed tab control's selected index.
    internal static unsafe void TabControl_RaisePageChanged(elsystem.windows.forms.TabControl* self)
    {
        // The native tab control keeps its managed counterpart's handle at offset 28. That handle
        // is resolved to an AsyncTabControl, and its selected index is read at raise time. Uses
        // action 1 and the PageChanged slot at offset 96.
        TabControl_RaiseTabPageEvent(self, 96, 1, ((AsyncTabControl)GlobalHandle.get((void*)*(int*)((nint)self + 28))).GetSelectedIndex());
    }

    /// <summary>
    /// Shared raise path for both tab events, where offset picks the handler slot. If no handler
    /// was created, no args are allocated. Otherwise an args object with a null page is built,
    /// raised with the tab control as sender, and released afterwards.
    /// </summary>
    private static unsafe void TabControl_RaiseTabPageEvent(elsystem.windows.forms.TabControl* self, int offset, int action, int index)
    {
        uint handler = (uint)(*(int*)((nint)self + offset));
        if (0u != handler)
        {
            elsystem.windows.forms.TabControlEventArgs* args = null;
            TabControlEventArgs_Create((elsystem.windows.forms.TabControlAction.values)action, index, null, &args);
            ELRuntime.Raise((void*)handler, self, args);
            // Releases the reference produced by TabControlEventArgs_Create once ELRuntime.Raise
            // returns.
            Object_Release((elsystem.Object*)args);
        }
    }

    /// <summary>
    /// Creates the PageChanging handler at offset 92 lazily; TabControl_GetPageChanged does the
    /// same for offset 96. Both slots use the same handler type, so only the offset tells them
    /// apart.
    /// </summary>
    internal static unsafe int TabControl_GetPageChanging(elsystem.windows.forms.TabControl* self, elsystem.windows.forms.OnTabPageChangedEventHandler** ppRetVal)
    {
        elsystem.windows.forms.OnTabPageChangedEventHandler** handlerField = (elsystem.windows.forms.OnTabPageChangedEventHandler**)((nint)self + 92);
        if (*(int*)handlerField == 0)
        {
            int result = OnTabPageChangedEventHandler_CreateInstance(handlerField);
            if (result != 1)
            {
                return result;
            }
        }

        if (ppRetVal != null)
        {
            AssignReference((elsystem.Object**)ppRetVal, (elsystem.Object*)*(int*)handlerField);
        }

        return 1;
    }

    internal static unsafe int TabControl_GetPageChanged(elsystem.windows.forms.TabControl* self, elsystem.windows.forms.OnTabPageChangedEventHandler** ppRetVal)
    {
        elsystem.windows.forms.OnTabPageChangedEventHandler** handlerField = (elsystem.windows.forms.OnTabPageChangedEventHandler**)((nint)self + 96);
        if (*(int*)handlerField == 0)
        {
            int result = OnTabPageChangedEventHandler_CreateInstance(handlerField);
            if (result != 1)
            {
                return result;
            }
        }

        if (ppRetVal != null)
        {
            AssignReference((elsystem.Object**)ppRetVal, (elsystem.Object*)*(int*)handlerField);
        }

        return 1;
    }

    /// <summary>
    /// TableLayoutPanel, TabPage and TextBox below hold no handlers here and only forward to their
    /// base types.
    /// </summary>
    internal static unsafe void TableLayoutPanel_Construct(elsystem.windows.forms.TableLayoutPanel* self)
    {
        Control_Construct((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void TableLayoutPanel_FinalConstruct(elsystem.windows.forms.TableLayoutPanel* self)
    {
        Control_FinalConstruct((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void TableLayoutPanel_FinalRelease(elsystem.windows.forms.TableLayoutPanel* self)
    {
        Control_FinalRelease((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void TabPage_Construct(elsystem.windows.forms.TabPage* self)
    {
        ContainerControl_Construct((elsystem.windows.forms.ContainerControl*)self);
    }

    internal static unsafe void TabPage_FinalConstruct(elsystem.windows.forms.TabPage* self)
    {
        ContainerControl_FinalConstruct((elsystem.windows.forms.ContainerControl*)self);
    }

    internal static unsafe void TabPage_FinalRelease(elsystem.windows.forms.TabPage* self)
    {
        ContainerControl_FinalRelease((elsystem.windows.forms.ContainerControl*)self);
    }

    internal static unsafe void TextBox_Construct(elsystem.windows.forms.TextBox* self)
    {
        Control_Construct((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void TextBox_FinalConstruct(elsystem.windows.forms.TextBox* self)
    {
        Control_FinalConstruct((elsystem.windows.forms.Control*)self);
    }

    internal static unsafe void TextBox_FinalRelease(elsystem.windows.forms.TextBox* self)
    {
        Control_FinalRelease((elsystem.windows.forms.Control*)self);
    }

    /// <summary>
    /// Returns null for any type asked for, so this reference count block reports no deleter.
    /// </summary>
    internal static unsafe void* RefCountGetDeleter(std.tr1._Ref_count_base* refCount, type_info* type)
    {
        return null;
    }

    /// <summary>
    /// Registers FreeTlsString through _atexit_m so it runs at exit.
    /// </summary>
    internal static unsafe void RegisterExitCleanup()
    {
        _atexit_m((delegate*<void>)(&FreeTlsString));
    }

    /// <summary>
    /// Releasing the shared pointer is just a count decrement through SharedPtrDecref.
    /// </summary>
    internal static unsafe void SharedPtrRelease(std.tr1.shared_ptr* ptr)
    {
        SharedPtrDecref((std.tr1._Ptr_base*)ptr);
    }

    /// <summary>
    /// Ignores the element count argument and frees the whole block with one delete.
    /// </summary>
    internal static unsafe void AllocatorDeallocate(std.SharedPtrAllocator* allocator, std.tr1.shared_ptr* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Moves the range [_First, _Last) into raw storage at _Ptr, using the allocator stored at
    /// offset 12 of the vector. It returns whatever UninitializedMove returns.
    /// </summary>
    internal static unsafe std.tr1.shared_ptr* VectorUninitializedMove(std.SharedPtrVector* vector, std.tr1.shared_ptr* _First, std.tr1.shared_ptr* _Last, std.tr1.shared_ptr* _Ptr)
    {
        return UninitializedMove(_First, _Last, _Ptr, (std.SharedPtrAllocator*)((nint)vector + 12), 0, default(std._Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// Follows the deleting destructor form. The string buffer at offset 0 is freed if it is set,
    /// and bit 0 of flags decides whether the object's own memory is deleted too. Example: flags 1
    /// frees both buffer and object, while flags 0 frees only the buffer. The pointer is returned
    /// in both cases.
    /// </summary>
    internal static unsafe void* TlsStringDeletingDestructor(CTlsString* text, uint flags)
    {
        uint buffer = (uint)(*(int*)text);
        if (buffer != 0u)
        {
            FreeRuntimeString(buffer);
        }

        if ((flags & 1u) != 0u)
        {
            delete((void*)text);
        }

        return (void*)text;
    }
}
