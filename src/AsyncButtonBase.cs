/// <summary>
/// Static accessors for a ButtonBase's FlatStyle and TextAlign that pass the enum values as plain
/// integers. Each casts its argument to ButtonBase and, when called away from the control's UI
/// thread, calls itself again through Control.Invoke with a matching private delegate, blocking
/// until the UI thread has read or written the property. On the UI thread the direct branch touches
/// the property.
/// </summary>
public class AsyncButtonBase
{
    /// <summary>
    /// These delegate types mirror the static methods' signatures so each method can be handed to
    /// Control.Invoke.
    /// </summary>
    private delegate int GetFlatStyleDelegate(object obj);
    private delegate int GetTextAlignDelegate(object obj);
    private delegate void SetFlatStyleDelegate(object obj, int value);
    private delegate void SetTextAlignDelegate(object obj, int value);

    public static int GetFlatStyle(object obj)
    {
        // 风格判断
        System.Windows.Forms.ButtonBase mBase;
        // Default result: a null obj skips the lookup and returns 0.
        int realFlatStyle=0;
        mBase = (System.Windows.Forms.ButtonBase)obj;
        if (mBase != null)
        {
            if (mBase.InvokeRequired)
            {
                GetFlatStyleDelegate dele = new GetFlatStyleDelegate(GetFlatStyle);
                object[] args = new object[1] { obj };
                realFlatStyle = (int)mBase.Invoke(dele, args);
            }
            else
            {
                realFlatStyle = (int)mBase.FlatStyle;
            }
        }
        return realFlatStyle;

    }
    /// <summary>
    /// 设置图像风格
    /// </summary>
    public static void SetFlatStyle(object obj, int value)
    {
        // Unlike GetFlatStyle there is no null check here, so obj must be a ButtonBase instance.
        System.Windows.Forms.ButtonBase aBase = (System.Windows.Forms.ButtonBase)obj;
        if (aBase.InvokeRequired)
        {
            SetFlatStyleDelegate dele = new SetFlatStyleDelegate(SetFlatStyle);
            object[] args = new object[] { obj, value };
            aBase.Invoke(dele, args);
        }
        else
        {
            // value must be the integer of a FlatStyle member, such as one returned by
            // GetFlatStyle.
            aBase.FlatStyle = (System.Windows.Forms.FlatStyle)value;
        }
    }

    /// <summary>
    /// 获取按钮显示的文本的对齐方式
    /// </summary>
    public static int GetTextAlign(object obj)
    {
        System.Windows.Forms.ButtonBase aBase = (System.Windows.Forms.ButtonBase)obj;
        if (aBase.InvokeRequired)
        {
            GetTextAlignDelegate dele = new GetTextAlignDelegate(GetTextAlign);
            object[] args = new object[] { obj };
            return (int)aBase.Invoke(dele, args);
        }
        return (int)aBase.TextAlign;
    }

    /// <summary>
    /// 设置按钮显示的文本的对齐方式
    /// </summary>
    public static void SetTextAlign(object obj, int value)
    {
        System.Windows.Forms.ButtonBase aBase = (System.Windows.Forms.ButtonBase)obj;
        if (aBase.InvokeRequired)
        {
            SetTextAlignDelegate dele = new SetTextAlignDelegate(SetTextAlign);
            object[] args = new object[] { obj, value };
            aBase.Invoke(dele, args);
        }
        else
        {
            // Each ContentAlignment member is a single bit, for example 32 for MiddleCenter, and
            // GetTextAlign returns the same numbers.
            aBase.TextAlign = (System.Drawing.ContentAlignment)value;
        }
    }
}
