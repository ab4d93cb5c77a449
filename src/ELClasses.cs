// This library's EasyLanguage classes (elsystem.windows.forms.*) as the native side sees them: the
// Module1 functions read and write their fields by 32-bit offsets, so they are plain structs.
namespace elsystem.windows.forms
{
    /// <summary>
    /// Each type here is an empty struct, so it is unmanaged and can be the target of a pointer
    /// type such as Form*. With no fields, sizeof reports 1, which tells nothing of the size of the
    /// object a pointer to it addresses.
    /// </summary>
    public struct Axis { }
    public struct AxisScaleView { }
    public struct Button { }
    public struct ButtonBase { }
    public struct CancelEventArgs { }
    /// <summary>
    /// Chart, and likewise Axis, AxisScaleView, ChartArea, ChartArea3DStyle, ChartAreaCollection,
    /// DataPoint, DataPointCollection and SeriesCollection, share a simple name with a class in
    /// System.Windows.Forms.DataVisualization.Charting. A file that imports both namespaces must
    /// qualify the name, or the reference is ambiguous.
    /// </summary>
    public struct Chart { }
    public struct ChartArea { }
    public struct ChartArea3DStyle { }
    public struct ChartAreaCollection { }
    public struct ChartAreaCollectionTypeDescriptor { }
    public struct ChartControlEventArgs { }
    public struct ChartSeries { }
    public struct CheckBox { }
    public struct ColumnHeader { }
    public struct ComboBox { }
    public struct CommonDialog { }
    public struct ContainerControl { }
    public struct ContextMenu { }
    public struct ContextMenuForm { }
    /// <summary>
    /// Control likewise shares its simple name with System.Windows.Forms.Control, from which the
    /// charting Chart derives, so code that uses both must qualify it.
    /// </summary>
    public struct Control { }
    public struct ControlCollection { }
    public struct Cursor { }
    public struct DataGridView { }
    public struct DataGridViewCell { }
    public struct DataGridViewCellCollection { }
    public struct DataGridViewCellEventArgs { }
    public struct DataGridViewColumn { }
    public struct DataGridViewColumnCollection { }
    public struct DataGridViewColumnCollectionTypeDescriptor { }
    public struct DataGridViewRow { }
    public struct DataGridViewRowCollection { }
    public struct DataPoint { }
    public struct DataPointCollection { }
    public struct DataPointCollectionTypeDescriptor { }
    public struct DateTimePicker { }
    public struct DialogStatusChangedEventArgs { }
    public struct ELWFComponent { }
    public struct FileDialog { }
    public struct FlatButtonAppearance { }
    public struct Form { }
    public struct GroupBox { }
    public struct HtmlDocument { }
    public struct Label { }
    public struct LinkLabel { }
    public struct ListView { }
    public struct ListViewItem { }
    public struct MenuItem { }
    public struct MenuItemCollection { }
    public struct NumericUpDown { }
    /// <summary>
    /// The handler types are structs, not delegates, so C# cannot invoke them or combine them with
    /// += or -=. They serve only as type names.
    /// </summary>
    public struct OnCanGoBackChangedEventHandler { }
    public struct OnCanGoForwardChangedEventHandler { }
    public struct OnCancelEventHandler { }
    public struct OnCellClickEventHandler { }
    public struct OnChartClickEventHandler { }
    public struct OnChartMouseHoverEventHandler { }
    public struct OnClickEventHandler { }
    public struct OnDocumentCompletedEventHandler { }
    public struct OnDocumentTitleChangedEventHandler { }
    public struct OnEventHandler { }
    public struct OnLinkClickedEventHandler { }
    public struct OnMouseDownEventHandler { }
    public struct OnMouseMoveEventHandler { }
    public struct OnMouseUpEventHandler { }
    public struct OnNavigatedEventHandler { }
    public struct OnNavigatingEventHandler { }
    public struct OnProgressChangedEventHandler { }
    public struct OnResizeEventHandler { }
    public struct OnScrollEventHandler { }
    public struct OnSelectedIndexChangedEventHandler { }
    public struct OnStatusChangedEventHandler { }
    public struct OnStatusTextChangedEventHandler { }
    public struct OnTabPageChangedEventHandler { }
    public struct OnValueChangedEventHandler { }
    public struct OpenFileDialog { }
    public struct Panel { }
    public struct ProgressBar { }
    public struct RadioButton { }
    public struct SaveFileDialog { }
    public struct SeriesCollection { }
    public struct SeriesCollectionTypeDescriptor { }
    public struct Slider { }
    public struct SymbolListDialog { }
    public struct TabControl { }
    public struct TabControlEventArgs { }
    public struct TabPage { }
    public struct TableLayoutPanel { }
    public struct TextBox { }
    public struct WebBrowser { }
    public struct WebBrowserDocumentCompletedEventArgs { }
    public struct WebBrowserNavigatedEventArgs { }
    public struct WebBrowserNavigatingEventArgs { }
    public struct WebBrowserProgressChangedEventArgs { }
    /// <summary>
    /// The nested enum values has no named members, but its underlying type is int. Any int
    /// converts to it with an explicit cast, and its default is 0.
    /// </summary>
    public struct DialogResult { public enum values { } }
    public struct HorizontalAlignment { public enum values { } }
    public struct TabControlAction { public enum values { } }
}

namespace elsystem.drawing { public struct Point { } }

/// <summary>
/// This struct sits in the global namespace rather than in elsystem.windows.forms, so it is named
/// without a namespace qualifier.
/// </summary>
public struct ELCSelectSymbolListDlg { }
