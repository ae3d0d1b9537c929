/*
 * Drives the real QuickConfig window against .config files written into the folder it reads,
 * setting controls by name, clicking buttons and answering the message boxes they open, then
 * checking both the window and the XML left on disk. Each test writes its files first and then
 * calls Abre, because the form picks its file when it is built. Clica records every dialog text in
 * mensagens, so tests can assert both the exact warnings and that none appeared. Dispose closes
 * the window and deletes every file written, so tests do not see each other's files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using DrateVio.Virtual.Util;
using Xunit;

namespace QuickConfig.Tests
{
    /// <summary>
    /// Drives the real window on .config files written beside the test executable, the folder
    /// the form works on.
    /// </summary>
    public class JanelaTests : IDisposable
    {
        /// <summary>
        /// The executable's folder, which is where the form looks for .config files.
        /// </summary>
        private static readonly string pasta = Path.GetDirectoryName(Application.ExecutablePath);
        /// <summary>
        /// Every file written through Arquivo, deleted again in Dispose.
        /// </summary>
        private readonly List<string> arquivos = new List<string>();
        /// <summary>
        /// The text of each dialog answered by Clica, in the order it appeared.
        /// </summary>
        private readonly List<string> mensagens = new List<string>();
        private DrateVio.UI.Win.Util.QuickConfig janela;

        private string Arquivo(string pNome, string pConnectionStrings)
        {
            string caminho = Path.Combine(pasta, pNome);
            // A bare configuration root; passing an empty string gives a file with no
            // connectionStrings section at all.
            File.WriteAllText(caminho, "<configuration>" + pConnectionStrings + "</configuration>");
            arquivos.Add(caminho);
            return caminho;
        }

        private static string Entrada(string pNome, string pProvider, string pConnectionString)
        {
            // XElement escapes the attribute values, so encrypted text or values with quotes still
            // give valid XML.
            return new XElement("add", new XAttribute("name", pNome), new XAttribute("providerName", pProvider), new XAttribute("connectionString", pConnectionString)).ToString();
        }

        private static readonly string Um = Entrada("Um", "Npgsql", "Host=h1;Database=d1;User Id=u1");
        private static readonly string Dois = Entrada("Dois", "Npgsql", "Host=h2;Database=d2;User Id=u2");
        /// <summary>
        /// Um comes first, so it is the entry the window shows on opening.
        /// </summary>
        private static readonly string UmEDois = Secao(Um + Dois);

        private static string Secao(string pEntradas)
        {
            return "<connectionStrings>" + pEntradas + "</connectionStrings>";
        }

        private void Abre()
        {
            janela = new DrateVio.UI.Win.Util.QuickConfig();
            janela.Show();
        }

        private T Controle<T>(string pNome) where T : Control
        {
            // Searches nested containers too; Single throws if the name is missing or used twice,
            // which fails the test early.
            return (T)janela.Controls.Find(pNome, true).Single();
        }

        private string Texto(string pNome)
        {
            return Controle<Control>(pNome).Text;
        }

        /// <summary>
        /// Clicks the button and answers each MessageBox it shows, keeping the message.
        /// </summary>
        private void Clica(string pBotao, DialogResult pResposta = DialogResult.OK)
        {
            // A WinForms timer ticks on the UI thread, and the modal loop of a MessageBox keeps
            // pumping messages. Ticks therefore still fire while PerformClick is blocked on a
            // dialog.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != janela).ToList())
                {
                    // Reads the message body from this private field when the dialog type has one,
                    // and otherwise falls back to the caption.
                    var campo = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    mensagens.Add(campo == null ? form.Text : (string)campo.GetValue(form));
                    // Setting DialogResult ends the modal loop, which lets PerformClick return.
                    form.DialogResult = pResposta;
                }
            };
            timer.Start();
            Controle<Button>(pBotao).PerformClick();
            // Only dialogs opened during this click are answered. Once the timer is disposed, a
            // later dialog would block.
            timer.Dispose();
        }

        public void Dispose()
        {
            janela?.Dispose();
            arquivos.ForEach(File.Delete);
        }

        private void Define(string pNome, string pValor)
        {
            Controle<Control>(pNome).Text = pValor;
        }

        private XElement Conexao(string pArquivo, string pNome)
        {
            // Single throws when the name is absent or repeated, so a duplicate written by the
            // form fails here.
            return XElement.Load(pArquivo).Element("connectionStrings").Elements("add").Single(a => (string)a.Attribute("name") == pNome);
        }

        private string[] Lista()
        {
            return Controle<ListBox>("lstConexoes").Items.Cast<string>().ToArray();
        }

        [Fact]
        public void Inicia_ListaAsEntradasDoPrimeiroArquivo()
        {
            string arquivo = Arquivo("a.config", UmEDois);

            Abre();

            Assert.Equal("QuickConfig v1.6: " + arquivo, janela.Text);
            Assert.Equal(new[] { "Um", "Dois" }, Lista());
            Assert.Equal("Um", Texto("txtNomeConexao"));
            Assert.Equal("h1", Texto("txtHost"));
        }

        [Fact]
        public void Inicia_SemConnectionStrings_MostraOsPadroesEAdicionarCriaASecao()
        {
            string arquivo = Arquivo("a.config", "");

            Abre();
            Assert.Empty(Lista());
            // With no entries, the fields show the form's defaults, with the Devart provider and
            // port 5432.
            Assert.Equal(new[] { "Devart.Data.PostgreSql", "postgres", "localhost", "jetclass", "5432" },
                new[] { "cboNomeProvider", "txtUser", "txtHost", "txtDatabase", "txtPort" }.Select(Texto));

            Define("txtNomeConexao", "Nova");
            Clica("btnAdicionar");

            Assert.Empty(mensagens);
            // Devart writes its first keywords in order: Host, Port, Database, User Id. The empty
            // password and schema are left out.
            Assert.Equal("Host=localhost;Port=5432;Database=jetclass;User Id=postgres", (string)Conexao(arquivo, "Nova").Attribute("connectionString"));
            Assert.Equal(new[] { "Nova" }, Lista());
        }

        [Fact]
        public void Seleciona_PreencheOsCamposDaConexao()
        {
            Arquivo("a.config", Secao(Entrada("Simples", "Npgsql", "Server=h1;Port=5433;Database=d1;User Id=u1;Password=s1;Search Path=sc1;Pooling=false")
                + Entrada("Cifrada", "System.Data.SqlClient", "Data Source=h2,1444;Initial Catalog=d2;User ID=u2;Password=s2".ConnectionStringEncrypt())
                + Entrada("Antiga", "CoreLab.PostgreSql", "Host=h3;Database=d3;User Id=u3")));
            Abre();
            string[] campos = { "cboNomeProvider", "txtUser", "txtPassword", "txtHost", "txtDatabase", "txtPort", "txtSchema", "rtxtParamAdicionais" };

            // Compared ignoring case because the extra parameters come back through
            // DbConnectionStringBuilder.
            Assert.Equal(new[] { "Npgsql", "u1", "s1", "h1", "d1", "5433", "sc1", "Pooling=false" }, campos.Select(Texto), StringComparer.OrdinalIgnoreCase);
            Assert.False(Controle<CheckBox>("chkCriptografar").Checked);

            Controle<ListBox>("lstConexoes").SelectedItem = "Cifrada";
            // The SqlClient Data Source "h2,1444" is split into host h2 and port 1444. The box is
            // checked because the stored value was encrypted.
            Assert.Equal(new[] { "System.Data.SqlClient", "u2", "s2", "h2", "d2", "1444", "", "" }, campos.Select(Texto));
            Assert.True(Controle<CheckBox>("chkCriptografar").Checked);

            Controle<ListBox>("lstConexoes").SelectedItem = "Antiga";
            // The old name CoreLab.PostgreSql is shown as Devart.Data.PostgreSql. With no port in
            // the string, the default 5432 is shown.
            Assert.Equal(new[] { "Devart.Data.PostgreSql", "u3", "", "h3", "d3", "5432", "", "" }, campos.Select(Texto));
            Assert.Equal("Antiga", Texto("txtNomeConexao"));

            // Clearing the selection must leave the fields as they were.
            Controle<ListBox>("lstConexoes").SelectedIndex = -1;
            Assert.Equal("Antiga", Texto("txtNomeConexao"));
        }

        [Fact]
        public void Adiciona_GravaAConexaoSimplesECifrada()
        {
            string arquivo = Arquivo("a.config", Secao(Um));
            Abre();
            Define("cboNomeProvider", "Npgsql");
            Define("txtNomeConexao", "Nova");
            Define("txtHost", "h9");
            Define("txtPort", "5439");
            Define("txtDatabase", "d9");
            Define("txtUser", "u9");
            Define("txtPassword", "s9");
            Define("txtSchema", "sc9");
            Define("rtxtParamAdicionais", "Pooling=false");
            Clica("btnAdicionar");
            Define("txtNomeConexao", "NovaCifrada");
            Controle<CheckBox>("chkCriptografar").Checked = true;
            Clica("btnAdicionar");

            Assert.Empty(mensagens);
            Assert.Equal(new[] { "Um", "Nova", "NovaCifrada" }, Lista());
            string simples = (string)Conexao(arquivo, "Nova").Attribute("connectionString");
            string cifrada = (string)Conexao(arquivo, "NovaCifrada").Attribute("connectionString");
            // For Npgsql the schema is written under its first keyword, Search Path. Pooling comes
            // after it and may differ in case.
            Assert.Equal("Host=h9;Port=5439;Database=d9;User Id=u9;Password=s9;Search Path=sc9;pooling=false", simples, ignoreCase: true);
            // Only the connection string is encrypted; providerName stays readable.
            Assert.Equal(simples, cifrada.TextDecrypt());
            Assert.Equal("Npgsql", (string)Conexao(arquivo, "NovaCifrada").Attribute("providerName"));
            Assert.True(Controle<CheckBox>("chkCriptografar").Checked);
        }

        [Fact]
        public void AdicionaEAltera_ComCampoRuim_AvisamENaoGravam()
        {
            string arquivo = Arquivo("a.config", Secao(Um));
            Abre();
            string antes = File.ReadAllText(arquivo);

            // The name field still holds "Um" from opening, so this first add must be refused as a
            // duplicate.
            Clica("btnAdicionar");
            Define("txtNomeConexao", "Nova");
            Define("txtHost", "");
            Clica("btnAdicionar");
            Define("txtHost", "h1");
            Define("txtPort", "");
            Clica("btnAdicionar");
            Define("txtNomeConexao", "Um");
            // This value does not fit in an int. The test only counts the fourth message and
            // checks that the file was not rewritten.
            Define("txtPort", "99999999999");
            Clica("btnAlterar");

            Assert.Equal(new[] { "Já existe uma conexão com o nome Um.", "Nome do Servidor deve ser preenchido.", "Porta deve ser preenchida." }, mensagens.Take(3));
            Assert.Equal(4, mensagens.Count);
            Assert.Equal(antes, File.ReadAllText(arquivo));
        }

        [Fact]
        public void Altera_ReescreveAConexaoSelecionadaSimplesOuCifrada()
        {
            string arquivo = Arquivo("a.config", UmEDois);
            Abre();
            Controle<ListBox>("lstConexoes").SelectedItem = "Dois";
            Define("txtHost", "novo");
            // Alterar writes to the entry selected in the list. Here that entry is Dois.
            Clica("btnAlterar");
            string simples = (string)Conexao(arquivo, "Dois").Attribute("connectionString");
            Controle<CheckBox>("chkCriptografar").Checked = true;
            Clica("btnAlterar");
            string cifrada = (string)Conexao(arquivo, "Dois").Attribute("connectionString");
            Controle<CheckBox>("chkCriptografar").Checked = false;
            // Changing the name and clicking Alterar renames the selected entry rather than adding
            // a new one.
            Define("txtNomeConexao", "Tres");
            Clica("btnAlterar");
            Assert.Empty(mensagens);
            Define("txtNomeConexao", "Um");
            Clica("btnAlterar");

            Assert.Equal(new[] { "Já existe uma conexão com o nome Um." }, mensagens);
            Assert.Equal(new[] { "Um", "Tres" }, Lista());
            // Port 5432 appears even though Dois had none, because the port is always written.
            Assert.Equal("Host=novo;Port=5432;Database=d2;User Id=u2", simples);
            Assert.Equal(simples, cifrada.TextDecrypt());
            Assert.Equal(simples, (string)Conexao(arquivo, "Tres").Attribute("connectionString"));
            // Um keeps its original text with no port, so only the selected entry is rewritten.
            Assert.Equal("Host=h1;Database=d1;User Id=u1", (string)Conexao(arquivo, "Um").Attribute("connectionString"));
        }

        [Fact]
        public void Remove_SoNoSim_EMostraAPrimeiraQueSobra()
        {
            string arquivo = Arquivo("a.config", UmEDois);
            Abre();
            // Answering No must keep both entries.
            Clica("btnRemover", DialogResult.No);
            Assert.Equal(new[] { "Um", "Dois" }, Lista());

            Define("txtNomeConexao", "Dois");
            // Removes the selected Um, not the name typed in the field. After that, the first
            // entry left is shown.
            Clica("btnRemover", DialogResult.Yes);
            Assert.Equal(new[] { "Dois" }, Lista());
            Assert.Equal("Dois", Texto("txtNomeConexao"));
            Assert.Equal("h2", Texto("txtHost"));
            Assert.Equal("Dois", (string)XElement.Load(arquivo).Element("connectionStrings").Element("add").Attribute("name"));

            Clica("btnRemover", DialogResult.Yes);
            Clica("btnRemover", DialogResult.Yes);
            Assert.Empty(Lista());
            // Four clicks, but only three recorded messages are expected.
            Assert.Equal(3, mensagens.Count);
        }

        [Fact]
        public void AnteriorEProximo_CarregamOArquivoVizinho_ENaPontaNaoMudam()
        {
            Arquivo("a.config", Secao(Um));
            Arquivo("b.config", Secao(Dois));
            // The expected order is taken from the folder listing rather than from the names the
            // test gave.
            string[] ordem = Directory.GetFiles(pasta, "*.config");
            string[] primeiro = XElement.Load(ordem[0]).Descendants("add").Select(a => (string)a.Attribute("name")).ToArray();
            string[] segundo = XElement.Load(ordem[1]).Descendants("add").Select(a => (string)a.Attribute("name")).ToArray();
            Abre();

            // The window already shows the first file, so Anterior must not move it.
            Clica("btnAnterior");
            Assert.Equal("QuickConfig v1.6: " + ordem[0], janela.Text);
            Assert.Equal(primeiro, Lista());
            Clica("btnProximo");
            Assert.Equal("QuickConfig v1.6: " + ordem[1], janela.Text);
            Assert.Equal(segundo, Lista());
            Assert.Equal(segundo[0], Texto("txtNomeConexao"));
            // b.config is the last file, so Proximo must leave the title unchanged.
            Clica("btnProximo");
            Assert.Equal("QuickConfig v1.6: " + ordem[1], janela.Text);
            Clica("btnAnterior");
            Assert.Equal(primeiro, Lista());
            Assert.Empty(mensagens);
        }

        [Fact]
        public void Porta_SoDeixaPassarAsTeclasListadas()
        {
            Arquivo("a.config", "");
            Abre();
            // OnKeyDown is protected. Calling it by reflection runs the box's KeyDown handlers
            // without a real keystroke, and SuppressKeyPress reports what they block.
            MethodInfo onKeyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
            Func<Keys, bool> suprimida = pTecla =>
            {
                var e = new KeyEventArgs(pTecla);
                onKeyDown.Invoke(Controle<TextBox>("txtPort"), new object[] { e });
                return e.SuppressKeyPress;
            };

            // Letters and the minus key are blocked. Top-row and keypad digits, Backspace and End
            // pass.
            Assert.Equal(new[] { true, true, false, false, false, false },
                new[] { Keys.A, Keys.OemMinus, Keys.D7, Keys.NumPad0, Keys.Back, Keys.End }.Select(suprimida));
        }
    }
}
