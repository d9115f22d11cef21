using System;

namespace ErrorLog
{
    /// <summary>
    /// A logger that remembers its last message and severity, so callers can show it.
    /// </summary>
    public abstract class LoggerBase
    {
        /// <summary>
        /// The severity of a logged message.
        /// </summary>
        public enum MessageType
        {
            /// <summary>Information.</summary>
            Info,
            /// <summary>An error.</summary>
            Error
        }

        #region Fields
        private string _lastLoggedMessage;
        private MessageType _lastLoggedMessageSeverity = MessageType.Info;
        #endregion

        #region Properties
        /// <summary>The last message logged (an exception's message for errors).</summary>
        public string LastLoggedMessage { get { return _lastLoggedMessage; } }

        /// <summary>The severity of the last message logged.</summary>
        public MessageType LastLoggedMessageSeverity { get { return _lastLoggedMessageSeverity; } }
        #endregion

        #region Logging
        /// <summary>
        /// Logs an information message made with string.Format.
        /// </summary>
        public void LogInfo(string format, params object[] args)
        {
            _lastLoggedMessage = string.Format(format, args);
            _lastLoggedMessageSeverity = MessageType.Info;
            Write(_lastLoggedMessage);
        }

        /// <summary>
        /// Logs an exception.
        /// </summary>
        public void LogError(Exception ex)
        {
            _lastLoggedMessage = ex.Message;
            _lastLoggedMessageSeverity = MessageType.Error;
            Write(ex);
        }

        /// <summary>Writes a message to the log.</summary>
        protected abstract void Write(string message);

        /// <summary>Writes an exception to the log.</summary>
        protected abstract void Write(Exception ex);
        #endregion
    }
}
