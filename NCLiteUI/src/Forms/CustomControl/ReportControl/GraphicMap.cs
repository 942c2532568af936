using System;
using System.Linq;

using System.Drawing;

namespace NCLiteUI.Forms.CustomControl.ReportControl
{
    /// <summary>
    /// This class provides a mapping from a World coordinate system, and its screen representation.
    /// 
    /// The World coordinates has to be centered around the middle of the combined x and y extents
    /// eg: if we have the following bounds:
    /// x min: 100, x max: 200, then x center would be: (x max - x min) / 2 + x min: in this case, would be 150
    /// y min: 0, y max: 120: the y center would be 60
    /// </summary>
    public class GraphicMap
    {
        private double[] m_center = new double[2];
        private double[] m_scale = new double[2];
        private double[] m_min = new double[2];
        private double[] m_max = new double[2];
        private Point m_middle;
        private Rectangle m_body;
        private bool m_scaled;

        public GraphicMap()
        {
            m_scaled = false;
            m_middle = new Point();
            m_body = new Rectangle();
        }

        /// <summary>
        /// Stores the bounds and body before validating, and zeroes the scale first, so a rejected
        /// call leaves the map unscaled in effect while still holding the new rectangle.
        /// </summary>
        public bool SetScale(Rectangle body, double[] min, double[] max)
        {
            m_scale[0] = m_scale[1] = 0;
            m_scaled = false;
            m_min[0] = min[0];
            m_min[1] = min[1];
            m_max[0] = max[0];
            m_max[1] = max[1];

            m_body = body;

            if (m_body.Right <= m_body.Left)
                return false;

            if (m_body.Bottom <= m_body.Top)
                return false;

            // Equal min and max pass this check, so the scale divides by zero and becomes infinity
            // in double arithmetic rather than throwing.
            if (max[0] < min[0])
                return false;
            if (max[1] < min[1])
                return false;

            m_scale[0] = ((double)m_body.Right - (double)m_body.Left) / (max[0] - min[0]);
            m_scale[1] = ((double)m_body.Bottom - (double)m_body.Top) / (max[1] - min[1]);

            // Both axes take the smaller scale so the world aspect ratio is kept; e.g. a 400x200
            // body over a 100x100 extent gives scales 4 and 2, and both become 2.
            if (m_scale[1] > m_scale[0])
                m_scale[1] = m_scale[0];
            else
                m_scale[0] = m_scale[1];

            if (double.IsInfinity(m_scale[0]))
                return false;

            // The world centre maps onto the body's middle, so the fitted extent is centred on the
            // axis that has spare room.
            m_center[0] = 0.5 * (min[0] + max[0]);
            m_center[1] = 0.5 * (min[1] + max[1]);

            m_middle.X = (m_body.Left + m_body.Right) / 2;
            m_middle.Y = (m_body.Top + m_body.Bottom) / 2;

            m_scaled = true;

            return true;
        }

        public bool Convert(double[] xyz, ref Point p, bool relaxed)
        {
            return Convert(xyz[0], xyz[1], ref p, relaxed);
        }

        /// <summary>
        /// Returns false, and leaves p untouched, when SetScale has not succeeded or the point
        /// falls outside the allowed band. The report's outlines (the artifact's bounding corners,
        /// which lie on the body's edge) are converted without naming the band, in relaxed mode.
        /// </summary>
        public bool Convert(double x, double y, ref Point p, bool relaxed = true)
        {
            if (m_scaled == false)
                return false;

            double xx, yy;
            xx = m_middle.X + m_scale[0] * (x - m_center[0]);
            // Screen Y grows downward, so world Y is subtracted to keep world "up" at the top of
            // the body.
            yy = m_middle.Y - m_scale[1] * (y - m_center[1]);
            // With -1 the accepted band is the body shrunk by one pixel on each side; relaxed mode
            // widens it by one full body width and height in each direction.
            int dx = -1, dy = -1;

            if (relaxed == true)
            {
                dx = m_body.Right - m_body.Left;
                dy = m_body.Bottom - m_body.Top;
            }

            if (xx < m_body.Left - dx || xx > m_body.Right + dx)
                return false;

            if (yy < m_body.Top - dy || yy > m_body.Bottom + dy)
                return false;

            // The cast truncates toward zero rather than rounding.
            p.X = (int)xx;
            p.Y = (int)yy;

            return true;
        }
    } //GraphicMap
}
