using System;
using System.IO;
using System.Text;

namespace Midania.Utilities.Tracking
{
    /// <summary>
    /// Locks a case organizer file while an entry is written to it: a lock file beside it
    /// (the organizer file's name + ".SWLK"), held open without sharing and naming the user.
    /// Throws "Unable to lock Case Organizer file." when the lock cannot be taken.
    /// Disposing releases the lock and removes the lock file.
    /// </summary>
    public class CaseOrganizerFileLocker : IDisposable
    {
        private String m_LockFileName;
        private FileStream m_LockFileStream;

        public CaseOrganizerFileLocker(String caseOrgFile, String userName)
        {
            m_LockFileName = caseOrgFile + ".SWLK";
            try
            {
                // FileMode.Create also reuses a lock file that was left on disk but is not held
                // open. FileShare.None makes a second locker on the same file fail with
                // IOException.
                m_LockFileStream = File.Open(m_LockFileName, FileMode.Create, FileAccess.Write, FileShare.None);
            }
            catch (UnauthorizedAccessException)
            {
                m_LockFileStream = null;
            }
            catch (IOException)
            {
                // the lock file is held by someone else
                m_LockFileStream = null;
            }

            if (m_LockFileStream == null)
            {
                throw new Exception("Unable to lock Case Organizer file.");
            }
            // The user name is written so the lock file records who holds it.
            byte[] user = Encoding.UTF8.GetBytes(userName);
            m_LockFileStream.Write(user, 0, user.Length);
            m_LockFileStream.Flush();
        }

        /// <summary>
        /// Construction throws when the lock cannot be taken, so this stays true from construction
        /// until Dispose.
        /// </summary>
        public bool IsLocked()
        {
            return m_LockFileStream != null;
        }

        public void Dispose()
        {
            if (m_LockFileStream != null)
            {
                // The stream is closed before the file is deleted because it was opened without
                // sharing. It is also cleared, so a second Dispose does nothing.
                m_LockFileStream.Close();
                m_LockFileStream = null;
                File.Delete(m_LockFileName);
            }
        }
    }
}
