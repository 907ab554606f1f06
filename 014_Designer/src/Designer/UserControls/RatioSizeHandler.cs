using System.Drawing;

namespace Designer.UserControls
{
	// Keeps a control's width to height ratio when it is resized.
	public class RatioSizeHandler
	{
		private Size m_size;
		private Size m_ratio;

		public RatioSizeHandler(Size size)
		{
			ResetSize(size);
		}

		public void ResetSize(Size size)
		{
			m_size = size;
			m_ratio = size;
		}

		// The size nearest to the requested one that keeps the ratio: the side changed most leads.
		public Size HandleSizeChanged(Size requested)
		{
			// A zero or negative size has no ratio to keep, so the request is taken as is and
			// becomes the new ratio.
			if (m_size.Width <= 0 || m_size.Height <= 0)
				return m_size = m_ratio = requested;
			// Ties go to width. With 200x100, a request of 300x110 gives 300x150.
			if (System.Math.Abs(requested.Width - m_size.Width) >= System.Math.Abs(requested.Height - m_size.Height))
				m_size = new Size(requested.Width, requested.Width * m_ratio.Height / m_ratio.Width);
			else
				m_size = new Size(requested.Height * m_ratio.Width / m_ratio.Height, requested.Height);
			return m_size;
		}
	}
}
