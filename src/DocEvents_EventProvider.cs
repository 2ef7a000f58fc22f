namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The part of DocEvents_EventProvider that ends its connection as a whole: Dispose and the
    /// finalizer both come here.
    /// </summary>
    internal sealed partial class DocEvents_EventProvider
    {
        /// <summary>
        /// Runs only for a provider that was not disposed, and disconnects what it still holds.
        /// </summary>
        ~DocEvents_EventProvider()
        {
            Dispose(false);
        }

        /// <summary>
        /// Unadvises every listed helper with its own cookie, then releases the connection point.
        /// Both fields end up null, as after the last remove, so a later add connects again
        /// through Init. A provider that holds no connection is left as it is.
        /// </summary>
        private void Dispose(bool disposing)
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (DocEvents_SinkHelper eventSinkHelper in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                    }

                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
        }
    }
}
