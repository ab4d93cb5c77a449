/*
 * Support routines for the elsystem forms object model that reach every field through a fixed byte
 * offset from the object pointer. Wrapper types are built in three steps, Construct,
 * FinalConstruct and FinalRelease, which ELRuntime.Create receives as function pointers. Construct
 * steps call their base Construct first, and FinalRelease steps call their base last, so Form runs
 * on top of ContainerControl, which runs on top of Control and DotNetObject. Event handlers follow
 * one pattern: a Get accessor creates the handler field on first request, OnNotify raises it when
 * its notification code arrives, and FinalRelease clears it. Alongside these sit hand-written
 * string, vector, pointer-list, archive and wide-conversion helpers that work directly on those
 * containers' storage layouts, and every int result of 1 means success.
 */
using elsystem.windows.forms;

internal partial class Module1
{
    /// <summary>
    /// Casts the descriptor to its CollectionTypeDescriptor base and reuses that type's
    /// completion-name lookup, passing the result code back unchanged. The release and
    /// instance-lookup methods below forward to their base types in the same way.
    /// </summary>
    internal unsafe static int DataPointCollectionTypeDescriptor_GetCompletionNames(DataPointCollectionTypeDescriptor* descriptor, elsystem.collections.Vector* vCompNames, elsystem.collections.Vector* vLocalVars, elsystem.collections.Vector** ppRetVal)
    {
        return CollectionTypeDescriptor_GetCompletionNames((elsystem.elcomponentmodel.CollectionTypeDescriptor*)descriptor, vCompNames, vLocalVars, ppRetVal);
    }
    internal unsafe static void DataPointCollectionTypeDescriptor_ReleaseInstance(DataPointCollectionTypeDescriptor* descriptor)
    {
        CollectionTypeDescriptor_ReleaseInstance((elsystem.elcomponentmodel.CollectionTypeDescriptor*)descriptor);
    }
    internal unsafe static int DataPointCollectionTypeDescriptor_GetInstance(DataPointCollectionTypeDescriptor* descriptor, elsystem.Object** ppRetVal)
    {
        return BaseTypeDescriptor_GetInstance((elsystem.elcomponentmodel.BaseTypeDescriptor*)descriptor, ppRetVal);
    }
    internal unsafe static void DataPointCollectionTypeDescriptor_SetInstance(DataPointCollectionTypeDescriptor* descriptor, elsystem.Object* value)
    {
    }

    /// <summary>
    /// Builds an empty inline string first (capacity 15, size 0, first byte zero), so
    /// StringAssignChars finds no heap buffer to free. It then scans the zero-terminated input and
    /// assigns it. For "abc" the scan stops three bytes past _Ptr, so length is 3.
    /// </summary>
    internal unsafe static std.xstring* StringConstruct(std.xstring* str, sbyte* _Ptr)
    {
        *(int*)((byte*)str + 20) = 15;
        *(int*)((byte*)str + 16) = 0;
        *(sbyte*)str = 0;
        sbyte* end = _Ptr;
        // With an empty input the scan is skipped and length stays 0, so an empty string is
        // assigned.
        if (*_Ptr != 0) {
            do {
                end += 1;
            } while (*end != 0);
        }
        int length = (int)(end - _Ptr);
        StringAssignChars(str, _Ptr, (uint)length);
        return str;
    }

    /// <summary>
    /// The vector layout used throughout keeps the first-element pointer at +0, the one-past-last
    /// pointer at +4 and the end of capacity at +8. An iterator is a single pointer, so begin
    /// copies the +0 word.
    /// </summary>
    internal unsafe static std.ObjectVectorIterator* VectorBegin(std.ObjectVector* vector, std.ObjectVectorIterator* result)
    {
        *(int*)result = *(int*)vector;
        return result;
    }

    /// <summary>
    /// End copies the one-past-last word at +4, so a loop stops when IteratorNotEqual finds its
    /// iterator equal to this one.
    /// </summary>
    internal unsafe static std.ObjectVectorIterator* VectorEnd(std.ObjectVector* vector, std.ObjectVectorIterator* result)
    {
        *(int*)result = *(int*)((byte*)vector + 4);
        return result;
    }

    /// <summary>
    /// Appends one 4-byte element pointer. When _Val points into the vector's own storage, its
    /// position is saved as an index before growing, because VectorGrow may move the storage and
    /// leave _Val pointing at freed memory.
    /// </summary>
    internal unsafe static void VectorPushBack(std.ObjectVector* vector, elsystem.Object** _Val)
    {
        uint oldLast = (uint)(*(int*)((byte*)vector + 4));
        // Inside means first <= _Val < last, with both comparisons made on unsigned addresses.
        bool inside = !((uint)_Val >= oldLast) && !((uint)(*(int*)vector) > (uint)_Val);
        if (inside) {
            // The byte distance from first, divided by 4, gives the slot index. For example, _Val
            // at first + 8 gives index 2, and after growth the source is rebuilt as the new first
            // + 8.
            int index = ((int)_Val - *(int*)vector) >> 2;
            // When last equals the end of capacity there is no free slot, so the vector grows by
            // at least one before anything is written.
            if ((int)oldLast == *(int*)((byte*)vector + 8)) {
                VectorGrow(vector, 1u);
            }
            elsystem.Object** source = (elsystem.Object**)(index * 4 + *(int*)vector);
            elsystem.Object** dest = (elsystem.Object**)*(int*)((byte*)vector + 4);
            bool stored = false;
            try {
                // The slot at last receives the pointer value. Last then moves forward 4 bytes,
                // which raises the element count by one.
                if (dest != null) {
                    *(int*)dest = *(int*)source;
                }
                stored = true;
            } finally {
                if (!stored) {
                    delete((void*)dest, (void*)dest);
                }
            }
            *(int*)((byte*)vector + 4) = *(int*)((byte*)vector + 4) + 4;
        } else {
            // This is the same full-capacity check as in the inside branch. Here _Val lies outside
            // the storage, so it stays valid across growth and is read directly.
            if ((int)oldLast == *(int*)((byte*)vector + 8)) {
                VectorGrow(vector, 1u);
            }
            void* dest = (void*)*(int*)((byte*)vector + 4);
            bool stored = false;
            try {
                if (dest != null) {
                    *(int*)dest = *(int*)_Val;
                }
                stored = true;
            } finally {
                if (!stored) {
                    delete(dest, dest);
                }
            }
            *(int*)((byte*)vector + 4) = *(int*)((byte*)vector + 4) + 4;
        }
    }

