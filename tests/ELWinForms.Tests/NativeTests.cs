/*
 * Calls Module1's native entry points directly on EL objects made through ELRuntime, checking
 * reference counts, fields at fixed offsets and event delivery. The helpers run in a fixed order:
 * New builds an EL object, Wire gives it a handle and ties it to a managed object, Subscribe hooks
 * Handler to one of its events, and Fire raises the managed event and pumps. Handler records each
 * (sender, args) pair in the static s_raised and hands args to s_onArgs. Other tests build native
 * lists, strings and vectors by hand with ELRuntime.Alloc.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using EL = elsystem.windows.forms;
using ELObject = elsystem.Object;

// The native EL side run by the runtime stand-in as the platform runs it: EL objects made by their
// Construct/FinalConstruct, a managed control's event → entry point → pump → OnNotify → EL handler.
public unsafe class NativeTests
{
    /// <summary>
    /// Shared by every test: Handler appends to it, and Fire clears it before raising and returns a
    /// copy.
    /// </summary>
    private static readonly List<(uint Sender, uint Args)> s_raised = new List<(uint, uint)>();
    /// <summary>
    /// Runs inside Handler after the pair is recorded, while the EL args are still live, so a test
    /// can read them or set Cancel. Tests set it only around their own raises and put the no-op
    /// back afterwards.
    /// </summary>
    private static Action<IntPtr> s_onArgs = a => { };
    /// <summary>
    /// Handle counter for Wire and the web browser test; it is pre-incremented, so the first handle
    /// handed out is 5001.
    /// </summary>
    private static uint s_next = 5000;

    /// <summary>
    /// xUnit builds a new instance for each test, so this resets the hook before every test.
    /// </summary>
    public NativeTests()
    {
        s_onArgs = a => { };
    }

    private static void Handler(void* sender, void* args)
    {
        // Pointers are kept as uint so the asserts can compare them with (uint) casts of the EL
        // objects. An args of 0 means the event came without args.
        s_raised.Add(((uint)sender, (uint)args));
        s_onArgs((IntPtr)args);
    }

    // An EL string: the runtime's memory (AllocRuntimeString), as the EL side gets them.
    private static sbyte* Low(string text)
    {
        // Room for the text plus one byte. Each char is narrowed to a single byte, so only text
        // whose chars fit in one byte comes through unchanged.
        sbyte* copy = (sbyte*)Module1.AllocRuntimeString((uint)text.Length + 1);
        for (int i = 0; i < text.Length; i++) copy[i] = (sbyte)text[i];
        return copy;
    }

    private static ELObject* New(uint size, void* construct, void* finalConstruct, void* finalRelease)
    {
        ELObject* obj = null;
        // Create writes the new object through &obj. size is the EL object's byte size, such as
        // 100 for a Button, and null is passed where an object has no final steps.
        ELRuntime.Create(&obj, size, construct, finalConstruct, finalRelease);
        return obj;
    }

    // Binds a new handle to the EL object and its OnNotify, gives it to the managed object, and keeps
    // the managed object's GlobalHandle in the EL object (DotNetObject +28), as the host does.
    private static void Wire(object managed, void* el, void* onNotify)
    {
        // Pre-increment keeps each handle unique across tests. Bind lets the pump route a
        // notification on this handle to the EL object's OnNotify. SetELHandle is found by
        // reflection because managed arrives as object.
        uint handle = ++s_next;
        ELRuntime.Bind(handle, el, (delegate*<void*, int, void>)onNotify);
        managed.GetType().GetMethod("SetELHandle").Invoke(managed, new object[] { handle });
        *(int*)((byte*)el + 28) = (int)GlobalHandle.set(managed);
    }

    // Subscribes Handler to the event object a getter returns.
    private static void* Subscribe(void* el, void* getter)
    {
        // The getter has the shape of the Get* entry points, writing the event object into evt;
        // its return value is not checked.
        void* evt = null;
        ((delegate*<void*, void**, int>)getter)(el, &evt);
        ELRuntime.Subscribe(evt, &Handler);
        return evt;
    }

    // Raises the managed event on the UI thread through its protected On* method (or sends a message), then pumps.
    private static List<(uint Sender, uint Args)> Fire(object target, string onEvent, params object[] args)
    {
        s_raised.Clear();
        // FindMethod searches base types too, since the On* methods are protected and may be
        // declared on a base class. Pump then delivers what the raise queued to OnNotify and so to
        // Handler. The copy keeps the result stable when s_raised is cleared later.
        UiThread.Run(() => FindMethod(target.GetType(), onEvent).Invoke(target, args));
        ELRuntime.Pump();
        return new List<(uint, uint)>(s_raised);
    }

    private static MethodInfo FindMethod(Type type, string name)
    {
        // Walks up from type until it finds a method of that name, public or not.
        return type.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) ?? FindMethod(type.BaseType, name);
    }

    [Fact]
    public void LifecycleReleasesWhatObjectsHoldAndGettersCreateOnce()
    {
        var button = (EL.Button*)New(100, (delegate*<EL.Button*, void>)&Module1.Button_Construct, (delegate*<EL.Button*, void>)&Module1.Button_FinalConstruct, (delegate*<EL.Button*, void>)&Module1.Button_FinalRelease);
        EL.OnClickEventHandler* first = null, second = null;
        // Two calls must return one event object, created on the first call and reused on the
        // second.
        Module1.Button_GetClick(button, &first);
        Module1.Button_GetClick(button, &second);
        Assert.True(first == second);
        // A count of 3 fits one reference kept by the button plus one for each getter call. Both
        // callers' references are released next, and releasing the button brings the count to 0.
        Assert.Equal(3, ELRuntime.RefCount(first));
        Module1.Object_Release((ELObject*)first);
        Module1.Object_Release((ELObject*)second);
        // Read while the button is still alive; its count is checked after the button is released.
        void* controls = (void*)*(int*)((byte*)button + 84);
        Module1.Object_Release((ELObject*)button);
        Assert.Equal(0, ELRuntime.RefCount(first));
        Assert.Equal(0, ELRuntime.RefCount(controls));

        var form = (EL.Form*)New(184, (delegate*<EL.Form*, void>)&Module1.Form_Construct, (delegate*<EL.Form*, void>)&Module1.Form_FinalConstruct, (delegate*<EL.Form*, void>)&Module1.Form_FinalRelease);
        // The back colour object at +164 already holds -986896 at its +28 after construction, and
        // its count reaches 0 with the form.
        void* backColor = (void*)*(int*)((byte*)form + 164);
        Assert.Equal(-986896, *(int*)((byte*)backColor + 28));
        Module1.Object_Release((ELObject*)form);
        Assert.Equal(0, ELRuntime.RefCount(backColor));

        // A grid's and a list's handlers go with them; so do a row's text and an area's name (a freed
        // string's block is the next one of its size).
        var grid = (EL.DataGridView*)New(104, (delegate*<EL.DataGridView*, void>)&Module1.DataGridView_Construct, (delegate*<EL.DataGridView*, void>)&Module1.DataGridView_FinalConstruct, (delegate*<EL.DataGridView*, void>)&Module1.DataGridView_FinalRelease);
        var list = (EL.ListView*)New(96, (delegate*<EL.ListView*, void>)&Module1.ListView_Construct, (delegate*<EL.ListView*, void>)&Module1.ListView_FinalConstruct, (delegate*<EL.ListView*, void>)&Module1.ListView_FinalRelease);
        EL.OnCellClickEventHandler* cellClick = null;
        EL.OnSelectedIndexChangedEventHandler* selected = null;
        Module1.DataGridView_GetCellClick(grid, &cellClick);
        Module1.ListView_GetSelectedIndexChanged(list, &selected);
        // The callers release their own references first, so the final 0 shows that the grid and
        // the list gave back theirs.
        Module1.Object_Release((ELObject*)cellClick);
        Module1.Object_Release((ELObject*)selected);
        Module1.Object_Release((ELObject*)grid);
        Module1.Object_Release((ELObject*)list);
        Assert.Equal((0, 0), (ELRuntime.RefCount(cellClick), ELRuntime.RefCount(selected)));
        EL.DataGridViewRow* row = null;
        // 99 chars need a 100-byte string. Once the row is released, asking for 100 bytes again
        // returns the very block its text used, which shows the row freed it. The chart area
        // repeats this with 107 chars and 108 bytes.
        Module1.DataGridViewRow_Create(Low(new string('r', 99)), &row);
        void* rowText = (void*)*(int*)((byte*)row + 32);
        Module1.Object_Release((ELObject*)row);
        Assert.True(rowText == Module1.AllocRuntimeString(100));
        EL.ChartArea* area = null;
        Module1.ChartArea_Create(Low(new string('a', 107)), &area);
        void* areaName = (void*)*(int*)((byte*)area + 32);
        Module1.Object_Release((ELObject*)area);
        Assert.True(areaName == Module1.AllocRuntimeString(108));
    }

    [Fact]
    public void ClickSelectionAndValueReachTheElHandler()
    {
        // Each control takes the same path: managed control on the UI thread, EL object from New,
        // Wire, Subscribe, then Fire. Exactly one pair must come back, from the EL object, with
        // args 0.
        var managed = UiThread.Create(() => new AsyncButton());
        var button = (EL.Button*)New(100, (delegate*<EL.Button*, void>)&Module1.Button_Construct, (delegate*<EL.Button*, void>)&Module1.Button_FinalConstruct, (delegate*<EL.Button*, void>)&Module1.Button_FinalRelease);
        Wire(managed, button, (delegate*<EL.Button*, int, void>)&Module1.Button_OnNotify);
        Subscribe(button, (delegate*<EL.Button*, EL.OnClickEventHandler**, int>)&Module1.Button_GetClick);
        Assert.Equal(new[] { ((uint)button, 0u) }, Fire(managed, "OnClick", EventArgs.Empty));

        var combo = UiThread.Create(() => new AsyncComboBox());
        var elCombo = (EL.ComboBox*)New(96, (delegate*<EL.ComboBox*, void>)&Module1.ComboBox_Construct, (delegate*<EL.ComboBox*, void>)&Module1.ComboBox_FinalConstruct, (delegate*<EL.ComboBox*, void>)&Module1.ComboBox_FinalRelease);
        Wire(combo, elCombo, (delegate*<EL.ComboBox*, int, void>)&Module1.ComboBox_OnNotify);
        Subscribe(elCombo, (delegate*<EL.ComboBox*, EL.OnSelectedIndexChangedEventHandler**, int>)&Module1.ComboBox_GetSelectedIndexChanged);
        Assert.Equal(new[] { ((uint)elCombo, 0u) }, Fire(combo, "OnSelectedIndexChanged", EventArgs.Empty));

        var upDown = UiThread.Create(() => new AsyncNumericUpDown());
        var elUpDown = (EL.NumericUpDown*)New(96, (delegate*<EL.NumericUpDown*, void>)&Module1.NumericUpDown_Construct, (delegate*<EL.NumericUpDown*, void>)&Module1.NumericUpDown_FinalConstruct, (delegate*<EL.NumericUpDown*, void>)&Module1.NumericUpDown_FinalRelease);
        Wire(upDown, elUpDown, (delegate*<EL.NumericUpDown*, int, void>)&Module1.NumericUpDown_OnNotify);
        Subscribe(elUpDown, (delegate*<EL.NumericUpDown*, EL.OnValueChangedEventHandler**, int>)&Module1.NumericUpDown_GetValueChanged);
        Assert.Equal(new[] { ((uint)elUpDown, 0u) }, Fire(upDown, "OnValueChanged", EventArgs.Empty));
    }

    [Fact]
    public void SliderScrollFormResizeAndHelpRequestHaveTheirCases()
    {
        var slider = UiThread.Create(() => new AsyncSlider());
        var elSlider = (EL.Slider*)New(96, (delegate*<EL.Slider*, void>)&Module1.Slider_Construct, (delegate*<EL.Slider*, void>)&Module1.Slider_FinalConstruct, (delegate*<EL.Slider*, void>)&Module1.Slider_FinalRelease);
        Wire(slider, elSlider, (delegate*<EL.Slider*, int, void>)&Module1.Slider_OnNotify);
        Subscribe(elSlider, (delegate*<EL.Slider*, EL.OnScrollEventHandler**, int>)&Module1.Slider_GetScroll);
        Assert.Equal(new[] { ((uint)elSlider, 0u) }, Fire(slider, "OnScroll", EventArgs.Empty));

        var form = UiThread.Run(() => new AsyncForm());
        var elForm = (EL.Form*)New(184, (delegate*<EL.Form*, void>)&Module1.Form_Construct, (delegate*<EL.Form*, void>)&Module1.Form_FinalConstruct, (delegate*<EL.Form*, void>)&Module1.Form_FinalRelease);
        Wire(form, elForm, (delegate*<EL.Form*, int, void>)&Module1.Form_OnNotify);
        Subscribe(elForm, (delegate*<EL.Form*, EL.OnResizeEventHandler**, int>)&Module1.Form_GetResize);
        Assert.Equal(new[] { ((uint)elForm, 0u) }, Fire(form, "OnResize", EventArgs.Empty));

        // The dialog is not a control and is made on the test thread; its events fire on the
        // wrapped dialog in m_ofd.
        var dialog = new AsyncOpenFileDialog();
        var elDialog = (EL.FileDialog*)New(84, (delegate*<EL.FileDialog*, void>)&Module1.FileDialog_Construct, (delegate*<EL.FileDialog*, void>)&Module1.FileDialog_FinalConstruct, (delegate*<EL.FileDialog*, void>)&Module1.FileDialog_FinalRelease);
        Wire(dialog, elDialog, (delegate*<EL.FileDialog*, int, void>)&Module1.FileDialog_OnNotify);
        Subscribe(elDialog, (delegate*<EL.CommonDialog*, EL.OnEventHandler**, int>)&Module1.CommonDialog_GetHelpRequest);
        var ofd = typeof(AsyncCommonDialog).GetField("m_ofd", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
        Assert.Equal(new[] { ((uint)elDialog, 0u) }, Fire(ofd, "OnHelpRequest", EventArgs.Empty));

        // FileOk (22): the handler's Cancel comes back in the dialog's flag (+76).
        Subscribe(elDialog, (delegate*<EL.FileDialog*, EL.OnCancelEventHandler**, int>)&Module1.FileDialog_GetFileOk);
        // The hook sets Cancel on the EL args while the handler runs, and the flag at +76 must
        // then read 1. The args pointer is nonzero because FileOk passes a CancelEventArgs.
        s_onArgs = a => Module1.CancelEventArgs_SetCancel((EL.CancelEventArgs*)a, true);
        var raised = Fire(ofd, "OnFileOk", new System.ComponentModel.CancelEventArgs());
        s_onArgs = a => { };
        Assert.Single(raised);
        Assert.NotEqual(0u, raised[0].Args);
        Assert.Equal(1, *((byte*)elDialog + 76));
    }

    [Fact]
    public void TabControlAndDataGridViewCarryTheirArgs()
    {
        // Two pages with the first selected, so moving to index 1 raises page changing and then
        // page changed.
        var tabs = UiThread.Create(() => { var t = new AsyncTabControl(); t.TabPages.Add("a"); t.TabPages.Add("b"); return t; });
        var elTabs = (EL.TabControl*)New(100, (delegate*<EL.TabControl*, void>)&Module1.TabControl_Construct, (delegate*<EL.TabControl*, void>)&Module1.TabControl_FinalConstruct, (delegate*<EL.TabControl*, void>)&Module1.TabControl_FinalRelease);
        Wire(tabs, elTabs, (delegate*<EL.TabControl*, int, void>)&Module1.TabControl_OnNotify);
        Subscribe(elTabs, (delegate*<EL.TabControl*, EL.OnTabPageChangedEventHandler**, int>)&Module1.TabControl_GetPageChanging);
        Subscribe(elTabs, (delegate*<EL.TabControl*, EL.OnTabPageChangedEventHandler**, int>)&Module1.TabControl_GetPageChanged);
        var seen = new List<(int, int)>();
        // Each pair is the args' action and page index, read inside the handler.
        s_onArgs = a => seen.Add(((int)Module1.TabControlEventArgs_GetAction((EL.TabControlEventArgs*)a), Module1.TabControlEventArgs_GetTabPageIndex((EL.TabControlEventArgs*)a)));
        s_raised.Clear();
        UiThread.Run(() => tabs.SelectedIndex = 1);
        ELRuntime.Pump();
        // Changing arrives first with action 3 and index 0, the page selected before; changed
        // follows with action 1 and index 1.
        Assert.Equal(new[] { (3, 0), (1, 1) }, seen);
        Assert.All(s_raised, r => Assert.Equal((uint)elTabs, r.Sender));

        var grid = UiThread.Create(() => new AsyncDataGridView { ColumnCount = 3, RowCount = 3 });
        var elGrid = (EL.DataGridView*)New(104, (delegate*<EL.DataGridView*, void>)&Module1.DataGridView_Construct, (delegate*<EL.DataGridView*, void>)&Module1.DataGridView_FinalConstruct, (delegate*<EL.DataGridView*, void>)&Module1.DataGridView_FinalRelease);
        Wire(grid, elGrid, (delegate*<EL.DataGridView*, int, void>)&Module1.DataGridView_OnNotify);
        Subscribe(elGrid, (delegate*<EL.DataGridView*, EL.OnCellClickEventHandler**, int>)&Module1.DataGridView_GetCellClick);
        seen.Clear();
        // WinForms' DataGridViewCellEventArgs takes the column first, so (2, 1) is column 2, row
        // 1, and the EL args read back row 1, column 2.
        s_onArgs = a => seen.Add((Module1.DataGridViewCellEventArgs_GetRowIndex((EL.DataGridViewCellEventArgs*)a), Module1.DataGridViewCellEventArgs_GetColumnIndex((EL.DataGridViewCellEventArgs*)a)));
        Assert.Equal((uint)elGrid, Assert.Single(Fire(grid, "OnCellClick", new DataGridViewCellEventArgs(2, 1))).Sender);
        s_onArgs = a => { };
        Assert.Equal(new[] { (1, 2) }, seen);
    }

    // Each code raises its own event only: the chart moves onto "bid", off it, then right-clicks "ask".
    [Theory]
    [InlineData(1)]
    [InlineData(16)]
    [InlineData(17)]
    [InlineData(18)]
    [InlineData(19)]
    public void ChartMouseReachesTheElHandlerWithTheHit(int code)
    {
        // Only the getter for this run's code is subscribed, so a single raise shows that each
        // code reaches its own event only.
        var chart = UiThread.Create(() => new ChartTests.TestChart { Size = new System.Drawing.Size(300, 200) });
        var elChart = (EL.Chart*)New(120, (delegate*<EL.Chart*, void>)&Module1.Chart_Construct, (delegate*<EL.Chart*, void>)&Module1.Chart_FinalConstruct, (delegate*<EL.Chart*, void>)&Module1.Chart_FinalRelease);
        Wire(chart, elChart, (delegate*<EL.Chart*, int, void>)&Module1.Chart_OnNotify);
        var getters = new Dictionary<int, IntPtr>
        {
            [1] = (IntPtr)(delegate*<EL.Chart*, EL.OnChartClickEventHandler**, int>)&Module1.Chart_GetClick,
            [16] = (IntPtr)(delegate*<EL.Chart*, EL.OnChartMouseHoverEventHandler**, int>)&Module1.Chart_GetMouseHover,
            [17] = (IntPtr)(delegate*<EL.Chart*, EL.OnMouseMoveEventHandler**, int>)&Module1.Chart_GetMouseMove,
            [18] = (IntPtr)(delegate*<EL.Chart*, EL.OnMouseDownEventHandler**, int>)&Module1.Chart_GetMouseDown,
            [19] = (IntPtr)(delegate*<EL.Chart*, EL.OnMouseUpEventHandler**, int>)&Module1.Chart_GetMouseUp,
        };
        Subscribe(elChart, (void*)getters[code]);
        AsyncChart.InitializeDesignerChartArea(chart, "prices");
        AsyncChart.InitializeDesignerSeries(chart, "bid");
        AsyncChart.InitializeDesignerSeries(chart, "ask");
        // Series 0 gets one point and series 1 gets two. ask is series 1's second point, index 1,
        // and off sits 20 pixels right of bid, where no point is hit.
        AsyncChart.AddXY(chart, 0, 1, 10);
        AsyncChart.AddXY(chart, 1, 1, 20);
        AsyncChart.AddXY(chart, 1, 2, 30);
        System.Drawing.PointF bid = ChartTests.At(chart, 0, 0), ask = ChartTests.At(chart, 1, 1), off = new System.Drawing.PointF(bid.X + 20, bid.Y);
        var seen = new List<(int, int, int, int, int, int)>();
        s_onArgs = a =>
        {
            var e = (EL.ChartControlEventArgs*)a;
            seen.Add((Module1.ChartControlEventArgs_GetChartAreaIndex(e), Module1.ChartControlEventArgs_GetChartSeriesIndex(e), Module1.ChartControlEventArgs_GetDataPointIndex(e), Module1.ChartControlEventArgs_GetMouseX(e), Module1.ChartControlEventArgs_GetMouseY(e), Module1.ChartControlEventArgs_GetMouseButton(e)));
        };
        var raised = new List<(uint Sender, uint Args)>();
        // Four messages go through the chart's Send in order: a move onto bid, a move off it, then
        // right button down and up on ask.
        foreach (var (message, button, at) in new[] { (ChartTests.WM_MOUSEMOVE, MouseButtons.None, bid), (ChartTests.WM_MOUSEMOVE, MouseButtons.None, off),
            (ChartTests.WM_RBUTTONDOWN, MouseButtons.Right, ask), (ChartTests.WM_RBUTTONUP, MouseButtons.Right, ask) })
        {
            raised.AddRange(Fire(chart, "Send", message, button, at));
        }
        s_onArgs = a => { };
        // (area, series, point, x, y, EL MouseButtons: 0 none, 2 right)
        System.Drawing.PointF spot = code == 16 ? bid : code == 17 ? off : ask;
        // Hover (16) hits bid, at series 0 point 0. Move (17) is raised once, for the move off the
        // point, a miss of -1s. Down, up and click hit ask, at series 1 point 1. The mouse
        // position is the rounded spot, and the button is 2 for codes 18, 19 and 1, else 0.
        var hit = code == 16 ? (0, 0, 0) : code == 17 ? (-1, -1, -1) : (0, 1, 1);
        Assert.Equal((uint)elChart, Assert.Single(raised).Sender);
        Assert.Equal((hit.Item1, hit.Item2, hit.Item3, (int)Math.Round(spot.X), (int)Math.Round(spot.Y), code >= 18 || code == 1 ? 2 : 0), Assert.Single(seen));
    }

    [Fact]
    public void WebBrowserCodesRaiseTheirEventsWithArgs()
    {
        // The browser is bound directly, with no managed object, so its notifications are posted
        // by hand below.
        var browser = (EL.WebBrowser*)New(164, (delegate*<EL.WebBrowser*, void>)&Module1.WebBrowser_Construct, (delegate*<EL.WebBrowser*, void>)&Module1.WebBrowser_FinalConstruct, (delegate*<EL.WebBrowser*, void>)&Module1.WebBrowser_FinalRelease);
        uint handle = ++s_next;
        ELRuntime.Bind(handle, browser, (delegate*<void*, int, void>)(delegate*<EL.WebBrowser*, int, void>)&Module1.WebBrowser_OnNotify);
        // Getter order matters: codes 6 to 13 posted below reach these eight events in this order,
        // as the expected values show.
        var getters = new[] { (IntPtr)(delegate*<EL.WebBrowser*, EL.OnCanGoBackChangedEventHandler**, int>)&Module1.WebBrowser_GetCanGoBackChanged, (IntPtr)(delegate*<EL.WebBrowser*, EL.OnCanGoForwardChangedEventHandler**, int>)&Module1.WebBrowser_GetCanGoForwardChanged,
            (IntPtr)(delegate*<EL.WebBrowser*, EL.OnDocumentCompletedEventHandler**, int>)&Module1.WebBrowser_GetDocumentCompleted, (IntPtr)(delegate*<EL.WebBrowser*, EL.OnDocumentTitleChangedEventHandler**, int>)&Module1.WebBrowser_GetDocumentTitleChanged,
            (IntPtr)(delegate*<EL.WebBrowser*, EL.OnNavigatedEventHandler**, int>)&Module1.WebBrowser_GetNavigated, (IntPtr)(delegate*<EL.WebBrowser*, EL.OnNavigatingEventHandler**, int>)&Module1.WebBrowser_GetNavigating,
            (IntPtr)(delegate*<EL.WebBrowser*, EL.OnProgressChangedEventHandler**, int>)&Module1.WebBrowser_GetProgressChanged, (IntPtr)(delegate*<EL.WebBrowser*, EL.OnStatusTextChangedEventHandler**, int>)&Module1.WebBrowser_GetStatusTextChanged };
        foreach (IntPtr getter in getters)
        {
            Subscribe(browser, (void*)getter);
        }
        Module1.WebBrowser_SetUrl(browser, Low("http://x/"));
        *(long*)((byte*)browser + 104) = 40;
        // The 40 written at +104 just before comes back as the progress value.
        var seen = new List<string>();
        s_onArgs = a =>
        {
            // Handler records before it calls the hook, so the count is the 1-based position of
            // the current event. Position 3 is DocumentCompleted, 5 Navigated, 6 Navigating, where
            // Cancel is also set, and 7 ProgressChanged. Other events add their args pointer,
            // which reads 0.
            switch (s_raised.Count)
            {
                case 3: seen.Add(new string(Module1.WebBrowserDocumentCompletedEventArgs_GetUrl((EL.WebBrowserDocumentCompletedEventArgs*)a))); break;
                case 5: seen.Add(new string(Module1.WebBrowserNavigatedEventArgs_GetUrl((EL.WebBrowserNavigatedEventArgs*)a))); break;
                case 6: seen.Add(new string(Module1.WebBrowserNavigatingEventArgs_GetUrl((EL.WebBrowserNavigatingEventArgs*)a))); Module1.WebBrowserNavigatingEventArgs_SetCancel((EL.WebBrowserNavigatingEventArgs*)a, true); break;
                case 7: seen.Add(Module1.WebBrowserProgressChangedEventArgs_GetCurrentProgress((EL.WebBrowserProgressChangedEventArgs*)a).ToString()); break;
                default: seen.Add(a.ToString()); break;
            }
        };
        s_raised.Clear();
        for (int code = 6; code <= 13; code++)
        {
            // Each post carries the code as the lParam of a WM_ELNOTIFY message on the bound
            // handle; one Pump then delivers all eight in posting order.
            Module1.PostMessageW((void*)handle, ELRuntime.WM_ELNOTIFY, null, (void*)code);
        }
        ELRuntime.Pump();
        s_onArgs = a => { };
        Assert.Equal(8, s_raised.Count);
        Assert.All(s_raised, r => Assert.Equal((uint)browser, r.Sender));
        Assert.Equal(new[] { "0", "0", "http://x/", "0", "http://x/", "http://x/", "40", "0" }, seen);
        Assert.Equal(1, *((byte*)browser + 100)); // the Navigating handler's Cancel
    }

    [Fact]
    public void CollectionsValuesAndNativeLists()
    {
        // ListView rows from a native CTypedPtrList of strings: nodes (next, prev, char*).
        var listView = UiThread.Create(() => new AsyncListView());
        // A 24-byte list whose head pointer sits at +4. Each 12-byte node holds next at +0 and its
        // string in the third int.
        var list = (CStringAList*)ELRuntime.Alloc(24);
        int* previous = null;
        foreach (string text in new[] { "AAPL", "MSFT" })
        {
            int* node = (int*)ELRuntime.Alloc(12);
            CTSString.CopyConstruct((CTSString*)(node + 2), null);
            Module1.CTSString_Construct((CTSString*)(node + 2), text);
            if (previous == null) *(int*)((byte*)list + 4) = (int)node; else *previous = (int)node;
            previous = node;
        }
        // The row comes back as a GlobalHandle; the first string becomes its text and the second
        // its first sub item.
        var row = (ListViewItem)GlobalHandle.get(Module1.ListViewAddRow(null, GlobalHandle.set(listView), list));
        Assert.Equal("AAPL", UiThread.Run(() => row.Text));
        Assert.Equal("MSFT", UiThread.Run(() => row.SubItems[1].Text));
        Module1.AnsiStringListRemoveAll(list);
        // The 2 passes straight through as HorizontalAlignment.Center, whose enum value is 2.
        var header = Module1.CreateColumnHeader(Low("Price"), 70, 2);
        Assert.Equal(("Price", 70, HorizontalAlignment.Center), (header.Text, header.Width, header.TextAlign));

        // Tag and parent: references held and given back.
        var label = (EL.Label*)New(96, (delegate*<EL.Control*, void>)&Module1.Control_Construct, (delegate*<EL.Label*, void>)&Module1.Label_FinalConstruct, (delegate*<EL.Label*, void>)&Module1.Label_FinalRelease);
        var tag = New(32, (delegate*<ELObject*, void>)&Module1.Object_Construct, null, null);
        Module1.Control_SetTag((EL.Control*)label, tag);
        ELObject* back = null;
        Module1.Control_GetTag((EL.Control*)label, &back);
        Assert.True(back == tag);
        // A count of 3 fits the creator's reference, the label's and the one GetTag returned.
        // Releasing the label gives back the label's own reference, leaving 2.
        Assert.Equal(3, ELRuntime.RefCount(tag));
        Module1.Object_Release((ELObject*)label);
        Assert.Equal(2, ELRuntime.RefCount(tag));

        // SymbolListDialog's symbols and status.
        var symbols = (EL.SymbolListDialog*)New(88, (delegate*<EL.SymbolListDialog*, void>)&Module1.SymbolListDialog_Construct, (delegate*<EL.SymbolListDialog*, void>)&Module1.SymbolListDialog_FinalConstruct, null);
        var symbol = (CTSString*)ELRuntime.Alloc(4);
        Module1.CTSString_Construct(symbol, "ESZ5");
        // The same symbol added twice counts twice, so duplicates are kept.
        Module1.SymbolListDialog_AddSymbol(symbols, symbol);
        Module1.SymbolListDialog_AddSymbol(symbols, symbol);
        Assert.Equal(2, Module1.SymbolListDialog_GetSymbolCount(symbols));
        Module1.SymbolListDialog_ClearSymbols(symbols);
        Assert.Equal(0, Module1.SymbolListDialog_GetSymbolCount(symbols));
        // A symbol added while another thread holds the list's critical section waits for it.
        IntPtr dialog = (IntPtr)symbols, added = (IntPtr)symbol;
        // The list's critical section lives at +44 of the dialog. While the test holds it, the
        // adding thread waits: 200 ms pass without it finishing, and it completes only after the
        // section is left.
        var section = (_RTL_CRITICAL_SECTION*)((byte*)symbols + 44);
        Module1.EnterCriticalSection(section);
        var adding = new Thread(() => Module1.SymbolListDialog_AddSymbol((EL.SymbolListDialog*)dialog, (CTSString*)added));
        adding.Start();
        Assert.False(adding.Join(200));
        Module1.LeaveCriticalSection(section);
        adding.Join();
        Assert.Equal(1, Module1.SymbolListDialog_GetSymbolCount(symbols));
        // Status goes in as DialogResult value 1 and reads back as 1.
        Module1.CommonDialog_SetStatus((EL.CommonDialog*)symbols, (EL.DialogResult.values)1);
        Assert.Equal(1, (int)Module1.CommonDialog_GetStatus((EL.CommonDialog*)symbols));
    }

    [Fact]
    public void NativeHelpersRoundTripTextAndVectors()
    {
        // Two raw 28-byte std::string bodies, built in place by StringConstruct.
        var str = (std.xstring*)ELRuntime.Alloc(28);
        var other = (std.xstring*)ELRuntime.Alloc(28);
        foreach (string text in new[] { "short", "a text longer than sixteen bytes" })
        {
            sbyte* bytes = Low(text);
            Module1.StringConstruct(str, bytes);
            Assert.True(Module1.StringEqualsText(str, bytes));
            Module1.StringConstruct(other, Low(""));
            Module1.StringMoveAssign(other, str);
            // The capacity at +20 tells where the text lives. 16 or more means a heap block whose
            // pointer is the first field; less means the text sits inline at the start. "short"
            // stays inline and the 32-char text goes to the heap, so both cases of the move are
            // read.
            sbyte* data = 16u <= *(uint*)((byte*)other + 20) ? (sbyte*)*(int*)other : (sbyte*)other;
            Assert.Equal(text, new string(data));
            // Releases what the moved-into string holds before it is rebuilt in the next round.
            Module1.StringTidy(other);

            // ATL's CW2A / CA2W: 128-character fixed buffers, heap past them.
            string wide = text + new string('w', text.Length > 5 ? 200 : 0);
            // The long case totals 232 chars, past the 128-character buffers, while "short" fits
            // inside them.
            var ip = (ATL.CW2A*)ELRuntime.Alloc(132);
            fixed (char* chars = wide)
            {
                Module1.AnsiStringBuffer_Construct(ip, chars);
            }
            Assert.Equal(wide, new string(Module1.AnsiStringBuffer_GetString(ip)));
            var bc = (ATL.CA2W*)ELRuntime.Alloc(260);
            Module1.WideStringBuffer_Initialize(bc, Module1.AnsiStringBuffer_GetString(ip), 3);
            // The wide buffer's first field points at its text, wherever that text was placed.
            Assert.Equal(wide, new string((char*)*(int*)bc));
            Module1.WideStringBuffer_Destroy(bc);
            Module1.AnsiStringBuffer_Destroy(ip);
        }

        // push_back of an element of the same vector, when it has to grow.
        var vector = (std.ObjectVector*)ELRuntime.Alloc(12);
        ELObject* first = (ELObject*)0x1234;
        Module1.VectorPushBack(vector, &first);
        for (int i = 0; i < 5; i++)
        {
            Module1.VectorPushBack(vector, (ELObject**)*(int*)vector);
        }
        int* items = (int*)*(int*)vector;
        // The second field is the end pointer, so (end - begin) / 4 with 4-byte elements gives the
        // count of 6.
        Assert.Equal(6, (*((int*)vector + 1) - (int)items) / 4);
        Assert.All(new[] { items[0], items[1], items[5] }, v => Assert.Equal(0x1234, v));
    }

    [Fact]
    public void FormCreatorThreadBuildsTheFormAndButtonAppearance()
    {
        // Runs once modeless and once modal, each on a fresh EL form.
        foreach (bool modal in new[] { false, true })
        {
            var elForm = (EL.Form*)New(184, (delegate*<EL.Form*, void>)&Module1.Form_Construct, (delegate*<EL.Form*, void>)&Module1.Form_FinalConstruct, (delegate*<EL.Form*, void>)&Module1.Form_FinalRelease);
            var updated = new ManualResetEvent(false);
            var closed = new ManualResetEvent(false);
            // The EL form is passed by its address as a uint, together with the wait handles for
            // closing and for the update.
            var creator = new FormCreatorThread(modal, (uint)elForm, closed, updated);
            // Runs here on the UI thread. By its return the creator is ready, updated is set and
            // the form's window exists.
            UiThread.Run(() => { creator.FormCreatorMethodNoThread(); return 0; });
            Assert.True(creator.IsReady() && updated.WaitOne(0));
            AsyncForm form = creator.GetForm();
            // The new form's GlobalHandle is stored in the EL form at +28, the same slot Wire
            // fills.
            Assert.Same(form, GlobalHandle.get((void*)*(int*)((byte*)elForm + 28)));
            // The back colour is the same -986896 that a new EL form's back colour object holds.
            Assert.Equal(-986896, UiThread.Run(() => form.BackColor.ToArgb()));
            Assert.True(UiThread.Run(() => form.IsHandleCreated && form.TopMost));

            // Closed from the EL thread: only a modal form sets the wait handle it was built with.
            uint handle = Runtime.Handle();
            form.SetELHandle(handle);
            form._Close();
            Assert.True(UiThread.Run(() => form.IsDisposed));
            Assert.Equal(new[] { (handle, 20) }, Runtime.Pump());
            // closed is set in the modal run only, matching what
            // ModalWaitHandleIsSetOnClosingOnlyForADialog shows for forms.
            Assert.Equal(modal, closed.WaitOne(0));
        }

        var appearance = UiThread.Run(() => new Button().FlatAppearance);
        // The appearance is reached through its GlobalHandle. Border size is written and read
        // natively, and the colour set in managed code is read natively, so both directions are
        // covered.
        void* source = GlobalHandle.set(appearance);
        Module1.FlatAppearance_SetBorderSize(source, 3);
        appearance.MouseOverBackColor = System.Drawing.Color.Red;
        Assert.Equal((3, System.Drawing.Color.Red.ToArgb()), (Module1.FlatAppearance_GetBorderSize(source), Module1.FlatAppearance_GetMouseOverBackColor(source)));
    }
}
