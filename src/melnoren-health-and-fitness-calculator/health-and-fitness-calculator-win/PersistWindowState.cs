using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PersistWindowStateClass
{
	// Keeps a form's place, size and window state in the registry (HKEY_CURRENT_USER\RegistryPath) between runs.
	public class PersistWindowState
	{
		public delegate void WindowStateDelegate(object sender, RegistryKey key);
		public event WindowStateDelegate LoadStateEvent;
		public event WindowStateDelegate SaveStateEvent;

		public string RegistryPath;
		private Form m_parent;

		public Form Parent
		{
			set
			{
				// This must be set before the form loads, or OnLoad never runs; setting it twice
				// hooks both handlers twice.
				m_parent = value;
				m_parent.Load += new EventHandler(OnLoad);
				m_parent.FormClosing += new FormClosingEventHandler(OnFormClosing);
			}
		}

		// Puts the form back where it was saved; before anything was saved it keeps its own place and size.
		private void OnLoad(object sender, EventArgs e)
		{
			RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryPath);
			Rectangle bounds = m_parent.Bounds;
			// The casts throw InvalidCastException if a value was stored as a type other than int.
			m_parent.SetBounds((int)key.GetValue("Left", bounds.Left), (int)key.GetValue("Top", bounds.Top),
				(int)key.GetValue("Width", bounds.Width), (int)key.GetValue("Height", bounds.Height));
			// Only Maximized is restored, so a form saved while minimized reopens Normal.
			if ((int)key.GetValue("WindowState", (int)FormWindowState.Normal) == (int)FormWindowState.Maximized)
				m_parent.WindowState = FormWindowState.Maximized;

			// Handlers get the open key after the bounds are restored; it is closed right after
			// they return.
			if (LoadStateEvent != null)
				LoadStateEvent(this, key);
			key.Close();
		}

		// Saves the normal (not maximized) place and size, and the window state.
		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryPath);
			// When the form is maximized or minimized, RestoreBounds gives its normal place and
			// size.
			Rectangle bounds = m_parent.WindowState == FormWindowState.Normal ? m_parent.Bounds : m_parent.RestoreBounds;
			key.SetValue("Left", bounds.Left);
			key.SetValue("Top", bounds.Top);
			key.SetValue("Width", bounds.Width);
			key.SetValue("Height", bounds.Height);
			key.SetValue("WindowState", (int)m_parent.WindowState);

			if (SaveStateEvent != null)
				SaveStateEvent(this, key);
			key.Close();
		}
	}
}
