/*
 * Tests the non-UI pieces: a connection string read and written again for each provider and
 * keyword alias, the round trip of the encryption, and the renaming of the old provider name.
 */
using DrateVio.Virtual.Util;
using Xunit;

namespace QuickConfig.Tests
{
    public class RegrasTests
    {
        /// <summary>
        /// Each row uses different aliases; the password is quoted because it holds a semicolon.
        /// With no port, the default is expected: 5432, or 1433 for SqlClient. SqlClient takes its
        /// port from "db1,1444" and has no schema.
        /// </summary>
        [Theory]
        [InlineData("Devart.Data.PostgreSql", "Host=db1;Port=5433;Database=vendas;User Id=joao;Password='se;gredo';Schema=public;Unicode=true", 5433, "public")]
        [InlineData("Npgsql", "Server=db1;Port=5433;Database=vendas;Username=joao;Password='se;gredo';Search Path=public;Unicode=true", 5433, "public")]
        [InlineData("System.Data.SqlClient", "Data Source=db1,1444;Initial Catalog=vendas;User ID=joao;Password='se;gredo';Unicode=true", 1444, "")]
        [InlineData("Npgsql", "Host=db1;Database=vendas;User Id=joao;Password='se;gredo';Unicode=true", 5432, "")]
        [InlineData("System.Data.SqlClient", "Server=db1;Database=vendas;UID=joao;PWD='se;gredo';Unicode=true", 1433, "")]
        public void ConnectionString_LidaEEscritaDeNovo_GuardaOsValores(string pProvider, string pConnectionString, int pPorta, string pSchema)
        {
            var lida = new ConnectionString(pProvider, pConnectionString);
            // Parsing ToString's output again checks that writing loses nothing.
            var relida = new ConnectionString(pProvider, lida.ToString());

            foreach (var conStr in new[] { lida, relida })
            {
                Assert.Equal("db1", conStr.Servidor);
                Assert.Equal(pPorta, conStr.Porta);
                Assert.Equal("vendas", conStr.NomeBanco);
                Assert.Equal("joao", conStr.Usuario);
                Assert.Equal("se;gredo", conStr.Senha);
                Assert.Equal(pSchema, conStr.Schema);
                // Everything not parsed into a field ends up here; lowercased because the builder
                // may change keyword case.
                Assert.Equal("unicode=true", conStr.ParametrosAdicionais.ToLower());
            }
        }

        [Fact]
        public void Criptografia_TextDecryptDesfazConnectionStringEncrypt()
        {
            string texto = "Host=db1;Port=5432;Database=vendas;User Id=joao;Password=segredo";
            string cifrado = texto.ConnectionStringEncrypt();

            Assert.NotEqual(texto, cifrado);
            Assert.True(cifrado.IsBase64Encoded());
            // Plain text with '=' and ';' is not valid Base64.
            Assert.False(texto.IsBase64Encoded());
            Assert.Equal(texto, cifrado.TextDecrypt());
        }

        [Fact]
        public void GetCorrectName_TrocaSoONomeAntigo()
        {
            // Only the exact old name is replaced; other names pass through unchanged.
            Assert.Equal("Devart.Data.PostgreSql", Provider.CoreLab_PostgreSql.GetCorrectName("CoreLab.PostgreSql"));
            Assert.Equal("Npgsql", Provider.CoreLab_PostgreSql.GetCorrectName("Npgsql"));
        }
    }
}
