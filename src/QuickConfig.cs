/*
 * Lets the user edit the connectionStrings section of the .config files found beside the running
 * executable. CarregaConexoes picks a file (the current or first one, or its neighbour in the
 * directory listing), stores its path in nomeArquivoConfig and lists each add entry's name;
 * selecting a name runs SelecionaConexao, which fills the text boxes from that entry's connection
 * string. The add and change buttons run ValidaConexao first, then AddConfig or AlteraConfig;
 * remove asks for confirmation and calls RemoverConfig. Each of these loads the file from disk,
 * edits the XML, saves it, and the list is then rebuilt. No XML document is kept between calls, so
 * nomeArquivoConfig is the only state they share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DrateVio.Virtual.Util;
using System.IO;
using System.Text.RegularExpressions;

namespace DrateVio.UI.Win.Util
{
    public class QuickConfig : Form
    {
        /// <summary>
        /// Prefix of the window title; CarregaConexoes appends the path of the file being shown.
        /// </summary>
        readonly string tituloJanela = "QuickConfig v1.6";
        /// <summary>
        /// Full path of the file every reader and writer loads and saves. It is null until the
        /// first load, which sets it to the first file found; the navigation buttons move it to a
        /// neighbouring file.
        /// </summary>
        private string nomeArquivoConfig;
        private IContainer components = null;

        private Button btnAdicionar;
        private TextBox txtUser;
        private TextBox txtHost;
        private TextBox txtDatabase;
        private TextBox txtPort;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private TextBox txtPassword;
        private ListBox lstConexoes;
        private Button btnAlterar;
        private Label label6;
        private TextBox txtNomeConexao;
        private Label label7;
        private ComboBox cboNomeProvider;
        private Button btnRemover;
        private Label label8;
        private TextBox txtSchema;
        private CheckBox chkCriptografar;
        private TextBox rtxtParamAdicionais;
        private Label label9;
        private Button btnProximo;
        private Button btnAnterior;

        public QuickConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// NumPad0–NumPad9 are the numeric keypad digits, whose key codes do not convert to
        /// '0'–'9'. Top-row digit key codes convert directly to those characters and pass the
        /// check.
        /// </summary>
        private void txtPort_KeyDown(object sender, KeyEventArgs e)
        {
            // Allow deletion, navigation and numeric keypad keys
            if (e.KeyCode == Keys.Delete | e.KeyCode == Keys.Back | e.KeyCode == Keys.Home | e.KeyCode == Keys.End | (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9))
                return;
            // Ignore all non-numeric characters
            if (Regex.IsMatch(Convert.ToChar(e.KeyValue).ToString(), "[^0-9]"))
                e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Passes an empty name, so the first entry of the file ends up selected.
        /// </summary>
        private void CarregaConexoes()
        {
            CarregaConexoes("");
        }

        /// <summary>
        /// pDirecao 0 reloads the current file, or the first one if none is set yet; 1 moves to the
        /// previous file and 2 to the next, by position in the array returned by
        /// Directory.GetFiles. For files [a, b, c] with b current, 2 loads c; with c current, 2
        /// finds no next file and returns leaving the form as it was.
        /// </summary>
        private void CarregaConexoes(string pNomeConexaoSelecionar, int pDirecao = 0)
        {
            string[] arquivosConfig = Directory.GetFiles(Path.GetDirectoryName(Application.ExecutablePath),"*.config");
            if (arquivosConfig.Length == 0)
            {
                // Callers catch this: the Load handler shows it and closes the window, and the
                // navigation buttons show it and stay open.
                throw new Exception("Este programa precisa ser executado em um diretório que contenha um arquivo com extenção .config.");
            }

            bool carregaArquivo = false;
            switch (pDirecao)
            {
                case 1:
                    // Scans for the current path; when it sits at index 0 nothing is loaded.
                    for (int i = arquivosConfig.Length - 1; i >= 0; i--)
                    {
                        // The stored path came from an earlier listing of the same folder, so
                        // matching is on the full path, ignoring case.
                        if (arquivosConfig[i].Equals(nomeArquivoConfig, StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (i > 0)
                            {
                                carregaArquivo = true;
                                nomeArquivoConfig = arquivosConfig[i - 1]; //pega o anterior
                                break;
                            }
                        }
                    }
                    break;
                case 2:
                    for (int i = 0; i < arquivosConfig.Length; i++)
                    {
                        if (arquivosConfig[i].Equals(nomeArquivoConfig, StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (i < (arquivosConfig.Length - 1))
                            {
                                carregaArquivo = true;
                                nomeArquivoConfig = arquivosConfig[i + 1]; //pega o próximo
                                break;
                            }
                        }
                    }
                    break;
                default:
                    // Reloading keeps the current file, which is how add, change and remove
                    // refresh the list without leaving it.
                    carregaArquivo = true;
                    if (string.IsNullOrEmpty(nomeArquivoConfig))
                        nomeArquivoConfig = arquivosConfig[0];
                    break;
            }

            if (!carregaArquivo) return;
            // Resets every field to its defaults and empties the list before any entry is shown.
            LimparCampos();
            Text = tituloJanela + ": " + nomeArquivoConfig;
            
            // A file without a connectionStrings section is shown with an empty list and default
            // fields; ValidaConexao creates the section on the first add.
            XElement xElement = XElement.Load(nomeArquivoConfig);
            if (xElement.Element("connectionStrings") == null)
                return;

            // Deferred query, run by the foreach. Each add element needs name, providerName and
            // connectionString attributes, otherwise reading Value throws a
            // NullReferenceException. The provider name is passed through GetCorrectName before
            // use.
            var connectionStrings = from str in xElement.Element("connectionStrings").Elements("add")
                                    select new
                                    {
                                        nome = str.Attribute("name").Value,
                                        providerName = Provider.CoreLab_PostgreSql.GetCorrectName(str.Attribute("providerName").Value),
                                        connectionString = str.Attribute("connectionString").Value,
                                    };

            lstConexoes.Items.Clear();
            foreach (var item in connectionStrings)
            {
                lstConexoes.Items.Add(item.nome);
            }
            // Setting the selection raises SelectedIndexChanged, which fills the fields. If the
            // name is not found, FindStringExact returns -1, nothing is selected and the fields
            // keep their defaults.
            if (string.IsNullOrEmpty(pNomeConexaoSelecionar))
            {
                if (lstConexoes.Items.Count > 0)
                    lstConexoes.SelectedItem = lstConexoes.Items[0];
            }
            else lstConexoes.SelectedIndex = lstConexoes.FindStringExact(pNomeConexaoSelecionar);
        }

        /// <summary>
        /// Matches the name exactly and case-sensitively; First throws InvalidOperationException
        /// when no entry has it.
        /// </summary>
        private void SelecionaConexao(string pNomeConexao)
        {
            var xElement = XElement.Load(nomeArquivoConfig);
            var item = (from str in xElement.Element("connectionStrings").Elements("add").Where(str => str.Attribute("name").Value.Equals(pNomeConexao))
                        select new { nome = str.Attribute("name").Value, providerName = Provider.CoreLab_PostgreSql.GetCorrectName(str.Attribute("providerName").Value), connectionString = str.Attribute("connectionString").Value }).First();

            ConnectionString conStr;
            // A value that passes IsBase64Encoded is decrypted before parsing and checks the
            // encryption box, so saving it again keeps it encrypted unless the user unchecks it.
            if (item.connectionString.IsBase64Encoded())
            {
                chkCriptografar.Checked = true;
                conStr = new ConnectionString(item.providerName, item.connectionString.TextDecrypt());
            }
            else
            {
                conStr = new ConnectionString(item.providerName, item.connectionString);
                chkCriptografar.Checked = false;
            }

            txtNomeConexao.Text = item.nome;
            cboNomeProvider.Text = item.providerName;
            txtUser.Text = conStr.Usuario;
            txtPassword.Text = conStr.Senha;
            txtHost.Text = conStr.Servidor;
            txtDatabase.Text = conStr.NomeBanco;
            txtPort.Text = conStr.Porta.ToString();
            txtSchema.Text = conStr.Schema;
            rtxtParamAdicionais.Text = conStr.ParametrosAdicionais;
        }
        /// <summary>
        /// The entry is located by its old name, taken from the list selection, so a name typed
        /// into the text box renames it.
        /// </summary>
        private void AlteraConfig(string pNomeConexao)
        {
            var xElement = XElement.Load(nomeArquivoConfig);
            var item = (from str in xElement.Element("connectionStrings").Elements("add").Where(str => str.Attribute("name").Value.Equals(pNomeConexao)) select str).First();

            var newValues = new ConnectionString(cboNomeProvider.Text);
            newValues.NomeBanco = txtDatabase.Text;
            newValues.Servidor = txtHost.Text;
            // ValidaConexao has already rejected an empty port, but a value outside the Int32
            // range throws OverflowException, which the button handler shows in a message box.
            newValues.Porta = Convert.ToInt32(txtPort.Text);
            newValues.Usuario = txtUser.Text;
            newValues.Senha = txtPassword.Text;
            newValues.Schema = txtSchema.Text;
            newValues.ParametrosAdicionais = rtxtParamAdicionais.Text;

            item.SetAttributeValue("name", txtNomeConexao.Text);
            // When encryption is checked, the whole serialized string is encrypted, not only the
            // password.
            item.SetAttributeValue("connectionString", chkCriptografar.Checked ? newValues.ToString().ConnectionStringEncrypt() : newValues.ToString());
            item.SetAttributeValue("providerName", cboNomeProvider.Text);
            xElement.Save(nomeArquivoConfig);
        }

        /// <summary>
        /// Relies on ValidaConexao having created and saved the connectionStrings section, because
        /// the file is reloaded here. The new entry goes at the end of the section.
        /// </summary>
        private void AddConfig()
        {
            var xElement = XElement.Load(nomeArquivoConfig);
            var newValues = new ConnectionString(cboNomeProvider.Text);
            newValues.NomeBanco = txtDatabase.Text;
            newValues.Servidor = txtHost.Text;
            newValues.Porta = Convert.ToInt32(txtPort.Text);
            newValues.Usuario = txtUser.Text;
            newValues.Senha = txtPassword.Text;
            newValues.Schema = txtSchema.Text;
            newValues.ParametrosAdicionais = rtxtParamAdicionais.Text;

            var item = new XElement("add", new XAttribute("name", txtNomeConexao.Text), new XAttribute("providerName", cboNomeProvider.Text),
                        new XAttribute("connectionString", chkCriptografar.Checked ? newValues.ToString().ConnectionStringEncrypt() : newValues.ToString()));
            xElement.Element("connectionStrings").Add(item);
            xElement.Save(nomeArquivoConfig);
        }

        /// <summary>
        /// pIndicadorAcao is compared in lower case; any value other than the add and change words
        /// runs only the required-field checks. Password, schema and additional parameters may be
        /// empty.
        /// </summary>
        private void ValidaConexao(string pIndicadorAcao)
        {
            if (string.IsNullOrEmpty(txtHost.Text))
                throw new Exception("Nome do Servidor deve ser preenchido.");

            if (string.IsNullOrEmpty(txtPort.Text))
                throw new Exception("Porta deve ser preenchida.");

            if (string.IsNullOrEmpty(txtDatabase.Text))
                throw new Exception("Nome do Banco deve ser preenchido.");

            if (string.IsNullOrEmpty(txtUser.Text))
                throw new Exception("Nome do Usuario deve ser preenchido.");

            if (string.IsNullOrEmpty(txtNomeConexao.Text))
                throw new Exception("Nome da conexão deve ser preenchida.");

            if (string.IsNullOrEmpty(cboNomeProvider.Text))
                throw new Exception("Nome do Provider deve ser preenchida.");

            XElement xElement = XElement.Load(nomeArquivoConfig);

            // Saved at once because AddConfig reloads the file from disk and would not see an
            // unsaved section.
            if (xElement.Element("connectionStrings") == null)
            {
                xElement.Add(new XElement("connectionStrings"));
                xElement.Save(nomeArquivoConfig);
            }

            // Entries whose name equals the typed name, matched case-sensitively; the query runs
            // each time Any or Count is called.
            var item = from str in xElement.Element("connectionStrings").Elements("add").Where(str => str.Attribute("name").Value.Equals(txtNomeConexao.Text))
                       select str;

            if (pIndicadorAcao.ToLower().Equals("adicionar"))
            {
                if (item.Any())
                    throw new Exception("Já existe uma conexão com o nome " + txtNomeConexao.Text + ".");
            }
            else if (pIndicadorAcao.ToLower().Equals("alterar"))
            {
                // For a change, the entry selected in the list must exist, and the typed name may be
                // its own or a new one, but not another entry's.
                if (!xElement.Element("connectionStrings").Elements("add").Any(str => str.Attribute("name").Value.Equals(lstConexoes.SelectedItem)))
                    throw new Exception("Não existe uma conecão com o nome " + (lstConexoes.SelectedItem ?? txtNomeConexao.Text) + ".");
                // Selected "A", typed "A": one match, one allowed, so it passes. Typed "B" while
                // another entry is already named "B": one match, none allowed, so it throws. Typed
                // a name not in the file: zero matches, so it passes.
                if (item.Count() > (txtNomeConexao.Text.Equals(lstConexoes.SelectedItem) ? 1 : 0))
                    throw new Exception("Já existe uma conexão com o nome " + txtNomeConexao.Text + ".");
            }
        }

        /// <summary>
        /// First throws when the name is absent; only the first entry with that name is removed.
        /// </summary>
        private void RemoverConfig(string pNomeConexao)
        {
            var xElement = XElement.Load(nomeArquivoConfig);
            var item = (from str in xElement.Element("connectionStrings").Elements("add").Where(str => str.Attribute("name").Value.Equals(pNomeConexao)) select str).First();
            item.Remove();
            xElement.Save(nomeArquivoConfig);
        }


        /// <summary>
        /// The provider items must be added before CarregaConexoes, because LimparCampos sets the
        /// combo box's SelectedIndex to 0, which throws on an empty combo box.
        /// </summary>
        private void QuickConfig_Load(object sender, EventArgs e)
        {
            cboNomeProvider.Items.Add("Devart.Data.PostgreSql");
            cboNomeProvider.Items.Add("Npgsql");
            cboNomeProvider.Items.Add("System.Data.SqlClient");

            ToolTip toolTip1 = new ToolTip();
            toolTip1.SetToolTip(lstConexoes, "Conexões disponíveis");
            toolTip1.SetToolTip(btnAnterior, "Vai para o arquivo de Configuração anterior");
            toolTip1.SetToolTip(btnProximo, "Vai para o próximo arquivo de Configuração");
            toolTip1.SetToolTip(btnAdicionar, "Adiciona uma conexão na sessão de Connection Strings");
            toolTip1.SetToolTip(btnRemover, "Exclui a conexão na sessão de Connection Strings");
            toolTip1.SetToolTip(btnAlterar, "Altera a conexão selecionada");
            toolTip1.SetToolTip(chkCriptografar, "Indica se é uma conexão Criptografada ou Não");

            try
            {
                CarregaConexoes();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Atenção");
                // A missing .config file or an unreadable one ends up here and the window closes.
                Close();
            }
        }

        private void lstConexoes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing or deselecting the list also raises this, with no entry to show.
            if (lstConexoes.SelectedItem != null)
                SelecionaConexao(lstConexoes.SelectedItem.ToString());
        }

        /// <summary>
        /// With nothing selected, ValidaConexao finds no entry equal to a null selection and throws
        /// its message before SelectedItem.ToString is reached.
        /// </summary>
        private void btnAlterar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                ValidaConexao("ALTERAR");
                AlteraConfig(lstConexoes.SelectedItem.ToString());
                // Reloads the file and selects the entry under its possibly new name.
                CarregaConexoes(txtNomeConexao.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Atenção");
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void btnAdicionar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                ValidaConexao("ADICIONAR");
                AddConfig();
                // Reloads the file and selects the entry just added.
                CarregaConexoes(txtNomeConexao.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Atenção");
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void btnRemover_Click(object sender, EventArgs e)
        {
            // An empty list has no entry to remove.
            if (lstConexoes.Items.Count == 0)
                return;
            try
            {
                if (MessageBox.Show("Deseja remover a conexão selecionada?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Cursor = Cursors.WaitCursor;
                    // The entry to remove is the one selected in the list, as the question says, even
                    // if its name was edited in the text box.
                    RemoverConfig(lstConexoes.SelectedItem.ToString());
                    // The removed name is gone, so the reload selects the first remaining entry.
                    CarregaConexoes();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Atenção");
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void btnProximo_Click(object sender, EventArgs e)
        {
            try
            {
                // A null name makes the reload select the first entry of the next file.
                CarregaConexoes(null, 2);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void btnAnterior_Click(object sender, EventArgs e)
        {
            try
            {
                // Moves to the previous file in the listing and selects its first entry.
                CarregaConexoes(null, 1);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Fills in the values suggested for a new entry and clears the list, so callers must
        /// repopulate the list afterwards.
        /// </summary>
        private void LimparCampos()
        {
            txtNomeConexao.Text = "";
            cboNomeProvider.SelectedIndex = 0;
            txtUser.Text = "postgres";
            txtPassword.Text = "";
            txtHost.Text = "localhost";
            txtDatabase.Text = "jetclass";
            txtPort.Text = "5432";
            txtSchema.Text = "";
            rtxtParamAdicionais.Text = "";
            chkCriptografar.Checked = false;
            lstConexoes.Items.Clear();
        } 

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires the events: digit filtering on the port box,
        /// list selection, the five buttons and the form's Load.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(QuickConfig));
            txtUser = new TextBox();
            txtHost = new TextBox();
            txtDatabase = new TextBox();
            txtPort = new TextBox();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            txtPassword = new TextBox();
            lstConexoes = new ListBox();
            label6 = new Label();
            txtNomeConexao = new TextBox();
            label7 = new Label();
            cboNomeProvider = new ComboBox();
            label8 = new Label();
            txtSchema = new TextBox();
            chkCriptografar = new CheckBox();
            rtxtParamAdicionais = new TextBox();
            label9 = new Label();
            btnAnterior = new Button();
            btnProximo = new Button();
            btnRemover = new Button();
            btnAlterar = new Button();
            btnAdicionar = new Button();
            SuspendLayout();
            // 
            // txtUser
            // 
            txtUser.Location = new Point(111, 78);
            txtUser.Name = "txtUser";
            txtUser.Size = new Size(100, 20);
            txtUser.TabIndex = 2;
            // 
            // txtHost
            // 
            txtHost.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtHost.Location = new Point(111, 130);
            txtHost.Name = "txtHost";
            txtHost.Size = new Size(242, 20);
            txtHost.TabIndex = 4;
            // 
            // txtDatabase
            // 
            txtDatabase.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtDatabase.Location = new Point(111, 155);
            txtDatabase.Name = "txtDatabase";
            txtDatabase.Size = new Size(242, 20);
            txtDatabase.TabIndex = 5;
            // 
            // txtPort
            // 
            txtPort.Location = new Point(112, 182);
            txtPort.Name = "txtPort";
            txtPort.Size = new Size(44, 20);
            txtPort.TabIndex = 6;
            txtPort.KeyDown += new KeyEventHandler(txtPort_KeyDown);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 81);
            label1.Name = "label1";
            label1.Size = new Size(43, 13);
            label1.TabIndex = 5;
            label1.Text = "Usuário";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(12, 133);
            label2.Name = "label2";
            label2.Size = new Size(46, 13);
            label2.TabIndex = 6;
            label2.Text = "Servidor";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(12, 155);
            label3.Name = "label3";
            label3.Size = new Size(87, 13);
            label3.TabIndex = 7;
            label3.Text = "Banco de Dados";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(12, 182);
            label4.Name = "label4";
            label4.Size = new Size(32, 13);
            label4.TabIndex = 8;
            label4.Text = "Porta";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(12, 107);
            label5.Name = "label5";
            label5.Size = new Size(38, 13);
            label5.TabIndex = 10;
            label5.Text = "Senha";
            // 
            // txtPassword
            // 
            txtPassword.Location = new Point(111, 104);
            txtPassword.Name = "txtPassword";
            txtPassword.Size = new Size(100, 20);
            txtPassword.TabIndex = 3;
            // 
            // lstConexoes
            // 
            lstConexoes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            lstConexoes.FormattingEnabled = true;
            lstConexoes.Location = new Point(359, 15);
            lstConexoes.Name = "lstConexoes";
            lstConexoes.Size = new Size(253, 342);
            lstConexoes.TabIndex = 10;
            lstConexoes.SelectedIndexChanged += new EventHandler(lstConexoes_SelectedIndexChanged);
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(12, 15);
            label6.Name = "label6";
            label6.Size = new Size(95, 13);
            label6.TabIndex = 14;
            label6.Text = "Nome da Conexão";
            // 
            // txtNomeConexao
            // 
            txtNomeConexao.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtNomeConexao.Location = new Point(113, 12);
            txtNomeConexao.Name = "txtNomeConexao";
            txtNomeConexao.Size = new Size(240, 20);
            txtNomeConexao.TabIndex = 0;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(12, 43);
            label7.Name = "label7";
            label7.Size = new Size(92, 13);
            label7.TabIndex = 16;
            label7.Text = "Nome do Provider";
            // 
            // cboNomeProvider
            // 
            cboNomeProvider.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cboNomeProvider.FormattingEnabled = true;
            cboNomeProvider.Location = new Point(113, 40);
            cboNomeProvider.Name = "cboNomeProvider";
            cboNomeProvider.Size = new Size(240, 21);
            cboNomeProvider.TabIndex = 1;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(12, 207);
            label8.Name = "label8";
            label8.Size = new Size(46, 13);
            label8.TabIndex = 18;
            label8.Text = "Schema";
            // 
            // txtSchema
            // 
            txtSchema.Location = new Point(113, 207);
            txtSchema.Name = "txtSchema";
            txtSchema.Size = new Size(100, 20);
            txtSchema.TabIndex = 7;
            // 
            // chkCriptografar
            // 
            chkCriptografar.AutoSize = true;
            chkCriptografar.Location = new Point(113, 259);
            chkCriptografar.Name = "chkCriptografar";
            chkCriptografar.Size = new Size(89, 17);
            chkCriptografar.TabIndex = 9;
            chkCriptografar.Text = "Criptografada";
            chkCriptografar.UseVisualStyleBackColor = true;
            // 
            // rtxtParamAdicionais
            // 
            rtxtParamAdicionais.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            rtxtParamAdicionais.Location = new Point(113, 231);
            rtxtParamAdicionais.Name = "rtxtParamAdicionais";
            rtxtParamAdicionais.Size = new Size(240, 20);
            rtxtParamAdicionais.TabIndex = 8;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(12, 233);
            label9.Name = "label9";
            label9.Size = new Size(91, 13);
            label9.TabIndex = 21;
            label9.Text = "Param. Adicionais";
            // 
            // btnAnterior
            // 
            btnAnterior.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnAnterior.Image = Altera.Config.Properties.Resources.previous;
            btnAnterior.Location = new Point(295, 317);
            btnAnterior.Name = "btnAnterior";
            btnAnterior.Size = new Size(28, 41);
            btnAnterior.TabIndex = 23;
            btnAnterior.TabStop = false;
            btnAnterior.UseVisualStyleBackColor = true;
            btnAnterior.Click += new EventHandler(btnAnterior_Click);
            // 
            // btnProximo
            // 
            btnProximo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnProximo.Image = Altera.Config.Properties.Resources.next;
            btnProximo.Location = new Point(325, 317);
            btnProximo.Name = "btnProximo";
            btnProximo.Size = new Size(28, 40);
            btnProximo.TabIndex = 22;
            btnProximo.TabStop = false;
            btnProximo.UseVisualStyleBackColor = true;
            btnProximo.Click += new EventHandler(btnProximo_Click);
            // 
            // btnRemover
            // 
            btnRemover.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnRemover.Image = Altera.Config.Properties.Resources.delete;
            btnRemover.Location = new Point(182, 318);
            btnRemover.Name = "btnRemover";
            btnRemover.Size = new Size(84, 40);
            btnRemover.TabIndex = 12;
            btnRemover.UseVisualStyleBackColor = true;
            btnRemover.Click += new EventHandler(btnRemover_Click);
            // 
            // btnAlterar
            // 
            btnAlterar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnAlterar.Image = Altera.Config.Properties.Resources.edit;
            btnAlterar.Location = new Point(97, 317);
            btnAlterar.Name = "btnAlterar";
            btnAlterar.Size = new Size(84, 41);
            btnAlterar.TabIndex = 10;
            btnAlterar.UseVisualStyleBackColor = true;
            btnAlterar.Click += new EventHandler(btnAlterar_Click);
            // 
            // btnAdicionar
            // 
            btnAdicionar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnAdicionar.Image = Altera.Config.Properties.Resources.add;
            btnAdicionar.Location = new Point(11, 318);
            btnAdicionar.Name = "btnAdicionar";
            btnAdicionar.Size = new Size(84, 40);
            btnAdicionar.TabIndex = 11;
            btnAdicionar.UseVisualStyleBackColor = true;
            btnAdicionar.Click += new EventHandler(btnAdicionar_Click);
            // 
            // QuickConfig
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(624, 369);
            Controls.Add(btnAnterior);
            Controls.Add(btnProximo);
            Controls.Add(rtxtParamAdicionais);
            Controls.Add(label9);
            Controls.Add(chkCriptografar);
            Controls.Add(txtSchema);
            Controls.Add(label8);
            Controls.Add(btnRemover);
            Controls.Add(cboNomeProvider);
            Controls.Add(label1);
            Controls.Add(txtUser);
            Controls.Add(txtHost);
            Controls.Add(label7);
            Controls.Add(txtDatabase);
            Controls.Add(txtPort);
            Controls.Add(label6);
            Controls.Add(label2);
            Controls.Add(txtNomeConexao);
            Controls.Add(label3);
            Controls.Add(btnAlterar);
            Controls.Add(lstConexoes);
            Controls.Add(label4);
            Controls.Add(btnAdicionar);
            Controls.Add(label5);
            Controls.Add(txtPassword);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "QuickConfig";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "QuickConfig v1.6";
            Load += new EventHandler(QuickConfig_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
