/*
 * Scope helpers for Graphics state: each constructor saves a setting and changes it, and Dispose
 * puts the saved setting back, so they fit a using block. UseAntiAlias turns on anti-aliasing, and
 * UseClipping narrows the clip region.
 */
using System.Drawing.Drawing2D;
using System.Drawing;
using System;
	
namespace BELVOVEX.Controls
{
	internal class UseAntiAlias : IDisposable
	{
		private Graphics _g;
		private SmoothingMode _old;

		public UseAntiAlias(Graphics g)
		{
			_g = g;
			_old = _g.SmoothingMode;
			_g.SmoothingMode = SmoothingMode.AntiAlias;
		}

		private void Restore()
		{
			_g.SmoothingMode = _old;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				Restore();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	internal class UseClipping : IDisposable
	{
		private Graphics _g;
		private Region _old;

		public UseClipping(Graphics g, Region region)
		{
			Region r = null;
			_g = g;
			_old = g.Clip;

			// The new clip is the intersection of the existing clip and the given area, so drawing
			// can only narrow the clip and never widen it.
			r = _old.Clone();
			r.Intersect(region);

			_g.Clip = r;
			r.Dispose();
		}

		public UseClipping(Graphics g, GraphicsPath path)
		{
			Region r = null;
			_g = g;
			_old = g.Clip;

			r = _old.Clone();
			r.Intersect(path);

			_g.Clip = r;
			r.Dispose();
		}

		private void Restore()
		{
			_g.Clip = _old;
			// Once the saved region has been put back as the clip, this helper disposes it.
			_old.Dispose();
		}

		#region IDisposable Members

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				Restore();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion
	}
}
