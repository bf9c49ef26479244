using System;
using System.IO;

namespace Gartetix.DradaVo.Log
{
    public enum ErrorLogLevel
    {
        Error
    }

    /// <summary>
    /// Appends errors to ErrorLog.txt in the program's folder.
    /// </summary>
    public class ErrorLogger
    {
        #region Attributes

        private static readonly ErrorLogger _staticLogger = new ErrorLogger(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorLog.txt"));
        private readonly String _filePath;
        private readonly object _syncRoot = new Object();
        #endregion Attributes

        #region Properties

        /// <summary>
        /// The logger that the whole program writes to.
        /// </summary>
        public static ErrorLogger StaticLogger
        {
            get { return _staticLogger; }
        }
        #endregion Properties

        #region Constructor

        private ErrorLogger(String aFilePath)
        {
            _filePath = aFilePath;
        }
        #endregion Constructor

        #region Methods

        /// <summary>
        /// Appends one entry: the time, both levels, the place where the error happened and the exception.
        /// </summary>
        public void Log(ErrorLogLevel aLogLevel, ErrorLogLevel aMessageLevel, String aPlace, Exception aException)
        {
            lock (_syncRoot)
            {
                File.AppendAllText(_filePath, String.Format("{0:yyyy-MM-dd HH:mm:ss} {1} {2} {3}{4}{5}{4}", DateTime.Now, aLogLevel, aMessageLevel, aPlace, Environment.NewLine, aException));
            }
        }
        #endregion Methods
    }
}
