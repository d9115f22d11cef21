// Stands in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0): its error.
using System.Data.Common;

namespace System.Data.OleDb
{
    #region OleDbException

    /// <summary>
    /// An error of the database engine, with the engine's message.
    /// </summary>
    [Serializable]
    public sealed class OleDbException : DbException
    {
        /// <summary>
        /// Creates the error with the engine's message.
        /// </summary>
        public OleDbException(string message)
            : base(message)
        {
        }
    }

    #endregion
}
