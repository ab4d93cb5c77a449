/*
 * Static cross-thread accessors for Windows Forms controls. Each takes the control as a plain
 * object and casts it to Control. When the caller is not on that control's UI thread, the method
 * calls itself again through Control.Invoke with a matching private delegate, so the work runs on
 * the UI thread and the caller blocks until it returns. Colors travel as packed ARGB integers, and
 * dock styles as integers cast to the enum. GetTextPosition is a pure layout helper that the
 * gradient button uses when painting, and GetControls is the only declared instance method.
 */
using System;
using System.Runtime.InteropServices;
using ELUI;
using ELUI.Host.Metadata;
using System.Drawing;
using System.Windows.Forms;

public class AsyncControl : Control
{
    /// <summary>
    /// font must be a Font; an ArgumentException thrown by the assignment is swallowed, so the
    /// control keeps its previous font.
    /// </summary>
    public static void SetFont(object obj, object font)
    {
        if (((Control)obj).InvokeRequired)
        {
            // Off the UI thread the call is sent again synchronously through Invoke; there
            // InvokeRequired is false and the else branch does the assignment. Every accessor
            // below follows this pattern.
            SetFontDelegate method = new SetFontDelegate(AsyncControl.SetFont);
            object[] objArray = new object[] { obj, font };
            ((Control)obj).Invoke(method, objArray);
        }
        else
        {
            try
            {
                ((Control)obj).Font = (Font)font;
            }
            catch (ArgumentException)
            {
            }
        }
    }

    public static void SetBackColor(object obj, int color)
    {
        if (((Control)obj).InvokeRequired)
        {
            SetBackColorDelegate method = new SetBackColorDelegate(AsyncControl.SetBackColor);
            object[] objArray = new object[] { obj, color };
            ((Control)obj).Invoke(method, objArray);
        }
        else
        {
            // color is packed ARGB, and the unsigned shift stops the top byte from sign-extending:
            // 0x80FF8000 gives alpha 128, red 255, green 128 and blue 0.
            int alpha = (int)((uint)color >> 0x18);
            int red = (color >> 0x10) & 0xff;
            int green = (color >> 8) & 0xff;
            int blue = color & 0xff;
            // A zero alpha byte is treated as opaque, so a plain 0x00RRGGBB value such as
            // 0x00FF8000 paints solid, and a fully transparent color cannot be set this way.
            if (alpha == 0)
            {
                alpha = 0xff;
            }
            ((Control)obj).BackColor = Color.FromArgb(alpha, red, green, blue);
        }
    }

    public static int GetBackColor(object obj)
    {
        if (((Control)obj).InvokeRequired)
        {
            GetBackColorDelegate method = new GetBackColorDelegate(AsyncControl.GetBackColor);
            object[] objArray = new object[] { obj };
            return (int)((Control)obj).Invoke(method, objArray);
        }
        // ToArgb includes the alpha byte, so after SetBackColor(0x00FF8000) this returns
        // 0xFFFF8000, which is -32768 as an int.
        return ((Control)obj).BackColor.ToArgb();
    }

    public static void SetForeColor(object obj, int color)
    {
        if (((Control)obj).InvokeRequired)
        {
            SetForeColorDelegate method = new SetForeColorDelegate(AsyncControl.SetForeColor);
            object[] objArray = new object[] { obj, color };
            ((Control)obj).Invoke(method, objArray);
        }
        else
        {
            // Same decoding as SetBackColor, including a zero alpha byte meaning opaque.
            int alpha = (int)((uint)color >> 0x18);
            int red = (color >> 0x10) & 0xff;
            int green = (color >> 8) & 0xff;
            int blue = color & 0xff;
            if (alpha == 0)
            {
                alpha = 0xff;
            }
            ((Control)obj).ForeColor = Color.FromArgb(alpha, red, green, blue);
        }
    }

    public static int GetForeColor(object obj)
    {
        if (((Control)obj).InvokeRequired)
        {
            GetForeColorDelegate method = new GetForeColorDelegate(AsyncControl.GetForeColor);
            object[] objArray = new object[] { obj };
            return (int)((Control)obj).Invoke(method, objArray);
        }
        // As with GetBackColor, the result carries alpha in its top byte.
        return ((Control)obj).ForeColor.ToArgb();
    }

    public static void SetWidth(object obj, int width)
    {
        if (((Control)obj).InvokeRequired)
        {
            SetWidthDelegate method = new SetWidthDelegate(AsyncControl.SetWidth);
            object[] objArray = new object[] { obj, width };
            ((Control)obj).Invoke(method, objArray);
        }
        else
        {
            ((Control)obj).Width = width;
        }
    }

