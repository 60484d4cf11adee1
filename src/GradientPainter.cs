using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

// ''' <summary>
// ''' Paints a smooth two-color linear gradient onto a rectangular area.
// ''' </summary>

internal sealed class GradientPainter {

    // ''' <summary>
    // ''' Fills the given rectangle with a linear gradient.
    // ''' </summary>
    // ''' <param name="x">Left edge of the rectangle.</param>
    // ''' <param name="y">Top edge of the rectangle.</param>
    // ''' <param name="width">Width of the rectangle.</param>
    // ''' <param name="height">Height of the rectangle.</param>
    // ''' <param name="startColor">Start color</param>
    // ''' <param name="endColor">End color</param>
    // ''' <param name="backAngle">Gradient direction (Angle, Degrees)</param>
    public static void FillGradientRectangle (int x, int y, int width, int height, System.Drawing.Color startColor, System.Drawing.Color endColor, float backAngle, System.Windows.Forms.PaintEventArgs e) {
        // The brush and rectangle use the Graphics from the paint event, so this is only valid
        // while that event is being handled.
        System.Drawing.Graphics g = e.Graphics;
        System.Drawing.Rectangle fillRect = new System.Drawing.Rectangle(x, y, width, height);
        // The angle is measured clockwise from the x-axis in degrees, so 0 runs left to right and
        // 90 runs top to bottom.
        System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(fillRect, startColor, endColor, backAngle);

        // paint and dispose brush
        g.FillRectangle(brush, fillRect);
        // Disposal is not in a finally block, so if FillRectangle throws, the brush is left for
        // the finalizer.
        brush.Dispose();
    }

    // ''' <summary>
    // ''' Fills the whole area of a control with a linear gradient.
    // ''' </summary>
    // ''' <param name="ctrl">Control to paint.</param>
    // ''' <param name="startColor">Start color</param>
    // ''' <param name="endColor">End color</param>
    // ''' <param name="backAngle">Gradient direction (Angle, Degrees)</param>
    public static void FillControlGradient (Control ctrl, System.Drawing.Color startColor, System.Drawing.Color endColor, float backAngle, System.Windows.Forms.PaintEventArgs e) {
        System.Drawing.Graphics g = e.Graphics;
        // The rectangle starts at the origin because the paint Graphics uses the control's client
        // coordinates. A zero width or height makes the LinearGradientBrush constructor throw.
        System.Drawing.Rectangle fillRect = new System.Drawing.Rectangle(0, 0, ctrl.Width, ctrl.Height);
        System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(fillRect, startColor, endColor, backAngle);

        // paint and dispose brush
        g.FillRectangle(brush, fillRect);
        brush.Dispose();
    }

    // ''' <summary>
    // ''' Fills the whole area of a tool strip text box with a linear gradient.
    // ''' </summary>
    // ''' <param name="ctrl">Tool strip text box to paint.</param>
    // ''' <param name="startColor">Start color</param>
    // ''' <param name="endColor">End color</param>
    // ''' <param name="backAngle">Gradient direction (Angle, Degrees)</param>
    public static void FillToolStripTextBoxGradient (ToolStripTextBox ctrl, System.Drawing.Color startColor, System.Drawing.Color endColor, float backAngle, System.Windows.Forms.PaintEventArgs e) {
        System.Drawing.Graphics g = e.Graphics;
        // The size comes from the tool strip item, so a collapsed item with zero width or height
        // makes the brush constructor throw.
        System.Drawing.Rectangle fillRect = new System.Drawing.Rectangle(0, 0, ctrl.Width, ctrl.Height);
        System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(fillRect, startColor, endColor, backAngle);

        // paint and dispose brush
        g.FillRectangle(brush, fillRect);
        brush.Dispose();
    }

}
