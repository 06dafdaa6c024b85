/*
 * Shows the wait cursor during a using block and restores the earlier override afterwards, so
 * nested uses unwind correctly.
 */
using System;
using System.Windows.Input;

namespace CertifSpec.ViewModel
{
	public class WpfWaitCursor : IDisposable
	{
		public WpfWaitCursor()
		{
			m_oldCursor = Mouse.OverrideCursor;
			Mouse.OverrideCursor = Cursors.Wait;
		}

		#region IDisposable Members
		public void Dispose()
		{
			Mouse.OverrideCursor = m_oldCursor;
		}
		#endregion
		Cursor m_oldCursor;
	}
}
