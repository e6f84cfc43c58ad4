// Stand-in: Entity Framework 6's provider for MySql.Data 8 is not served. This adapter takes the
// manifest and the SQL of MySql.Data.Entity 6.9.5's provider, and hands each generated command on
// as a plain MySqlCommand of the MySql.Data in use.
using MySql.Data.MySqlClient;
using System;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;

namespace TouchBaseWebAPI.Stubs
{
    public sealed class MySqlEfProviderServices : DbProviderServices
    {
        public static readonly MySqlEfProviderServices Instance = new MySqlEfProviderServices();
        private static readonly DbProviderServices Inner = new MySqlProviderServices();

        protected override string GetDbProviderManifestToken(DbConnection connection) => "5.6";

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) => Inner.GetProviderManifest(manifestToken);

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
            => new CommandDefinition(Inner.CreateCommandDefinition(providerManifest, commandTree));

        private sealed class CommandDefinition : DbCommandDefinition
        {
            private readonly DbCommandDefinition generated;

            public CommandDefinition(DbCommandDefinition generated) { this.generated = generated; }

            public override DbCommand CreateCommand()
            {
                DbCommand source = generated.CreateCommand();
                MySqlCommand command = new MySqlCommand(source.CommandText) { CommandType = source.CommandType };
                foreach (ICloneable parameter in source.Parameters)
                {
                    command.Parameters.Add((MySqlParameter)parameter.Clone());
                }
                return command;
            }
        }
    }
}
