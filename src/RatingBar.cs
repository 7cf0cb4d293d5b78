using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

/// <summary>
/// What RatingBar writes over the bar: nothing, the value, or the control's Text.
/// </summary>
public enum BarLabelStyle
{
    None,
    Value,
    Text
}

/// <summary>
/// A horizontal bar showing a value between a minimum and a maximum, filled with a gradient from
/// the start colour to the end colour. With a step count above 1 the bar is drawn as that many
/// segments and the fill is rounded down to whole segments.
/// </summary>
public class RatingBar : Control
{
    private int value;
    private int minimum;
    private int maximum = 100;
    private Color barStartColor = Color.DarkGreen;
    private Color barEndColor = Color.Lime;
    private Color borderColor = Color.Black;
    private Color labelColor = Color.Black;
    private BarLabelStyle labelStyle = BarLabelStyle.Value;
    private byte barPadding;
    private byte stepCount = 1;
    private byte borderWidth = 1;

    public RatingBar()
    {
        SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        Size = new Size(100, 20);
    }

    public int GetValue()
    {
        return value;
    }

    public void SetValue(int newValue)
    {
        value = newValue;
        Invalidate();
    }

    public void SetMaximum(int newMaximum)
    {
        maximum = newMaximum;
        Invalidate();
    }

    public void SetMinimum(int newMinimum)
    {
        minimum = newMinimum;
        Invalidate();
    }

    public void SetBarStartColor(Color color)
    {
        barStartColor = color;
        Invalidate();
    }

    public void SetBarEndColor(Color color)
    {
        barEndColor = color;
        Invalidate();
    }

    public void SetBorderColor(Color color)
    {
        borderColor = color;
        Invalidate();
    }

    public void SetLabelColor(Color color)
    {
        labelColor = color;
        Invalidate();
    }

    public void SetLabelStyle(BarLabelStyle style)
    {
        labelStyle = style;
        Invalidate();
    }

    /// <summary>Space in pixels between the border and the bar.</summary>
    public void SetBarPadding(byte padding)
    {
        barPadding = padding;
        Invalidate();
    }

    /// <summary>Number of segments the bar is drawn in; 0 and 1 draw one solid bar.</summary>
    public void SetStepCount(byte steps)
    {
        stepCount = steps;
        Invalidate();
    }

    /// <summary>Border width in pixels; 0 draws no border.</summary>
    public void SetBorderWidth(byte width)
    {
        borderWidth = width;
        Invalidate();
    }

    protected override void OnTextChanged(EventArgs e)
    {
        base.OnTextChanged(e);
        Invalidate();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        Graphics g = e.Graphics;
        Rectangle inner = new Rectangle(borderWidth + barPadding, borderWidth + barPadding, Width - 2 * (borderWidth + barPadding), Height - 2 * (borderWidth + barPadding));
        int range = maximum - minimum;
        double fraction = range <= 0 ? 0.0 : (double)(Math.Max(minimum, Math.Min(maximum, value)) - minimum) / range;
        if (inner.Width > 0 && inner.Height > 0)
        {
            int filled = (int)(inner.Width * fraction);
            using (LinearGradientBrush brush = new LinearGradientBrush(inner, barStartColor, barEndColor, LinearGradientMode.Horizontal))
            {
                if (stepCount > 1)
                {
                    // Whole segments only, each with a one-pixel gap before the next.
                    float stepWidth = (float)inner.Width / stepCount;
                    int steps = (int)(fraction * stepCount);
                    for (int i = 0; i < steps; i++)
                    {
                        RectangleF segment = new RectangleF(inner.X + i * stepWidth, inner.Y, Math.Max(1f, stepWidth - 1f), inner.Height);
                        g.FillRectangle(brush, segment);
                    }
                }
                else if (filled > 0)
                {
                    g.FillRectangle(brush, new Rectangle(inner.X, inner.Y, filled, inner.Height));
                }
            }
        }
        if (borderWidth > 0)
        {
            using (Pen pen = new Pen(borderColor, borderWidth))
            {
                pen.Alignment = PenAlignment.Inset;
                g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }
        string label = labelStyle == BarLabelStyle.Value ? value.ToString() : labelStyle == BarLabelStyle.Text ? Text : null;
        if (!string.IsNullOrEmpty(label))
        {
            TextRenderer.DrawText(g, label, Font, ClientRectangle, labelColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }
}
