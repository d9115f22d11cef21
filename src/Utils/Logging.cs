using System;
using System.Diagnostics;
using System.IO;


namespace Utils
{
    /// <summary>
    /// The file name is static, so every instance writes to the same file.
    /// </summary>
    public class Logging
    {
        public Logging()
        {
        }

        /// <summary>
        /// Public and static: setting Filename on any instance changes it for all.
        /// </summary>
        public static string m_strFileName = "error.txt";
        /// <summary>
        /// 1048576 = 1024 × 1024 bytes.
        /// </summary>
        private static long m_lMaxFileSize = 1048576;  // 1Mb

        #region Properties

        /// <summary>
        /// Sets the filename
        /// </summary>
        public string Filename
        {
            set
            {
                m_strFileName = value;
            }
            get
            {
                return m_strFileName;
            }
        }
        #endregion Properties
        #region Writing

        #region Write_Whole_Exception
        /// <summary>
        /// Writes an exception to a file: its stack trace, then its message.
        /// </summary>
        public void WriteLine(Exception ex)
        {
            // Only the stack trace line carries the timestamp; the message follows on its own
            // line.
            WriteLine(ex.StackTrace, true);
            WriteLine(ex.Message, false);
        }
	
		
        /// <summary>
        /// Writes a string to a file.
        /// </summary>
        public void WriteLine(string strText, bool addDate)
        {
            // The size is checked before each write, so the file can pass the limit by one entry.
            CheckMaxSize();
            try
            {
                // Open the file to be appended to
                StreamWriter sw = new StreamWriter(m_strFileName, true);
                // Write to the log when requested
                if (addDate)
                {
                    sw.WriteLine(DateTime.Now + ": " + strText);
                }
                else
                {
                    sw.WriteLine(strText);
                }
                sw.Close();
            }
            catch (System.Exception e)
            {
                // Failures go only to debug output; logging never throws to the caller.
                Debug.WriteLine(e.Message);
            }
        }
        #endregion

        /// <summary>
        /// Writes to the log file
        /// </summary>
        public void WriteLine(string strText)
        {
            WriteLine(strText, true);
        }
        #endregion Writing
        #region CheckMaxSize
        /// <summary>
        /// Checks whether or not the log file has exceeded the m_lMaxFileSize.
        /// If it has, it will dump its contants.
        /// </summary>
        public void CheckMaxSize()
        {
            try
            {
                if (File.Exists(m_strFileName))
                {
                    FileInfo fi = new FileInfo(m_strFileName);
                    if (fi.Length > m_lMaxFileSize)
                    {
                        // Opening with append set to false empties the file; old entries are
                        // discarded, not rolled over.
                        StreamWriter sw = new StreamWriter(m_strFileName, false);
                        sw.Close();
                    }
                }
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.Message);
            }
        }

        #endregion CheckMaxSize
    }
}
