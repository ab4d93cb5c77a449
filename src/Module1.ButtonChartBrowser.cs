/*
 * Glue for a web browser control, buttons and a chart family (areas, series, data points, chart
 * event args and collection type descriptors). Each object is a raw memory block whose fields sit
 * at fixed byte offsets; where a type has a managed counterpart, a global handle to it is stored
 * at offset 28. Event handler objects live in per-object slots: the Get* accessors create them on
 * first use, the OnNotify dispatchers turn numeric control messages into raises, and each Raise*
 * method builds any event-args object, fires the handler and then releases the args. Construct,
 * FinalConstruct and FinalRelease chain to the base type, and FinalRelease clears handler slots
 * and frees owned runtime strings before handing off to the base. The collections keep a
 * three-pointer vector of begin, end and end of storage, which the count, index and grow helpers
 * at the end of the class read and reshape.
 */
using System.Runtime.InteropServices;
using elsystem.windows.forms;

internal partial class Module1 {
	//////////////////////////////////////////////////////////////////////////////////////
	// WebBrowser
	//////////////////////////////////////////////////////////////////////////////////////
	internal static unsafe int WebBrowser_GetCanGoBackChanged(WebBrowser* a, OnCanGoBackChangedEventHandler** ppRetVal) { // Event CanGoBackChanged
		// The handler slot for this event is at +132. When it is empty, CreateInstance writes the
		// new handler straight into the slot, so later getters and OnNotify all see the same
		// object. If creation does not return 1, that code is passed back and ppRetVal is not
		// written.
		int* handler = (int*)((byte*)a + 132);
		if (*handler == 0) {
			int result = OnCanGoBackChangedEventHandler_CreateInstance((OnCanGoBackChangedEventHandler**)handler);
			if (result != 1) {
				return result;
			}
		}
		// A null ppRetVal is allowed: the call then only makes sure the handler exists, without
		// handing out a reference.
		if (ppRetVal != null) {
			AssignReference((elsystem.Object**)ppRetVal, (elsystem.Object*)*handler);
		}
		return 1;
	}
	internal static unsafe int WebBrowser_GetCanGoForwardChanged(WebBrowser* a, OnCanGoForwardChangedEventHandler** ppRetVal) { // Event CanGoForwardChanged
		// This uses the same lazy pattern with its slot at +136. The eight WebBrowser event slots
		// sit 4 bytes apart from +132 to +160, the same slots FinalRelease clears one by one.
		int* handler = (int*)((byte*)a + 136);
		if (*handler == 0) {
			int result = OnCanGoForwardChangedEventHandler_CreateInstance((OnCanGoForwardChangedEventHandler**)handler);
			if (result != 1) {
				return result;
			}
		}
		if (ppRetVal != null) {
			AssignReference((elsystem.Object**)ppRetVal, (elsystem.Object*)*handler);
		}
		return 1;
	}
	internal static unsafe int WebBrowser_GetDocumentCompleted(WebBrowser* a, OnDocumentCompletedEventHandler** ppRetVal) { // Event DocumentCompleted
		// The slot at +140 is the one RaiseDocumentCompleted reads, so a handler created here
		// receives args that carry the current Url.
		int* handler = (int*)((byte*)a + 140);
		if (*handler == 0) {
			int result = OnDocumentCompletedEventHandler_CreateInstance((OnDocumentCompletedEventHandler**)handler);
			if (result != 1) {
				return result;
			}
		}
		if (ppRetVal != null) {
			AssignReference((elsystem.Object**)ppRetVal, (elsystem.Object*)*handler);
		}
		return 1;
	}
	internal static unsafe int WebBrowser_GetDocumentTitleChanged(WebBrowser* a, OnDocumentTitleChangedEventHandler** ppRetVal) { // Event DocumentTitleChanged
		int* handler = (int*)((byte*)a + 144);
		if (*handler == 0) {
			int result = OnDocumentTitleChangedEventHandler_CreateInstance((OnDocumentTitleChangedEventHandler**)handler);
			if (result != 1) {
				return result;
			}
		}
		if (ppRetVal != null) {
			AssignReference((elsystem.Object**)ppRetVal, (elsystem.Object*)*handler);
		}
		return 1;
	}
	internal static unsafe int WebBrowser_GetNavigated(WebBrowser* a, OnNavigatedEventHandler** ppRetVal) { // Event Navigated
		int* handler = (int*)((byte*)a + 148);
		if (*handler == 0) {
			int result = OnNavigatedEventHandler_CreateInstance((OnNavigatedEventHandler**)handler);
			if (result != 1) {
				return result;
			}
		}
		if (ppRetVal != null) {
			AssignReference((elsystem.Object**)ppRetVal, (elsystem.Object*)*handler);
		}
		return 1;
	}
	internal static unsafe int WebBrowser_GetNavigating(WebBrowser* a, OnNavigatingEventHandler** ppRetVal) { // Event Navigating
		// The slot at +152 is the handler RaiseNavigating fires; its Cancel value is copied back
		// into the browser afterwards.
		int* handler = (int*)((byte*)a + 152);
		if (*handler == 0) {
			int result = OnNavigatingEventHandler_CreateInstance((OnNavigatingEventHandler**)handler);
			if (result != 1) {
				return result;
			}
		}
		if (ppRetVal != null) {
			AssignReference((elsystem.Object**)ppRetVal, (elsystem.Object*)*handler);
		}
		return 1;
	}
	internal static unsafe int WebBrowser_GetProgressChanged(WebBrowser* a, OnProgressChangedEventHandler** ppRetVal) { // Event ProgressChanged
		// The slot at +156 is fired by RaiseProgressChanged with args holding the two 64-bit
		// progress values.
		int* handler = (int*)((byte*)a + 156);
		if (*handler == 0) {
			int result = OnProgressChangedEventHandler_CreateInstance((OnProgressChangedEventHandler**)handler);
			if (result != 1) {
				return result;
			}
		}
		if (ppRetVal != null) {
			AssignReference((elsystem.Object**)ppRetVal, (elsystem.Object*)*handler);
		}
		return 1;
	}
	internal static unsafe int WebBrowser_GetStatusTextChanged(WebBrowser* a, OnStatusTextChangedEventHandler** ppRetVal) { // Event StatusTextChanged
		int* handler = (int*)((byte*)a + 160);
		if (*handler == 0) {
			int result = OnStatusTextChangedEventHandler_CreateInstance((OnStatusTextChangedEventHandler**)handler);
			if (result != 1) {
				return result;
			}
		}
		if (ppRetVal != null) {
			AssignReference((elsystem.Object**)ppRetVal, (elsystem.Object*)*handler);
		}
		return 1;
	}
	internal static unsafe void WebBrowser_FinalConstruct(WebBrowser* a) {
		Control_FinalConstruct((Control*)a);
	}
	/// <summary>
	/// Browser (+96) and Document (+120) start at zero, so ReleaseBrowser and FinalRelease find
	/// nothing to free on an object that never received them. The flag bytes from +124 to +130
	/// start at 1, except +129, which starts at 0.
	/// </summary>
	internal static unsafe void WebBrowser_Construct(WebBrowser* a) { // Constructors
		Control_Construct((Control*)a);
		*(int*)((byte*)a + 96) = 0; // Browser
		*(int*)((byte*)a + 120) = 0; // Document
		*(sbyte*)((byte*)a + 125) = 1;
		*(sbyte*)((byte*)a + 126) = 1;
		*(sbyte*)((byte*)a + 127) = 1;
		*(sbyte*)((byte*)a + 128) = 1;
		*(sbyte*)((byte*)a + 124) = 1;
		*(sbyte*)((byte*)a + 129) = 0;
		*(sbyte*)((byte*)a + 130) = 1;
	}
	internal static unsafe void WebBrowser_ReleaseBrowser(WebBrowser* a) {
		// A zero slot means there is no browser. The two-argument overload runs only when there is
		// one, and it zeroes the slot, so a second call reads zero and does nothing.
		uint browser = (uint)*(int*)((byte*)a + 96);
		if (0u != browser) {
			WebBrowser_ReleaseBrowser(a, browser);
		}
	}
	internal static unsafe void WebBrowser_FinalRelease(WebBrowser* a) { // Destructor
		// All eight handler references are dropped first. The three owned strings are then freed,
		// and each slot is zeroed so nothing reads a freed pointer. The Control base is released
		// last, because the derived fields sit on top of it.
		AssignReference((elsystem.Object**)((byte*)a + 132), null);
		AssignReference((elsystem.Object**)((byte*)a + 136), null);
		AssignReference((elsystem.Object**)((byte*)a + 140), null);
		AssignReference((elsystem.Object**)((byte*)a + 144), null);
		AssignReference((elsystem.Object**)((byte*)a + 148), null);
		AssignReference((elsystem.Object**)((byte*)a + 152), null);
		AssignReference((elsystem.Object**)((byte*)a + 156), null);
		AssignReference((elsystem.Object**)((byte*)a + 160), null);
		FreeRuntimeString(*(int*)((byte*)a + 92)); // Url
		*(int*)((byte*)a + 92) = 0;
		FreeRuntimeString(*(int*)((byte*)a + 96)); // Browser
		*(int*)((byte*)a + 96) = 0;
		FreeRuntimeString(*(int*)((byte*)a + 120)); // Document
		*(int*)((byte*)a + 120) = 0;
		Control_FinalRelease((Control*)a);
	}
	internal static unsafe void WebBrowser_OnNotify(WebBrowser* a, int lParam) { // OnControlMsg
		// Codes 6 to 13 each map to one event, and any other code passes through the switch with
		// no effect. Events without args are raised here with null args. Codes 8, 10, 11 and 12 go
		// through Raise helpers, because those events need an args object built from the browser's
		// state.
		switch (lParam) {
		case 6: { // CanGoBackChangedEvent
			// A zero slot means no getter ever created the handler, so there is nothing to raise
			// and no object is touched.
			int canGoBackChanged = *(int*)((byte*)a + 132);
			if (0 != canGoBackChanged) {
				OnCanGoBackChangedEventHandler_Raise((OnCanGoBackChangedEventHandler*)canGoBackChanged, (elsystem.Object*)a, null);
			}
			break;
		}
		case 7: { // CanGoForwardChangedEvent
			int canGoForwardChanged = *(int*)((byte*)a + 136);
			if (0 != canGoForwardChanged) {
				OnCanGoForwardChangedEventHandler_Raise((OnCanGoForwardChangedEventHandler*)canGoForwardChanged, (elsystem.Object*)a, null);
			}
			break;
		}
		case 8: // DocumentCompletedEvent
			// This goes through the helper because the event carries args holding the browser's
			// Url at +92.
			WebBrowser_RaiseDocumentCompleted(a);
			break;
		case 9: { // DocumentTitleChangedEvent
			int documentTitleChanged = *(int*)((byte*)a + 144);
			if (0 != documentTitleChanged) {
				OnDocumentTitleChangedEventHandler_Raise((OnDocumentTitleChangedEventHandler*)documentTitleChanged, (elsystem.Object*)a, null);
			}
			break;
		}
		case 10: // NavigatedEvent
			WebBrowser_RaiseNavigated(a);
			break;
		case 11: // NavigatingEvent
			// This goes through RaiseNavigating so that a Cancel set by a handler is written back
			// to the browser's byte at +100.
			WebBrowser_RaiseNavigating(a);
			break;
		case 12: // ProgressChangedEvent
			WebBrowser_RaiseProgressChanged(a);
			break;
		case 13: { // StatusTextChangedEvent
			int statusTextChanged = *(int*)((byte*)a + 160);
			if (0 != statusTextChanged) {
				OnStatusTextChangedEventHandler_Raise((OnStatusTextChangedEventHandler*)statusTextChanged, (elsystem.Object*)a, null);
			}
			break;
		}
		}
	}
	/// <summary>
	/// This repeats the CanGoBackChanged case of OnNotify for callers that raise the event directly
	/// instead of by message code.
	/// </summary>
	internal static unsafe void WebBrowser_RaiseCanGoBackChanged(WebBrowser* a) {
		int canGoBackChanged = *(int*)((byte*)a + 132);
		if (0 != canGoBackChanged) {
			OnCanGoBackChangedEventHandler_Raise((OnCanGoBackChangedEventHandler*)canGoBackChanged, (elsystem.Object*)a, null);
		}
	}
	internal static unsafe void WebBrowser_RaiseCanGoForwardChanged(WebBrowser* a) {
		int canGoForwardChanged = *(int*)((byte*)a + 136);
		if (0 != canGoForwardChanged) {
			OnCanGoForwardChangedEventHandler_Raise((OnCanGoForwardChangedEventHandler*)canGoForwardChanged, (elsystem.Object*)a, null);
		}
	}
	internal static unsafe void WebBrowser_RaiseDocumentCompleted(WebBrowser* a) {
		// The args are built only when a handler exists, so nothing is allocated for an unobserved
		// event. This method created the args, so it releases them right after the raise.
		int documentCompleted = *(int*)((byte*)a + 140);
		if (0 != documentCompleted) {
			WebBrowserDocumentCompletedEventArgs* e = WebBrowser_CreateDocumentCompletedEventArgs(a);
			OnDocumentCompletedEventHandler_Raise((OnDocumentCompletedEventHandler*)documentCompleted, (elsystem.Object*)a, e);
			Object_Release((elsystem.Object*)e);
		}
	}
	internal static unsafe void WebBrowser_RaiseDocumentTitleChanged(WebBrowser* a) {
		int documentTitleChanged = *(int*)((byte*)a + 144);
		if (0 != documentTitleChanged) {
			OnDocumentTitleChangedEventHandler_Raise((OnDocumentTitleChangedEventHandler*)documentTitleChanged, (elsystem.Object*)a, null);
		}
	}
	internal static unsafe void WebBrowser_RaiseNavigated(WebBrowser* a) {
		int navigated = *(int*)((byte*)a + 148);
		if (0 != navigated) {
			WebBrowserNavigatedEventArgs* e = WebBrowser_CreateNavigatedEventArgs(a);
			OnNavigatedEventHandler_Raise((OnNavigatedEventHandler*)navigated, (elsystem.Object*)a, e);
			Object_Release((elsystem.Object*)e);
		}
	}
	internal static unsafe void WebBrowser_RaiseNavigating(WebBrowser* a) {
		// The args start with the browser's current Cancel byte (+100). After the handlers run,
		// the byte at +32 of the args is copied back, so a handler that sets Cancel is seen by the
		// browser. The copy must come before Object_Release, after which the args can't be read.
		// With no handler, +100 keeps its old value.
		int navigating = *(int*)((byte*)a + 152);
		if (0 != navigating) {
			WebBrowserNavigatingEventArgs* e = WebBrowser_CreateNavigatingEventArgs(a);
			OnNavigatingEventHandler_Raise((OnNavigatingEventHandler*)navigating, (elsystem.Object*)a, e);
			*((byte*)a + 100) = *((byte*)e + 32);
			Object_Release((elsystem.Object*)e);
		}
	}
	internal static unsafe void WebBrowser_RaiseProgressChanged(WebBrowser* a) {
		int progressChanged = *(int*)((byte*)a + 156);
		if (0 != progressChanged) {
			// The creator copies the current and maximum progress into the args as 64-bit values
			// before the handler sees them.
			WebBrowserProgressChangedEventArgs* e = WebBrowser_CreateProgressChangedEventArgs(a);
			OnProgressChangedEventHandler_Raise((OnProgressChangedEventHandler*)progressChanged, (elsystem.Object*)a, (elsystem.EventArgs*)e);
			Object_Release((elsystem.Object*)e);
		}
	}
	internal static unsafe void WebBrowser_RaiseStatusTextChanged(WebBrowser* a) {
		int statusTextChanged = *(int*)((byte*)a + 160);
		if (0 != statusTextChanged) {
			OnStatusTextChangedEventHandler_Raise((OnStatusTextChangedEventHandler*)statusTextChanged, (elsystem.Object*)a, null);
		}
	}
	internal static unsafe void WebBrowser_SetUrl(WebBrowser* x, sbyte* szUrl) {
		// The old Url is freed first, then szUrl is measured up to its terminator, and the length
		// includes that terminator. For example, "http" gives end - szUrl = 4 and length 5. The
		// new buffer is stored at +92 before the copy, and strcpy_s is bounded by the same length.
		// szUrl must be non-null and terminated.
		FreeRuntimeString(*(int*)((byte*)x + 92)); // Url
		sbyte* end = szUrl;
		while (*end != 0) {
			end++;
		}
		uint length = (uint)(end - szUrl + 1);
		void* buffer = AllocRuntimeString(length);
		*(int*)((byte*)x + 92) = (int)buffer;
		strcpy_s((sbyte*)buffer, length, szUrl);
	}
	internal static unsafe void HtmlDocument_FinalConstruct(HtmlDocument* a) {
		DotNetObject_FinalConstruct((elsystem.DotNetObject*)a);
	}
	internal static unsafe void HtmlDocument_Construct(HtmlDocument* a) {
		DotNetObject_Construct((elsystem.DotNetObject*)a);
	}
	internal static unsafe void HtmlDocument_FinalRelease(HtmlDocument* a) {
		DotNetObject_FinalRelease((elsystem.DotNetObject*)a);
	}
	internal static unsafe int HtmlDocument_InvokeScript(HtmlDocument* a, sbyte* scriptName, elsystem.Object** ppRetVal) { // InvokeScript
		// This forwards to the four-argument overload with args 0, and its result and its handling
		// of ppRetVal are that overload's.
		return HtmlDocument_InvokeScript(a, scriptName, 0, ppRetVal);
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StringEqualsText(std.xstring* _Left, sbyte* _Right) {
		// The result is true only when Left's whole content equals Right. Right's length is
		// measured without its terminator, and Left's size is read from +16. For example, "abc"
		// against "abcd" compares 3 characters against 4, StringCompare returns -1, and the result
		// is false.
		sbyte* end = _Right;
		while (*end != 0) {
			end++;
		}
		uint _Right_length = (uint)(end - _Right);
		return 0 == StringCompare(_Left, 0u, (uint)*(int*)((byte*)_Left + 16), _Right, _Right_length);
	}
	//////////////////////////////////////////////////////////////////////////////////////
	// ButtonBase
	//////////////////////////////////////////////////////////////////////////////////////
	internal static unsafe int ButtonBase_CreateInstance(ButtonBase** ppRetVal) {
		return 1;
	}
	internal static unsafe void ButtonBase_Construct(ButtonBase* a) { // Constructors
		Control_Construct((Control*)a);
	}
	internal static unsafe void ButtonBase_FinalConstruct(ButtonBase* a) {
		Control_FinalConstruct((Control*)a);
	}
	internal static unsafe void ButtonBase_FinalRelease(ButtonBase* a) {
		Control_FinalRelease((Control*)a);
	}
	//////////////////////////////////////////////////////////////////////////////////////
	// Button
	//////////////////////////////////////////////////////////////////////////////////////
	internal static unsafe void Button_Construct(Button* a) { // Constructors
		Control_Construct((Control*)a);
	}
	internal static unsafe void Button_FinalConstruct(Button* a) {
		Control_FinalConstruct((Control*)a);
	}
	internal static unsafe void Button_FinalRelease(Button* a) {
		// The Click handler slot at +92 is dropped before the Control base is released.
		AssignReference((elsystem.Object**)((byte*)a + 92), null); // Click
		Control_FinalRelease((Control*)a);
	}
	internal static unsafe void Button_OnNotify(Button* a, int lParam) { // OnControlMsg
		// Only message code 1 is handled here, and it raises Click with null args; every other
		// code is ignored.
		if (lParam == 1) {
			int click = *(int*)((byte*)a + 92);
			if (0 != click) {
				OnClickEventHandler_Raise((OnClickEventHandler*)click, (elsystem.Object*)a, null);
			}
		}
	}
	internal static unsafe void Button_RaiseClick(Button* a) {
		int click = *(int*)((byte*)a + 92);
		if (0 != click) {
			OnClickEventHandler_Raise((OnClickEventHandler*)click, (elsystem.Object*)a, null);
		}
	}
	internal static unsafe int Button_GetClick(Button* a, OnClickEventHandler** ppRetVal) { // Event Click
		// The Click handler is created on first use in slot +92, the slot OnNotify and RaiseClick
		// read. A creation code other than 1 is returned and ppRetVal is left alone.
		int* handler = (int*)((byte*)a + 92);
		if (*handler == 0) {
			int result = OnClickEventHandler_CreateInstance((OnClickEventHandler**)handler);
			if (result != 1) {
				return result;
			}
		}
		if (ppRetVal != null) {
			AssignReference((elsystem.Object**)ppRetVal, (elsystem.Object*)*handler);
		}
		return 1;
	}
	/// <summary>
	/// The value is stored as its int value at +96, and Button_GetDialogResult casts it back, so
	/// the getter returns the last value set.
	/// </summary>
	internal static unsafe void Button_SetDialogResult(Button* a, DialogResult.values value) { // Set DialogResult
		*(int*)((byte*)a + 96) = (int)value;
	}
	internal static unsafe DialogResult.values Button_GetDialogResult(Button* a) { // Get DialogResult
		return (DialogResult.values)(*(int*)((byte*)a + 96));
	}
	//////////////////////////////////////////////////////////////////////////////////////
	// Axis
	//////////////////////////////////////////////////////////////////////////////////////
	internal static unsafe void Axis_Construct(Axis* a) { // Constructors
		DotNetObject_Construct((elsystem.DotNetObject*)a);
	}
	internal static unsafe void Axis_FinalConstruct(Axis* a) {
		DotNetObject_FinalConstruct((elsystem.DotNetObject*)a);
	}
	internal static unsafe void Axis_FinalRelease(Axis* a) {
		DotNetObject_FinalRelease((elsystem.DotNetObject*)a);
	}
	
	
	//////////////////////////////////////////////////////////////////////////////////////
	// AxisScaleView
	//////////////////////////////////////////////////////////////////////////////////////
	internal static unsafe void AxisScaleView_Construct(AxisScaleView* a) { // Constructors
		DotNetObject_Construct((elsystem.DotNetObject*)a);
	}
	internal static unsafe void AxisScaleView_FinalConstruct(AxisScaleView* a) {
		DotNetObject_FinalConstruct((elsystem.DotNetObject*)a);
	}
	internal static unsafe void AxisScaleView_FinalRelease(AxisScaleView* a) {
		DotNetObject_FinalRelease((elsystem.DotNetObject*)a);
	}
	
	
	//////////////////////////////////////////////////////////////////////////////////////
	// DataPoint
	//////////////////////////////////////////////////////////////////////////////////////
	internal static unsafe void DataPoint_Construct(DataPoint* a) { // Constructors
		DotNetObject_Construct((elsystem.DotNetObject*)a);
	}
	internal static unsafe void DataPoint_FinalConstruct(DataPoint* a) {
		DotNetObject_FinalConstruct((elsystem.DotNetObject*)a);
	}
	internal static unsafe void DataPoint_FinalRelease(DataPoint* a) {
		DotNetObject_FinalRelease((elsystem.DotNetObject*)a);
	}
	internal static unsafe double DataPoint_GetYValues0(DataPoint* x) { // Attribute YValues0
		// YValues0 is element 0 of the managed data point's YValues, reached through the handle at
		// +28 by DataPoint_GetYValue.
		return DataPoint_GetYValue(x, 0);
	}
	internal static unsafe void DataPoint_SetYValues0(DataPoint* x, double y) { // Attribute YValues0
		DataPoint_SetYValue(x, 0, y);
	}
	
	
	//////////////////////////////////////////////////////////////////////////////////////
	// ChartArea3DStyle
	//////////////////////////////////////////////////////////////////////////////////////
	internal static unsafe void ChartArea3DStyle_Construct(ChartArea3DStyle* a) { // Constructors
		DotNetObject_Construct((elsystem.DotNetObject*)a);
	}
	internal static unsafe void ChartArea3DStyle_FinalConstruct(ChartArea3DStyle* a) {
		DotNetObject_FinalConstruct((elsystem.DotNetObject*)a);
	}
	internal static unsafe void ChartArea3DStyle_FinalRelease(ChartArea3DStyle* a) {
		DotNetObject_FinalRelease((elsystem.DotNetObject*)a);
	}
	
	
	//////////////////////////////////////////////////////////////////////////////////////
	// ChartArea
	//////////////////////////////////////////////////////////////////////////////////////
	internal static unsafe int ChartArea_Create(sbyte* text, ChartArea** ppRetVal) {
		// The area is created and then named. The name is copied into a runtime string the area
		// owns at +32, which ChartArea_FinalRelease frees.
		ChartArea_CreateInstance(ppRetVal);
		ChartArea_SetName(*ppRetVal, text);
		return 1;
	}
	
	internal static unsafe void ChartArea_Construct(ChartArea* a) { // Constructors
		DotNetObject_Construct((elsystem.DotNetObject*)a);
	}
	internal static unsafe void ChartArea_FinalConstruct(ChartArea* a) {
		DotNetObject_FinalConstruct((elsystem.DotNetObject*)a);
	}
	internal static unsafe void ChartArea_FinalRelease(ChartArea* a) {
		// Only the name string at +32 is owned here. It is freed before the base release.
		FreeRuntimeString(*(int*)((byte*)a + 32)); // Name
		DotNetObject_FinalRelease((elsystem.DotNetObject*)a);
	}
	
	
	//////////////////////////////////////////////////////////////////////////////////////
	// ChartAreaCollection
	//////////////////////////////////////////////////////////////////////////////////////
	internal static unsafe void ChartAreaCollection_Construct(ChartAreaCollection* a) { // Constructors
		// The vector holds three ints: begin, end and end of storage. All three are zero for an
		// empty collection. Its pointer is stored at +32 before the base is constructed.
		int* vector = (int*)@new(16u);
		if (vector != null) {
			vector[0] = 0;
			vector[1] = 0;
			vector[2] = 0;
		}
		*(int*)((byte*)a + 32) = (int)vector;
		DotNetObject_Construct((elsystem.DotNetObject*)a);
	}
	internal static unsafe void ChartAreaCollection_FinalConstruct(ChartAreaCollection* a) {
		DotNetObject_FinalConstruct((elsystem.DotNetObject*)a);
	}
	internal static unsafe int ChartAreaCollection_GetCount(ChartAreaCollection* a) {
		int* vector = (int*)*(int*)((byte*)a + 32);
		// The count is (end - begin) / 4, because each element is a 4-byte pointer. For example,
		// begin and end 12 bytes apart give 3, and an empty vector gives 0.
		return vector[1] - vector[0] >> 2;
	}
	
	
	//////////////////////////////////////////////////////////////////////////////////////
	// Chart
	//////////////////////////////////////////////////////////////////////////////////////
	internal static unsafe void Chart_Construct(Chart* a) { // Constructors
		Control_Construct((Control*)a);
	}
	internal static unsafe void Chart_FinalConstruct(Chart* a) {
		Control_FinalConstruct((Control*)a);
	}
	internal static unsafe void Chart_FinalRelease(Chart* a) {
		// All handler slots from +92 to +116 are dropped: the five event slots plus +92 and +96.
		// The Control base is released last.
		AssignReference((elsystem.Object**)((byte*)a + 92), null);
		AssignReference((elsystem.Object**)((byte*)a + 96), null);
		AssignReference((elsystem.Object**)((byte*)a + 104), null); // MouseHover
		AssignReference((elsystem.Object**)((byte*)a + 112), null); // MouseDown
		AssignReference((elsystem.Object**)((byte*)a + 116), null); // MouseUp
		AssignReference((elsystem.Object**)((byte*)a + 108), null); // MouseMove
		AssignReference((elsystem.Object**)((byte*)a + 100), null); // Click
		Control_FinalRelease((Control*)a);
	}
	internal static unsafe void Chart_OnNotify(Chart* a, int lParam) { // OnControlMsg
		// Code 1 raises Click and codes 16 to 19 raise the mouse events. Any other code is
		// ignored.
		switch (lParam) {
		case 1:
			Chart_RaiseClick(a);
			break;
		case 16:
			Chart_RaiseMouseHover(a);
			break;
		case 17:
			Chart_RaiseMouseMove(a);
			break;
		case 18:
			Chart_RaiseMouseDown(a);
			break;
		case 19:
			Chart_RaiseMouseUp(a);
			break;
		}
	}
	
	internal static unsafe int Chart_GetClick(Chart* a, OnChartClickEventHandler** ppRetVal) { // Event Click
		// The slots +100 to +116 used by these getters are the same offsets the Chart_Raise*
		// helpers pass to RaiseChartEvent. A handler created here is therefore the one that gets
		// raised.
		int* handler = (int*)((byte*)a + 100);
		if (*handler == 0) {
			OnChartClickEventHandler_CreateInstance((OnChartClickEventHandler**)handler);
		}
		if (ppRetVal != null) {
			AssignReference((elsystem.Object**)ppRetVal, (elsystem.Object*)*handler);
		}
		return 1;
	}
	internal static unsafe int Chart_GetMouseHover(Chart* a, OnChartMouseHoverEventHandler** ppRetVal) { // Event MouseHover
		int* handler = (int*)((byte*)a + 104);
		if (*handler == 0) {
			OnChartMouseHoverEventHandler_CreateInstance((OnChartMouseHoverEventHandler**)handler);
		}
		if (ppRetVal != null) {
			AssignReference((elsystem.Object**)ppRetVal, (elsystem.Object*)*handler);
		}
		return 1;
	}
	internal static unsafe int Chart_GetMouseMove(Chart* a, OnMouseMoveEventHandler** ppRetVal) { // Event MouseMove
		int* handler = (int*)((byte*)a + 108);
		if (*handler == 0) {
			OnMouseMoveEventHandler_CreateInstance((OnMouseMoveEventHandler**)handler);
		}
		if (ppRetVal != null) {
			AssignReference((elsystem.Object**)ppRetVal, (elsystem.Object*)*handler);
		}
		return 1;
	}
	internal static unsafe int Chart_GetMouseDown(Chart* a, OnMouseDownEventHandler** ppRetVal) { // Event MouseDown
		int* handler = (int*)((byte*)a + 112);
		if (*handler == 0) {
			OnMouseDownEventHandler_CreateInstance((OnMouseDownEventHandler**)handler);
		}
		if (ppRetVal != null) {
			AssignReference((elsystem.Object**)ppRetVal, (elsystem.Object*)*handler);
		}
		return 1;
	}
	internal static unsafe int Chart_GetMouseUp(Chart* a, OnMouseUpEventHandler** ppRetVal) { // Event MouseUp
		int* handler = (int*)((byte*)a + 116);
		if (*handler == 0) {
			OnMouseUpEventHandler_CreateInstance((OnMouseUpEventHandler**)handler);
		}
		if (ppRetVal != null) {
			AssignReference((elsystem.Object**)ppRetVal, (elsystem.Object*)*handler);
		}
		return 1;
	}
	
	
	//////////////////////////////////////////////////////////////////////////////////////
	// ChartSeries
	//////////////////////////////////////////////////////////////////////////////////////
	internal static unsafe void ChartSeries_Construct(ChartSeries* a) { // Constructors
		*(int*)((byte*)a + 36) = 0;
		DotNetObject_Construct((elsystem.DotNetObject*)a);
	}
	internal static unsafe void ChartSeries_FinalConstruct(ChartSeries* a) {
		DotNetObject_FinalConstruct((elsystem.DotNetObject*)a);
	}
	internal static unsafe void ChartSeries_FinalRelease(ChartSeries* a) {
		// The points object at +40 is released only when one was set. Construct leaves it to the
		// base and zeroes +36.
		int points = *(int*)((byte*)a + 40);
		if (0 != points) {
			Object_Release((elsystem.Object*)points);
		}
		DotNetObject_FinalRelease((elsystem.DotNetObject*)a);
	}
	
	
	//////////////////////////////////////////////////////////////////////////////////////
	// SeriesCollection
	//////////////////////////////////////////////////////////////////////////////////////
	internal static unsafe void SeriesCollection_Construct(SeriesCollection* a) { // Constructors
		// This uses the same empty begin/end/storage vector as ChartAreaCollection, but its
		// pointer is stored at +36.
		int* vector = (int*)@new(16u);
		if (vector != null) {
			vector[0] = 0;
			vector[1] = 0;
			vector[2] = 0;
		}
		*(int*)((byte*)a + 36) = (int)vector;
		DotNetObject_Construct((elsystem.DotNetObject*)a);
	}
	internal static unsafe void SeriesCollection_FinalConstruct(SeriesCollection* a) {
		DotNetObject_FinalConstruct((elsystem.DotNetObject*)a);
	}
	internal static unsafe int SeriesCollection_GetItem(SeriesCollection* a, int Indx, ChartSeries** ppRetVal) {
		// The method returns the element count, not a status. ppRetVal is assigned only when 0 <=
		// Indx < count. For example, with 3 series, Indx 3 or -1 leaves it untouched and still
		// returns 3. The series is given its index before it is handed out.
		int* vector = (int*)*(int*)((byte*)a + 36);
		int count = vector[1] - vector[0] >> 2;
		bool empty = vector[0] == vector[1];
		if (!empty && Indx >= 0) {
			if (Indx < count) {
				ChartSeries* series = (ChartSeries*)*(int*)VectorAt((std.ObjectVector*)vector, (uint)Indx);
				ChartSeries_SetIndex(series, Indx);
				AssignReference((elsystem.Object**)ppRetVal, (elsystem.Object*)series);
			}
		}
		return count;
	}
	
	
	//////////////////////////////////////////////////////////////////////////////////////
	// DataPointCollection
	//////////////////////////////////////////////////////////////////////////////////////
	internal static unsafe void DataPointCollection_Construct(DataPointCollection* a) {
		*(int*)((byte*)a + 36) = 0;
		// The vector pointer goes to +40, and +36 is zeroed first. The vector layout is the same
		// as in the other collections.
		int* vector = (int*)@new(16u);
		if (vector != null) {
			vector[0] = 0;
			vector[1] = 0;
			vector[2] = 0;
		}
		*(int*)((byte*)a + 40) = (int)vector;
		DotNetObject_Construct((elsystem.DotNetObject*)a);
	}
	internal static unsafe void DataPointCollection_FinalConstruct(DataPointCollection* a) {
		DotNetObject_FinalConstruct((elsystem.DotNetObject*)a);
	}
	
	
	//////////////////////////////////////////////////////////////////////////////////////
	// ChartControlEventArgs
	//////////////////////////////////////////////////////////////////////////////////////
	internal static unsafe int ChartControlEventArgs_Create(int mouseButton,
	int mouseX, int mouseY,
	int chartAreaIndex, int chartSeriesIndex, int dataPointIndex,
	ChartControlEventArgs** ppRetVal) {
		// A 52-byte args object is created and filled. The field offsets don't follow the
		// parameter order: the area index is at +28, the series index at +32, the point index at
		// +36, X at +40, Y at +44 and the button at +48, matching the getters below.
		ChartControlEventArgs_CreateInstance(ppRetVal);
		ChartControlEventArgs* args = *ppRetVal;
		*(int*)((byte*)args + 28) = chartAreaIndex;
		*(int*)((byte*)args + 32) = chartSeriesIndex;
		*(int*)((byte*)args + 36) = dataPointIndex;
		*(int*)((byte*)args + 40) = mouseX;
		*(int*)((byte*)args + 44) = mouseY;
		*(int*)((byte*)args + 48) = mouseButton;
		return 1;
	}
	
	internal static unsafe void ChartControlEventArgs_Construct(ChartControlEventArgs* a) { // Constructors
		Object_Construct((elsystem.Object*)a);
	}
	internal static unsafe void ChartControlEventArgs_FinalConstruct(ChartControlEventArgs* a) {
		EventArgs_FinalConstruct((elsystem.EventArgs*)a);
	}
	internal static unsafe void ChartControlEventArgs_FinalRelease(ChartControlEventArgs* a) {
		Object_FinalRelease((elsystem.Object*)a);
	}
	internal static unsafe int ChartControlEventArgs_GetDataPointIndex(ChartControlEventArgs* k) { // DataPointIndex
		return *(int*)((byte*)k + 36);
	}
	
	internal static unsafe int ChartControlEventArgs_GetChartSeriesIndex(ChartControlEventArgs* k) { // ChartSeriesIndex
		return *(int*)((byte*)k + 32);
	}
	internal static unsafe int ChartControlEventArgs_GetChartAreaIndex(ChartControlEventArgs* k) { // ChartAreaIndex
		return *(int*)((byte*)k + 28);
	}
	internal static unsafe int ChartControlEventArgs_GetMouseX(ChartControlEventArgs* k) { // MouseX
		return *(int*)((byte*)k + 40);
	}
	internal static unsafe int ChartControlEventArgs_GetMouseY(ChartControlEventArgs* k) { // MouseY
		return *(int*)((byte*)k + 44);
	}
	internal static unsafe int ChartControlEventArgs_GetMouseButton(ChartControlEventArgs* x) {
		// A stored 0 is reported as 1, a stored 1 as 2, and any other stored value as 0. For
		// example, a stored 1 returns 2.
		int mouseButton = *(int*)((byte*)x + 48);
		if (mouseButton == 0)
			return 1;
		else if (mouseButton == 1)
			return 2;
		else
			return 0;
	}
	
	//////////////////////////////////////////////////////////////////////////////////////
	// ChartAreaCollectionTypeDescriptor
	//////////////////////////////////////////////////////////////////////////////////////
	internal static unsafe void ChartAreaCollectionTypeDescriptor_Construct(ChartAreaCollectionTypeDescriptor* a) { // Constructors
		CollectionTypeDescriptor_Construct((elsystem.elcomponentmodel.CollectionTypeDescriptor*)a);
	}
	internal static unsafe void ChartAreaCollectionTypeDescriptor_FinalConstruct(ChartAreaCollectionTypeDescriptor* a) {
		// The field at +32 is zeroed only after the base final construction has run.
		CollectionTypeDescriptor_FinalConstruct((elsystem.elcomponentmodel.CollectionTypeDescriptor*)a);
		*(int*)((byte*)a + 32) = 0;
	}
	internal static unsafe void ChartAreaCollectionTypeDescriptor_FinalRelease(ChartAreaCollectionTypeDescriptor* a) {
		CollectionTypeDescriptor_FinalRelease((elsystem.elcomponentmodel.CollectionTypeDescriptor*)a);
	}
	internal static unsafe sbyte* ChartAreaCollectionTypeDescriptor_GetTypeName(ChartAreaCollectionTypeDescriptor* x) {
		// Type name, completion names and instance release all forward to
		// CollectionTypeDescriptor, and the type name is asked for with false.
		return CollectionTypeDescriptor_GetTypeName((elsystem.elcomponentmodel.CollectionTypeDescriptor*)x, false);
	}
	internal static unsafe int ChartAreaCollectionTypeDescriptor_GetCompletionNames(ChartAreaCollectionTypeDescriptor* a, elsystem.collections.Vector* vCompNames,
	elsystem.collections.Vector* vLocalVars, elsystem.collections.Vector** ppRetVal) {
		return CollectionTypeDescriptor_GetCompletionNames((elsystem.elcomponentmodel.CollectionTypeDescriptor*)a, vCompNames, vLocalVars, ppRetVal);
	}
	internal static unsafe void ChartAreaCollectionTypeDescriptor_ReleaseInstance(ChartAreaCollectionTypeDescriptor* a) {
		CollectionTypeDescriptor_ReleaseInstance((elsystem.elcomponentmodel.CollectionTypeDescriptor*)a);
	}
	internal static unsafe void ChartAreaCollectionTypeDescriptor_SetInstance(ChartAreaCollectionTypeDescriptor* a, elsystem.Object* value) {
	}
	
	
	
	//////////////////////////////////////////////////////////////////////////////////////
	// SeriesCollectionTypeDescriptor
	//////////////////////////////////////////////////////////////////////////////////////
	internal static unsafe void SeriesCollectionTypeDescriptor_Construct(SeriesCollectionTypeDescriptor* a) { // Constructors
		CollectionTypeDescriptor_Construct((elsystem.elcomponentmodel.CollectionTypeDescriptor*)a);
	}
	internal static unsafe void SeriesCollectionTypeDescriptor_FinalConstruct(SeriesCollectionTypeDescriptor* a) {
		CollectionTypeDescriptor_FinalConstruct((elsystem.elcomponentmodel.CollectionTypeDescriptor*)a);
	}
	internal static unsafe void SeriesCollectionTypeDescriptor_FinalRelease(SeriesCollectionTypeDescriptor* a) {
		CollectionTypeDescriptor_FinalRelease((elsystem.elcomponentmodel.CollectionTypeDescriptor*)a);
	}
	internal static unsafe sbyte* SeriesCollectionTypeDescriptor_GetTypeName(SeriesCollectionTypeDescriptor* x) {
		return CollectionTypeDescriptor_GetTypeName((elsystem.elcomponentmodel.CollectionTypeDescriptor*)x, false);
	}
	internal static unsafe int SeriesCollectionTypeDescriptor_GetCompletionNames(SeriesCollectionTypeDescriptor* a, elsystem.collections.Vector* vCompNames,
	elsystem.collections.Vector* vLocalVars, elsystem.collections.Vector** ppRetVal) {
		return CollectionTypeDescriptor_GetCompletionNames((elsystem.elcomponentmodel.CollectionTypeDescriptor*)a, vCompNames, vLocalVars, ppRetVal);
	}
	internal static unsafe void SeriesCollectionTypeDescriptor_ReleaseInstance(SeriesCollectionTypeDescriptor* a) {
		CollectionTypeDescriptor_ReleaseInstance((elsystem.elcomponentmodel.CollectionTypeDescriptor*)a);
	}
	internal static unsafe void SeriesCollectionTypeDescriptor_SetInstance(SeriesCollectionTypeDescriptor* a, elsystem.Object* value) {
	}
	
	
	
	//////////////////////////////////////////////////////////////////////////////////////
	// DataPointCollectionTypeDescriptor
	//////////////////////////////////////////////////////////////////////////////////////
	internal static unsafe void DataPointCollectionTypeDescriptor_Construct(DataPointCollectionTypeDescriptor* a) { // Constructors
		CollectionTypeDescriptor_Construct((elsystem.elcomponentmodel.CollectionTypeDescriptor*)a);
	}
	internal static unsafe void DataPointCollectionTypeDescriptor_FinalConstruct(DataPointCollectionTypeDescriptor* a) {
		CollectionTypeDescriptor_FinalConstruct((elsystem.elcomponentmodel.CollectionTypeDescriptor*)a);
	}
	internal static unsafe void DataPointCollectionTypeDescriptor_FinalRelease(DataPointCollectionTypeDescriptor* a) {
		CollectionTypeDescriptor_FinalRelease((elsystem.elcomponentmodel.CollectionTypeDescriptor*)a);
	}
	internal static unsafe sbyte* DataPointCollectionTypeDescriptor_GetTypeName(DataPointCollectionTypeDescriptor* x) {
		return CollectionTypeDescriptor_GetTypeName((elsystem.elcomponentmodel.CollectionTypeDescriptor*)x, false);
	}

	//////////////////////////////////////////////////////////////////////////////////////
	// The classes' helpers: event args, script calls, string compare, Y values, names, chart events, vectors
	//////////////////////////////////////////////////////////////////////////////////////
	internal static unsafe void WebBrowser_ReleaseBrowser(WebBrowser* a, uint browser) { // releases the browser (+96)
		// The browser value is freed as a runtime string and the slot is zeroed, so FinalRelease
		// and later calls find zero. The caller passes the value it read from +96.
		FreeRuntimeString(browser);
		*(int*)((byte*)a + 96) = 0;
	}
	internal static unsafe WebBrowserDocumentCompletedEventArgs* WebBrowser_CreateDocumentCompletedEventArgs(WebBrowser* a) {
		WebBrowserDocumentCompletedEventArgs* e = null;
		// The args object is built with its three lifecycle functions. The Url is copied only when
		// the browser has one. The caller owns the result and releases it, as
		// RaiseDocumentCompleted does.
		ELRuntime.Create((elsystem.Object**)&e, 32u, (delegate*<WebBrowserDocumentCompletedEventArgs*, void>)&WebBrowserDocumentCompletedEventArgs_Construct, (delegate*<WebBrowserDocumentCompletedEventArgs*, void>)&WebBrowserDocumentCompletedEventArgs_FinalConstruct, (delegate*<WebBrowserDocumentCompletedEventArgs*, void>)&WebBrowserDocumentCompletedEventArgs_FinalRelease);
		if (0 != *(int*)((byte*)a + 92)) {
			WebBrowserDocumentCompletedEventArgs_SetUrl(e, (sbyte*)*(int*)((byte*)a + 92)); // Url
		}
		return e;
	}
	internal static unsafe WebBrowserNavigatedEventArgs* WebBrowser_CreateNavigatedEventArgs(WebBrowser* a) {
		WebBrowserNavigatedEventArgs* e = null;
		ELRuntime.Create((elsystem.Object**)&e, 32u, (delegate*<WebBrowserNavigatedEventArgs*, void>)&WebBrowserNavigatedEventArgs_Construct, (delegate*<WebBrowserNavigatedEventArgs*, void>)&WebBrowserNavigatedEventArgs_FinalConstruct, (delegate*<WebBrowserNavigatedEventArgs*, void>)&WebBrowserNavigatedEventArgs_FinalRelease);
		if (0 != *(int*)((byte*)a + 92)) {
			WebBrowserNavigatedEventArgs_SetUrl(e, (sbyte*)*(int*)((byte*)a + 92)); // Url
		}
		return e;
	}
	internal static unsafe WebBrowserNavigatingEventArgs* WebBrowser_CreateNavigatingEventArgs(WebBrowser* a) {
		WebBrowserNavigatingEventArgs* e = null;
		// This object is 36 bytes, 4 more than the other Url args, for the Cancel byte at +32 that
		// RaiseNavigating reads back.
		ELRuntime.Create((elsystem.Object**)&e, 36u, (delegate*<WebBrowserNavigatingEventArgs*, void>)&WebBrowserNavigatingEventArgs_Construct, (delegate*<WebBrowserNavigatingEventArgs*, void>)&WebBrowserNavigatingEventArgs_FinalConstruct, (delegate*<WebBrowserNavigatingEventArgs*, void>)&WebBrowserNavigatingEventArgs_FinalRelease);
		if (0 != *(int*)((byte*)a + 92)) {
			WebBrowserNavigatingEventArgs_SetUrl(e, (sbyte*)*(int*)((byte*)a + 92)); // Url
		}
		// Cancel is seeded from the browser's current byte at +100, so a value left from an
		// earlier raise carries into the next one.
		WebBrowserNavigatingEventArgs_SetCancel(e, *((byte*)a + 100) != 0); // Cancel
		return e;
	}
	internal static unsafe WebBrowserProgressChangedEventArgs* WebBrowser_CreateProgressChangedEventArgs(WebBrowser* a) {
		WebBrowserProgressChangedEventArgs* e = null;
		// The args are 48 bytes, and the two 64-bit progress values copied from +104 and +112 fill
		// +32 and +40.
		ELRuntime.Create((elsystem.Object**)&e, 48u, (delegate*<WebBrowserProgressChangedEventArgs*, void>)&WebBrowserProgressChangedEventArgs_Construct, (delegate*<WebBrowserProgressChangedEventArgs*, void>)&WebBrowserProgressChangedEventArgs_FinalConstruct, (delegate*<WebBrowserProgressChangedEventArgs*, void>)&WebBrowserProgressChangedEventArgs_FinalRelease);
		*(long*)((byte*)e + 32) = *(long*)((byte*)a + 104); // CurrentProgress
		*(long*)((byte*)e + 40) = *(long*)((byte*)a + 112); // MaximumProgress
		return e;
	}
	internal static unsafe int HtmlDocument_InvokeScript(HtmlDocument* a, sbyte* scriptName, int args, elsystem.Object** ppRetVal) { // InvokeScript
		// The managed HtmlDocument is fetched through the handle at +28, and the named script is
		// invoked with no arguments.
		var document = (System.Windows.Forms.HtmlDocument)GlobalHandle.@get((void*)*(int*)((byte*)a + 28));
		object result = document.InvokeScript(new string(scriptName));
		// ppRetVal is cleared before the result is checked, so a script that returns null leaves
		// the caller with null.
		AssignReference(ppRetVal, null);
		if (result != null) { // the script's result, handed back as a DotNetObject that holds it
			// A non-null result is wrapped in a 32-byte DotNetObject whose +28 holds a new global
			// handle to the result, the same layout the other wrapped objects use.
			ELRuntime.Create(ppRetVal, 32u, (delegate*<elsystem.DotNetObject*, void>)&DotNetObject_Construct, (delegate*<elsystem.DotNetObject*, void>)&DotNetObject_FinalConstruct, (delegate*<elsystem.DotNetObject*, void>)&DotNetObject_FinalRelease);
			*(int*)((byte*)*(int*)ppRetVal + 28) = (int)GlobalHandle.set(result);
		}
		return 1;
	}
	internal static unsafe int StringCompare(std.xstring* _Left, uint _Off, uint _N0, sbyte* _Right, uint _Count) { // compare
		// Left's characters are stored inline when its capacity at +20 is below 16; otherwise +0
		// holds a pointer to them. This is the small-buffer layout of std::string. The length
		// compared is Left's size at +16 from _Off onward, capped by _N0.
		sbyte* data = 16u <= (uint)*(int*)((byte*)_Left + 20) ? (sbyte*)*(int*)_Left : (sbyte*)_Left;
		uint length = System.Math.Min(_N0, (uint)*(int*)((byte*)_Left + 16) - _Off);
		// Only the common prefix is compared character by character. If it matches, the shorter
		// string sorts first. For example, "ab" against "abc" gives length 2 < 3, so the result is
		// -1.
		int result = CharTraitsCompare(data + _Off, _Right, System.Math.Min(length, _Count));
		return result != 0 ? result : length < _Count ? -1 : length > _Count ? 1 : 0;
	}
	internal static unsafe double DataPoint_GetYValue(DataPoint* x, int index) { // YValues[index]
		// The index goes straight to the managed YValues array of the data point behind the handle
		// at +28.
		return ((System.Windows.Forms.DataVisualization.Charting.DataPoint)GlobalHandle.@get((void*)*(int*)((byte*)x + 28))).YValues[index];
	}
	internal static unsafe void DataPoint_SetYValue(DataPoint* x, int index, double y) {
		((System.Windows.Forms.DataVisualization.Charting.DataPoint)GlobalHandle.@get((void*)*(int*)((byte*)x + 28))).YValues[index] = y;
	}
	internal static unsafe int ChartArea_CreateInstance(ChartArea** ppRetVal) {
		// The instance is 36 bytes: the DotNetObject fields plus the name pointer at +32 that
		// ChartArea_SetName and ChartArea_FinalRelease manage.
		return ELRuntime.Create((elsystem.Object**)ppRetVal, 36u, (delegate*<ChartArea*, void>)&ChartArea_Construct, (delegate*<ChartArea*, void>)&ChartArea_FinalConstruct, (delegate*<ChartArea*, void>)&ChartArea_FinalRelease);
	}
	internal static unsafe void ChartArea_SetName(ChartArea* a, sbyte* text) { // Name
		// The old name is freed first. lstrlenA plus 1 makes room for the terminator; for example,
		// "Area1" gives length 6.
		FreeRuntimeString(*(int*)((byte*)a + 32));
		uint length = (uint)lstrlenA(text) + 1;
		*(int*)((byte*)a + 32) = (int)AllocRuntimeString(length);
		strcpy_s((sbyte*)*(int*)((byte*)a + 32), length, text);
	}
	// Chart events: the args carry the managed chart's hit (area, series, point), position and button.
	private static unsafe void RaiseChartEvent(Chart* a, int offset) {
		// The offset selects one of the event slots. A zero handler means nothing is queried from
		// the managed chart and nothing is allocated.
		int handler = *(int*)((byte*)a + offset);
		if (0 != handler) {
			// The managed chart behind the handle at +28 supplies the hit information at the
			// moment of the raise: button, position, and area, series and point indexes.
			var chart = (AsyncChart)GlobalHandle.@get((void*)*(int*)((byte*)a + 28));
			ChartControlEventArgs* e = null;
			// ChartControlEventArgs_Create takes button, X, Y, area, series and point in that
			// order and places them at their own offsets.
			ChartControlEventArgs_Create(chart.GetMouseButton(), chart.GetMouseX(), chart.GetMouseY(), chart.GetChartAreaIndex(), chart.GetSeriesIndex(), chart.GetPointIndex(), &e);
			// The args were created here, so they are released right after the handler has been
			// raised.
			ELRuntime.Raise((void*)handler, a, e);
			Object_Release((elsystem.Object*)e);
		}
	}
	/// <summary>
	/// Each wrapper passes the slot offset its matching Chart_Get* getter fills, so event, slot and
	/// handler always line up.
	/// </summary>
	internal static unsafe void Chart_RaiseClick(Chart* a) { RaiseChartEvent(a, 100); } // Click
	internal static unsafe void Chart_RaiseMouseHover(Chart* a) { RaiseChartEvent(a, 104); } // MouseHover
	internal static unsafe void Chart_RaiseMouseMove(Chart* a) { RaiseChartEvent(a, 108); } // MouseMove
	internal static unsafe void Chart_RaiseMouseDown(Chart* a) { RaiseChartEvent(a, 112); } // MouseDown
	internal static unsafe void Chart_RaiseMouseUp(Chart* a) { RaiseChartEvent(a, 116); } // MouseUp
	internal static unsafe int ChartControlEventArgs_CreateInstance(ChartControlEventArgs** ppRetVal) {
		// The instance is 52 bytes: the base fields up to +28 plus six ints ending at +48.
		return ELRuntime.Create((elsystem.Object**)ppRetVal, 52u, (delegate*<ChartControlEventArgs*, void>)&ChartControlEventArgs_Construct, (delegate*<ChartControlEventArgs*, void>)&ChartControlEventArgs_FinalConstruct, (delegate*<ChartControlEventArgs*, void>)&ChartControlEventArgs_FinalRelease);
	}
	// vector<Object*> (begin, end, end of storage as 4-byte pointers): element, room for more.
	internal static unsafe elsystem.Object** VectorAt(std.ObjectVector* vector, uint index) {
		// The element address is the begin pointer plus index times 4. Callers must keep the index
		// below the count, as SeriesCollection_GetItem checks before calling.
		return (elsystem.Object**)(*(int*)vector + (int)index * 4);
	}
	internal static unsafe void VectorGrow(std.ObjectVector* vector, uint count) {
		int* v = (int*)vector;
		// The new capacity is the larger of size + count and twice the current capacity, since
		// storage bytes >> 1 equals elements × 2. For example, with 4 of 4 used and count 1, it is
		// max(5, 8) = 8. With no storage yet, it is max(count, 0) = count.
		uint size = (uint)(v[1] - v[0]) >> 2;
		uint capacity = System.Math.Max(size + count, (uint)(v[2] - v[0]) >> 1);
		int grown = (int)@new(capacity * 4);
		// Old elements are moved and the old block deleted only when storage already exists. An
		// empty vector just receives the new block.
		if (v[0] != 0) {
			memmove((void*)grown, (void*)v[0], size * 4);
			delete(v[0]);
		}
		// End and end of storage are recomputed from the new block, so the size stays the same and
		// only the room for more elements grows.
		v[0] = grown;
		v[1] = grown + (int)size * 4;
		v[2] = grown + (int)capacity * 4;
	}
}
