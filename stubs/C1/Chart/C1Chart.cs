// Stand-in for the ComponentOne chart control (C1.Win.C1Chart.C1Chart): a plain control that
// keeps the series it is given and draws them as lines with axes, titles and a legend.
// Only the members the program calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Chart
{
    /// <summary>
    /// A line chart: header, axis titles and a list of series drawn as lines.
    /// </summary>
    public class C1Chart : Control
    {
        private readonly List<ChartSeries> _series = new List<ChartSeries>();

        /// <summary>
        /// Creates an empty chart with a white background.
        /// </summary>
        public C1Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
        }

        /// <summary>
        /// Title drawn above the plot.
        /// </summary>
        public string Header { get; set; }

        /// <summary>
        /// Title of the horizontal axis.
        /// </summary>
        public string AxisXTitle { get; set; }

        /// <summary>
        /// Title of the vertical axis.
        /// </summary>
        public string AxisYTitle { get; set; }

        /// <summary>
        /// The series drawn, in order.
        /// </summary>
        public List<ChartSeries> Series
        {
            get { return _series; }
        }

        /// <summary>
        /// Returns the chart drawn on a bitmap of the given size.
        /// </summary>
        public Image GetImage(int width, int height)
        {
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                Draw(g, new Rectangle(0, 0, width, height));
            }
            return bitmap;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientRectangle);
        }

        #region Drawing
        private void Draw(Graphics g, Rectangle bounds)
        {
            if (bounds.Width < 60 || bounds.Height < 60)
                return;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Font font = Font;
            using (Font headerFont = new Font(font.FontFamily, font.Size + 2, FontStyle.Bold))
            {
                // Data range over every series, widened so that a flat range still has a span.
                float minX = float.MaxValue, maxX = float.MinValue, minY = float.MaxValue, maxY = float.MinValue;
                foreach (ChartSeries s in _series)
                {
                    foreach (PointF p in s.Points)
                    {
                        if (float.IsNaN(p.X) || float.IsNaN(p.Y) || float.IsInfinity(p.X) || float.IsInfinity(p.Y))
                            continue;
                        minX = Math.Min(minX, p.X); maxX = Math.Max(maxX, p.X);
                        minY = Math.Min(minY, p.Y); maxY = Math.Max(maxY, p.Y);
                    }
                }
                if (minX > maxX) { minX = 0; maxX = 100; minY = 0; maxY = 100; }
                double stepX = NiceStep(minX, maxX), stepY = NiceStep(minY, maxY);
                double x0 = Math.Floor(minX / stepX) * stepX, x1 = Math.Ceiling(maxX / stepX) * stepX;
                double y0 = Math.Floor(minY / stepY) * stepY, y1 = Math.Ceiling(maxY / stepY) * stepY;
                if (x1 <= x0) x1 = x0 + stepX;
                if (y1 <= y0) y1 = y0 + stepY;

                int lineHeight = font.Height;
                int top = bounds.Top + 8 + (string.IsNullOrEmpty(Header) ? 0 : headerFont.Height + 4);
                int legendHeight = _series.Count * (lineHeight + 2);
                int bottom = bounds.Bottom - 8 - legendHeight - lineHeight * 2 - 8 - (string.IsNullOrEmpty(AxisXTitle) ? 0 : lineHeight);
                int left = bounds.Left + 8 + (string.IsNullOrEmpty(AxisYTitle) ? 0 : lineHeight + 4) + (int)g.MeasureString(y1.ToString("0.##"), font).Width + 6;
                int right = bounds.Right - 16;
                if (bottom - top < 20 || right - left < 20)
                    return;
                Rectangle plot = Rectangle.FromLTRB(left, top, right, bottom);

                if (!string.IsNullOrEmpty(Header))
                {
                    SizeF size = g.MeasureString(Header, headerFont);
                    g.DrawString(Header, headerFont, Brushes.Black, bounds.Left + (bounds.Width - size.Width) / 2, bounds.Top + 6);
                }

                // Grid, ticks and labels.
                using (Pen gridPen = new Pen(Color.Gainsboro))
                {
                    for (double v = x0; v <= x1 + stepX / 2; v += stepX)
                    {
                        float x = (float)(plot.Left + (v - x0) / (x1 - x0) * plot.Width);
                        g.DrawLine(gridPen, x, plot.Top, x, plot.Bottom);
                        string text = v.ToString("0.##");
                        SizeF size = g.MeasureString(text, font);
                        g.DrawString(text, font, Brushes.Black, x - size.Width / 2, plot.Bottom + 3);
                    }
                    for (double v = y0; v <= y1 + stepY / 2; v += stepY)
                    {
                        float y = (float)(plot.Bottom - (v - y0) / (y1 - y0) * plot.Height);
                        g.DrawLine(gridPen, plot.Left, y, plot.Right, y);
                        string text = v.ToString("0.##");
                        SizeF size = g.MeasureString(text, font);
                        g.DrawString(text, font, Brushes.Black, plot.Left - size.Width - 3, y - size.Height / 2);
                    }
                }
                g.DrawRectangle(Pens.Black, plot);

                // Axis titles.
                if (!string.IsNullOrEmpty(AxisXTitle))
                {
                    SizeF size = g.MeasureString(AxisXTitle, font);
                    g.DrawString(AxisXTitle, font, Brushes.Black, plot.Left + (plot.Width - size.Width) / 2, plot.Bottom + lineHeight + 6);
                }
                if (!string.IsNullOrEmpty(AxisYTitle))
                {
                    SizeF size = g.MeasureString(AxisYTitle, font);
                    System.Drawing.Drawing2D.GraphicsState state = g.Save();
                    g.TranslateTransform(bounds.Left + 6, plot.Top + (plot.Height + size.Width) / 2);
                    g.RotateTransform(-90);
                    g.DrawString(AxisYTitle, font, Brushes.Black, 0, 0);
                    g.Restore(state);
                }

                // Lines, clipped to the plot, then the legend below the axis title.
                System.Drawing.Drawing2D.GraphicsState clip = g.Save();
                g.SetClip(plot);
                foreach (ChartSeries s in _series)
                {
                    List<PointF> points = new List<PointF>();
                    foreach (PointF p in s.Points)
                    {
                        if (float.IsNaN(p.X) || float.IsNaN(p.Y) || float.IsInfinity(p.X) || float.IsInfinity(p.Y))
                            continue;
                        points.Add(new PointF((float)(plot.Left + (p.X - x0) / (x1 - x0) * plot.Width),
                                              (float)(plot.Bottom - (p.Y - y0) / (y1 - y0) * plot.Height)));
                    }
                    using (Pen pen = new Pen(s.LineColor, 2))
                    {
                        if (points.Count > 1)
                            g.DrawLines(pen, points.ToArray());
                    }
                }
                g.Restore(clip);

                int legendY = bounds.Bottom - 6 - legendHeight;
                foreach (ChartSeries s in _series)
                {
                    using (Pen pen = new Pen(s.LineColor, 2))
                    {
                        g.DrawLine(pen, plot.Left, legendY + lineHeight / 2, plot.Left + 24, legendY + lineHeight / 2);
                    }
                    g.DrawString(s.Label ?? string.Empty, font, Brushes.Black, plot.Left + 30, legendY);
                    legendY += lineHeight + 2;
                }
            }
        }

        /// <summary>
        /// A step of 1, 2 or 5 times a power of ten giving about five to ten divisions.
        /// </summary>
        private static double NiceStep(double min, double max)
        {
            double span = max - min;
            if (span <= 0)
                span = Math.Abs(max) > 0 ? Math.Abs(max) : 1;
            double power = Math.Pow(10, Math.Floor(Math.Log10(span / 5)));
            double step = power;
            if (span / step > 10) step = power * 2;
            if (span / step > 10) step = power * 5;
            if (span / step > 10) step = power * 10;
            return step;
        }
        #endregion
    }

    /// <summary>
    /// One line of a chart.
    /// </summary>
    public class ChartSeries
    {
        private readonly List<PointF> _points = new List<PointF>();

        /// <summary>
        /// Text shown in the legend.
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// Colour of the line.
        /// </summary>
        public Color LineColor { get; set; } = Color.Blue;

        /// <summary>
        /// The points, joined in order.
        /// </summary>
        public List<PointF> Points
        {
            get { return _points; }
        }
    }
}
