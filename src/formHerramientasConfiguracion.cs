/*
 * Edits the business's configuration: fiscal and issuing addresses, tax regime, the per-register
 * folio and shift, the note and invoice numbering, the logo, and a certificate/private-key pair.
 * These values live in the empresa, turno and folios tables. On load, row 0 of each table fills
 * the controls, and the stored .cer and .key bytes are decoded to get their RSA moduli. Files the
 * user picks later are checked against each other by modulus and against the certificate's
 * validity window, and their details are held in the form's fields until saving. Saving checks
 * folios and the trial window, then requires an administrator login. It writes three UPDATEs plus
 * the byte arrays, records an unseen certificate in historialcertificados, refreshes the global
 * company data and closes. The KeyPress and Leave handlers move focus on Enter and trim or
 * range-check each entry.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

namespace TeldaLor
{
    public partial class formHerramientasConfiguracion : Form
    {
        /// <summary>
        /// Holds usuario/clave pairs of ADMINISTRADOR users, read once on load; b_aceptar_Click
        /// checks the login against this table rather than querying again.
        /// </summary>
        private DataTable m_tabla_usuario;
        /// <summary>
        /// Holds the empresa row; only Rows[0] is ever read, so the table is expected to hold at
        /// least one row.
        /// </summary>
        private DataTable m_tabla_propietario;
        /// <summary>
        /// Holds the fecha and turno columns of the current register. Their names are built by
        /// appending Globales.mp_caja, so register 2 reads fecha2 and turno2.
        /// </summary>
        private DataTable m_tabla_turno;
        /// <summary>
        /// Holds the folio and serie columns of the current register, named with the same mp_caja
        /// suffix as the turno columns.
        /// </summary>
        private DataTable m_tabla_folios;
        string m_passwordfunciono = "";
        public string m_funcion = "";
        public string m_rfc = "";
        /// <summary>
        /// Set true once stored or reloaded key bytes decode with the current password;
        /// CargarArchivoKey also sets it, but CargarArchivoKey2 does not touch it.
        /// </summary>
        public bool m_exitoenvalidarcertificado = false;
        public byte[] m_archivocerbytes = null;
        /// <summary>
        /// Modulus string of the loaded certificate, compared with m_moduluskey so a certificate
        /// and key only pair up when both come from the same RSA key.
        /// </summary>
        public string m_moduluscer = "";
        public DateTime m_vigenciadesde;
        public DateTime m_vigenciahasta;
        /// <summary>
        /// Text forms of the certificate's start and end dates. Besides holding text, they act as
        /// flags: when either is empty, the save writes NULL for the matching vigencia date instead
        /// of the DateTime field.
        /// </summary>
        public string m_noantes = "";
        public string m_nodespues = "";
        public string m_serial = "";
        public string m_certificadoserie = "";
        public string m_certificadodecodificado = "";
        public string m_ultimofoliofactura = "";
        public string m_folioserie = "";
        public string m_moduluskey = "";
        public byte[] m_archivokeybytes = null;
        string m_passwordkey = "";

        public formHerramientasConfiguracion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles every single quote so a value can sit inside a '...'-quoted SQL literal; null
        /// becomes an empty string. For example, O'Hara becomes O''Hara.
        /// </summary>
        private static string EscapaSql(string valor)
        {
            return valor == null ? "" : valor.Replace("'", "''");
        }

        /// <summary>
        /// Fills every control from the database, then rebuilds the certificate and key state.
        /// LlenaCombos must run first so cb_regimen has a data source before its SelectedValue is
        /// set. Each Rows[0] access assumes the empresa, turno and folios tables each return at
        /// least one row.
        /// </summary>
        private void formHerramientasConfiguracion_Load(object sender, EventArgs e)
        {
            LlenaCombos();
            // Only ADMINISTRADOR users are loaded, so only they can pass the login check when
            // saving.
            m_tabla_usuario = function.inicia("SELECT usuario, clave FROM usuarios WHERE tipousuario='ADMINISTRADOR'", "usuarios");
            m_tabla_propietario = function.inicia("SELECT * FROM empresa", "propietario");
            m_tabla_turno = function.inicia("SELECT fecha" + Globales.mp_caja + ", turno" + Globales.mp_caja + " FROM turno", "turno");
            m_tabla_folios = function.inicia("SELECT folio" + Globales.mp_caja + ", serie" + Globales.mp_caja + " FROM folios", "folios");
            t_calle.Text = m_tabla_propietario.Rows[0]["calle"].ToString();
            t_num_ext.Text = m_tabla_propietario.Rows[0]["numeroexterior"].ToString();
            t_colonia.Text = m_tabla_propietario.Rows[0]["colonia"].ToString();
            t_cp.Text = m_tabla_propietario.Rows[0]["cp"].ToString();
            t_municipio.Text = m_tabla_propietario.Rows[0]["municipio"].ToString();
            t_rfc.Text = m_tabla_propietario.Rows[0]["rfc"].ToString();
            t_iva.Text = m_tabla_propietario.Rows[0]["iva"].ToString();
            // Serie and folio come from columns named for the current register, e.g. serie2 and
            // folio2 for register 2.
            cb_serie.SelectedText = m_tabla_folios.Rows[0]["serie"+Globales.mp_caja].ToString();
            // An empty stored folio shows as 0, while the empty invoice and note folios below show
            // as 1.
            t_folio_siguiente.Text = m_tabla_folios.Rows[0]["folio" + Globales.mp_caja].ToString() != "" ? m_tabla_folios.Rows[0]["folio"+Globales.mp_caja].ToString() : "0" ;
            t_folioserie.Text = m_tabla_propietario.Rows[0]["folioserie"].ToString();
            t_factura_siguiente.Text = m_tabla_propietario.Rows[0]["foliorecientefact"].ToString() != "" ? m_tabla_propietario.Rows[0]["foliorecientefact"].ToString() : "1";

            t_notaserie.Text = m_tabla_propietario.Rows[0]["notaserie"].ToString();
            t_nota_siguiente.Text = m_tabla_propietario.Rows[0]["notafolioreciente"].ToString() != "" ? m_tabla_propietario.Rows[0]["notafolioreciente"].ToString() : "1";

            // A stored shift date is reformatted to dd/MM/yyyy for display; an empty one leaves
            // the box blank, which the save writes back as NULL.
            t_fecha.Text = m_tabla_turno.Rows[0]["fecha" + Globales.mp_caja].ToString() != "" ? Convert.ToDateTime(m_tabla_turno.Rows[0]["fecha"+Globales.mp_caja].ToString()).ToString("dd/MM/yyyy") : "";
            t_turno.Text = m_tabla_turno.Rows[0]["turno" + Globales.mp_caja].ToString();
            t_num_int.Text = m_tabla_propietario.Rows[0]["numerointerior"].ToString();
            t_localidad.Text = m_tabla_propietario.Rows[0]["localidad"].ToString();
            t_pais.Text = m_tabla_propietario.Rows[0]["pais"].ToString();
            t_cedulaprofesional.Text = m_tabla_propietario.Rows[0]["cedulaprofesional"].ToString();
            t_cedulaespecialidad.Text = m_tabla_propietario.Rows[0]["cedulaespecialidad"].ToString();
            t_servicios.Text = m_tabla_propietario.Rows[0]["servicios"].ToString();
            // Any exception from assigning the stored regimen1 value is swallowed, so a stored
            // value that cannot be set on the combo does not stop the form from loading.
            try
            {
                cb_regimen.SelectedValue = m_tabla_propietario.Rows[0]["regimen1"].ToString();
            }
            catch (Exception) { }
            t_telefono.Text = m_tabla_propietario.Rows[0]["telefono"].ToString();
            t_referencia.Text = m_tabla_propietario.Rows[0]["referencia"].ToString();
            t_estado.Text = m_tabla_propietario.Rows[0]["estado"].ToString();
            t_email.Text = m_tabla_propietario.Rows[0]["email"].ToString();
            t_passwordpac.Text = m_tabla_propietario.Rows[0]["pacpassword"].ToString();
            t_expedicioncalle.Text = m_tabla_propietario.Rows[0]["expedicioncalle"].ToString();
            t_expedicionnumeroexterior.Text = m_tabla_propietario.Rows[0]["expedicionnumeroexterior"].ToString();
            t_expedicionnumerointerior.Text = m_tabla_propietario.Rows[0]["expedicionnumerointerior"].ToString();
            t_expedicionlocalidad.Text = m_tabla_propietario.Rows[0]["expedicionlocalidad"].ToString();
            t_expedicionmunicipio.Text = m_tabla_propietario.Rows[0]["expedicionmunicipio"].ToString();
            t_expedicioncp.Text = m_tabla_propietario.Rows[0]["expedicioncp"].ToString();
            t_expedicioncolonia.Text = m_tabla_propietario.Rows[0]["expedicioncolonia"].ToString();
            t_expedicionreferencia.Text = m_tabla_propietario.Rows[0]["expedicionreferencia"].ToString();
            t_expedicionestado.Text = m_tabla_propietario.Rows[0]["expedicionestado"].ToString();
            t_expedicionpais.Text = m_tabla_propietario.Rows[0]["expedicionpais"].ToString();
            // The Free version is locked to shift 1 and the box is disabled, so the turno UPDATE
            // always writes 1 there.
            if(Globales.mp_version == "Free")
            {
                t_turno.Text = "1";
                t_turno.Enabled = false;
            }
            // A stored logo is written to logo.png in the application folder and shown in the
            // picture box. The box is then resized so its longest side fits 125 pixels.
            if (m_tabla_propietario.Rows[0]["logo"] != DBNull.Value)
            {
                byte[] imgbyte = (Byte[])m_tabla_propietario.Rows[0]["logo"];
                System.IO.File.WriteAllBytes(Application.StartupPath + "\\logo.png", imgbyte);
                MemoryStream ms = new MemoryStream(imgbyte);
                t_imagenarticulo.Image = System.Drawing.Image.FromStream(ms);
                // rpor is a whole-number percentage that scales the longest side to 125. For a
                // 500x250 logo, rpor = 12500 / 500 = 25, so the box becomes 125x62 by integer
                // division. Images smaller than 125 on both sides are centred in a fixed 125x125
                // box instead.
                int rpor = 0;
                if (t_imagenarticulo.Image.Width < 125 && t_imagenarticulo.Image.Height < 125)
                {
                    t_imagenarticulo.Width = 125;
                    t_imagenarticulo.Height = 125;
                    t_imagenarticulo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
                }
                else if (t_imagenarticulo.Image.Width > 125 || t_imagenarticulo.Image.Height > 125)
                {
                    // An image whose longest side is exactly 125 and other side at most 125
                    // matches neither branch, so the box keeps its current size.
                    if (t_imagenarticulo.Image.Height > t_imagenarticulo.Image.Width)
                        rpor = 12500 / t_imagenarticulo.Image.Height;
                    else
                        rpor = 12500 / t_imagenarticulo.Image.Width;
                    t_imagenarticulo.Width = (t_imagenarticulo.Image.Width * rpor) / 100;
                    t_imagenarticulo.Height = (t_imagenarticulo.Image.Height * rpor) / 100;
                    t_imagenarticulo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                }
            }
            else
                t_imagenarticulo.Image = null;
            // Only the file names of the certificate and key are shown; the actual bytes are held
            // in m_archivocerbytes and m_archivokeybytes.
            t_certificado.Text = m_tabla_propietario.Rows[0]["certificado"].ToString();
            t_llavecertificado.Text = m_tabla_propietario.Rows[0]["llave"].ToString();
            // The stored key password fills the text box and m_passwordkey. It is also the
            // password used below to decode the stored key bytes.
            t_passwordllave.Text = m_passwordkey = m_tabla_propietario.Rows[0]["passwordkey"].ToString();
            m_passwordfunciono = t_passwordllave.Text;
            // A blank stored date becomes DateTime.MinValue. The save does not use it as long as
            // m_noantes or m_nodespues stays empty.
            if (m_tabla_propietario.Rows[0]["vigenciadesde"].ToString().Trim() != "")
                m_vigenciadesde = Convert.ToDateTime(m_tabla_propietario.Rows[0]["vigenciadesde"].ToString());
            else
                m_vigenciadesde = DateTime.MinValue;

            if (m_tabla_propietario.Rows[0]["vigenciahasta"].ToString().Trim() != "")
                m_vigenciahasta = Convert.ToDateTime(m_tabla_propietario.Rows[0]["vigenciahasta"].ToString());
            else
                m_vigenciahasta = DateTime.MinValue;

            // These fields are reloaded from the row so that saving without picking a new
            // certificate writes the same values back.
            m_noantes = m_tabla_propietario.Rows[0]["noantes"].ToString();
            m_nodespues = m_tabla_propietario.Rows[0]["nodespues"].ToString();
            m_serial = m_tabla_propietario.Rows[0]["serial"].ToString();
            m_certificadoserie = m_tabla_propietario.Rows[0]["certificadoserie"].ToString();
            m_certificadodecodificado = m_tabla_propietario.Rows[0]["certificadodecodificado"].ToString();
            
            // A NULL column leaves the byte array null, which later tells the password and key
            // handlers that no key or certificate is loaded.
            if (m_tabla_propietario.Rows[0]["archivocer"] != DBNull.Value)
            {
                m_archivocerbytes = (byte[])m_tabla_propietario.Rows[0]["archivocer"];
            }
            if (m_tabla_propietario.Rows[0]["archivokey"] != DBNull.Value)
            {
                m_archivokeybytes = (byte[])m_tabla_propietario.Rows[0]["archivokey"];
            }

            // Decoding the stored certificate gives m_moduluscer, so a newly chosen key can be
            // matched against it without reopening the .cer file.
            OpenSSLcer ssl = new OpenSSLcer();
            if (m_archivocerbytes != null)
            {
                if (ssl.SetArrayByteCer(m_archivocerbytes))
                    m_moduluscer = ssl.ModulusString;
            }

            // The stored key is decoded with the stored password. On success m_moduluskey is set,
            // and any later certificate choice must then match this modulus.
            OpenSSLkey sslk = new OpenSSLkey();
            if (m_archivokeybytes != null)
            {
                if (sslk.DecodificarKeydeBytes(m_archivokeybytes, t_passwordllave.Text))
                {
                    m_moduluskey = sslk.ModulusString;
                    m_exitoenvalidarcertificado = true;
                }
            }
            // For the OPTICA business type the professional licence, specialty licence and
            // services fields are shown. t_email_KeyPress checks this visibility to pick the next
            // field.
            if(Globales.mp_giro == "OPTICA")
            {
                l_cedulaespecialidad.Visible = l_cedulaprofesional.Visible = l_servicios.Visible =
                t_cedulaespecialidad.Visible = t_cedulaprofesional.Visible = t_servicios.Visible = true;
            }
        }

        /// <summary>
        /// Binds the regime combo to Globales.c_RegimenFiscalSAT, showing descripcion and storing
        /// clave. It starts at the first entry until the load assigns the stored value.
        /// </summary>
        private void LlenaCombos()
        {
            cb_regimen.ValueMember = "clave";
            cb_regimen.DisplayMember = "descripcion";
            cb_regimen.DataSource = Globales.c_RegimenFiscalSAT;
            cb_regimen.SelectedIndex = 0;
        }

        /// <summary>
        /// Saves only when verificar_folios passes and the administrator login is correct. The
        /// order is: build all three statements, authenticate, then save the empresa row with its
        /// byte arrays, add the certificate to the history if that save succeeded, run the turno
        /// and folios updates, refresh globals, and close.
        /// </summary>
        private void b_aceptar_Click(object sender, EventArgs e)
        {
            if (verificar_folios())
            {
                // None of the three UPDATEs has a WHERE clause, so each one rewrites every row of
                // its table, matching the load, which reads only row 0.
                string sql_act1 = "UPDATE empresa SET ";
                string sql_act2 = "UPDATE turno SET ";
                string sql_act3 = "UPDATE folios SET ";
                // Text values are quoted through EscapaSql. The vigencia dates are written in
                // Globales.mp_formatofechahorasql format, or as NULL when m_noantes or m_nodespues
                // is empty. The certificate, key and logo bytes go through the @parametrocer,
                // @parametrokey and @imagen placeholders, in the same order as the three arrays
                // passed to GuardarDatosEmpresa.
                sql_act1 += "rfc='" + EscapaSql(t_rfc.Text) + "',calle='" + EscapaSql(t_calle.Text) + "',numerointerior='" + EscapaSql(t_num_int.Text) + "'," +
                    "numeroexterior='" + EscapaSql(t_num_ext.Text) + "',colonia='" + EscapaSql(t_colonia.Text) + "',localidad='" + EscapaSql(t_localidad.Text) +"'"+
                    ",referencia='"+EscapaSql(t_referencia.Text)+"'"+
                    ",municipio='" + EscapaSql(t_municipio.Text) + "'" + ",estado='" + EscapaSql(t_estado.Text) + "'" + ",cp='"+ EscapaSql(t_cp.Text) + "'"+ 
                    ",pais='" + EscapaSql(t_pais.Text) + "'"+ 
                    ",regimen1='" + EscapaSql(cb_regimen.SelectedValue.ToString()) + "'"+
                    ",telefono='" + EscapaSql(t_telefono.Text) + "'"+
                    ",email='" + EscapaSql(t_email.Text) + "'"+
                    ",expedicioncalle='"+EscapaSql(t_expedicioncalle.Text)+"'"+
                    ",expedicionnumerointerior='"+EscapaSql(t_expedicionnumerointerior.Text)+"'"+
                    ",expedicionnumeroexterior='"+EscapaSql(t_expedicionnumeroexterior.Text)+"'"+
                    ",expedicioncolonia='"+EscapaSql(t_expedicioncolonia.Text)+"'"+
                    ",expedicionlocalidad='"+EscapaSql(t_expedicionlocalidad.Text)+"'"+
                    ",expedicionreferencia='"+EscapaSql(t_expedicionreferencia.Text)+"'"+
                    ",expedicionmunicipio='"+EscapaSql(t_expedicionmunicipio.Text)+"'"+
                    ",expedicionestado='"+EscapaSql(t_expedicionestado.Text)+"'"+
                    ",expedicioncp='"+EscapaSql(t_expedicioncp.Text)+"'"+
                    ",expedicionpais='"+EscapaSql(t_expedicionpais.Text)+"'"+
                    ",certificado='" +EscapaSql(t_certificado.Text) + "'"+",llave='"+EscapaSql(t_llavecertificado.Text) + "'"+",passwordkey='"+EscapaSql(t_passwordllave.Text)+
                    "',vigenciadesde="+(m_noantes != "" ? "'"+m_vigenciadesde.ToString(Globales.mp_formatofechahorasql)+"'" : "NULL")+",vigenciahasta="+(m_nodespues != "" ? "'"+m_vigenciahasta.ToString(Globales.mp_formatofechahorasql)+"'" : "NULL")+
                    ",noantes='"+EscapaSql(m_noantes)+"',nodespues='"+EscapaSql(m_nodespues)+"',serial='"+EscapaSql(m_serial)+
                    "',certificadoserie='"+EscapaSql(m_certificadoserie)+"',certificadodecodificado='"+EscapaSql(m_certificadodecodificado)+
                    "',archivocer=@parametrocer"+
                    ",archivokey=@parametrokey"+
                    ",logo=@imagen"+
                    ",pacpassword='"+EscapaSql(t_passwordpac.Text)+
                    "',notafolioreciente='"+EscapaSql(t_nota_siguiente.Text)+ "', notaserie='"+EscapaSql(t_notaserie.Text)+
                    "', folioserie='" + EscapaSql(t_folioserie.Text) + "', foliorecientefact='"+EscapaSql(t_factura_siguiente.Text) + 
                    "', cedulaprofesional='" + EscapaSql(t_cedulaprofesional.Text) + "', cedulaespecialidad='" + EscapaSql(t_cedulaespecialidad.Text) +
                    "', servicios='" + EscapaSql(t_servicios.Text) + "'"+ 
                    "";
                // An empty shift date is saved as NULL rather than an empty string. For register
                // 1, a filled date gives fecha1 = '01/02/2024'-style text exactly as typed.
                sql_act2 += (t_fecha.Text != "" ? "fecha" + Globales.mp_caja + " = '" + EscapaSql(t_fecha.Text) + "'" : "fecha" + Globales.mp_caja + " = NULL");
                sql_act2 += ", turno" + Globales.mp_caja + " = '" + EscapaSql(t_turno.Text) + "'";
                // Folio and serie go to the columns of the current register, e.g. folio3 and
                // serie3 for register 3.
                sql_act3 += " folio" + Globales.mp_caja + "='" + EscapaSql(t_folio_siguiente.Text) + "', serie" + Globales.mp_caja + "='" + EscapaSql(cb_serie.Text) + "'";
                // DataTable.Select also quotes string literals with single quotes, so EscapaSql's
                // doubled quotes keep the filter valid for names containing an apostrophe.
                DataRow[] foundrow = m_tabla_usuario.Select("usuario = '" + EscapaSql(t_usuario.Text) + "'");
                if (foundrow.Length == 0)
                {
                    MessageBox.Show("El usuario no es válido.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (foundrow[0]["clave"].ToString() != function.Codifica(t_password.Text))
                {
                    MessageBox.Show("La clave proporcionada es incorrecta. Escriba la correcta o cancele la operación.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    t_password.Focus();
                }
                else
                {
                    // The current picture, whether loaded from the database or a file, is
                    // re-encoded as PNG. A cleared picture saves a null logo.
                    byte[] imgbyte = null;
                    if (t_imagenarticulo.Image != null)
                    {
                        MemoryStream ms = new MemoryStream();
                        t_imagenarticulo.Image.Save(ms, ImageFormat.Png);
                        imgbyte = ms.GetBuffer();
                    }
                    else
                        imgbyte = null;
                    // The certificate is added to the history only when the empresa row was saved.
                    // The turno and folios updates below run whether or not that save succeeded.
                    if (function.GuardarDatosEmpresa(sql_act1, m_archivocerbytes, m_archivokeybytes, imgbyte))
                    {
                        GuardaCertificadoenHistorial();
                        MessageBox.Show("Los datos se guardaron con éxito.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                        MessageBox.Show("Error: no se logró la modificación de los datos.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    function.ejecuta(sql_act2);
                    function.ejecuta(sql_act3);

                    // A new Globales instance reloads the company data into the globals so the
                    // rest of the program sees the saved values before this form closes.
                    Globales clase_global = new Globales();
                    clase_global.datos_empresa();
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Adds the current certificate and key to historialcertificados unless a row with the same
        /// certificadoserie and certificadodecodificado already exists, so saving the same
        /// certificate repeatedly inserts it once.
        /// </summary>
        private void GuardaCertificadoenHistorial()
        {
            DataTable tablahistorialcertificados;
            string sql_act;
            // Duplicates are detected by the two certificate fields only, so the same certificate
            // saved with a different key or password does not add a new row.
            tablahistorialcertificados = function.inicia("SELECT * FROM historialcertificados WHERE certificadoserie='"+EscapaSql(m_certificadoserie)+"' AND certificadodecodificado='"+EscapaSql(m_certificadodecodificado)+"'", "historialcertificados");
            // The INSERT uses the same NULL-or-formatted-date rule as the empresa update. Its byte
            // arrays are bound through @parametrocer and @parametrokey by
            // GuardarHistorialCertificados.
            if(tablahistorialcertificados.Rows.Count == 0)
            {
                sql_act = "INSERT INTO historialcertificados (certificado,llave,passwordkey,vigenciadesde,vigenciahasta,noantes,nodespues,serial,certificadoserie,certificadodecodificado,archivocer,archivokey) VALUES ('"+
                    EscapaSql(t_certificado.Text)+"','"+EscapaSql(t_llavecertificado.Text)+"','"+EscapaSql(t_passwordllave.Text)+
                    "',"+(m_noantes != "" ? "'"+m_vigenciadesde.ToString(Globales.mp_formatofechahorasql)+"'" : "NULL")+","+
                    ""+(m_nodespues != "" ? "'"+m_vigenciahasta.ToString(Globales.mp_formatofechahorasql)+"'" : "NULL")+
                    ",'"+EscapaSql(m_noantes)+"','"+EscapaSql(m_nodespues)+"','"+EscapaSql(m_serial)+"','"+EscapaSql(m_certificadoserie)+"','"+EscapaSql(m_certificadodecodificado)+
                    "',@parametrocer,@parametrokey)";
                function.GuardarHistorialCertificados(sql_act, m_archivocerbytes, m_archivokeybytes);
            }
        }

        /// <summary>
        /// Returns false and shows a message when either check fails; both checks run, so both
        /// messages can appear. The first check blocks a next folio lower than one already used for
        /// the chosen serie in this register's caja rows. The second blocks a shift date outside
        /// the trial window when one is set.
        /// </summary>
        private bool verificar_folios()
        {
            bool continua = true;
            // MAX over no rows still returns one row with a NULL foliomax, which ToString turns
            // into an empty string, so a new serie passes the check.
            string sql = "SELECT MAX(folio) AS foliomax FROM caja WHERE serie='"+EscapaSql(cb_serie.Text)+"' AND caja = "+Globales.mp_caja;
            DataTable tabla = function.inicia(sql, "folios");
            if (tabla.Rows.Count > 0)
            {
                // An empty next-folio box counts as 0. For example, with foliomax 120 and a next
                // folio of 100, 120 > 100 blocks the save; a next folio of 120 or more passes.
                if (tabla.Rows[0]["foliomax"].ToString() != "" && Convert.ToInt32(tabla.Rows[0]["foliomax"].ToString()) > (t_folio_siguiente.Text != "" ? Convert.ToInt32(t_folio_siguiente.Text) : 0))
                {
                    continua = false;
                    MessageBox.Show("Ya existen folios mayores con la serie que desea usar.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            // The trial window applies only when both Globales.mp_fechaprueba1 and mp_fechaprueba2
            // are set; the shift date must fall between them, inclusive at both ends.
            if(Globales.mp_fechaprueba1 != "" && Globales.mp_fechaprueba2 != "")
            {
                if(!(Convert.ToDateTime(t_fecha.Text) >= Convert.ToDateTime(Globales.mp_fechaprueba1) && Convert.ToDateTime(t_fecha.Text) <= Convert.ToDateTime(Globales.mp_fechaprueba2)))
                {
                    MessageBox.Show("El periodo de prueba es de "+Globales.mp_fechaprueba1+" a "+Globales.mp_fechaprueba2, Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    continua = false;
                }
            }
            return continua;
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Enter moves focus along the data-entry chain: rfc, calle, num_ext, num_int, colonia,
        /// localidad, referencia, municipio, estado, cp, pais, telefono, email, folio, factura,
        /// fecha, turno, then the issuing-address fields, usuario, password and the Accept button.
        /// Other keys go through function.str_len with the current text and that box's limit.
        /// </summary>
        private void t_direccion_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                t_num_ext.Focus();
            else
                e.KeyChar = function.str_len(t_calle.Text, 51, e.KeyChar);
        }

        private void t_ciudad_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                t_estado.Focus();
            else
                e.KeyChar = function.str_len(t_municipio.Text, 51, e.KeyChar);
        }

        private void t_rfc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                t_calle.Focus();
            else
                e.KeyChar = function.str_len(t_rfc.Text, 19, e.KeyChar);
        }

        /// <summary>
        /// Enter moves to the shift date; any other key is passed through function.str_num before
        /// it reaches the box.
        /// </summary>
        private void t_iva_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                t_fecha.Focus();
            else
                e.KeyChar = function.str_num(e.KeyChar);
        }

        /// <summary>
        /// Enter rewrites the typed date through function.fechacorta before moving on, so the date
        /// shown and saved is the one that function returns.
        /// </summary>
        private void t_fecha_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                t_fecha.Text = function.fechacorta(t_fecha.Text);
                t_turno.Focus();
            }
        }

        private void t_turno_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                t_expedicioncalle.Focus();
            else
                e.KeyChar = function.str_num(e.KeyChar);
        }

        private void t_folio_siguiente_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                t_factura_siguiente.Focus();
            else
                e.KeyChar = function.str_num(e.KeyChar);
        }

        private void t_factura_siguiente_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                t_fecha.Focus();
            else
                e.KeyChar = function.str_num(e.KeyChar);
        }

        private void t_password_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                b_aceptar.Focus();
            else
                e.KeyChar = function.str_len(t_password.Text, 11, e.KeyChar);
        }

        private void t_direccion_Leave(object sender, EventArgs e)
        {
            t_calle.Text = function.formato_textbox(t_calle.Text);
        }

        private void t_ciudad_Leave(object sender, EventArgs e)
        {
            t_municipio.Text = function.formato_textbox(t_municipio.Text);
        }

        private void t_rfc_Leave(object sender, EventArgs e)
        {
            t_rfc.Text = function.formato_textbox(t_rfc.Text);
        }

        /// <summary>
        /// The IVA box accepts whole numbers from 0 to 99 and is cleared otherwise. Because of the
        /// short-circuit ||, Convert.ToInt16 only runs once function.isInt has accepted the text.
        /// </summary>
        private void t_iva_Leave(object sender, EventArgs e)
        {
            if (!function.isInt(t_iva.Text) || Convert.ToInt16(t_iva.Text) < 0 || Convert.ToInt16(t_iva.Text) > 99)
                t_iva.Clear();
        }

        /// <summary>
        /// Non-empty text that function.IsDate rejects is cleared and focus is kept in the box. An
        /// empty date is allowed and is saved as NULL.
        /// </summary>
        private void t_fecha_Leave(object sender, EventArgs e)
        {
            if (!function.IsDate(t_fecha.Text) && t_fecha.Text != "")
            {
                t_fecha.Text = ""; 
                t_fecha.Focus();
            }
        }

        /// <summary>
        /// Shift numbers must be whole numbers from 1 to 9; anything else clears the box.
        /// </summary>
        private void t_turno_Leave(object sender, EventArgs e)
        {
            if (!function.isInt(t_turno.Text) || Convert.ToInt16(t_turno.Text) < 1 || Convert.ToInt16(t_turno.Text) > 9)
                t_turno.Clear();
        }

        /// <summary>
        /// The next folio must pass function.isIntLargo and lie between 0 and 999999; otherwise the
        /// box is emptied. verificar_folios then treats an empty box as 0.
        /// </summary>
        private void t_folio_siguiente_Leave(object sender, EventArgs e)
        {
            if (!function.isIntLargo(t_folio_siguiente.Text) || Convert.ToInt32(t_folio_siguiente.Text) < 0 || Convert.ToInt32(t_folio_siguiente.Text) > 999999)
                t_folio_siguiente.Clear();
        }

        /// <summary>
        /// The next invoice number uses the same 0 to 999999 range, checked with function.isInt
        /// instead.
        /// </summary>
        private void t_factura_siguiente_Leave(object sender, EventArgs e)
        {
            if (!function.isInt(t_factura_siguiente.Text) || Convert.ToInt32(t_factura_siguiente.Text) < 0 || Convert.ToInt32(t_factura_siguiente.Text) > 999999)
                t_factura_siguiente.Clear();
        }

        /// <summary>
        /// Same pattern as the street box: Enter moves on, and other keys are limited by
        /// function.str_len to the box's 51-character bound.
        /// </summary>
        private void t_num_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                t_num_int.Focus();
            else
                e.KeyChar = function.str_len(t_num_ext.Text, 51, e.KeyChar);
        }

        private void t_colonia_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                t_localidad.Focus();
            else
                e.KeyChar = function.str_len(t_colonia.Text, 51, e.KeyChar);
        }

        private void t_cp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                t_pais.Focus();
            else
                e.KeyChar = function.str_len(t_cp.Text, 51, e.KeyChar);
        }

        private void t_num_Leave(object sender, EventArgs e)
        {
            t_num_ext.Text = function.formato_textbox(t_num_ext.Text);
        }

        private void t_colonia_Leave(object sender, EventArgs e)
        {
            t_colonia.Text = function.formato_textbox(t_colonia.Text);
        }

        private void t_cp_Leave(object sender, EventArgs e)
        {
            t_cp.Text = function.formato_textbox(t_cp.Text);
        }

        /// <summary>
        /// Boxes without a length limit only handle Enter, moving focus to the next field in the
        /// chain.
        /// </summary>
        private void t_num_int_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                t_colonia.Focus();
        }

        private void t_localidad_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                t_referencia.Focus();
        }

        private void t_referencia_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                t_municipio.Focus();
        }

        private void t_estado_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                t_cp.Focus();
        }

        private void t_pais_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                t_telefono.Focus();
        }

        private void t_telefono_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                t_email.Focus();
        }

        /// <summary>
        /// After email, focus goes to the professional licence when the OPTICA fields are shown,
        /// and straight to the next folio otherwise.
        /// </summary>
        private void t_email_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                if (!t_cedulaprofesional.Visible)
                    t_folio_siguiente.Focus();
                else
                    t_cedulaprofesional.Focus();
        }

        private void t_num_int_Leave(object sender, EventArgs e)
        {
            t_num_int.Text = function.formato_textbox(t_num_int.Text);
        }

        private void t_localidad_Leave(object sender, EventArgs e)
        {
            t_localidad.Text = function.formato_textbox(t_localidad.Text);
        }

        private void t_referencia_Leave(object sender, EventArgs e)
        {
            t_referencia.Text = function.formato_textbox(t_referencia.Text);
        }

        private void t_estado_Leave(object sender, EventArgs e)
        {
            t_estado.Text = function.formato_textbox(t_estado.Text);
        }

        /// <summary>
        /// The country is reformatted only when it is not empty; the other address boxes are passed
        /// through function.formato_textbox unconditionally.
        /// </summary>
        private void t_pais_Leave(object sender, EventArgs e)
        {
            if(t_pais.Text != "")
                t_pais.Text = function.formato_textbox(t_pais.Text);
        }

        /// <summary>
        /// The issuing-address boxes form their own Enter chain: calle, numero exterior, numero
        /// interior, colonia, localidad, referencia, municipio, estado, cp, pais, then the login
        /// user.
        /// </summary>
        private void t_expedicioncalle_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                t_expedicionnumeroexterior.Focus();
        }

        private void t_expedicionnumeroexterior_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                t_expedicionnumerointerior.Focus();
        }

        private void t_expedicionnumerointerior_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                t_expedicioncolonia.Focus();
        }

        private void t_expedicioncolonia_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                t_expedicionlocalidad.Focus();
        }

        private void t_expedicionlocalidad_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                t_expedicionreferencia.Focus();
        }

        private void t_expedicionreferencia_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                t_expedicionmunicipio.Focus();
        }

        private void t_expedicionmunicipio_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                t_expedicionestado.Focus();
        }

        private void t_expedicionestado_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                t_expedicioncp.Focus();
        }

        private void t_expedicioncp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                t_expedicionpais.Focus();
        }

        /// <summary>
        /// Each issuing-address Leave handler rewrites its box through function.formato_textbox, so
        /// saved text is the formatted form, not what was typed.
        /// </summary>
        private void t_expedicioncalle_Leave(object sender, EventArgs e)
        {
            t_expedicioncalle.Text = function.formato_textbox(t_expedicioncalle.Text);
        }

        private void t_expedicionnumeroexterior_Leave(object sender, EventArgs e)
        {
            t_expedicionnumeroexterior.Text = function.formato_textbox(t_expedicionnumeroexterior.Text);
        }

        private void t_expedicionnumerointerior_Leave(object sender, EventArgs e)
        {
            t_expedicionnumerointerior.Text = function.formato_textbox(t_expedicionnumerointerior.Text);
        }

        private void t_expedicioncolonia_Leave(object sender, EventArgs e)
        {
            t_expedicioncolonia.Text = function.formato_textbox(t_expedicioncolonia.Text);
        }

        private void t_expedicionlocalidad_Leave(object sender, EventArgs e)
        {
            t_expedicionlocalidad.Text = function.formato_textbox(t_expedicionlocalidad.Text);
        }

        private void t_expedicionreferencia_Leave(object sender, EventArgs e)
        {
            t_expedicionreferencia.Text = function.formato_textbox(t_expedicionreferencia.Text);
        }

        private void t_expedicionmunicipio_Leave(object sender, EventArgs e)
        {
            t_expedicionmunicipio.Text = function.formato_textbox(t_expedicionmunicipio.Text);
        }

        private void t_expedicionestado_Leave(object sender, EventArgs e)
        {
            t_expedicionestado.Text = function.formato_textbox(t_expedicionestado.Text);
        }

        private void t_expedicionpais_Leave(object sender, EventArgs e)
        {
            t_expedicionpais.Text = function.formato_textbox(t_expedicionpais.Text);
        }

        /// <summary>
        /// Shows the file picker limited to .cer and reopens it after every failed load. Cancelling
        /// leaves exito true and ends the loop, and the certificate text box is cleared only after
        /// a file is actually chosen.
        /// </summary>
        private void b_abrircertificado_Click(object sender, EventArgs e)
        {
            bool exito = true;
            do
            {
                exito = true;
                formExploradorArchivos formE = new formExploradorArchivos();
                formE.Text = "Seleccionar archivo del certificado público";
                formE.m_extensiones.Add(".cer");
                if (formE.ShowDialog() == DialogResult.OK)
                {
                    t_certificado.Text = "";
                    exito = CargarArchivoCer(formE.m_rutaarchivoseleccionado);
                }
            } while (exito == false);
        }

        /// <summary>
        /// Loads a .cer file and, only when it passes every check, stores its bytes, validity
        /// dates, serial, certificate number and decoded text in the form's fields. Returns true in
        /// that case, with each failure showing its own message. Thumbs.db is ignored without a
        /// message, so the caller treats it as a failed load and reopens the picker.
        /// </summary>
        private bool CargarArchivoCer(string m_ruta)
        {
            bool regreso = false;
            if (System.IO.File.Exists(m_ruta))
            {
                System.IO.FileInfo NewFile = new System.IO.FileInfo(m_ruta);
                if (NewFile.Name != "Thumbs.db")
                {
                    if (NewFile.Extension == ".cer")
                    {
                        OpenSSLcer ssl = new OpenSSLcer();
                        if (ssl.LeerArchivoCer(m_ruta))
                        {
                            m_moduluscer = ssl.ModulusString;
                            if (m_moduluscer != "")
                            {
                                // With no key loaded yet, only the validity window is checked.
                                // Once a key modulus is known, the certificate must also come from
                                // the same RSA key.
                                if (m_moduluskey == "")
                                {
                                    // The current time must lie strictly between notBefore and
                                    // notAfter, so a certificate not yet active or already expired
                                    // is refused with its valid range shown.
                                    if(DateTime.Now > ssl.notBefore && DateTime.Now < ssl.notAfter)
                                    {
                                        t_certificado.Text = NewFile.Name;
                                        // The bytes are copied into a new array so the form's
                                        // array does not share the OpenSSLcer object's array.
                                        m_archivocerbytes = new byte[ssl.Archivocerbytes.Length];
                                        ssl.Archivocerbytes.CopyTo(m_archivocerbytes, 0);
                                        m_vigenciadesde = ssl.notBefore;
                                        m_vigenciahasta = ssl.notAfter;
                                        m_noantes = ssl.notBefore.ToString();
                                        m_nodespues = ssl.notAfter.ToString();
                                        m_serial = ssl.serial;
                                        m_certificadoserie = ssl.CertificateNumber;
                                        m_certificadodecodificado = ssl.Certificado;
                                        regreso = true;
                                    }
                                    else
                                        MessageBox.Show("Éste certificado solo es válido a partir del '" + ssl.notBefore.ToString() + "' hasta el '" + ssl.notAfter.ToString() + "'", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                {
                                    // A certificate whose modulus differs from the loaded key's is
                                    // refused. Note that m_moduluscer was already overwritten
                                    // above even when the load is refused here.
                                    if (m_moduluskey == m_moduluscer)
                                    {
                                        if (DateTime.Now > ssl.notBefore && DateTime.Now < ssl.notAfter)
                                        {
                                            t_certificado.Text = NewFile.Name;
                                            m_archivocerbytes = new byte[ssl.Archivocerbytes.Length];
                                            ssl.Archivocerbytes.CopyTo(m_archivocerbytes, 0);
                                            m_vigenciadesde = ssl.notBefore;
                                            m_vigenciahasta = ssl.notAfter;
                                            m_noantes = ssl.notBefore.ToString();
                                            m_nodespues = ssl.notAfter.ToString();
                                            m_serial = ssl.serial;
                                            m_certificadoserie = ssl.CertificateNumber;
                                            m_certificadodecodificado = ssl.Certificado;
                                            regreso = true;
                                        }
                                        else
                                            MessageBox.Show("Éste certificado solo es válido a partir del '" + ssl.notBefore.ToString() + "' hasta el '" + ssl.notAfter.ToString() + "'", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    else
                                        MessageBox.Show("El archivo de certificado .cer seleccionado no corresponde con el archivo de la llave privada  .key seleccionada.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                                MessageBox.Show("El archivo seleccionado no contiene un certificado válido.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Debe seleccionar un archivo .cer", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show("No se pudo encontrar el archivo especificado.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return regreso;
        }

        /// <summary>
        /// A key can only be chosen after a certificate is loaded and a password is typed, because
        /// CargarArchivoKey2 needs both the certificate bytes and the password. The picker reopens
        /// after each failed load, and cancelling ends the loop.
        /// </summary>
        private void b_abrirllave_Click(object sender, EventArgs e)
        {
            if (t_certificado.Text != "")
            {
                if (t_passwordllave.Text != "")
                {
                    bool exito = true;
                    // m_passwordfunciono records the password that last opened a key and is
                    // emptied when a chosen key fails to load.
                    do
                    {
                        exito = true;
                        formExploradorArchivos formE = new formExploradorArchivos();
                        formE.Text = "Seleccionar archivo de llave privada";
                        formE.m_extensiones.Add(".key");
                        if (formE.ShowDialog() == DialogResult.OK)
                        {
                            t_llavecertificado.Text = "";
                            exito = CargarArchivoKey2(formE.m_rutaarchivoseleccionado);
                            if (exito)
                            {
                                m_passwordfunciono = t_passwordllave.Text;
                                MessageBox.Show("Llave privada cargada con éxito.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                                m_passwordfunciono = "";
                        }
                    } while (exito == false);
                }
                else
                {
                    MessageBox.Show("Primero ingrese la contraseña de la llave privada .key", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    t_passwordllave.Focus();
                }
            }
            else
                MessageBox.Show("Aun no ha cargado el certificado publico .cer", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
            
        }

        
        /// <summary>
        /// Decrypts the chosen .key with the typed password using BouncyCastle and compares the RSA
        /// modulus with the one in the loaded certificate's public key. On a match it shows the
        /// file name and returns true. On a mismatch it drops the key bytes and warns.
        /// </summary>
        private bool CargarArchivoKey2(string m_ruta)
        {
            bool regreso = false;
            if (System.IO.File.Exists(m_ruta))
            {
                System.IO.FileInfo NewFile = new System.IO.FileInfo(m_ruta);
                if (NewFile.Name != "Thumbs.db")
                {
                    if(NewFile.Extension == ".key")
                    {
                        string Key_Pass = t_passwordllave.Text;
                        try
                        {
                            // The raw file bytes are kept in m_archivokeybytes as soon as they are
                            // read, and they are what the save stores.
                            m_archivokeybytes = File.ReadAllBytes(m_ruta);

                            // PrivateKeyFactory.DecryptKey takes the password as a char array and
                            // the encrypted key bytes. A wrong password or unreadable file throws,
                            // which lands in the catch below.
                            Org.BouncyCastle.Crypto.AsymmetricKeyParameter llaveprivada = Org.BouncyCastle.Security.PrivateKeyFactory.DecryptKey(Key_Pass.ToCharArray(), m_archivokeybytes);

                            // Obtener llave privada
                            Org.BouncyCastle.Crypto.Parameters.RsaKeyParameters llaversa = (Org.BouncyCastle.Crypto.Parameters.RsaKeyParameters)llaveprivada;

                            // Obtener el modulo
                            Org.BouncyCastle.Math.BigInteger modulo = llaversa.Modulus;
                            // The certificate's public key is cast to RsaKeyParameters so its
                            // Modulus can be compared with the private key's. A non-RSA key or
                            // certificate throws on the cast and is reported by the catch.
                            Org.BouncyCastle.Crypto.Parameters.RsaKeyParameters llavepublica = (Org.BouncyCastle.Crypto.Parameters.RsaKeyParameters)new Org.BouncyCastle.X509.X509CertificateParser().ReadCertificate(m_archivocerbytes).GetPublicKey();
                            // BigInteger.Equals compares values, so the key and certificate pair
                            // up exactly when they share the same RSA modulus. This method does
                            // not update m_moduluskey or m_exitoenvalidarcertificado.
                            if (modulo.Equals(llavepublica.Modulus))
                            {
                                t_llavecertificado.Text = NewFile.Name;
                                regreso = true;
                            }
                            else
                            {
                                m_archivokeybytes = null;
                                MessageBox.Show("La llave privada .key no concuerda con el certificado publico .cer.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Error al cargar archivo key, verifique la contraseña. Error: " + ex.Message);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Debe seleccionar un archivo .key", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show("No se pudo encontrar el archivo especificado.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return regreso;
        }

        /// <summary>
        /// Alternative key loader built on OpenSSLkey. It requires the key's modulus string to
        /// equal m_moduluscer, then copies the key bytes and marks the certificate pair as
        /// validated.
        /// </summary>
        private bool CargarArchivoKey(string m_ruta)
        {
            bool regreso = false;
            if (System.IO.File.Exists(m_ruta))
            {
                System.IO.FileInfo NewFile = new System.IO.FileInfo(m_ruta);
                if (NewFile.Name != "Thumbs.db")
                {
                    if (NewFile.Extension == ".key")
                    {
                        OpenSSLkey ssl = new OpenSSLkey();
                        // LeerArchivoKey returning false is reported as a password problem, since
                        // that call receives both the path and the typed password.
                        if (ssl.LeerArchivoKey(m_ruta, t_passwordllave.Text))
                        {
                            m_moduluskey = ssl.ModulusString;
                            if (m_moduluskey != "")
                            {
                                // m_moduluskey is set before this comparison, so a non-matching
                                // key still leaves its modulus in the field.
                                if (m_moduluscer == m_moduluskey)
                                {
                                    t_llavecertificado.Text = NewFile.Name;
                                    m_archivokeybytes = new byte[ssl.Archivokeybytes.Length];
                                    ssl.Archivokeybytes.CopyTo(m_archivokeybytes, 0);
                                    m_exitoenvalidarcertificado = true;
                                    regreso = true;
                                }
                                else
                                    MessageBox.Show("La llave privada .key no concuerda con el certificado publico .cer.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                                MessageBox.Show("El archivo seleccionado no contiene una llave válida.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                            MessageBox.Show("Error al abrir el archivo de llave pública .key, verifique que el password sea el correcto.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Debe seleccionar un archivo .key", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show("No se pudo encontrar el archivo especificado.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return regreso;
        }

        /// <summary>
        /// Enter moves from the certificate name to the key name and then to the key password;
        /// Enter in the password box jumps to the Accept button.
        /// </summary>
        private void t_certificado_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                t_llavecertificado.Focus();
        }

        /// <summary>
        /// Emptying the certificate box discards the loaded certificate and its details. With
        /// m_noantes and m_nodespues empty, the save then writes NULL vigencia dates.
        /// </summary>
        private void t_certificado_Leave(object sender, EventArgs e)
        {
            if(t_certificado.Text == "")
            {
                m_archivocerbytes = null;
                m_moduluscer = "";
                m_noantes = "";
                m_nodespues = "";
                m_serial = "";
                m_certificadoserie = "";
                m_certificadodecodificado = "";
            }
        }

        private void t_llavecertificado_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                t_passwordllave.Focus();
        }

        /// <summary>
        /// Emptying the key box drops the key bytes and modulus, so the next certificate choice is
        /// checked only against its validity window.
        /// </summary>
        private void t_llavecertificado_Leave(object sender, EventArgs e)
        {
            if (t_llavecertificado.Text == "")
            {
                m_archivokeybytes = null;
                m_moduluskey = "";
            }
        }

        private void t_passwordllave_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                b_aceptar.Focus();
        }

        /// <summary>
        /// Changing the password re-decodes the stored key bytes with the new text. Success
        /// refreshes m_moduluskey and marks the pair as validated. Failure keeps the old modulus
        /// and only warns, but m_passwordkey is updated either way.
        /// </summary>
        private void t_passwordllave_Leave(object sender, EventArgs e)
        {
            m_passwordkey = t_passwordllave.Text;
            if (m_archivokeybytes != null)
            {
                OpenSSLkey ssl = new OpenSSLkey();
                if (m_archivokeybytes != null)
                {
                    if (ssl.DecodificarKeydeBytes(m_archivokeybytes, t_passwordllave.Text))
                    {
                        m_moduluskey = ssl.ModulusString;
                        m_exitoenvalidarcertificado = true;
                    }
                    else
                        MessageBox.Show("El password indicado no corresponde al archivo de .key guardado.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Reopens the file picker until an image loads or the user cancels. The same dialog
        /// instance is reused across tries.
        /// </summary>
        private void b_examinarimg_Click(object sender, EventArgs e)
        {
            formExploradorArchivos formE = new formExploradorArchivos();
            formE.Text = "Seleccione la imagen";
            bool exito = true;
            do
            {
                exito = true;
                if (formE.ShowDialog() == DialogResult.OK)
                {
                    exito = CargarImagen(formE.m_rutaarchivoseleccionado);
                }
            } while (exito == false);
        }

        /// <summary>
        /// Accepts .jpg, .jpeg, .png, .bmp or .gif in any letter case, shows the image, and sizes
        /// the box with the same 125-pixel rule as the logo shown at load.
        /// </summary>
        private bool CargarImagen(string m_ruta)
        {
            bool regreso = false;
            if (System.IO.File.Exists(m_ruta))
            {
                System.IO.FileInfo NewFile = new System.IO.FileInfo(m_ruta);
                if(NewFile.Name != "Thumbs.db")
                {
                    if (NewFile.Extension.ToLowerInvariant() == ".jpg" || NewFile.Extension.ToLowerInvariant() == ".jpeg" || NewFile.Extension.ToLowerInvariant() == ".png" || NewFile.Extension.ToLowerInvariant() == ".bmp" || NewFile.Extension.ToLowerInvariant() == ".gif")
                    {
                        // Image.FromFile is used here, while the load path uses a MemoryStream.
                        // Either way, the picture ends up re-encoded as PNG when saving.
                        t_imagenarticulo.Image = System.Drawing.Image.FromFile(m_ruta);
                        t_imagenarticulo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                        int rpor = 0;
                        // Worked case: a 300x600 image is taller than wide, so rpor = 12500 / 600
                        // = 20. The box becomes 300*20/100 = 60 wide and 600*20/100 = 120 high.
                        if (t_imagenarticulo.Image.Width < 125 && t_imagenarticulo.Image.Height < 125)
                        {
                            t_imagenarticulo.Width = 125;
                            t_imagenarticulo.Height = 125;
                            t_imagenarticulo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
                        }
                        else if (t_imagenarticulo.Image.Width > 125 || t_imagenarticulo.Image.Height > 125)
                        {
                            if (t_imagenarticulo.Image.Height > t_imagenarticulo.Image.Width)
                                rpor = 12500 / t_imagenarticulo.Image.Height;
                            else
                                rpor = 12500 / t_imagenarticulo.Image.Width;
                            t_imagenarticulo.Width = (t_imagenarticulo.Image.Width * rpor) / 100;
                            t_imagenarticulo.Height = (t_imagenarticulo.Image.Height * rpor) / 100;
                            t_imagenarticulo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                        }
                        regreso = true;
                    }
                    else
                    {
                        MessageBox.Show("Debe seleccionar un archivo jpg.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show("No se puede encontrar el archivo especificado.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return regreso;
        }

        private void b_eliminarimg_Click(object sender, EventArgs e)
        {
            t_imagenarticulo.Image = null;
        }

        private void t_usuario_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                t_password.Focus();
        }

        /// <summary>
        /// The issuing-address chain ends at the login user box, and Enter there moves to the login
        /// password.
        /// </summary>
        private void t_expedicionpais_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                t_usuario.Focus();
        }

        /// <summary>
        /// The OPTICA-only fields chain from professional licence to specialty licence to services,
        /// then on to the next folio.
        /// </summary>
        private void t_cedulaprofesional_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                t_cedulaespecialidad.Focus();
        }

        private void t_cedulaespecialidad_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                t_servicios.Focus();
        }

        private void t_servicios_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                t_folio_siguiente.Focus();
        }

        /// <summary>
        /// These Leave handlers pass the licence and services text through
        /// function.formato_textbox, like the address fields.
        /// </summary>
        private void t_cedulaprofesional_Leave(object sender, EventArgs e)
        {
            t_cedulaprofesional.Text = function.formato_textbox(t_cedulaprofesional.Text);
        }

        private void t_cedulaespecialidad_Leave(object sender, EventArgs e)
        {
            t_cedulaespecialidad.Text = function.formato_textbox(t_cedulaespecialidad.Text);
        }

        private void t_servicios_Leave(object sender, EventArgs e)
        {
            t_servicios.Text = function.formato_textbox(t_servicios.Text);
        }
    }
}
