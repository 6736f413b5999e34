namespace Midania.BusinessLogic {
    using System;
    using System.Security.Principal;

    /// <summary>
    /// Runs the enclosed code as the given Windows user, until disposed.
    /// Impersonation needs Windows; elsewhere the code keeps running as the
    /// process's user.
    /// </summary>
    public class Impersonate : IDisposable
    {
        private WindowsImpersonationContext m_Context;

        public Impersonate(WindowsIdentity identity) {
            // With a null identity, or off Windows NT, no context is kept and Dispose does
            // nothing.
            if (identity != null && Environment.OSVersion.Platform == PlatformID.Win32NT) {
                m_Context = identity.Impersonate();
            }
        }

        public void Dispose() {
            if (m_Context != null) {
                m_Context.Undo();
                // Cleared so that a second Dispose does not undo a second time.
                m_Context = null;
            }
        }
    }
}
