/*
 * Builds an Entity Framework connection string for a SQL Server login. The provider part uses the
 * given user and password with integrated security turned off. That part is then wrapped with the
 * provider name and with csdl, ssdl and msl resource paths derived from the metadata name.
 */
using System;
using System.Data.Entity.Core.EntityClient;
using System.Data.SqlClient;

namespace VELRILOR.Config
{
    public class CreateConStr
    {
        public static string ConStrBuilder(string providerName, string serverName, string databaseName, string userName, string pass, string metadata)
        {
            try
            {
                SqlConnectionStringBuilder sqlBuilder = new SqlConnectionStringBuilder();
                sqlBuilder.DataSource = serverName;
                sqlBuilder.InitialCatalog = databaseName;
                sqlBuilder.IntegratedSecurity = false;
                sqlBuilder.Password = pass;
                sqlBuilder.UserID = userName;
                // str holds only the SQL Server part: server, database, user and password.
                string str = sqlBuilder.ToString();

                // Initialize the EntityConnectionStringBuilder.
                EntityConnectionStringBuilder entityBuilder = new EntityConnectionStringBuilder();

                //Set the provider name.
                entityBuilder.Provider = providerName;

                // Set the provider-specific connection string.
                entityBuilder.ProviderConnectionString = str;

                //Set the Metadata location.
                entityBuilder.Metadata = "res://*/" + metadata + @".csdl|
                            res://*/" + metadata + @".ssdl|
                            res://*/" + metadata + @".msl";
               
                return entityBuilder.ToString();
            }
            catch (Exception)
            {
                // Any exception from the builders comes back as an empty string instead of
                // propagating, so callers have to check the result.
                return "";
            }
        }

    }
}
