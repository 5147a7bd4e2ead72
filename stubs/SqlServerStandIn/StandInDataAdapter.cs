// Stand-in for SQL Server: the data adapter (SqlDataAdapter's place), filling a DataSet from a query run
// through the stand-in's command, as DinamikSonKullaniciController.DYN_SELECT does.
using System.Data.Common;

namespace SqlServerStandIn
{
    public sealed class StandInDataAdapter : DbDataAdapter
    {
        public StandInDataAdapter(string selectCommandText, StandInConnection selectConnection)
        {
            SelectCommand = new StandInCommand { CommandText = selectCommandText, Connection = selectConnection };
        }
    }
}