    /// <summary>
    /// Getters get their value back from Invoke as an object and unbox it; a non-Control obj throws
    /// InvalidCastException before any thread check.
    /// </summary>
    public static int GetWidth(object obj)
    {
        int width;
        if (((Control)obj).InvokeRequired)
        {
            GetWidthDelegate method = new GetWidthDelegate(AsyncControl.GetWidth);
            object[] objArray = new object[] { obj };
            width = (int)((Control)obj).Invoke(method, objArray);
        }
        else
        {
            width = ((Control)obj).Width;
        }
        return width;
    }

    /// <summary>
    /// The string returned on the UI thread is handed back to the calling thread through Invoke's
    /// return value.
    /// </summary>
    public static string GetText(object obj)
    {
        string text;
        if (((Control)obj).InvokeRequired)
        {
            GetTextDelegate method = new GetTextDelegate(AsyncControl.GetText);
            object[] objArray = new object[] { obj };
            text = (string)((Control)obj).Invoke(method, objArray);
        }
        else
        {
            text = ((Control)obj).Text;
        }
        return text;
    }

    public static void SetText(object obj, string text)
    {
        if (((Control)obj).InvokeRequired)
        {
            SetTextDelegate method = new SetTextDelegate(AsyncControl.SetText);
            object[] objArray = new object[] { obj, text };
            ((Control)obj).Invoke(method, objArray);
        }
        else
        {
            ((Control)obj).Text = text;
        }
    }

    public static void SetHeight(object obj, int height)
    {
        if (((Control)obj).InvokeRequired)
        {
            SetHeightDelegate method = new SetHeightDelegate(AsyncControl.SetHeight);
            object[] objArray = new object[] { obj, height };
            ((Control)obj).Invoke(method, objArray);
        }
        else
        {
            ((Control)obj).Height = height;
        }
    }

    public static int GetHeight(object obj)
    {
        int height;
        if (((Control)obj).InvokeRequired)
        {
            GetHeightDelegate method = new GetHeightDelegate(AsyncControl.GetHeight);
            object[] objArray = new object[] { obj };
            height = (int)((Control)obj).Invoke(method, objArray);
        }
        else
        {
            height = ((Control)obj).Height;
        }
        return height;
    }

    /// <summary>
    /// Returns the enum, while SetDock takes an int, so callers convert between the two.
    /// </summary>
    public static DockStyle GetDock(object obj)
    {
        DockStyle dock;
        if (((Control)obj).InvokeRequired)
        {
            GetDockDelegate method = new GetDockDelegate(AsyncControl.GetDock);
            object[] objArray = new object[] { obj };
            dock = (DockStyle)((Control)obj).Invoke(method, objArray);
        }
        else
        {
            dock = ((Control)obj).Dock;
        }
        return dock;
    }

    /// <summary>
    /// dockStyle is cast straight to DockStyle, so it must be one of that enum's values, for
    /// example 5 for Fill.
    /// </summary>
    public static void SetDock(object obj, int dockStyle)
    {
        if (((Control)obj).InvokeRequired)
        {
            SetDockDelegate method = new SetDockDelegate(AsyncControl.SetDock);
            object[] objArray = new object[] { obj, dockStyle };
            ((Control)obj).Invoke(method, objArray);
        }
        else
        {
            ((Control)obj).Dock = (DockStyle)dockStyle;
        }
    }

    /// <summary>
    /// Same effect as SetControlLocation; the point is in the parent's client coordinates.
    /// </summary>
    public static void Location(object obj, Point point)
    {
        if (((Control)obj).InvokeRequired)
        {
            LocationDelegate method = new LocationDelegate(AsyncControl.Location);
            object[] objArray = new object[] { obj, point };
            ((Control)obj).Invoke(method, objArray);
        }
        else
        {
            ((Control)obj).Location = point;
        }
    }

    public static void SetControlLocation(object obj, Point point)
    {
        if (((Control)obj).InvokeRequired)
        {
            SetControlLocationDelegate method = new SetControlLocationDelegate(AsyncControl.SetControlLocation);
            object[] objArray = new object[] { obj, point };
            ((Control)obj).Invoke(method, objArray);
        }
        else
        {
            ((Control)obj).Location = point;
        }
    }

