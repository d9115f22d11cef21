// Stands in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0): the command builder.
namespace System.Data.OleDb
{
    #region OleDbCommandBuilder

    /// <summary>
    /// Lets an adapter update the table of its select command (the adapter builds the commands).
    /// </summary>
    public sealed class OleDbCommandBuilder
    {
        /// <summary>
        /// Creates a builder for the adapter.
        /// </summary>
        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
        }
    }

    #endregion
}
