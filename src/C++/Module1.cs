using System.Runtime.InteropServices;
using elsystem.windows.forms;

internal partial class Module1 {
	//////////////////////////////////////////////////////////////////////////////////////
	// WebBrowser
	//////////////////////////////////////////////////////////////////////////////////////
	internal static unsafe int jdc(WebBrowser* a, OnCanGoBackChangedEventHandler** ppRetVal) { // Event CanGoBackChanged
		int* handler = (int*)((byte*)a + 132);
		if (*handler == 0) {
			int result = jcm((OnCanGoBackChangedEventHandler**)handler);
			if (result != 1) {
				return result;
			}
		}
		if (ppRetVal != null) {
			lmj((elsystem.Object**)ppRetVal, (elsystem.Object*)*handler);
		}
		return 1;
	}
	internal static unsafe int jdd(WebBrowser* a, OnCanGoForwardChangedEventHandler** ppRetVal) { // Event CanGoForwardChanged
		int* handler = (int*)((byte*)a + 136);
		if (*handler == 0) {
			int result = jco((OnCanGoForwardChangedEventHandler**)handler);
			if (result != 1) {
				return result;
			}
		}
		if (ppRetVal != null) {
			lmj((elsystem.Object**)ppRetVal, (elsystem.Object*)*handler);
		}
		return 1;
	}
	internal static unsafe int jde(WebBrowser* a, OnDocumentCompletedEventHandler** ppRetVal) { // Event DocumentCompleted
		int* handler = (int*)((byte*)a + 140);
		if (*handler == 0) {
			int result = jcq((OnDocumentCompletedEventHandler**)handler);
			if (result != 1) {
				return result;
			}
		}
		if (ppRetVal != null) {
			lmj((elsystem.Object**)ppRetVal, (elsystem.Object*)*handler);
		}
		return 1;
	}
	internal static unsafe int jdf(WebBrowser* a, OnDocumentTitleChangedEventHandler** ppRetVal) { // Event DocumentTitleChanged
		int* handler = (int*)((byte*)a + 144);
		if (*handler == 0) {
			int result = jcs((OnDocumentTitleChangedEventHandler**)handler);
			if (result != 1) {
				return result;
			}
		}
		if (ppRetVal != null) {
			lmj((elsystem.Object**)ppRetVal, (elsystem.Object*)*handler);
		}
		return 1;
	}
	internal static unsafe int jdg(WebBrowser* a, OnNavigatedEventHandler** ppRetVal) { // Event Navigated
		int* handler = (int*)((byte*)a + 148);
		if (*handler == 0) {
			int result = jcu((OnNavigatedEventHandler**)handler);
			if (result != 1) {
				return result;
			}
		}
		if (ppRetVal != null) {
			lmj((elsystem.Object**)ppRetVal, (elsystem.Object*)*handler);
		}
		return 1;
	}
	internal static unsafe int jdh(WebBrowser* a, OnNavigatingEventHandler** ppRetVal) { // Event Navigating
		int* handler = (int*)((byte*)a + 152);
		if (*handler == 0) {
			int result = jcw((OnNavigatingEventHandler**)handler);
			if (result != 1) {
				return result;
			}
		}
		if (ppRetVal != null) {
			lmj((elsystem.Object**)ppRetVal, (elsystem.Object*)*handler);
		}
		return 1;
	}
	internal static unsafe int jdi(WebBrowser* a, OnProgressChangedEventHandler** ppRetVal) { // Event ProgressChanged
		int* handler = (int*)((byte*)a + 156);
		if (*handler == 0) {
			int result = jcy((OnProgressChangedEventHandler**)handler);
			if (result != 1) {
				return result;
			}
		}
		if (ppRetVal != null) {
			lmj((elsystem.Object**)ppRetVal, (elsystem.Object*)*handler);
		}
		return 1;
	}
	internal static unsafe int jdj(WebBrowser* a, OnStatusTextChangedEventHandler** ppRetVal) { // Event StatusTextChanged
		int* handler = (int*)((byte*)a + 160);
		if (*handler == 0) {
			int result = jda((OnStatusTextChangedEventHandler**)handler);
			if (result != 1) {
				return result;
			}
		}
		if (ppRetVal != null) {
			lmj((elsystem.Object**)ppRetVal, (elsystem.Object*)*handler);
		}
		return 1;
	}
	internal static unsafe void jdo(WebBrowser* a) {
		jvk((Control*)a);
	}
	internal static unsafe void jek(WebBrowser* a) { // Constructors
		jvj((Control*)a);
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
	internal static unsafe void jel(WebBrowser* a) {
		uint browser = (uint)*(int*)((byte*)a + 96);
		if (0u != browser) {
			jel(a, browser);
		}
	}
	internal static unsafe void jfd(WebBrowser* a) { // Destructor
		lmj((elsystem.Object**)((byte*)a + 132), null);
		lmj((elsystem.Object**)((byte*)a + 136), null);
		lmj((elsystem.Object**)((byte*)a + 140), null);
		lmj((elsystem.Object**)((byte*)a + 144), null);
		lmj((elsystem.Object**)((byte*)a + 148), null);
		lmj((elsystem.Object**)((byte*)a + 152), null);
		lmj((elsystem.Object**)((byte*)a + 156), null);
		lmj((elsystem.Object**)((byte*)a + 160), null);
		llz(*(int*)((byte*)a + 92)); // Url
		*(int*)((byte*)a + 92) = 0;
		llz(*(int*)((byte*)a + 96)); // Browser
		*(int*)((byte*)a + 96) = 0;
		llz(*(int*)((byte*)a + 120)); // Document
		*(int*)((byte*)a + 120) = 0;
		jvl((Control*)a);
	}
	internal static unsafe void jfi(WebBrowser* a, int lParam) { // OnControlMsg
		switch (lParam) {
		case 6: { // CanGoBackChangedEvent
			int canGoBackChanged = *(int*)((byte*)a + 132);
			if (0 != canGoBackChanged) {
				loc((OnCanGoBackChangedEventHandler*)canGoBackChanged, (elsystem.Object*)a, null);
			}
			break;
		}
		case 7: { // CanGoForwardChangedEvent
			int canGoForwardChanged = *(int*)((byte*)a + 136);
			if (0 != canGoForwardChanged) {
				lod((OnCanGoForwardChangedEventHandler*)canGoForwardChanged, (elsystem.Object*)a, null);
			}
			break;
		}
		case 8: // DocumentCompletedEvent
			jfl(a);
			break;
		case 9: { // DocumentTitleChangedEvent
			int documentTitleChanged = *(int*)((byte*)a + 144);
			if (0 != documentTitleChanged) {
				lof((OnDocumentTitleChangedEventHandler*)documentTitleChanged, (elsystem.Object*)a, null);
			}
			break;
		}
		case 10: // NavigatedEvent
			jfn(a);
			break;
		case 11: // NavigatingEvent
			jfo(a);
			break;
		case 12: // ProgressChangedEvent
			jfp(a);
			break;
		case 13: { // StatusTextChangedEvent
			int statusTextChanged = *(int*)((byte*)a + 160);
			if (0 != statusTextChanged) {
				loj((OnStatusTextChangedEventHandler*)statusTextChanged, (elsystem.Object*)a, null);
			}
			break;
		}
		}
	}
	internal static unsafe void jfj(WebBrowser* a) {
		int canGoBackChanged = *(int*)((byte*)a + 132);
		if (0 != canGoBackChanged) {
			loc((OnCanGoBackChangedEventHandler*)canGoBackChanged, (elsystem.Object*)a, null);
		}
	}
	internal static unsafe void jfk(WebBrowser* a) {
		int canGoForwardChanged = *(int*)((byte*)a + 136);
		if (0 != canGoForwardChanged) {
			lod((OnCanGoForwardChangedEventHandler*)canGoForwardChanged, (elsystem.Object*)a, null);
		}
	}
	internal static unsafe void jfl(WebBrowser* a) {
		int documentCompleted = *(int*)((byte*)a + 140);
		if (0 != documentCompleted) {
			WebBrowserDocumentCompletedEventArgs* e = jfe(a);
			loe((OnDocumentCompletedEventHandler*)documentCompleted, (elsystem.Object*)a, e);
			lmi((elsystem.Object*)e);
		}
	}
	internal static unsafe void jfm(WebBrowser* a) {
		int documentTitleChanged = *(int*)((byte*)a + 144);
		if (0 != documentTitleChanged) {
			lof((OnDocumentTitleChangedEventHandler*)documentTitleChanged, (elsystem.Object*)a, null);
		}
	}
	internal static unsafe void jfn(WebBrowser* a) {
		int navigated = *(int*)((byte*)a + 148);
		if (0 != navigated) {
			WebBrowserNavigatedEventArgs* e = jff(a);
			log((OnNavigatedEventHandler*)navigated, (elsystem.Object*)a, e);
			lmi((elsystem.Object*)e);
		}
	}
	internal static unsafe void jfo(WebBrowser* a) {
		int navigating = *(int*)((byte*)a + 152);
		if (0 != navigating) {
			WebBrowserNavigatingEventArgs* e = jfg(a);
			loh((OnNavigatingEventHandler*)navigating, (elsystem.Object*)a, e);
			*((byte*)a + 100) = *((byte*)e + 32);
			lmi((elsystem.Object*)e);
		}
	}
	internal static unsafe void jfp(WebBrowser* a) {
		int progressChanged = *(int*)((byte*)a + 156);
		if (0 != progressChanged) {
			WebBrowserProgressChangedEventArgs* e = jfh(a);
			loi((OnProgressChangedEventHandler*)progressChanged, (elsystem.Object*)a, (elsystem.EventArgs*)e);
			lmi((elsystem.Object*)e);
		}
	}
	internal static unsafe void jfq(WebBrowser* a) {
		int statusTextChanged = *(int*)((byte*)a + 160);
		if (0 != statusTextChanged) {
			loj((OnStatusTextChangedEventHandler*)statusTextChanged, (elsystem.Object*)a, null);
		}
	}
	internal static unsafe void jfr(WebBrowser* x, sbyte* szUrl) {
		llz(*(int*)((byte*)x + 92)); // Url
		sbyte* end = szUrl;
		while (*end != 0) {
			end++;
		}
		uint length = (uint)(end - szUrl + 1);
		void* buffer = lma(length);
		*(int*)((byte*)x + 92) = (int)buffer;
		strcpy_s((sbyte*)buffer, length, szUrl);
	}
	internal static unsafe void jft(HtmlDocument* a) {
		lnd((elsystem.DotNetObject*)a);
	}
	internal static unsafe void jfu(HtmlDocument* a) {
		lne((elsystem.DotNetObject*)a);
	}
	internal static unsafe void jfv(HtmlDocument* a) {
		lnf((elsystem.DotNetObject*)a);
	}
	internal static unsafe int jfw(HtmlDocument* a, sbyte* scriptName, elsystem.Object** ppRetVal) { // InvokeScript
		return jfw(a, scriptName, 0, ppRetVal);
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool jga(std.fa* _Left, sbyte* _Right) {
		sbyte* end = _Right;
		while (*end != 0) {
			end++;
		}
		uint _Right_length = (uint)(end - _Right);
		return 0 == jfz(_Left, 0u, (uint)*(int*)((byte*)_Left + 16), _Right, _Right_length);
	}
	//////////////////////////////////////////////////////////////////////////////////////
	// ButtonBase
	//////////////////////////////////////////////////////////////////////////////////////
	internal static unsafe int jgo(ButtonBase** ppRetVal) {
		return 1;
	}
	internal static unsafe void jgp(ButtonBase* a) { // Constructors
		jvj((Control*)a);
	}
	internal static unsafe void jgq(ButtonBase* a) {
		jvk((Control*)a);
	}
	internal static unsafe void jgr(ButtonBase* a) {
		jvl((Control*)a);
	}
	//////////////////////////////////////////////////////////////////////////////////////
	// Button
	//////////////////////////////////////////////////////////////////////////////////////
	internal static unsafe void jhm(Button* a) { // Constructors
		jvj((Control*)a);
	}
	internal static unsafe void jhn(Button* a) {
		jvk((Control*)a);
	}
	internal static unsafe void jho(Button* a) {
		lmj((elsystem.Object**)((byte*)a + 92), null); // Click
		jvl((Control*)a);
	}
	internal static unsafe void jhp(Button* a, int lParam) { // OnControlMsg
		if (lParam == 1) {
			int click = *(int*)((byte*)a + 92);
			if (0 != click) {
				lpa((OnClickEventHandler*)click, (elsystem.Object*)a, null);
			}
		}
	}
	internal static unsafe void jhq(Button* a) {
		int click = *(int*)((byte*)a + 92);
		if (0 != click) {
			lpa((OnClickEventHandler*)click, (elsystem.Object*)a, null);
		}
	}
	internal static unsafe int jhr(Button* a, OnClickEventHandler** ppRetVal) { // Event Click
		int* handler = (int*)((byte*)a + 92);
		if (*handler == 0) {
			int result = lpb((OnClickEventHandler**)handler);
			if (result != 1) {
				return result;
			}
		}
		if (ppRetVal != null) {
			lmj((elsystem.Object**)ppRetVal, (elsystem.Object*)*handler);
		}
		return 1;
	}
	internal static unsafe void jhs(Button* a, DialogResult.values value) { // Set DialogResult
		*(int*)((byte*)a + 96) = (int)value;
	}
	internal static unsafe DialogResult.values jht(Button* a) { // Get DialogResult
		return (DialogResult.values)(*(int*)((byte*)a + 96));
	}
	//////////////////////////////////////////////////////////////////////////////////////
	// Axis
	//////////////////////////////////////////////////////////////////////////////////////
	internal static unsafe void jin(Axis* a) { // Constructors
		lne((elsystem.DotNetObject*)a);
	}
	internal static unsafe void jio(Axis* a) {
		lnd((elsystem.DotNetObject*)a);
	}
	internal static unsafe void jip(Axis* a) {
		lnf((elsystem.DotNetObject*)a);
	}
	
	
	//////////////////////////////////////////////////////////////////////////////////////
	// AxisScaleView
	//////////////////////////////////////////////////////////////////////////////////////
	internal static unsafe void jje(AxisScaleView* a) { // Constructors
		lne((elsystem.DotNetObject*)a);
	}
	internal static unsafe void jjf(AxisScaleView* a) {
		lnd((elsystem.DotNetObject*)a);
	}
	internal static unsafe void jjg(AxisScaleView* a) {
		lnf((elsystem.DotNetObject*)a);
	}
	
	
	//////////////////////////////////////////////////////////////////////////////////////
	// DataPoint
	//////////////////////////////////////////////////////////////////////////////////////
	internal static unsafe void jjl(DataPoint* a) { // Constructors
		lne((elsystem.DotNetObject*)a);
	}
	internal static unsafe void jjm(DataPoint* a) {
		lnd((elsystem.DotNetObject*)a);
	}
	internal static unsafe void jjn(DataPoint* a) {
		lnf((elsystem.DotNetObject*)a);
	}
	internal static unsafe double jkd(DataPoint* x) { // Attribute YValues0
		return jkf(x, 0);
	}
	internal static unsafe void jke(DataPoint* x, double y) { // Attribute YValues0
		jkg(x, 0, y);
	}
	
	
	//////////////////////////////////////////////////////////////////////////////////////
	// ChartArea3DStyle
	//////////////////////////////////////////////////////////////////////////////////////
	internal static unsafe void jkj(ChartArea3DStyle* a) { // Constructors
		lne((elsystem.DotNetObject*)a);
	}
	internal static unsafe void jkk(ChartArea3DStyle* a) {
		lnd((elsystem.DotNetObject*)a);
	}
	internal static unsafe void jkl(ChartArea3DStyle* a) {
		lnf((elsystem.DotNetObject*)a);
	}
	
	
	//////////////////////////////////////////////////////////////////////////////////////
	// ChartArea
	//////////////////////////////////////////////////////////////////////////////////////
	internal static unsafe int jkv(sbyte* text, ChartArea** ppRetVal) {
		jkv(ppRetVal);
		jla(*ppRetVal, text);
		return 1;
	}
	
	internal static unsafe void jkw(ChartArea* a) { // Constructors
		lne((elsystem.DotNetObject*)a);
	}
	internal static unsafe void jkx(ChartArea* a) {
		lnd((elsystem.DotNetObject*)a);
	}
	internal static unsafe void jky(ChartArea* a) {
		lnf((elsystem.DotNetObject*)a);
	}
	
	
	//////////////////////////////////////////////////////////////////////////////////////
	// ChartAreaCollection
	//////////////////////////////////////////////////////////////////////////////////////
	internal static unsafe void jlm(ChartAreaCollection* a) { // Constructors
		int* vector = (int*)@new(16u);
		if (vector != null) {
			vector[0] = 0;
			vector[1] = 0;
			vector[2] = 0;
		}
		*(int*)((byte*)a + 32) = (int)vector;
		lne((elsystem.DotNetObject*)a);
	}
	internal static unsafe void jln(ChartAreaCollection* a) {
		lnd((elsystem.DotNetObject*)a);
	}
	internal static unsafe int jlu(ChartAreaCollection* a) {
		int* vector = (int*)*(int*)((byte*)a + 32);
		return vector[1] - vector[0] >> 2;
	}
	
	
	//////////////////////////////////////////////////////////////////////////////////////
	// Chart
	//////////////////////////////////////////////////////////////////////////////////////
	internal static unsafe void jlx(Chart* a) { // Constructors
		jvj((Control*)a);
	}
	internal static unsafe void jly(Chart* a) {
		jvk((Control*)a);
	}
	internal static unsafe void jlz(Chart* a) {
		lmj((elsystem.Object**)((byte*)a + 92), null);
		lmj((elsystem.Object**)((byte*)a + 96), null);
		lmj((elsystem.Object**)((byte*)a + 104), null); // MouseHover
		lmj((elsystem.Object**)((byte*)a + 112), null); // MouseDown
		lmj((elsystem.Object**)((byte*)a + 116), null); // MouseUp
		lmj((elsystem.Object**)((byte*)a + 108), null); // MouseMove
		lmj((elsystem.Object**)((byte*)a + 100), null); // Click
		jvl((Control*)a);
	}
	internal static unsafe void jmw(Chart* a, int lParam) { // OnControlMsg
		switch (lParam) {
		case 1:
			jmp(a);
			break;
		case 16:
			jmq(a);
			break;
		case 17:
			jmr(a);
			break;
		case 18:
			jms(a);
			break;
		case 19:
			jmt(a);
			break;
		}
	}
	
	internal static unsafe int jmx(Chart* a, OnChartClickEventHandler** ppRetVal) { // Event Click
		int* handler = (int*)((byte*)a + 100);
		if (*handler == 0) {
			lqo((OnChartClickEventHandler**)handler);
		}
		if (ppRetVal != null) {
			lmj((elsystem.Object**)ppRetVal, (elsystem.Object*)*handler);
		}
		return 1;
	}
	internal static unsafe int jmy(Chart* a, OnChartMouseHoverEventHandler** ppRetVal) { // Event MouseHover
		int* handler = (int*)((byte*)a + 104);
		if (*handler == 0) {
			lqr((OnChartMouseHoverEventHandler**)handler);
		}
		if (ppRetVal != null) {
			lmj((elsystem.Object**)ppRetVal, (elsystem.Object*)*handler);
		}
		return 1;
	}
	internal static unsafe int jmz(Chart* a, OnMouseMoveEventHandler** ppRetVal) { // Event MouseMove
		int* handler = (int*)((byte*)a + 108);
		if (*handler == 0) {
			lqq((OnMouseMoveEventHandler**)handler);
		}
		if (ppRetVal != null) {
			lmj((elsystem.Object**)ppRetVal, (elsystem.Object*)*handler);
		}
		return 1;
	}
	internal static unsafe int jna(Chart* a, OnMouseDownEventHandler** ppRetVal) { // Event MouseDown
		int* handler = (int*)((byte*)a + 112);
		if (*handler == 0) {
			lqp((OnMouseDownEventHandler**)handler);
		}
		if (ppRetVal != null) {
			lmj((elsystem.Object**)ppRetVal, (elsystem.Object*)*handler);
		}
		return 1;
	}
	internal static unsafe int jnb(Chart* a, OnMouseUpEventHandler** ppRetVal) { // Event MouseUp
		int* handler = (int*)((byte*)a + 116);
		if (*handler == 0) {
			lqs((OnMouseUpEventHandler**)handler);
		}
		if (ppRetVal != null) {
			lmj((elsystem.Object**)ppRetVal, (elsystem.Object*)*handler);
		}
		return 1;
	}
	
	
	//////////////////////////////////////////////////////////////////////////////////////
	// ChartSeries
	//////////////////////////////////////////////////////////////////////////////////////
	internal static unsafe void jne(ChartSeries* a) { // Constructors
		*(int*)((byte*)a + 36) = 0;
		lne((elsystem.DotNetObject*)a);
	}
	internal static unsafe void jnf(ChartSeries* a) {
		lnd((elsystem.DotNetObject*)a);
	}
	internal static unsafe void jng(ChartSeries* a) {
		int points = *(int*)((byte*)a + 40);
		if (0 != points) {
			lmi((elsystem.Object*)points);
		}
		lnf((elsystem.DotNetObject*)a);
	}
	
	
	//////////////////////////////////////////////////////////////////////////////////////
	// SeriesCollection
	//////////////////////////////////////////////////////////////////////////////////////
	internal static unsafe void jnu(SeriesCollection* a) { // Constructors
		int* vector = (int*)@new(16u);
		if (vector != null) {
			vector[0] = 0;
			vector[1] = 0;
			vector[2] = 0;
		}
		*(int*)((byte*)a + 36) = (int)vector;
		lne((elsystem.DotNetObject*)a);
	}
	internal static unsafe void jnv(SeriesCollection* a) {
		lnd((elsystem.DotNetObject*)a);
	}
	internal static unsafe int jny(SeriesCollection* a, int Indx, ChartSeries** ppRetVal) {
		int* vector = (int*)*(int*)((byte*)a + 36);
		int count = vector[1] - vector[0] >> 2;
		bool empty = vector[0] == vector[1];
		if (!empty && Indx >= 0) {
			if (Indx < count) {
				ChartSeries* series = (ChartSeries*)*(int*)jqr((std.ih*)vector, (uint)Indx);
				lpy(series, Indx);
				lmj((elsystem.Object**)ppRetVal, (elsystem.Object*)series);
			}
		}
		return count;
	}
	
	
	//////////////////////////////////////////////////////////////////////////////////////
	// DataPointCollection
	//////////////////////////////////////////////////////////////////////////////////////
	internal static unsafe void jof(DataPointCollection* a) {
		*(int*)((byte*)a + 36) = 0;
		int* vector = (int*)@new(16u);
		if (vector != null) {
			vector[0] = 0;
			vector[1] = 0;
			vector[2] = 0;
		}
		*(int*)((byte*)a + 40) = (int)vector;
		lne((elsystem.DotNetObject*)a);
	}
	internal static unsafe void jog(DataPointCollection* a) {
		lnd((elsystem.DotNetObject*)a);
	}
	
	
	//////////////////////////////////////////////////////////////////////////////////////
	// ChartControlEventArgs
	//////////////////////////////////////////////////////////////////////////////////////
	internal static unsafe int jop(int mouseButton,
	int mouseX, int mouseY,
	int chartAreaIndex, int chartSeriesIndex, int dataPointIndex,
	ChartControlEventArgs** ppRetVal) {
		jop(ppRetVal);
		ChartControlEventArgs* args = *ppRetVal;
		*(int*)((byte*)args + 28) = chartAreaIndex;
		*(int*)((byte*)args + 32) = chartSeriesIndex;
		*(int*)((byte*)args + 36) = dataPointIndex;
		*(int*)((byte*)args + 40) = mouseX;
		*(int*)((byte*)args + 44) = mouseY;
		*(int*)((byte*)args + 48) = mouseButton;
		return 1;
	}
	
	internal static unsafe void joq(ChartControlEventArgs* a) { // Constructors
		lmx((elsystem.Object*)a);
	}
	internal static unsafe void jor(ChartControlEventArgs* a) {
		lmz((elsystem.EventArgs*)a);
	}
	internal static unsafe void jos(ChartControlEventArgs* a) {
		lmy((elsystem.Object*)a);
	}
	internal static unsafe int jot(ChartControlEventArgs* k) { // DataPointIndex
		return *(int*)((byte*)k + 36);
	}
	
	internal static unsafe int jou(ChartControlEventArgs* k) { // ChartSeriesIndex
		return *(int*)((byte*)k + 32);
	}
	internal static unsafe int jov(ChartControlEventArgs* k) { // ChartAreaIndex
		return *(int*)((byte*)k + 28);
	}
	internal static unsafe int jow(ChartControlEventArgs* k) { // MouseX
		return *(int*)((byte*)k + 40);
	}
	internal static unsafe int jox(ChartControlEventArgs* k) { // MouseY
		return *(int*)((byte*)k + 44);
	}
	internal static unsafe int joy(ChartControlEventArgs* x) {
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
	internal static unsafe void jpa(ChartAreaCollectionTypeDescriptor* a) { // Constructors
		lqv((elsystem.elcomponentmodel.CollectionTypeDescriptor*)a);
	}
	internal static unsafe void jpb(ChartAreaCollectionTypeDescriptor* a) {
		lqx((elsystem.elcomponentmodel.CollectionTypeDescriptor*)a);
		*(int*)((byte*)a + 32) = 0;
	}
	internal static unsafe void jpc(ChartAreaCollectionTypeDescriptor* a) {
		lqz((elsystem.elcomponentmodel.CollectionTypeDescriptor*)a);
	}
	internal static unsafe sbyte* jpe(ChartAreaCollectionTypeDescriptor* x) {
		return lqy((elsystem.elcomponentmodel.CollectionTypeDescriptor*)x, false);
	}
	internal static unsafe int jph(ChartAreaCollectionTypeDescriptor* a, elsystem.collections.Vector* vCompNames,
	elsystem.collections.Vector* vLocalVars, elsystem.collections.Vector** ppRetVal) {
		return lqw((elsystem.elcomponentmodel.CollectionTypeDescriptor*)a, vCompNames, vLocalVars, ppRetVal);
	}
	internal static unsafe void jpi(ChartAreaCollectionTypeDescriptor* a) {
		lra((elsystem.elcomponentmodel.CollectionTypeDescriptor*)a);
	}
	internal static unsafe void jpl(ChartAreaCollectionTypeDescriptor* a, elsystem.Object* value) {
	}
	
	
	
	//////////////////////////////////////////////////////////////////////////////////////
	// SeriesCollectionTypeDescriptor
	//////////////////////////////////////////////////////////////////////////////////////
	internal static unsafe void jpn(SeriesCollectionTypeDescriptor* a) { // Constructors
		lqv((elsystem.elcomponentmodel.CollectionTypeDescriptor*)a);
	}
	internal static unsafe void jpo(SeriesCollectionTypeDescriptor* a) {
		lqx((elsystem.elcomponentmodel.CollectionTypeDescriptor*)a);
	}
	internal static unsafe void jpp(SeriesCollectionTypeDescriptor* a) {
		lqz((elsystem.elcomponentmodel.CollectionTypeDescriptor*)a);
	}
	internal static unsafe sbyte* jpr(SeriesCollectionTypeDescriptor* x) {
		return lqy((elsystem.elcomponentmodel.CollectionTypeDescriptor*)x, false);
	}
	internal static unsafe int jpu(SeriesCollectionTypeDescriptor* a, elsystem.collections.Vector* vCompNames,
	elsystem.collections.Vector* vLocalVars, elsystem.collections.Vector** ppRetVal) {
		return lqw((elsystem.elcomponentmodel.CollectionTypeDescriptor*)a, vCompNames, vLocalVars, ppRetVal);
	}
	internal static unsafe void jpv(SeriesCollectionTypeDescriptor* a) {
		lra((elsystem.elcomponentmodel.CollectionTypeDescriptor*)a);
	}
	internal static unsafe void jpy(SeriesCollectionTypeDescriptor* a, elsystem.Object* value) {
	}
	
	
	
	//////////////////////////////////////////////////////////////////////////////////////
	// DataPointCollectionTypeDescriptor
	//////////////////////////////////////////////////////////////////////////////////////
	internal static unsafe void jqa(DataPointCollectionTypeDescriptor* a) { // Constructors
		lqv((elsystem.elcomponentmodel.CollectionTypeDescriptor*)a);
	}
	internal static unsafe void jqb(DataPointCollectionTypeDescriptor* a) {
		lqx((elsystem.elcomponentmodel.CollectionTypeDescriptor*)a);
	}
	internal static unsafe void jqc(DataPointCollectionTypeDescriptor* a) {
		lqz((elsystem.elcomponentmodel.CollectionTypeDescriptor*)a);
	}
	internal static unsafe sbyte* jqe(DataPointCollectionTypeDescriptor* x) {
		return lqy((elsystem.elcomponentmodel.CollectionTypeDescriptor*)x, false);
	}
}