    /// <summary>
    /// An iterator's only word is the element address, which is returned as it is.
    /// </summary>
    internal unsafe static elsystem.Object** IteratorDereference(std.ObjectVectorIterator* iterator)
    {
        return (elsystem.Object**)*(int*)iterator;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IteratorNotEqual(std.ObjectVectorConstIterator* iterator, std.ObjectVectorConstIterator* _Right)
    {
        // Two iterators are equal exactly when they hold the same element address.
        return *(int*)iterator != *(int*)_Right;
    }

    internal unsafe static std.TreeValue* TreeIteratorValue(std.TreeIterator* iterator)
    {
        // A tree node keeps its stored value 12 bytes in, after three pointer-sized words, so the
        // value address is the node pointer plus 12.
        return (std.TreeValue*)(*(int*)iterator + 12);
    }

    /// <summary>
    /// Moves _Right into str and leaves _Right as an empty inline string. Moving a string onto
    /// itself does nothing. Otherwise str's own heap buffer is freed first, because its pointer is
    /// about to be overwritten.
    /// </summary>
    internal unsafe static std.xstring* StringMoveAssign(std.xstring* str, std.xstring* _Right)
    {
        if (str != _Right) {
            // A capacity of 16 or more means the first word is a heap pointer. Below that, the
            // characters sit inline in the first 16 bytes.
            if (16u <= (uint)(*(int*)((byte*)str + 20))) {
                delete((void*)*(int*)str);
            }
            *(int*)((byte*)str + 20) = 15;
            *(int*)((byte*)str + 16) = 0;
            *(sbyte*)str = 0;
            // An inline source is copied byte for byte together with its terminator, so size 5
            // moves 6 bytes. A heap source instead hands its pointer to str, and its own pointer
            // word is zeroed.
            if ((uint)(*(int*)((byte*)_Right + 20)) < 16u) {
                memmove((void*)str, (void*)_Right, (uint)(*(int*)((byte*)_Right + 16) + 1));
            } else {
                *(int*)str = *(int*)_Right;
                *(int*)_Right = 0;
            }
            *(int*)((byte*)str + 16) = *(int*)((byte*)_Right + 16);
            *(int*)((byte*)str + 20) = *(int*)((byte*)_Right + 20);
            *(int*)((byte*)_Right + 20) = 15;
            *(int*)((byte*)_Right + 16) = 0;
            *(sbyte*)_Right = 0;
        }
        return str;
    }

    /// <summary>
    /// Finds the length by scanning to the terminator, then assigns that many bytes. Unlike
    /// StringConstruct, it expects str to already be a valid string, because StringAssignChars may
    /// free its old heap buffer.
    /// </summary>
    internal unsafe static std.xstring* StringAssign(std.xstring* str, sbyte* _Ptr)
    {
        sbyte* end = _Ptr;
        if (*_Ptr != 0) {
            do {
                end += 1;
            } while (*end != 0);
        }
        int length = (int)(end - _Ptr);
        return StringAssignChars(str, _Ptr, (uint)length);
    }

    /// <summary>
    /// Reports whether _Ptr addresses one of the string's current characters, that is data &lt;=
    /// _Ptr &lt; data + size. With data at 1000 and size 4, address 1003 is inside and 1004, the
    /// terminator, is not. A null pointer is never inside.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool StringInside(std.xstring* str, sbyte* _Ptr)
    {
        if (_Ptr != null) {
            uint capacity = (uint)(*(int*)((byte*)str + 20));
            // The character data is the heap pointer at +0 when capacity is at least 16, and
            // otherwise the string object itself.
            sbyte* data = 16u <= capacity ? (sbyte*)*(int*)str : (sbyte*)str;
            if ((uint)_Ptr >= (uint)data) {
                if ((uint)(*(int*)((byte*)str + 16) + (int)data) > (uint)_Ptr) {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Returns the element block to the heap with a single delete call.
    /// </summary>
    internal unsafe static void AllocatorDeallocate(std.ObjectAllocator* allocator, elsystem.Object** _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Copies the element pointers in [_First, _Last) to _Ptr with memmove, so the two ranges may
    /// overlap. It returns the address just past the last copied element. With _Last 12 bytes after
    /// _First, count is 12 bytes (three elements) and the result is _Ptr + 12.
    /// </summary>
    internal unsafe static elsystem.Object** MoveRange(std.ObjectVector* vector, elsystem.Object** _First, elsystem.Object** _Last, elsystem.Object** _Ptr)
    {
        // Shifting right and then left by 2 rounds the byte distance down to a whole number of
        // 4-byte elements.
        uint count = (uint)((((int)_Last - (int)_First) >> 2) * 4);
        return (elsystem.Object**)((byte*)memmove((void*)_Ptr, (void*)_First, count) + (int)count);
    }

    /// <summary>
    /// CheckBox adds only a click-handler field at +92 to Control, so construction has nothing of
    /// its own to set.
    /// </summary>
    internal unsafe static void CheckBox_Construct(elsystem.windows.forms.CheckBox* checkBox)
    {
        Control_Construct((elsystem.windows.forms.Control*)checkBox);
    }

    internal unsafe static void CheckBox_FinalConstruct(elsystem.windows.forms.CheckBox* checkBox)
    {
        Control_FinalConstruct((elsystem.windows.forms.Control*)checkBox);
    }

    /// <summary>
    /// The handler at +92 is released before the base release tears down Control's fields.
    /// </summary>
    internal unsafe static void CheckBox_FinalRelease(elsystem.windows.forms.CheckBox* checkBox)
    {
        AssignReference((elsystem.Object**)((byte*)checkBox + 92), null);
        Control_FinalRelease((elsystem.windows.forms.Control*)checkBox);
    }

    internal unsafe static void CheckBox_OnNotify(elsystem.windows.forms.CheckBox* checkBox, int lParam)
    {
        // Notification code 1 is the click; all other codes are ignored. No handler is created
        // here, so if CheckBox_GetClick was never called, +92 is still null and nothing is raised.
        if (lParam == 1) {
            elsystem.windows.forms.OnClickEventHandler* handler = (elsystem.windows.forms.OnClickEventHandler*)*(int*)((byte*)checkBox + 92);
            if (handler != null) {
                OnClickEventHandler_Raise(handler, (elsystem.Object*)checkBox, null);
            }
        }
    }

    /// <summary>
    /// Raises the click directly, with the same null check as the notification path, passing the
    /// checkbox as sender and no arguments.
    /// </summary>
    internal unsafe static void CheckBox_RaiseClick(elsystem.windows.forms.CheckBox* checkBox)
    {
        elsystem.windows.forms.OnClickEventHandler* handler = (elsystem.windows.forms.OnClickEventHandler*)*(int*)((byte*)checkBox + 92);
        if (handler != null) {
            OnClickEventHandler_Raise(handler, (elsystem.Object*)checkBox, null);
        }
    }

    /// <summary>
    /// Returns the click handler, creating it on first request so that subscribers and both raise
    /// paths share the one object at +92. A creation result other than 1 is passed back, and
    /// ppRetVal is left untouched.
    /// </summary>
    internal unsafe static int CheckBox_GetClick(elsystem.windows.forms.CheckBox* checkBox, elsystem.windows.forms.OnClickEventHandler** ppRetVal)
    {
        elsystem.windows.forms.OnClickEventHandler** ppEvent = (elsystem.windows.forms.OnClickEventHandler**)((byte*)checkBox + 92);
        if (*(int*)ppEvent == 0) {
            int result = OnClickEventHandler_CreateInstance(ppEvent);
            if (result != 1) {
                return result;
            }
        }
        // A null ppRetVal still goes through creation, so a call with null only makes sure the
        // handler exists.
        if (ppRetVal != null) {
            AssignReference((elsystem.Object**)ppRetVal, (elsystem.Object*)*(int*)ppEvent);
        }
        return 1;
    }

    /// <summary>
    /// ComboBox mirrors CheckBox, with a selected-index-changed handler at +92 and notification
    /// code 2.
    /// </summary>
    internal unsafe static void ComboBox_Construct(elsystem.windows.forms.ComboBox* comboBox)
    {
        Control_Construct((elsystem.windows.forms.Control*)comboBox);
    }

    internal unsafe static void ComboBox_FinalConstruct(elsystem.windows.forms.ComboBox* comboBox)
    {
        Control_FinalConstruct((elsystem.windows.forms.Control*)comboBox);
    }

    internal unsafe static void ComboBox_FinalRelease(elsystem.windows.forms.ComboBox* comboBox)
    {
        AssignReference((elsystem.Object**)((byte*)comboBox + 92), null);
        Control_FinalRelease((elsystem.windows.forms.Control*)comboBox);
    }

    /// <summary>
    /// Code 2 is the only notification this control reacts to, and it raises only when the handler
    /// already exists.
    /// </summary>
    internal unsafe static void ComboBox_OnNotify(elsystem.windows.forms.ComboBox* comboBox, int lParam)
    {
        if (lParam == 2) {
            elsystem.windows.forms.OnSelectedIndexChangedEventHandler* handler = (elsystem.windows.forms.OnSelectedIndexChangedEventHandler*)*(int*)((byte*)comboBox + 92);
            if (handler != null) {
                OnSelectedIndexChangedEventHandler_Raise(handler, (elsystem.Object*)comboBox, null);
            }
        }
    }

    internal unsafe static void ComboBox_RaiseSelectedIndexChanged(elsystem.windows.forms.ComboBox* comboBox)
    {
        elsystem.windows.forms.OnSelectedIndexChangedEventHandler* handler = (elsystem.windows.forms.OnSelectedIndexChangedEventHandler*)*(int*)((byte*)comboBox + 92);
        if (handler != null) {
            OnSelectedIndexChangedEventHandler_Raise(handler, (elsystem.Object*)comboBox, null);
        }
    }

    /// <summary>
    /// Creates the handler on first access and then hands out a reference through AssignReference.
    /// Creation codes other than 1 return early.
    /// </summary>
    internal unsafe static int ComboBox_GetSelectedIndexChanged(elsystem.windows.forms.ComboBox* comboBox, elsystem.windows.forms.OnSelectedIndexChangedEventHandler** ppRetVal)
    {
        elsystem.windows.forms.OnSelectedIndexChangedEventHandler** ppEvent = (elsystem.windows.forms.OnSelectedIndexChangedEventHandler**)((byte*)comboBox + 92);
        if (*(int*)ppEvent == 0) {
            int result = OnSelectedIndexChangedEventHandler_CreateInstance(ppEvent);
            if (result != 1) {
                return result;
            }
        }
        if (ppRetVal != null) {
            AssignReference((elsystem.Object**)ppRetVal, (elsystem.Object*)*(int*)ppEvent);
        }
        return 1;
    }

    internal unsafe static int ContainerControl_CreateInstance(elsystem.windows.forms.ContainerControl** ppRetVal)
    {
        return 1;
    }

    /// <summary>
    /// ContainerControl has no fields of its own here. Each step forwards to Control, so Form
    /// receives all of Control's setup through it.
    /// </summary>
    internal unsafe static void ContainerControl_Construct(elsystem.windows.forms.ContainerControl* container)
    {
        Control_Construct((elsystem.windows.forms.Control*)container);
    }

    internal unsafe static void ContainerControl_FinalConstruct(elsystem.windows.forms.ContainerControl* container)
    {
        Control_FinalConstruct((elsystem.windows.forms.Control*)container);
    }

    internal unsafe static void ContainerControl_FinalRelease(elsystem.windows.forms.ContainerControl* container)
    {
        Control_FinalRelease((elsystem.windows.forms.Control*)container);
    }

    /// <summary>
    /// Control's FinalConstruct step does nothing beyond DotNetObject's.
    /// </summary>
    internal unsafe static void Control_FinalConstruct(elsystem.windows.forms.Control* control)
    {
        DotNetObject_FinalConstruct((elsystem.DotNetObject*)control);
    }

    /// <summary>
    /// Unlocking is the whole teardown, so the lock is released when the wrapper is destroyed.
    /// </summary>
    internal unsafe static void SingleLock_Destroy(CSingleLock* singleLock)
    {
        CSingleLock_Unlock(singleLock);
    }

    internal unsafe static int ELWFComponent_CreateInstance(elsystem.windows.forms.ELWFComponent** ppRetVal)
    {
        return 1;
    }

    /// <summary>
    /// ELWFComponent builds on ELComponent, not on Control.
    /// </summary>
    internal unsafe static void ELWFComponent_Construct(elsystem.windows.forms.ELWFComponent* component)
    {
        ELComponent_Construct((elsystem.ELComponent*)component);
    }

    /// <summary>
    /// Returns the module-wide ControlClassId, whichever control is passed.
    /// </summary>
    internal unsafe static int Control_GetClassId(elsystem.windows.forms.Control* control)
    {
        return ControlClassId;
    }

    internal unsafe static int Control_CreateInstance(elsystem.windows.forms.Control** ppRetVal)
    {
        return 1;
    }

    /// <summary>
    /// Sets up the fields shared by every control type. Two words at +64 and +68 start at -1 and
    /// three words at +72 to +80 start at 0. It then adds a hidden message window, a child
    /// collection at +84, a location point at +88 set to (0, 0), and an empty tag at +56.
    /// </summary>
    internal unsafe static void Control_Construct(elsystem.windows.forms.Control* control)
    {
        DotNetObject_Construct((elsystem.DotNetObject*)control);
        *(int*)((byte*)control + 64) = -1;
        *(int*)((byte*)control + 68) = -1;
        *(int*)((byte*)control + 72) = 0;
        *(int*)((byte*)control + 76) = 0;
        *(int*)((byte*)control + 80) = 0;
        // The 116-byte block is allocated before its constructor runs. If the constructor throws,
        // constructed stays false and the finally block returns the memory through the unwind
        // helper.
        HiddenMsgWindow* memory = (HiddenMsgWindow*)@new(116u);
        HiddenMsgWindow* msgWindow;
        bool constructed = false;
        try {
            // If the allocation returned null, construction is skipped and a null window is passed
            // to Control_SetHiddenMsgWindow.
            if (memory != null) {
                msgWindow = HiddenMsgWindow_Construct(memory);
            } else {
                msgWindow = null;
            }
            constructed = true;
        } finally {
            if (!constructed) {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)memory);
            }
        }
        Control_SetHiddenMsgWindow(control, msgWindow);
        // CreateInstance writes the new collection straight into the +84 field.
        ControlCollection_CreateInstance((elsystem.windows.forms.ControlCollection**)((byte*)control + 84));
        elsystem.drawing.Point** location = (elsystem.drawing.Point**)((byte*)control + 88);
        Point_CreateInstance(location);
        Point_SetX(*location, 0);
        Point_SetY(*location, 0);
        *(int*)((byte*)control + 56) = 0;
    }

    /// <summary>
    /// Releases the child collection, the location and the tag that Control_Construct set up,
    /// zeroing each field after its release. DotNetObject then finishes its own teardown.
    /// </summary>
    internal unsafe static void Control_FinalRelease(elsystem.windows.forms.Control* control)
    {
        Object_Release((elsystem.Object*)*(int*)((byte*)control + 84));
        *(int*)((byte*)control + 84) = 0;
        elsystem.Object* location = (elsystem.Object*)*(int*)((byte*)control + 88);
        if (location != null) {
            Object_Release(location);
            *(int*)((byte*)control + 88) = 0;
        }
        elsystem.Object* tag = (elsystem.Object*)*(int*)((byte*)control + 56);
        if (tag != null) {
            Object_Release(tag);
            *(int*)((byte*)control + 56) = 0;
        }
        DotNetObject_FinalRelease((elsystem.DotNetObject*)control);
    }

    /// <summary>
    /// The parent stored at +52 is handed out through AssignReference, and the call always reports
    /// 1.
    /// </summary>
    internal unsafe static int Control_GetParent(elsystem.windows.forms.Control* control, elsystem.windows.forms.Control** ppRetVal)
    {
        AssignReference((elsystem.Object**)ppRetVal, (elsystem.Object*)*(int*)((byte*)control + 52));
        return 1;
    }

    /// <summary>
    /// The base control reacts to no notification codes. Derived types handle their own codes in
    /// their own OnNotify.
    /// </summary>
    internal unsafe static void Control_OnNotify(elsystem.windows.forms.Control* control, int lParam)
    {
    }

    /// <summary>
    /// AssignReference swaps the object held at +56 for value. Control_FinalRelease releases
    /// whatever is left there.
    /// </summary>
    internal unsafe static void Control_SetTag(elsystem.windows.forms.Control* control, elsystem.Object* value)
    {
        AssignReference((elsystem.Object**)((byte*)control + 56), value);
    }

    internal unsafe static int Control_GetTag(elsystem.windows.forms.Control* control, elsystem.Object** ppRetVal)
    {
        AssignReference(ppRetVal, (elsystem.Object*)*(int*)((byte*)control + 56));
        return 1;
    }

    internal unsafe static void Control_Update(elsystem.windows.forms.Control* control)
    {
    }

    /// <summary>
    /// Gives the collection its own heap vector at +32: a 16-byte block whose first three words
    /// (first, last, end) start at zero, so the collection starts empty with no storage.
    /// </summary>
    internal unsafe static void ControlCollection_Construct(elsystem.windows.forms.ControlCollection* collection)
    {
        DotNetObject_Construct((elsystem.DotNetObject*)collection);
        // The finally block frees this block if initialization does not complete.
        std.ObjectVector* memory = (std.ObjectVector*)@new(16u);
        std.ObjectVector* items;
        bool constructed = false;
        try {
            if (memory != null) {
                *(int*)memory = 0;
                *(int*)((byte*)memory + 4) = 0;
                *(int*)((byte*)memory + 8) = 0;
                items = memory;
            } else {
                items = null;
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)memory);
            }
        }
        *(int*)((byte*)collection + 32) = (int)items;
    }

    internal unsafe static void ControlCollection_FinalConstruct(elsystem.windows.forms.ControlCollection* collection)
    {
        DotNetObject_FinalConstruct((elsystem.DotNetObject*)collection);
    }

    /// <summary>
    /// Clear runs first, so every held control is released before the vector's storage and the
    /// vector itself are freed. +32 is then zeroed.
    /// </summary>
    internal unsafe static void ControlCollection_FinalRelease(elsystem.windows.forms.ControlCollection* collection)
    {
        ControlCollection_Clear(collection);
        std.ObjectVector* items = (std.ObjectVector*)*(int*)((byte*)collection + 32);
        if (items != null) {
            // There is a buffer to free only if the vector ever received storage.
            if (*(int*)items != 0) {
                OrphanAllIterators((std._Container_base0*)items);
                delete((void*)*(int*)items);
            }
            *(int*)items = 0;
            *(int*)((byte*)items + 4) = 0;
            *(int*)((byte*)items + 8) = 0;
            delete((void*)items);
        }
        *(int*)((byte*)collection + 32) = 0;
        DotNetObject_FinalRelease((elsystem.DotNetObject*)collection);
    }

    /// <summary>
    /// The count is the byte distance between last and first divided by 4, so first 1000 and last
    /// 1012 give 3. A collection with no vector reports 0.
    /// </summary>
    internal unsafe static int ControlCollection_GetCount(elsystem.windows.forms.ControlCollection* collection)
    {
        int result = 0;
        std.ObjectVector* items = (std.ObjectVector*)*(int*)((byte*)collection + 32);
        if (items != null) {
            result = (*(int*)((byte*)items + 4) - *(int*)items) >> 2;
        }
        return result;
    }

    /// <summary>
    /// Each collection object is 36 bytes, which ends just after the vector pointer at +32.
    /// </summary>
    internal unsafe static int ControlCollection_CreateInstance(elsystem.windows.forms.ControlCollection** ppRetVal)
    {
        return ELRuntime.Create((elsystem.Object**)ppRetVal, 36u, (delegate*<elsystem.windows.forms.ControlCollection*, void>)&ControlCollection_Construct, (delegate*<elsystem.windows.forms.ControlCollection*, void>)&ControlCollection_FinalConstruct, (delegate*<elsystem.windows.forms.ControlCollection*, void>)&ControlCollection_FinalRelease);
    }

    /// <summary>
    /// Releases each stored control once, then sets last back to first. This empties the vector but
    /// keeps its capacity for reuse.
    /// </summary>
    internal unsafe static void ControlCollection_Clear(elsystem.windows.forms.ControlCollection* collection)
    {
        int* items = (int*)*(int*)((byte*)collection + 32);
        if (items != null) {
            // items[0] is first and items[1] is last. The pointer steps one 4-byte element at a
            // time.
            for (int* item = (int*)items[0]; item != (int*)items[1]; item++) {
                Object_Release((elsystem.Object*)*item);
            }
            items[1] = items[0];
        }
    }

    /// <summary>
    /// The conversion buffer keeps its current text pointer at +0 and a fixed 128-character area at
    /// +4. Only a pointer that differs from that area came from the heap, so only that pointer is
    /// freed.
    /// </summary>
    internal unsafe static void WideStringBuffer_Destroy(ATL.CA2W* buffer)
    {
        char* text = (char*)*(int*)buffer;
        if ((byte*)text != (byte*)buffer + 4) {
            free((void*)text);
        }
    }

    /// <summary>
    /// Converts zero-terminated multibyte text in code page nCodePage into wide characters. A null
    /// input leaves a null pointer and does no conversion.
    /// </summary>
    internal unsafe static void WideStringBuffer_Initialize(ATL.CA2W* buffer, sbyte* psz, uint nCodePage)
    {
        if (psz == null) {
            *(int*)buffer = 0;
            return;
        }
        // The length includes the terminator, so the converted text is terminated as well. For
        // "abc" the length is 4, which fits in the fixed area.
        int length = lstrlenA(psz) + 1;
        AllocateBuffer((char**)buffer, length, (char*)((byte*)buffer + 4), 128);
        // The first attempt allows one wide character per input byte. If it fails and GetLastError
        // returns 122, the needed size is queried with a null output, the buffer is resized and
        // the conversion is tried again. Any other failure, or a failed second attempt, throws the
        // last Win32 error.
        if (0 == MultiByteToWideChar(nCodePage, 0u, psz, length, (char*)*(int*)buffer, length)) {
            if (GetLastError() == 122u) {
                int required = MultiByteToWideChar(nCodePage, 0u, psz, length, null, 0);
                AllocateBuffer((char**)buffer, required, (char*)((byte*)buffer + 4), 128);
                if (0 != MultiByteToWideChar(nCodePage, 0u, psz, length, (char*)*(int*)buffer, required)) {
                    return;
                }
            }
            AtlThrowLastWin32();
        }
    }

    /// <summary>
    /// Points *ppBuff at storage for nLength wide characters, using the caller's fixed buffer
    /// whenever nLength fits within nFixedBufferLength. Bad arguments throw before anything is
    /// changed.
    /// </summary>
    internal unsafe static void AllocateBuffer(char** ppBuff, int nLength, char* pszFixedBuffer, int nFixedBufferLength)
    {
        if (ppBuff == null) {
            AtlThrow(-2147024809);
        }
        if (nLength < 0) {
            AtlThrow(-2147024809);
        }
        if (pszFixedBuffer == null) {
            AtlThrow(-2147024809);
        }
        char* current = (char*)*(int*)ppBuff;
        // A buffer already on the heap is resized by _recalloc while the fixed area is too small.
        // Once the text fits, the heap buffer is freed and the fixed area is used again.
        if (current != pszFixedBuffer) {
            if (nLength > nFixedBufferLength) {
                // _recalloc keeps the existing text. If it fails, *ppBuff still holds the old
                // pointer when the call throws.
                char* grown = (char*)_recalloc((void*)current, (uint)nLength, 2u);
                if (grown == null) {
                    AtlThrow(-2147024882);
                }
                *(int*)ppBuff = (int)grown;
            } else {
                free((void*)current);
                *(int*)ppBuff = (int)pszFixedBuffer;
            }
        } else if (nLength > nFixedBufferLength) {
            *(int*)ppBuff = (int)calloc((uint)nLength, 2u);
        } else {
            *(int*)ppBuff = (int)pszFixedBuffer;
        }
        // This check also covers the calloc path, so a null heap block throws there too. For
        // example, moving from the fixed area to 200 characters calls calloc(200, 2) for 400
        // bytes.
        if (*(int*)ppBuff == 0) {
            AtlThrow(-2147024882);
        }
    }

    /// <summary>
    /// Validation always reports success for a cursor.
    /// </summary>
    internal unsafe static int Cursor_Validate(elsystem.windows.forms.Cursor* cursor)
    {
        return 1;
    }

    internal unsafe static void Cursor_Construct(elsystem.windows.forms.Cursor* cursor)
    {
        DotNetObject_Construct((elsystem.DotNetObject*)cursor);
    }

    internal unsafe static void Cursor_FinalConstruct(elsystem.windows.forms.Cursor* cursor)
    {
        DotNetObject_FinalConstruct((elsystem.DotNetObject*)cursor);
    }

    internal unsafe static void Cursor_FinalRelease(elsystem.windows.forms.Cursor* cursor)
    {
        DotNetObject_FinalRelease((elsystem.DotNetObject*)cursor);
    }

    /// <summary>
    /// DateTimePicker follows the same pattern, with a value-changed handler at +92 and
    /// notification code 3.
    /// </summary>
    internal unsafe static void DateTimePicker_Construct(elsystem.windows.forms.DateTimePicker* picker)
    {
        Control_Construct((elsystem.windows.forms.Control*)picker);
    }

    internal unsafe static void DateTimePicker_FinalConstruct(elsystem.windows.forms.DateTimePicker* picker)
    {
        Control_FinalConstruct((elsystem.windows.forms.Control*)picker);
    }

    internal unsafe static void DateTimePicker_FinalRelease(elsystem.windows.forms.DateTimePicker* picker)
    {
        AssignReference((elsystem.Object**)((byte*)picker + 92), null);
        Control_FinalRelease((elsystem.windows.forms.Control*)picker);
    }

    internal unsafe static void DateTimePicker_RaiseValueChanged(elsystem.windows.forms.DateTimePicker* picker)
    {
        elsystem.windows.forms.OnValueChangedEventHandler* handler = (elsystem.windows.forms.OnValueChangedEventHandler*)*(int*)((byte*)picker + 92);
        if (handler != null) {
            OnValueChangedEventHandler_Raise(handler, (elsystem.Object*)picker, null);
        }
    }

    internal unsafe static int DateTimePicker_GetValueChanged(elsystem.windows.forms.DateTimePicker* picker, elsystem.windows.forms.OnValueChangedEventHandler** ppRetVal)
    {
        elsystem.windows.forms.OnValueChangedEventHandler** ppEvent = (elsystem.windows.forms.OnValueChangedEventHandler**)((byte*)picker + 92);
        if (*(int*)ppEvent == 0) {
            int result = OnValueChangedEventHandler_CreateInstance(ppEvent);
            if (result != 1) {
                return result;
            }
        }
        if (ppRetVal != null) {
            AssignReference((elsystem.Object**)ppRetVal, (elsystem.Object*)*(int*)ppEvent);
        }
        return 1;
    }

    internal unsafe static void DateTimePicker_OnNotify(elsystem.windows.forms.DateTimePicker* picker, int lParam)
    {
        if (lParam == 3) {
            elsystem.windows.forms.OnValueChangedEventHandler* handler = (elsystem.windows.forms.OnValueChangedEventHandler*)*(int*)((byte*)picker + 92);
            if (handler != null) {
                OnValueChangedEventHandler_Raise(handler, (elsystem.Object*)picker, null);
            }
        }
    }

    /// <summary>
    /// FlatButtonAppearance, like the grid's column, row-collection and cell types below, adds
    /// nothing to DotNetObject's three steps.
    /// </summary>
    internal unsafe static void FlatButtonAppearance_Construct(elsystem.windows.forms.FlatButtonAppearance* appearance)
    {
        DotNetObject_Construct((elsystem.DotNetObject*)appearance);
    }

    internal unsafe static void FlatButtonAppearance_FinalConstruct(elsystem.windows.forms.FlatButtonAppearance* appearance)
    {
        DotNetObject_FinalConstruct((elsystem.DotNetObject*)appearance);
    }

    internal unsafe static void FlatButtonAppearance_FinalRelease(elsystem.windows.forms.FlatButtonAppearance* appearance)
    {
        DotNetObject_FinalRelease((elsystem.DotNetObject*)appearance);
    }

    /// <summary>
    /// A thin forward to the wide-character GetMessageW.
    /// </summary>
    internal unsafe static int GetMessage(tagMSG* lpMsg, HWND__* hWnd, uint wMsgFilterMin, uint wMsgFilterMax)
    {
        return GetMessageW(lpMsg, hWnd, wMsgFilterMin, wMsgFilterMax);
    }

    internal unsafe static CObject* CObject_Self(CObject* obj)
    {
        return obj;
    }

    internal unsafe static void CObject_Destroy(CObject* obj)
    {
    }

    /// <summary>
    /// Returns 1 when bit 0 of the word at +24 is clear and 0 when it is set. SerializeElements
    /// treats 1 as the write direction.
    /// </summary>
    internal unsafe static int Archive_IsStoring(CArchive* archive)
    {
        return (*(int*)((byte*)archive + 24) & 1) == 0 ? 1 : 0;
    }

    /// <summary>
    /// A short read throws an archive exception with cause 3 instead of returning a partial count,
    /// so callers can rely on the whole buffer being filled.
    /// </summary>
    internal unsafe static void Archive_EnsureRead(CArchive* archive, void* lpBuf, uint nCount)
    {
        if (CArchive_Read(archive, lpBuf, nCount) != nCount) {
            AfxThrowArchiveException(3, null);
        }
    }

    /// <summary>
    /// A plex block's data starts right after its 4-byte header word.
    /// </summary>
    internal unsafe static void* Plex_Data(CPlex* plex)
    {
        return (void*)((byte*)plex + 4);
    }

    /// <summary>
    /// Unchecked uint subtraction wraps around, so 4 - 64 gives 4294967236, which reads as -60 when
    /// used as a signed 32-bit value.
    /// </summary>
    internal static void InitializeHeapOffset()
    {
        HeapOffset = unchecked(4u - 64u);
    }

    /// <summary>
    /// Builds on ContainerControl, then adds the form's own fields: a zero flag byte at +92, the
    /// two colours, a font at +172 and the running analysis technique at +176. It also writes zeros
    /// at +100, +156 and +160 and the value 4 at +152. Each CreateInstance writes its new object
    /// into the field it is given.
    /// </summary>
    internal unsafe static void Form_Construct(elsystem.windows.forms.Form* form)
    {
        ContainerControl_Construct((elsystem.windows.forms.ContainerControl*)form);
        *(sbyte*)((byte*)form + 92) = 0;
        Color_CreateInstance((elsystem.drawing.Color**)((byte*)form + 164));
        // The colours start as fixed ARGB integers, which form1_Initialize later copies to the
        // managed form.
        Color_SetArgb((elsystem.drawing.Color*)*(int*)((byte*)form + 164), -986896);
        Color_CreateInstance((elsystem.drawing.Color**)((byte*)form + 168));
        Color_SetArgb((elsystem.drawing.Color*)*(int*)((byte*)form + 168), -16777216);
        *(int*)((byte*)form + 100) = 0;
        Font_CreateInstance((elsystem.drawing.Font**)((byte*)form + 172));
        *(int*)((byte*)form + 176) = 0;
        if (*(int*)((byte*)form + 176) == 0) {
            AnalysisTechnique_GetRunning((elsystem.AnalysisTechnique**)((byte*)form + 176));
        }
        *(int*)((byte*)form + 156) = 0;
        *(int*)((byte*)form + 160) = 0;
        *(int*)((byte*)form + 152) = 4;
    }

    /// <summary>
    /// Releases the analysis technique, both colours, the font and the resize handler at +180, then
    /// hands over to ContainerControl, so Control's fields are released last.
    /// </summary>
    internal unsafe static void Form_FinalRelease(elsystem.windows.forms.Form* form)
    {
        if (*(int*)((byte*)form + 176) != 0) {
            Object_Release((elsystem.Object*)*(int*)((byte*)form + 176));
            *(int*)((byte*)form + 176) = 0;
        }
        AssignReference((elsystem.Object**)((byte*)form + 164), null);
        AssignReference((elsystem.Object**)((byte*)form + 168), null);
        AssignReference((elsystem.Object**)((byte*)form + 172), null);
        AssignReference((elsystem.Object**)((byte*)form + 180), null);
        ContainerControl_FinalRelease((elsystem.windows.forms.ContainerControl*)form);
    }

    internal unsafe static void Form_FinalConstruct(elsystem.windows.forms.Form* form)
    {
        ContainerControl_FinalConstruct((elsystem.windows.forms.ContainerControl*)form);
    }

    /// <summary>
    /// The managed form's GlobalHandle sits at +28. Control.Invoke runs Dispose on the thread that
    /// owns the managed form and waits for it to finish. With a zero handle nothing happens.
    /// </summary>
    internal unsafe static void Form_Dispose(elsystem.windows.forms.Form* form)
    {
        int handle = *(int*)((byte*)form + 28);
        if (handle != 0) {
            var managed = (System.Windows.Forms.Form)GlobalHandle.@get((void*)handle);
            managed.Invoke((System.Action)managed.Dispose);
        }
    }

    // FormCreatorThread's calls: the EL form keeps its managed form (+28), which takes the EL form's
    // colours (+164 back, +168 fore: Color objects with ARGB at +28), then gets its window.
    internal unsafe static void form1_SetMyObject(uint source, void* form)
    {
        *(int*)((byte*)source + 28) = (int)form;
    }

    /// <summary>
    /// Color.FromArgb takes each stored ARGB integer as it is, so the managed form takes the EL
    /// form's colours as they are at the moment of this call.
    /// </summary>
    internal unsafe static void form1_Initialize(elsystem.windows.forms.Form* form, void* managed)
    {
        var target = (AsyncForm)GlobalHandle.@get(managed);
        target.BackColor = System.Drawing.Color.FromArgb(*(int*)(*(int*)((byte*)form + 164) + 28));
        target.ForeColor = System.Drawing.Color.FromArgb(*(int*)(*(int*)((byte*)form + 168) + 28));
    }

    /// <summary>
    /// CreateControl makes the managed form create its window handle and child controls. The form
    /// is found through the GlobalHandle stored at +28 of source.
    /// </summary>
    internal unsafe static void Form1_CreateControl(uint source)
    {
        ((AsyncForm)GlobalHandle.@get((void*)*(int*)((byte*)source + 28))).CreateControl();
    }

    /// <summary>
    /// The dialog result is stored at +96 as its integer value, and Form_GetDialogResult returns it
    /// unchanged.
    /// </summary>
    internal unsafe static void Form_SetDialogResult(elsystem.windows.forms.Form* form, elsystem.windows.forms.DialogResult.values value)
    {
        *(int*)((byte*)form + 96) = (int)value;
    }

    internal unsafe static elsystem.windows.forms.DialogResult.values Form_GetDialogResult(elsystem.windows.forms.Form* form)
    {
        return (elsystem.windows.forms.DialogResult.values)(*(int*)((byte*)form + 96));
    }

    /// <summary>
    /// Raises only when a handler exists at +180, which Form_GetResize creates on first use.
    /// </summary>
    internal unsafe static void Form_RaiseResize(elsystem.windows.forms.Form* form)
    {
        if (0 != *(int*)((byte*)form + 180)) {
            OnResizeEventHandler_Raise((elsystem.windows.forms.OnResizeEventHandler*)*(int*)((byte*)form + 180), (elsystem.Object*)form, null);
        }
    }

    internal unsafe static void Form_OnNotify(elsystem.windows.forms.Form* form, int lParam)
    {
        if (lParam == 5) { // Resize: code 5, posted by NotifyResize
            Form_RaiseResize(form);
        }
    }

    /// <summary>
    /// Follows the same lazy pattern as the other event getters, except that the reference goes out
    /// through AssignResizeHandler, a typed wrapper around AssignReference.
    /// </summary>
    internal unsafe static int Form_GetResize(elsystem.windows.forms.Form* form, elsystem.windows.forms.OnResizeEventHandler** ppRetVal)
    {
        elsystem.windows.forms.OnResizeEventHandler** ppEvent = (elsystem.windows.forms.OnResizeEventHandler**)((byte*)form + 180);
        if (*(int*)ppEvent == 0) {
            int result = OnResizeEventHandler_CreateInstance(ppEvent);
            if (result != 1) {
                return result;
            }
        }
        if (ppRetVal != null) {
            AssignResizeHandler(ppRetVal, (elsystem.windows.forms.OnResizeEventHandler*)*(int*)ppEvent);
        }
        return 1;
    }

    /// <summary>
    /// Forwards directly to StringAssign.
    /// </summary>
    internal unsafe static std.xstring* StringAssignText(std.xstring* str, sbyte* _Ptr)
    {
        return StringAssign(str, _Ptr);
    }

    /// <summary>
    /// Copies the source into a managed array before freeing anything, so _Ptr may point into str's
    /// own buffer and still be read correctly. Afterwards the string holds exactly _Count bytes
    /// plus a terminator.
    /// </summary>
    internal unsafe static std.xstring* StringAssignChars(std.xstring* str, sbyte* _Ptr, uint _Count)
    {
        byte[] copy = new byte[_Count];
        System.Runtime.InteropServices.Marshal.Copy((System.IntPtr)_Ptr, copy, 0, (int)_Count);
        if (16u <= (uint)(*(int*)((byte*)str + 20))) {
            delete((void*)*(int*)str);
        }
        sbyte* data = (sbyte*)str;
        *(int*)((byte*)str + 20) = 15;
        // Text of 16 characters or more needs a heap block of _Count + 1 bytes, and capacity is
        // set to _Count. Shorter text stays inline with capacity 15. For example, 20 bytes
        // allocate 21 and record capacity 20, while 5 bytes stay inline.
        if (_Count >= 16u) {
            data = (sbyte*)@new(_Count + 1u);
            *(int*)str = (int)data;
            *(int*)((byte*)str + 20) = (int)_Count;
        }
        System.Runtime.InteropServices.Marshal.Copy(copy, 0, (System.IntPtr)data, (int)_Count);
        // The terminator goes directly after the text, at the index equal to the size.
        data[_Count] = 0;
        *(int*)((byte*)str + 16) = (int)_Count;
        return str;
    }

    /// <summary>
    /// The head position is the first node pointer, kept at +4. A null position means the list is
    /// empty.
    /// </summary>
    internal unsafe static __POSITION* PtrList_GetHeadPosition(CPtrList* list)
    {
        return (__POSITION*)*(int*)((byte*)list + 4);
    }

    /// <summary>
    /// Moves rPosition on to the next node, whose address is the current node's first word, and
    /// returns the address of the current node's data at +8. Callers keep calling it until the
    /// position becomes null.
    /// </summary>
    internal unsafe static void** PtrList_GetNext(CPtrList* list, __POSITION** rPosition)
    {
        CPtrList.CNode* node = (CPtrList.CNode*)*(int*)rPosition;
        *(int*)rPosition = *(int*)node;
        return (void**)((byte*)node + 8);
    }

    internal unsafe static void AssignResizeHandler(elsystem.windows.forms.OnResizeEventHandler** ppTarget, elsystem.windows.forms.OnResizeEventHandler* pValue)
    {
        AssignReference((elsystem.Object**)ppTarget, (elsystem.Object*)pValue);
    }

    /// <summary>
    /// Resets the list to empty by zeroing the words from +4 to +16. It then frees the block chain
    /// at +20 that holds the nodes in one call.
    /// </summary>
    internal unsafe static void PtrList_RemoveAll(CPtrList* list)
    {
        CPtrList.CNode* node = (CPtrList.CNode*)*(int*)((byte*)list + 4);
        while (node != null) {
            node = (CPtrList.CNode*)*(int*)node;
        }
        *(int*)((byte*)list + 12) = 0;
        *(int*)((byte*)list + 16) = 0;
        *(int*)((byte*)list + 8) = 0;
        *(int*)((byte*)list + 4) = 0;
        CPlex_FreeDataChain((CPlex*)*(int*)((byte*)list + 20));
        *(int*)((byte*)list + 20) = 0;
    }

    /// <summary>
    /// Writes or reads nCount 4-byte elements as raw bytes, in the direction that Archive_IsStoring
    /// reports. A null array is accepted only together with a count of zero.
    /// </summary>
    internal unsafe static void SerializeElements(CArchive* ar, void** pElements, int nCount)
    {
        if (nCount != 0 && pElements == null) {
            AfxThrowInvalidArgException();
        }
        if (Archive_IsStoring(ar) != 0) {
            uint remaining = (uint)nCount;
            void** position = pElements;
            while (remaining > 0u) {
                // Chunks are capped at 536870911 elements, so chunk * 4 is at most 2147483644 and
                // fits both the uint and the int cast used when advancing. For an nCount of 3
                // there is a single chunk of 12 bytes.
                uint chunk = remaining < 536870911u ? remaining : 536870911u;
                CArchive_Write(ar, (void*)position, chunk * 4u);
                remaining = remaining - chunk;
                position = (void**)((byte*)position + (int)(chunk * 4u));
            }
        } else {
            uint remaining = (uint)nCount;
            void** position = pElements;
            while (remaining > 0u) {
                uint chunk = remaining < 536870911u ? remaining : 536870911u;
                // Reads go through Archive_EnsureRead, so a truncated archive throws instead of
                // leaving elements unfilled.
                Archive_EnsureRead(ar, (void*)position, chunk * 4u);
                remaining = remaining - chunk;
                position = (void**)((byte*)position + (int)(chunk * 4u));
            }
        }
    }

    /// <summary>
    /// DataGridView adds a cell-click handler at +100 to Control.
    /// </summary>
    internal unsafe static void DataGridView_Construct(elsystem.windows.forms.DataGridView* grid)
    {
        Control_Construct((elsystem.windows.forms.Control*)grid);
    }

    internal unsafe static void DataGridView_FinalConstruct(elsystem.windows.forms.DataGridView* grid)
    {
        Control_FinalConstruct((elsystem.windows.forms.Control*)grid);
    }

    internal unsafe static void DataGridView_FinalRelease(elsystem.windows.forms.DataGridView* grid)
    {
        AssignReference((elsystem.Object**)((byte*)grid + 100), null);
        Control_FinalRelease((elsystem.windows.forms.Control*)grid);
    }

    /// <summary>
    /// Creates the cell-click handler on first request and returns it. The raise path finds the
    /// same object at +100.
    /// </summary>
    internal unsafe static int DataGridView_GetCellClick(elsystem.windows.forms.DataGridView* grid, elsystem.windows.forms.OnCellClickEventHandler** ppRetVal)
    {
        elsystem.windows.forms.OnCellClickEventHandler** ppEvent = (elsystem.windows.forms.OnCellClickEventHandler**)((byte*)grid + 100);
        if (*(int*)ppEvent == 0) {
            int result = OnCellClickEventHandler_CreateInstance(ppEvent);
            if (result != 1) {
                return result;
            }
        }
        if (ppRetVal != null) {
            AssignReference((elsystem.Object**)ppRetVal, (elsystem.Object*)*(int*)ppEvent);
        }
        return 1;
    }

    /// <summary>
    /// Code 25 is the cell click. The row and column are taken from the managed grid when the event
    /// is raised, not from lParam.
    /// </summary>
    internal unsafe static void DataGridView_OnNotify(elsystem.windows.forms.DataGridView* grid, int lParam)
    {
        if (lParam == 25) {
            DataGridView_RaiseCellClick(grid);
        }
    }

    /// <summary>
    /// Asks the managed grid, reached through its GlobalHandle at +28, for the current row and
    /// column and wraps them in a new event-args object. It raises the handler with the grid as
    /// sender, then releases its own reference to the args.
    /// </summary>
    internal unsafe static void DataGridView_RaiseCellClick(elsystem.windows.forms.DataGridView* grid)
    {
        int handler = *(int*)((byte*)grid + 100);
        if (handler != 0) {
            var managed = (AsyncDataGridView)GlobalHandle.@get((void*)*(int*)((byte*)grid + 28));
            elsystem.windows.forms.DataGridViewCellEventArgs* cellArgs = null;
            DataGridViewCellEventArgs_Create(managed.GetRowIndex(), managed.GetColumnIndex(), &cellArgs);
            ELRuntime.Raise((void*)handler, grid, cellArgs);
            Object_Release((elsystem.Object*)cellArgs);
        }
    }

    internal unsafe static void DataGridViewColumnCollection_Construct(elsystem.windows.forms.DataGridViewColumnCollection* columns)
    {
        DotNetObject_Construct((elsystem.DotNetObject*)columns);
    }

    internal unsafe static void DataGridViewColumnCollection_FinalConstruct(elsystem.windows.forms.DataGridViewColumnCollection* columns)
    {
        DotNetObject_FinalConstruct((elsystem.DotNetObject*)columns);
    }

    internal unsafe static void DataGridViewColumnCollection_FinalRelease(elsystem.windows.forms.DataGridViewColumnCollection* columns)
    {
        DotNetObject_FinalRelease((elsystem.DotNetObject*)columns);
    }

    internal unsafe static void DataGridViewColumn_Construct(elsystem.windows.forms.DataGridViewColumn* column)
    {
        DotNetObject_Construct((elsystem.DotNetObject*)column);
    }

    internal unsafe static void DataGridViewColumn_FinalConstruct(elsystem.windows.forms.DataGridViewColumn* column)
    {
        DotNetObject_FinalConstruct((elsystem.DotNetObject*)column);
    }

    internal unsafe static void DataGridViewColumn_FinalRelease(elsystem.windows.forms.DataGridViewColumn* column)
    {
        DotNetObject_FinalRelease((elsystem.DotNetObject*)column);
    }

    internal unsafe static int DataGridViewRowCollection_Validate(elsystem.windows.forms.DataGridViewRowCollection* rows)
    {
        return 1;
    }

    internal unsafe static void DataGridViewRowCollection_Construct(elsystem.windows.forms.DataGridViewRowCollection* rows)
    {
        DotNetObject_Construct((elsystem.DotNetObject*)rows);
    }

    internal unsafe static void DataGridViewRowCollection_FinalConstruct(elsystem.windows.forms.DataGridViewRowCollection* rows)
    {
        DotNetObject_FinalConstruct((elsystem.DotNetObject*)rows);
    }

    internal unsafe static void DataGridViewRowCollection_FinalRelease(elsystem.windows.forms.DataGridViewRowCollection* rows)
    {
        DotNetObject_FinalRelease((elsystem.DotNetObject*)rows);
    }

    /// <summary>
    /// Creates a row and copies text into it in one call.
    /// </summary>
    internal unsafe static int DataGridViewRow_Create(sbyte* text, elsystem.windows.forms.DataGridViewRow** ppRetVal)
    {
        DataGridViewRow_CreateInstance(ppRetVal);
        DataGridViewRow_SetText(*ppRetVal, text);
        return 1;
    }

    /// <summary>
    /// Rows have no Construct step of their own, so DotNetObject_Construct is passed directly. The
    /// 36 bytes end just after the text pointer at +32.
    /// </summary>
    internal unsafe static int DataGridViewRow_CreateInstance(elsystem.windows.forms.DataGridViewRow** ppRetVal)
    {
        return ELRuntime.Create((elsystem.Object**)ppRetVal, 36u, (delegate*<elsystem.DotNetObject*, void>)&DotNetObject_Construct, (delegate*<elsystem.windows.forms.DataGridViewRow*, void>)&DataGridViewRow_FinalConstruct, (delegate*<elsystem.windows.forms.DataGridViewRow*, void>)&DataGridViewRow_FinalRelease);
    }

    /// <summary>
    /// Frees the previous text, then allocates lstrlenA + 1 bytes and copies the text with its
    /// terminator, so "ab" takes 3 bytes.
    /// </summary>
    internal unsafe static void DataGridViewRow_SetText(elsystem.windows.forms.DataGridViewRow* row, sbyte* text)
    {
        FreeRuntimeString(*(int*)((byte*)row + 32));
        uint length = (uint)lstrlenA(text) + 1;
        *(int*)((byte*)row + 32) = (int)AllocRuntimeString(length);
        strcpy_s((sbyte*)*(int*)((byte*)row + 32), length, text);
    }

    internal unsafe static void DataGridViewRow_FinalConstruct(elsystem.windows.forms.DataGridViewRow* row)
    {
        DotNetObject_FinalConstruct((elsystem.DotNetObject*)row);
    }

    /// <summary>
    /// The text is freed before the base release.
    /// </summary>
    internal unsafe static void DataGridViewRow_FinalRelease(elsystem.windows.forms.DataGridViewRow* row)
    {
        FreeRuntimeString(*(int*)((byte*)row + 32));
        DotNetObject_FinalRelease((elsystem.DotNetObject*)row);
    }

    internal unsafe static void DataGridViewCellCollection_Construct(elsystem.windows.forms.DataGridViewCellCollection* cells)
    {
        DotNetObject_Construct((elsystem.DotNetObject*)cells);
    }

    internal unsafe static void DataGridViewCellCollection_FinalConstruct(elsystem.windows.forms.DataGridViewCellCollection* cells)
    {
        DotNetObject_FinalConstruct((elsystem.DotNetObject*)cells);
    }

    internal unsafe static void DataGridViewCellCollection_FinalRelease(elsystem.windows.forms.DataGridViewCellCollection* cells)
    {
        DotNetObject_FinalRelease((elsystem.DotNetObject*)cells);
    }

    internal unsafe static void DataGridViewCell_Construct(elsystem.windows.forms.DataGridViewCell* cell)
    {
        DotNetObject_Construct((elsystem.DotNetObject*)cell);
    }

    internal unsafe static void DataGridViewCell_FinalConstruct(elsystem.windows.forms.DataGridViewCell* cell)
    {
        DotNetObject_FinalConstruct((elsystem.DotNetObject*)cell);
    }

    internal unsafe static void DataGridViewCell_FinalRelease(elsystem.windows.forms.DataGridViewCell* cell)
    {
        DotNetObject_FinalRelease((elsystem.DotNetObject*)cell);
    }

    /// <summary>
    /// The row index goes to +28 and the column index to +32, where the two getters below read them
    /// back.
    /// </summary>
    internal unsafe static int DataGridViewCellEventArgs_Create(int rowIndex, int columnIndex, elsystem.windows.forms.DataGridViewCellEventArgs** ppRetVal)
    {
        DataGridViewCellEventArgs_CreateInstance(ppRetVal);
        elsystem.windows.forms.DataGridViewCellEventArgs* cellArgs = *ppRetVal;
        *(int*)((byte*)cellArgs + 28) = rowIndex;
        *(int*)((byte*)cellArgs + 32) = columnIndex;
        return 1;
    }

    /// <summary>
    /// Event args are 36 bytes: the base object followed by the two indexes at +28 and +32.
    /// </summary>
    internal unsafe static int DataGridViewCellEventArgs_CreateInstance(elsystem.windows.forms.DataGridViewCellEventArgs** ppRetVal)
    {
        return ELRuntime.Create((elsystem.Object**)ppRetVal, 36u, (delegate*<elsystem.windows.forms.DataGridViewCellEventArgs*, void>)&DataGridViewCellEventArgs_Construct, (delegate*<elsystem.windows.forms.DataGridViewCellEventArgs*, void>)&DataGridViewCellEventArgs_FinalConstruct, (delegate*<elsystem.windows.forms.DataGridViewCellEventArgs*, void>)&DataGridViewCellEventArgs_FinalRelease);
    }

    internal unsafe static void DataGridViewCellEventArgs_Construct(elsystem.windows.forms.DataGridViewCellEventArgs* cellArgs)
    {
        Object_Construct((elsystem.Object*)cellArgs);
    }

    internal unsafe static void DataGridViewCellEventArgs_FinalConstruct(elsystem.windows.forms.DataGridViewCellEventArgs* cellArgs)
    {
        EventArgs_FinalConstruct((elsystem.EventArgs*)cellArgs);
    }

    internal unsafe static void DataGridViewCellEventArgs_FinalRelease(elsystem.windows.forms.DataGridViewCellEventArgs* cellArgs)
    {
        Object_FinalRelease((elsystem.Object*)cellArgs);
    }

    internal unsafe static int DataGridViewCellEventArgs_GetRowIndex(elsystem.windows.forms.DataGridViewCellEventArgs* cellArgs)
    {
        return *(int*)((byte*)cellArgs + 28);
    }

    internal unsafe static int DataGridViewCellEventArgs_GetColumnIndex(elsystem.windows.forms.DataGridViewCellEventArgs* cellArgs)
    {
        return *(int*)((byte*)cellArgs + 32);
    }

    /// <summary>
    /// Each step forwards to CollectionTypeDescriptor.
    /// </summary>
    internal unsafe static void DataGridViewColumnCollectionTypeDescriptor_Construct(elsystem.windows.forms.DataGridViewColumnCollectionTypeDescriptor* descriptor)
    {
        CollectionTypeDescriptor_Construct((elsystem.elcomponentmodel.CollectionTypeDescriptor*)descriptor);
    }

    internal unsafe static void DataGridViewColumnCollectionTypeDescriptor_FinalConstruct(elsystem.windows.forms.DataGridViewColumnCollectionTypeDescriptor* descriptor)
    {
        CollectionTypeDescriptor_FinalConstruct((elsystem.elcomponentmodel.CollectionTypeDescriptor*)descriptor);
    }

    internal unsafe static void DataGridViewColumnCollectionTypeDescriptor_FinalRelease(elsystem.windows.forms.DataGridViewColumnCollectionTypeDescriptor* descriptor)
    {
        CollectionTypeDescriptor_FinalRelease((elsystem.elcomponentmodel.CollectionTypeDescriptor*)descriptor);
    }

    internal unsafe static sbyte* DataGridViewColumnCollectionTypeDescriptor_GetTypeName(elsystem.windows.forms.DataGridViewColumnCollectionTypeDescriptor* descriptor)
    {
        return CollectionTypeDescriptor_GetTypeName((elsystem.elcomponentmodel.CollectionTypeDescriptor*)descriptor, false);
    }

    // The module's globals: the class id, the heap offset, the facet list, the resource strings.
    internal static int ControlClassId, FourHScrollArrowWidths;
    /// <summary>
    /// HeapOffset is set by InitializeHeapOffset.
    /// </summary>
    internal static uint HeapOffset;
    internal static unsafe f._Fac_node* FacetListHead;
    internal static unsafe sbyte* ResourceString30984, ResourceString30972, ResourceString30991, ResourceString30992, ResourceString48148, ResourceString30985, ResourceString30987, ResourceString30981, ResourceString36929, ResourceString16392, ResourceString16393, ResourceString16391, ResourceString108, ResourceString30976, ResourceString16395, ResourceString30975, ResourceString30986, ResourceString30979, ResourceString15149, ResourceString30982, ResourceString30978, ResourceString30988, ResourceString16390, ResourceString48149, ResourceString36930, ResourceString30971, ResourceString30993, ResourceString30980, ResourceString30989, ResourceString15150, ResourceString30974, ResourceString30973, ResourceString30990, ResourceString30995, ResourceString30994, ResourceString16396, ResourceString30977, ResourceString16394;
}
