// Stand-in for the Jet OLE DB provider, compiled into the exe where the OS isn't Windows.
// Mono's System.Data has no OLE DB (its OleDbConnection throws NotImplementedException), and
// there is no Access engine here to open ДипломКолледжа.mde, so Open() always fails and the
// program's own catch ends it with exit code 1. It lets nothing past the licence check.
namespace System.Data.OleDb
{
    class OleDbConnection
    {
        readonly string connectionString;

        public OleDbConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public void Open()
        {
            throw new InvalidOperationException("No Access (Jet OLE DB) engine on this platform to open: " + connectionString);
        }

        public OleDbCommand CreateCommand()
        {
            throw new InvalidOperationException("The connection is not open.");
        }
    }
}
