/*
 * Event argument carrying a display message and an error text, together with the delegate types
 * used by NetClient's events.
 */
using System;

namespace ElmeLix.Net
{
    public delegate void ConnectedHandler(object sender, NetEventArgs e);
    public delegate void DisconnectedHandler(object sender, NetEventArgs e);
    public delegate void ExceptionHandler(object sender, NetEventArgs e);

    public class NetEventArgs : EventArgs
    {
        public string Message
        {
            get { return m_sMessage; }
            set { m_sMessage = value; }
        }
        public string Error
        {
            // Both branches return the stored text. A null error passed in makes this getter
            // throw, because Equals is called on it.
            get { if(!m_sError.Equals(string.Empty))return m_sError; else return string.Empty; }
            set { m_sError = value; }
        }

        string m_sError = string.Empty;
        string m_sMessage = string.Empty;

        public NetEventArgs(string error, string message)
        {
            m_sError = error;
            m_sMessage = message;
        }
    }
}
