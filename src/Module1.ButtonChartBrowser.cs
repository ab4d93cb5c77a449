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
		Control_FinalRelease((Control*)a);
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
		Control_Construct((Control*)a);
	}
	internal static unsafe void jgq(ButtonBase* a) {
		jvk((Control*)a);
	}
	internal static unsafe void jgr(ButtonBase* a) {
		Control_FinalRelease((Control*)a);
	}
	//////////////////////////////////////////////////////////////////////////////////////
	// Button
	//////////////////////////////////////////////////////////////////////////////////////
	internal static unsafe void jhm(Button* a) { // Constructors
		Control_Construct((Control*)a);
	}
	internal static unsafe void jhn(Button* a) {
		jvk((Control*)a);
	}
	internal static unsafe void jho(Button* a) {
		lmj((elsystem.Object**)((byte*)a + 92), null); // Click
		Control_FinalRelease((Control*)a);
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
		Control_Construct((Control*)a);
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
		Control_FinalRelease((Control*)a);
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

	//////////////////////////////////////////////////////////////////////////////////////
	// This library's own functions that the first commit calls without a body
	//////////////////////////////////////////////////////////////////////////////////////
	internal static unsafe void jel(WebBrowser* a, uint browser) { // releases the browser (+96)
		llz(browser);
		*(int*)((byte*)a + 96) = 0;
	}
	internal static unsafe WebBrowserDocumentCompletedEventArgs* jfe(WebBrowser* a) {
		WebBrowserDocumentCompletedEventArgs* e = null;
		ELRuntime.Create((elsystem.Object**)&e, 32u, (delegate*<WebBrowserDocumentCompletedEventArgs*, void>)&jbp, (delegate*<WebBrowserDocumentCompletedEventArgs*, void>)&jbn, (delegate*<WebBrowserDocumentCompletedEventArgs*, void>)&jbr);
		if (0 != *(int*)((byte*)a + 92)) {
			jbq(e, (sbyte*)*(int*)((byte*)a + 92)); // Url
		}
		return e;
	}
	internal static unsafe WebBrowserNavigatedEventArgs* jff(WebBrowser* a) {
		WebBrowserNavigatedEventArgs* e = null;
		ELRuntime.Create((elsystem.Object**)&e, 32u, (delegate*<WebBrowserNavigatedEventArgs*, void>)&jbv, (delegate*<WebBrowserNavigatedEventArgs*, void>)&jbt, (delegate*<WebBrowserNavigatedEventArgs*, void>)&jbx);
		if (0 != *(int*)((byte*)a + 92)) {
			jbw(e, (sbyte*)*(int*)((byte*)a + 92)); // Url
		}
		return e;
	}
	internal static unsafe WebBrowserNavigatingEventArgs* jfg(WebBrowser* a) {
		WebBrowserNavigatingEventArgs* e = null;
		ELRuntime.Create((elsystem.Object**)&e, 36u, (delegate*<WebBrowserNavigatingEventArgs*, void>)&jcb, (delegate*<WebBrowserNavigatingEventArgs*, void>)&jbz, (delegate*<WebBrowserNavigatingEventArgs*, void>)&jcd);
		if (0 != *(int*)((byte*)a + 92)) {
			jcc(e, (sbyte*)*(int*)((byte*)a + 92)); // Url
		}
		jcf(e, *((byte*)a + 100) != 0); // Cancel
		return e;
	}
	internal static unsafe WebBrowserProgressChangedEventArgs* jfh(WebBrowser* a) {
		WebBrowserProgressChangedEventArgs* e = null;
		ELRuntime.Create((elsystem.Object**)&e, 48u, (delegate*<WebBrowserProgressChangedEventArgs*, void>)&jci, (delegate*<WebBrowserProgressChangedEventArgs*, void>)&jch, (delegate*<WebBrowserProgressChangedEventArgs*, void>)&jcj);
		*(long*)((byte*)e + 32) = *(long*)((byte*)a + 104); // CurrentProgress
		*(long*)((byte*)e + 40) = *(long*)((byte*)a + 112); // MaximumProgress
		return e;
	}
	internal static unsafe int jfw(HtmlDocument* a, sbyte* scriptName, int args, elsystem.Object** ppRetVal) { // InvokeScript
		var document = (System.Windows.Forms.HtmlDocument)GlobalHandle.@get((void*)*(int*)((byte*)a + 28));
		object result = document.InvokeScript(new string(scriptName));
		lmj(ppRetVal, null);
		if (result != null) { // the script's result, handed back as a DotNetObject that holds it
			ELRuntime.Create(ppRetVal, 32u, (delegate*<elsystem.DotNetObject*, void>)&lne, (delegate*<elsystem.DotNetObject*, void>)&lnd, (delegate*<elsystem.DotNetObject*, void>)&lnf);
			*(int*)((byte*)*(int*)ppRetVal + 28) = (int)GlobalHandle.set(result);
		}
		return 1;
	}
	internal static unsafe int jfz(std.fa* _Left, uint _Off, uint _N0, sbyte* _Right, uint _Count) { // compare
		sbyte* data = 16u <= (uint)*(int*)((byte*)_Left + 20) ? (sbyte*)*(int*)_Left : (sbyte*)_Left;
		uint length = System.Math.Min(_N0, (uint)*(int*)((byte*)_Left + 16) - _Off);
		int result = jay(data + _Off, _Right, System.Math.Min(length, _Count));
		return result != 0 ? result : length < _Count ? -1 : length > _Count ? 1 : 0;
	}
	internal static unsafe double jkf(DataPoint* x, int index) { // YValues[index]
		return ((System.Windows.Forms.DataVisualization.Charting.DataPoint)GlobalHandle.@get((void*)*(int*)((byte*)x + 28))).YValues[index];
	}
	internal static unsafe void jkg(DataPoint* x, int index, double y) {
		((System.Windows.Forms.DataVisualization.Charting.DataPoint)GlobalHandle.@get((void*)*(int*)((byte*)x + 28))).YValues[index] = y;
	}
	internal static unsafe int jkv(ChartArea** ppRetVal) {
		return ELRuntime.Create((elsystem.Object**)ppRetVal, 36u, (delegate*<ChartArea*, void>)&jkw, (delegate*<ChartArea*, void>)&jkx, (delegate*<ChartArea*, void>)&jky);
	}
	internal static unsafe void jla(ChartArea* a, sbyte* text) { // Name
		llz(*(int*)((byte*)a + 32));
		uint length = (uint)lstrlenA(text) + 1;
		*(int*)((byte*)a + 32) = (int)lma(length);
		strcpy_s((sbyte*)*(int*)((byte*)a + 32), length, text);
	}
	// Chart events: the args carry the managed chart's hit (area, series, point), position and button.
	private static unsafe void RaiseChartEvent(Chart* a, int offset) {
		int handler = *(int*)((byte*)a + offset);
		if (0 != handler) {
			var chart = (AsyncChart)GlobalHandle.@get((void*)*(int*)((byte*)a + 28));
			ChartControlEventArgs* e = null;
			jop(chart.GetMouseButton(), chart.GetMouseX(), chart.GetMouseY(), chart.GetChartAreaIndex(), chart.GetSeriesIndex(), chart.GetPointIndex(), &e);
			ELRuntime.Raise((void*)handler, a, e);
			lmi((elsystem.Object*)e);
		}
	}
	internal static unsafe void jmp(Chart* a) { RaiseChartEvent(a, 100); } // Click
	internal static unsafe void jmq(Chart* a) { RaiseChartEvent(a, 104); } // MouseHover
	internal static unsafe void jmr(Chart* a) { RaiseChartEvent(a, 108); } // MouseMove
	internal static unsafe void jms(Chart* a) { RaiseChartEvent(a, 112); } // MouseDown
	internal static unsafe void jmt(Chart* a) { RaiseChartEvent(a, 116); } // MouseUp
	internal static unsafe int jop(ChartControlEventArgs** ppRetVal) {
		return ELRuntime.Create((elsystem.Object**)ppRetVal, 52u, (delegate*<ChartControlEventArgs*, void>)&joq, (delegate*<ChartControlEventArgs*, void>)&jor, (delegate*<ChartControlEventArgs*, void>)&jos);
	}
	// vector<Object*> (begin, end, end of storage as 4-byte pointers): element, room for more.
	internal static unsafe elsystem.Object** jqr(std.ih* vector, uint index) {
		return (elsystem.Object**)(*(int*)vector + (int)index * 4);
	}
	internal static unsafe void jqz(std.ih* vector, uint count) {
		int* v = (int*)vector;
		uint size = (uint)(v[1] - v[0]) >> 2;
		uint capacity = System.Math.Max(size + count, (uint)(v[2] - v[0]) >> 1);
		int grown = (int)@new(capacity * 4);
		if (v[0] != 0) {
			memmove((void*)grown, (void*)v[0], size * 4);
			delete(v[0]);
		}
		v[0] = grown;
		v[1] = grown + (int)size * 4;
		v[2] = grown + (int)capacity * 4;
	}
}