    /// <summary>
    /// Point is a struct, so Invoke returns it boxed and the cast unboxes a copy.
    /// </summary>
    public static Point GetControlLocation(object obj)
    {
        Control control = (Control)obj;
        if (control.InvokeRequired)
        {
            GetControlLocationDelegate method = new GetControlLocationDelegate(AsyncControl.GetControlLocation);
            object[] objArray = new object[] { obj };
            return (Point)control.Invoke(method, objArray);
        }
        return control.Location;
    }

    /// <summary>
    /// Converts a screen point to the control's client coordinates: with the client origin at
    /// screen (100, 50), screen (130, 70) becomes (30, 20).
    /// </summary>
    public static Point PointToClient(object obj, Point point)
    {
        Control c = (Control)obj;
        if (c.InvokeRequired)
        {
            PointToClientDelegate method = new PointToClientDelegate(AsyncControl.PointToClient);
            object[] objArray = new object[] { obj, point };
            return (Point)c.Invoke(method, objArray);
        }
        return c.PointToClient(point);
    }

    /// <summary>
    /// Left and Top are offsets within the parent's client area, the same numbers as the X and Y
    /// from GetControlLocation.
    /// </summary>
    public static int GetLeft(object obj)
    {
        int left;
        if (((Control)obj).InvokeRequired)
        {
            GetLeftDelegate method = new GetLeftDelegate(AsyncControl.GetLeft);
            object[] objArray = new object[] { obj };
            left = (int)((Control)obj).Invoke(method, objArray);
        }
        else
        {
            left = ((Control)obj).Left;
        }
        return left;
    }

    public static int GetTop(object obj)
    {
        int top;
        if (((Control)obj).InvokeRequired)
        {
            GetTopDelegate method = new GetTopDelegate(AsyncControl.GetTop);
            object[] objArray = new object[] { obj };
            top = (int)((Control)obj).Invoke(method, objArray);
        }
        else
        {
            top = ((Control)obj).Top;
        }
        return top;
    }

    /// <summary>
    /// U1 marshals the bool as a single byte when this method is called through interop.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool GetVisible(object obj)
    {
        bool visible;
        if (((Control)obj).InvokeRequired)
        {
            GetVisibleDelegate method = new GetVisibleDelegate(AsyncControl.GetVisible);
            object[] objArray = new object[] { obj };
            visible = (bool)((Control)obj).Invoke(method, objArray);
        }
        else
        {
            // Control.Visible reads false while any ancestor is hidden, so a value just set to
            // true can read back false.
            visible = ((Control)obj).Visible;
        }
        return visible;
    }

