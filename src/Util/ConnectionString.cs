using System;
using System.Collections.Generic;
using System.Data.Common;

namespace DrateVio.Virtual.Util
{
    /// <summary>
    /// A connection string read and written with the keywords of its provider. Keys that are not
    /// one of the fields are kept in ParametrosAdicionais.
    /// </summary>
    public class ConnectionString
    {
        private const string sqlClient = "System.Data.SqlClient";

        // Keywords of Servidor, Porta, NomeBanco, Usuario, Senha and Schema, in that order. All are
        // read; the first one is written. SqlClient keeps the port in its Data Source, as
        // "host,port", and has no schema keyword.
        private static readonly string[][] chavesPostgreSql =
        {
            new[] { "Host", "Server" }, new[] { "Port" }, new[] { "Database" },
            new[] { "User Id", "Username", "User Name", "User" }, new[] { "Password", "Pwd" }, new[] { "Schema", "Search Path", "SearchPath" }
        };
        private static readonly Dictionary<string, string[][]> chavesProvider = new Dictionary<string, string[][]>
        {
            { "Npgsql", new[] { chavesPostgreSql[0], chavesPostgreSql[1], chavesPostgreSql[2], chavesPostgreSql[3], chavesPostgreSql[4], new[] { "Search Path", "SearchPath", "Schema" } } },
            { sqlClient, new[] { new[] { "Data Source", "Server", "Address", "Addr", "Network Address" }, new string[0], new[] { "Initial Catalog", "Database" },
                new[] { "User ID", "UID", "User" }, new[] { "Password", "Pwd" }, new string[0] } }
        };

        private readonly string nomeProvider;

        public string Usuario { get; set; }
        public string Senha { get; set; }
        public string Servidor { get; set; }
        public string NomeBanco { get; set; }
        public int Porta { get; set; }
        public string Schema { get; set; }
        public string ParametrosAdicionais { get; set; }

        /// <summary>
        /// The keywords of this provider. Any name other than Npgsql and SqlClient is read as
        /// Devart.Data.PostgreSql.
        /// </summary>
        private string[][] Chaves
        {
            get { return chavesProvider.ContainsKey(nomeProvider) ? chavesProvider[nomeProvider] : chavesPostgreSql; }
        }

        /// <summary>
        /// An empty connection string, with the provider's default port.
        /// </summary>
        public ConnectionString(string pProvider)
        {
            nomeProvider = pProvider;
            Porta = pProvider == sqlClient ? 1433 : 5432;
        }

        public ConnectionString(string pProvider, string pConnectionString) : this(pProvider)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = pConnectionString };
            Servidor = Retira(builder, Chaves[0]);
            string porta = Retira(builder, Chaves[1]);
            if (nomeProvider == sqlClient && Servidor.Contains(","))
            {
                porta = Servidor.Substring(Servidor.LastIndexOf(',') + 1);
                Servidor = Servidor.Remove(Servidor.LastIndexOf(','));
            }
            if (porta.Trim().Length > 0)
                Porta = Convert.ToInt32(porta);
            NomeBanco = Retira(builder, Chaves[2]);
            Usuario = Retira(builder, Chaves[3]);
            Senha = Retira(builder, Chaves[4]);
            Schema = Retira(builder, Chaves[5]);
            ParametrosAdicionais = builder.ConnectionString;
        }

        /// <summary>
        /// The connection string for this provider. Empty fields are left out; the port is
        /// always written.
        /// </summary>
        public override string ToString()
        {
            var builder = new DbConnectionStringBuilder();
            Escreve(builder, Chaves[0], nomeProvider == sqlClient ? Servidor + "," + Porta : Servidor);
            Escreve(builder, Chaves[1], Porta.ToString());
            Escreve(builder, Chaves[2], NomeBanco);
            Escreve(builder, Chaves[3], Usuario);
            Escreve(builder, Chaves[4], Senha);
            Escreve(builder, Chaves[5], Schema);
            var adicionais = new DbConnectionStringBuilder { ConnectionString = ParametrosAdicionais };
            foreach (string chave in adicionais.Keys)
                builder[chave] = adicionais[chave];
            return builder.ConnectionString;
        }

        /// <summary>
        /// Takes the first of these keys that the string holds, and removes them all from it.
        /// </summary>
        private static string Retira(DbConnectionStringBuilder pBuilder, string[] pChaves)
        {
            string valor = null;
            foreach (string chave in pChaves)
            {
                object achado;
                if (pBuilder.TryGetValue(chave, out achado))
                {
                    valor = valor ?? achado.ToString();
                    pBuilder.Remove(chave);
                }
            }
            return valor ?? "";
        }

        private static void Escreve(DbConnectionStringBuilder pBuilder, string[] pChaves, string pValor)
        {
            if (pChaves.Length > 0 && !string.IsNullOrEmpty(pValor))
                pBuilder[pChaves[0]] = pValor;
        }
    }
}
