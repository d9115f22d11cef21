using System;
using System.IO;

namespace ErrorLog
{
    /// <summary>
    /// A logger writing to the file FileName in the folder FileLocation, through Utils.Logging.
    /// </summary>
    public class FileLogger : LoggerBase
    {
        #region Properties
        /// <summary>The log file's name.</summary>
        public string FileName { get; set; }

        /// <summary>The folder of the log file.</summary>
        public string FileLocation { get; set; }
        #endregion

        #region Writing
        /// <summary>Writes a dated line.</summary>
        protected override void Write(string message)
        {
            CreateLogging().WriteLine(message);
        }

        /// <summary>Writes the dated stack trace, then the message.</summary>
        protected override void Write(Exception ex)
        {
            CreateLogging().WriteLine(ex);
        }

        /// <summary>
        /// A Logging pointed at this logger's file.
        /// </summary>
        private Utils.Logging CreateLogging()
        {
            return new Utils.Logging { Filename = Path.Combine(FileLocation ?? string.Empty, FileName ?? string.Empty) };
        }
        #endregion
    }
}