    /// <summary>
    /// The parameter and its delegate both carry the one-byte bool marshaling, so the signatures
    /// match for Invoke.
    /// </summary>
    public static void SetVisible(object obj, [MarshalAs(UnmanagedType.U1)] bool value)
    {
        if (((Control)obj).InvokeRequired)
        {
            SetVisibleDelegate method = new SetVisibleDelegate(AsyncControl.SetVisible);
            object[] objArray = new object[] { obj, value };
            ((Control)obj).Invoke(method, objArray);
        }
        else
        {
            ((Control)obj).Visible = value;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool GetEnabled(object obj)
    {
        bool enabled;
        if (((Control)obj).InvokeRequired)
        {
            GetEnabledDelegate method = new GetEnabledDelegate(AsyncControl.GetEnabled);
            object[] objArray = new object[] { obj };
            enabled = (bool)((Control)obj).Invoke(method, objArray);
        }
        else
        {
            // Control.Enabled reads false when any ancestor is disabled, so this can differ from
            // the last value passed to SetEnabled.
            enabled = ((Control)obj).Enabled;
        }
        return enabled;
    }

    public static void SetEnabled(object obj, [MarshalAs(UnmanagedType.U1)] bool value)
    {
        if (((Control)obj).InvokeRequired)
        {
            SetEnabledDelegate method = new SetEnabledDelegate(AsyncControl.SetEnabled);
            object[] objArray = new object[] { obj, value };
            ((Control)obj).Invoke(method, objArray);
        }
        else
        {
            ((Control)obj).Enabled = value;
        }
    }

    /// <summary>
    /// objCol is the parent control and obj the child to add; a null parent does nothing.
    /// </summary>
    public static void Add(object objCol, object obj)
    {
        Control ctrlAdd = (Control)obj;
        Control ctrl = (Control)objCol;
        if (ctrl != null)
        {
            if (ctrl.InvokeRequired)
            {
                AddDelegate method = new AddDelegate(AsyncControl.Add);
                // The call made again on the UI thread receives the already-cast controls and
                // repeats the same steps there.
                object[] objArray = new object[] { ctrl, ctrlAdd };
                ctrl.Invoke(method, objArray);
            }
            else
            {
                // Any exception from Controls.Add is swallowed, so the caller gets no sign that
                // the child was not added.
                try
                {
                    ctrl.Controls.Add(ctrlAdd);
                }
                catch (Exception)
                {
                }
            }
        }
    }

    /// <summary>
    /// Instance access to the inherited child collection, unlike the static helpers around it.
    /// </summary>
    public Control.ControlCollection GetControls()
    {
        return base.Controls;
    }

    /// <summary>
    /// Returns the top-left point for text of the given measured size inside a width by height box:
    /// a centered axis gets half the free space and a far edge gets all of it.
    /// </summary>
    public static PointF GetTextPosition(SizeF size, ContentAlignment alignment, int width, int height)
    {
        if (alignment == ContentAlignment.MiddleCenter)
        {
            // Example: a 100x40 box with 60x20 text gives (20, 10); text wider than the box gives
            // a negative X, so drawing starts left of the edge.
            return new PointF((float)((width - size.Width) * 0.5), (float)((height - size.Height) * 0.5));
        }
        if (alignment == ContentAlignment.MiddleLeft)
        {
            return new PointF(0f, (float)((height - size.Height) * 0.5));
        }
        if (alignment == ContentAlignment.MiddleRight)
        {
            // With the same sizes, MiddleRight gives (40, 10).
            return new PointF(width - size.Width, (float)((height - size.Height) * 0.5));
        }
        if (alignment == ContentAlignment.BottomCenter)
        {
            return new PointF((float)((width - size.Width) * 0.5), height - size.Height);
        }
        if (alignment == ContentAlignment.BottomLeft)
        {
            return new PointF(0f, height - size.Height);
        }
        if (alignment == ContentAlignment.BottomRight)
        {
            return new PointF(width - size.Width, height - size.Height);
        }
        if (alignment == ContentAlignment.TopLeft)
        {
            return new PointF(0f, 0f);
        }
        if (alignment == ContentAlignment.TopCenter)
        {
            return new PointF((float)((width - size.Width) * 0.5), 0f);
        }
        if (alignment == ContentAlignment.TopRight)
        {
            return new PointF(width - size.Width, 0f);
        }
        // All nine named ContentAlignment values are matched above, so only an undefined integer
        // cast to the enum reaches this centered fallback.
        return new PointF((float)((width - size.Width) * 0.5), (float)((height - size.Height) * 0.5));
    }

    /// <summary>
    /// Each private delegate matches the signature of the static method with the same stem and
    /// wraps that method for Control.Invoke.
    /// </summary>
    private delegate void AddDelegate(object objCol, object obj);

    private delegate int GetBackColorDelegate(object obj);

    private delegate Point GetControlLocationDelegate(object obj);

    private delegate DockStyle GetDockDelegate(object obj);

    /// <summary>
    /// The return attribute matches GetEnabled, so the wrapped method's signature is reproduced
    /// exactly.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    private delegate bool GetEnabledDelegate(object obj);

    private delegate int GetForeColorDelegate(object obj);

    private delegate int GetHeightDelegate(object obj);

    private delegate int GetLeftDelegate(object obj);

    private delegate string GetTextDelegate(object obj);

    private delegate int GetTopDelegate(object obj);

    [return: MarshalAs(UnmanagedType.U1)]
    private delegate bool GetVisibleDelegate(object obj);

    private delegate int GetWidthDelegate(object obj);

    private delegate void LocationDelegate(object obj, Point point);

    private delegate Point PointToClientDelegate(object obj, Point point);

    private delegate void SetBackColorDelegate(object obj, int color);

    private delegate void SetControlLocationDelegate(object obj, Point point);

    private delegate void SetDockDelegate(object obj, int dockStyle);

    private delegate void SetEnabledDelegate(object obj, [MarshalAs(UnmanagedType.U1)] bool value);

    private delegate void SetFontDelegate(object obj, object font);

    private delegate void SetForeColorDelegate(object obj, int color);

    private delegate void SetHeightDelegate(object obj, int height);

    private delegate void SetTextDelegate(object obj, string text);

    private delegate void SetVisibleDelegate(object obj, [MarshalAs(UnmanagedType.U1)] bool value);

    private delegate void SetWidthDelegate(object obj, int width);
}
