// Stands in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0): schema rowset names.
namespace System.Data.OleDb
{
    #region OleDbSchemaGuid

    /// <summary>
    /// The schema rowsets GetOleDbSchemaTable gives.
    /// </summary>
    public sealed class OleDbSchemaGuid
    {
        /// <summary>
        /// The columns of tables and saved queries.
        /// </summary>
        public static readonly Guid Columns = new Guid("c8b52214-5cf3-11ce-ade5-00aa0044773d");
    }

    #endregion
}
