/*
 * Runs the tools window of the point-of-sale program. Each button opens a maintenance dialog, runs
 * a one-off data repair, or copies data from an older or external database file into the current
 * one. Several sensitive actions share one gate: administrators go straight in, and for some
 * actions so do users whose Globales.mp_autorizadas is a multiple of a per-action divisor;
 * everyone else must get an OK from formDesbloquear. Load and Activated choose which buttons show,
 * and where, from licence, key-file and shift state held in Globales. Imports read source tables
 * row by row through helper transaction objects and write SQL into the current database, using
 * obtener_folioserie_venta to split combined sale numbers into a number plus a series letter. The
 * contracted-stamp check runs asynchronously through a hidden WebBrowser, with m_solicitud_pagina
 * recording which query address is in flight.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;

namespace TeldaLor
{
    /// <summary>
    /// Modal tools window. Beyond the sale-number split results and the stamp-query step, it holds
    /// no data of its own and reads or writes shared state in Globales.
    /// </summary>
    public class formHerramientas : Form
    {
        /// <summary>
        /// Designer-created buttons. Several start hidden and are only shown by
        /// formHerramientas_Load, depending on licence, key-file and catalogue-file state.
        /// </summary>
        private Button b_herramientas_codigos;
        private Button b_herramientas_depurar;
        private Button b_herramientas_seguridad;
        private Button b_herramientas_opciones;
        private Button b_herramientas_cancelar;
        private Button b_herramientas_configuracion;
        private Button b_herramientas_recuperar;
        private Button b_herramientas_respaldo;
        /// <summary>
        /// Its Text doubles as a mode flag. b_herramientas_cierre_Click compares it with the exact
        /// strings set in Load and Activated, so the label text and the comparisons must stay
        /// identical.
        /// </summary>
        private Button b_herramientas_cierre;
        private Button b_salir;
        private Button b_exportar;
        private Button b_actualizar_licencia;
        private Button b_codigos_sat;
        private Button b_importar_datos;
        private Button b_timbres_disponibles;
        /// <summary>
        /// Never made visible. It only fetches the contracted stamp count, whose page text is read
        /// in webBrowser1_DocumentCompleted.
        /// </summary>
        private WebBrowser webBrowser1;
        private Button b_configurar_correo;
        private Button b_verificar;
        private Button b_verificaieps;
        private Button b_impotarcatalogo;
        private Button b_folio;
        private Button b_exportaraexcel;
        private Button b_cargardatos;
        /// <summary>
        /// Outputs of obtener_folioserie_venta. Callers reset both to empty before each call,
        /// because the method leaves the series untouched for plain numbers below ten million.
        /// </summary>
        public string m_folio_venta = "";
        public string m_serie_venta = "";
        /// <summary>
        /// Stamp-query step. 1 means a check has just started, 2 means the first address is
        /// loading, 3 means the fallback address is loading. webBrowser1_DocumentCompleted uses it
        /// to decide between retrying and giving up.
        /// </summary>
        public int m_solicitud_pagina = 0;
        /// <summary>
        /// Designer component container, released in Dispose when the form is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls; visibility and placement are adjusted afterwards in
        /// formHerramientas_Load.
        /// </summary>
        public formHerramientas()
        {
            InitializeComponent();
        }

        /// <summary>
        /// b_salir is also the form's CancelButton, so pressing Esc ends up closing the form the
        /// same way.
        /// </summary>
        private void b_salir_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Either opens a shift or closes one, depending on the label that Load and Activated
        /// derive from Globales.mp_turno_abierto.
        /// </summary>
        private void b_herramientas_cierre_Click(object sender, EventArgs e)
        {
            if (b_herramientas_cierre.Text == "Abrir turno")
            {
                // The shift-opening dialog runs first and company data is reloaded afterwards; the
                // return keeps this click from also reaching the Cierre check below.
                new formHerramientasAbrirTurno().ShowDialog();
                new Globales().datos_empresa();
                return;
            }

            if (b_herramientas_cierre.Text == "Cierre")
            {
                // Administrators skip the unlock dialog, and so does anyone whose mp_autorizadas,
                // converted with Convert.ToInt64, is divisible by 23; 46 passes and 47 does not.
                // For administrators the || short-circuits, so the conversion is not evaluated.
                if (Globales.mp_tipousuario == "ADMINISTRADOR" || Convert.ToInt64(Globales.mp_autorizadas) % 23 == 0)
                {
                    // After the closing dialog, company data is reloaded through
                    // Globales.datos_empresa so later screens read current values.
                    new formHerramientasCierre().ShowDialog();
                    new Globales().datos_empresa();
                }
                else
                {
                    // Other users must pass formDesbloquear; only an OK result opens the closing
                    // dialog, and a cancel leaves everything as it was.
                    formDesbloquear desbloquear = new formDesbloquear();
                    desbloquear.ShowDialog();
                    if (desbloquear.DialogResult == DialogResult.OK)
                    {
                        new formHerramientasCierre().ShowDialog();
                        new Globales().datos_empresa();
                    }
                }
            }
        }

        /// <summary>
        /// Same gate as the shift close but with divisor 31: an mp_autorizadas of 62 opens the
        /// backup dialog directly, while 63 needs the unlock dialog.
        /// </summary>
        private void b_herramientas_respaldo_Click(object sender, EventArgs e)
        {
            if (Globales.mp_tipousuario == "ADMINISTRADOR" || Convert.ToInt64(Globales.mp_autorizadas) % 31 == 0)
            {
                new formHerramientasRespaldo().ShowDialog();
            }
            else
            {
                formDesbloquear desbloquear = new formDesbloquear();
                desbloquear.ShowDialog();
                if (desbloquear.DialogResult == DialogResult.OK)
                {
                    new formHerramientasRespaldo().ShowDialog();
                }
            }
        }

        /// <summary>
        /// Restore uses divisor 37 in the same gate; 74 passes directly, 75 falls through to
        /// formDesbloquear.
        /// </summary>
        private void b_herramientas_recuperar_Click(object sender, EventArgs e)
        {
            if (Globales.mp_tipousuario == "ADMINISTRADOR" || Convert.ToInt64(Globales.mp_autorizadas) % 37 == 0)
            {
                new formHerramientasRestauracion().ShowDialog();
            }
            else
            {
                formDesbloquear desbloquear = new formDesbloquear();
                desbloquear.ShowDialog();
                if (desbloquear.DialogResult == DialogResult.OK)
                {
                    new formHerramientasRestauracion().ShowDialog();
                }
            }
        }

        /// <summary>
        /// Configuration always goes through formDesbloquear, even for administrators.
        /// m_configuracion is set and the access label text replaced before the dialog is shown.
        /// </summary>
        private void b_herramientas_configuracion_Click(object sender, EventArgs e)
        {
            formDesbloquear desbloquear = new formDesbloquear();
            desbloquear.m_configuracion = true;
            desbloquear.l_mensajeacceso.Text = "La función al que intenta acceder se encuentra bloqueada. Proporcione los datos de autorización para desbloquearla.";
            desbloquear.ShowDialog();
            if (desbloquear.DialogResult == DialogResult.OK)
            {
                new formHerramientasConfiguracion().ShowDialog();
            }
        }

        /// <summary>
        /// Options skip the unlock dialog only for administrators, with no divisor shortcut.
        /// Company data is reloaded after the dialog in both routes.
        /// </summary>
        private void b_herramientas_opciones_Click(object sender, EventArgs e)
        {
            if (Globales.mp_tipousuario == "ADMINISTRADOR")
            {
                new formHerramientasOpciones().ShowDialog();
                new Globales().datos_empresa();
            }
            else
            {
                formDesbloquear desbloquear = new formDesbloquear();
                desbloquear.ShowDialog();
                if (desbloquear.DialogResult == DialogResult.OK)
                {
                    new formHerramientasOpciones().ShowDialog();
                    new Globales().datos_empresa();
                }
            }
        }

        /// <summary>
        /// Opens the security dialog directly, with no gate.
        /// </summary>
        private void b_herramientas_seguridad_Click(object sender, EventArgs e)
        {
            new formHerramientasSeguridad().ShowDialog();
        }

        /// <summary>
        /// Opens the code-change dialog directly, with no gate.
        /// </summary>
        private void b_herramientas_codigos_Click(object sender, EventArgs e)
        {
            new formHerramientasCambiarCodigos().ShowDialog();
        }

        /// <summary>
        /// Cancelling a sale uses the shared gate with divisor 29; 58 passes directly, 59 needs an
        /// OK from formDesbloquear.
        /// </summary>
        private void b_herramientas_cancelar_Click(object sender, EventArgs e)
        {
            if (Globales.mp_tipousuario == "ADMINISTRADOR" || Convert.ToInt64(Globales.mp_autorizadas) % 29 == 0)
            {
                new formHerramientasCancelcarVenta().ShowDialog();

            }
            else
            {
                formDesbloquear desbloquear = new formDesbloquear();
                desbloquear.ShowDialog();
                if (desbloquear.DialogResult == DialogResult.OK)
                {
                    new formHerramientasCancelcarVenta().ShowDialog();
                }
            }
        }

        /// <summary>
        /// Chooses which optional buttons appear and lays out the bottom rows. The order matters:
        /// the clave check at the end reads the X position that the licence branch gave b_salir.
        /// </summary>
        private void formHerramientas_Load(object sender, EventArgs e)
        {
            bool fechavalida = false;
            bool activado = false;
            // The catalogue import button only appears when the file named by
            // Globales.mp_bdmorochos exists, since importa_articulos reads from that file.
            if (File.Exists(Globales.mp_bdmorochos)) b_impotarcatalogo.Visible = true;
            // The IEPS repair button appears only on one fixed calendar day; on any other day it
            // stays hidden.
            if (DateTime.Now.Year == 2018 && (DateTime.Now.Month == 4 && DateTime.Now.Day == 17))
                fechavalida = true;

            if (fechavalida)
            {
                b_verificaieps.Visible = true;
            }

            // activado is true only from a fixed day until the end of that same month. The result
            // is also stored in Globales.mp_activado and decides whether b_folio shows.
            if (DateTime.Now.Year == 2018 && (DateTime.Now.Month == 4 && DateTime.Now.Day >= 28))
                activado = true;

            Globales.mp_activado = activado;
            if (activado) b_folio.Visible = true;
            // Sets the initial shift-button label; Activated repeats the same test whenever the
            // form regains focus.
            if (Globales.mp_turno_abierto == false) b_herramientas_cierre.Text = "Abrir turno";
            else b_herramientas_cierre.Text = "Cierre";
            // Both trial dates are set: the licence-update button is shown and Salir goes to the
            // right column of the bottom row.
            if (Globales.mp_fechaprueba1 != "" && Globales.mp_fechaprueba2 != "")
            {
                b_salir.Location = new Point(197, 382);
                b_actualizar_licencia.Visible = true;
                // Without key bytes, the stamp and mail buttons are hidden, and the licence and
                // Salir buttons move up into their row at Y 332 to close the gap.
                if (Globales.m_archivokeybytes == null)
                {
                    b_timbres_disponibles.Visible = b_configurar_correo.Visible = false;
                    b_actualizar_licencia.Location = new Point(21, 332);
                    b_salir.Location = new Point(197, 332);
                }

            }
            else
            {
                // No trial dates: the licence button stays hidden, the mail button takes its slot
                // at Y 332, and Salir is centred on the bottom row at X 106.
                b_salir.Location = new Point(106, 382);
                b_configurar_correo.Location = new Point(197, 332);
                b_actualizar_licencia.Visible = false;
                if (Globales.m_archivokeybytes == null)
                {
                    // Without key bytes here, Salir moves up and is centred at X 108 on the row
                    // the hidden buttons left.
                    b_timbres_disponibles.Visible = b_configurar_correo.Visible = false;
                    b_salir.Location = new Point(108, 332);
                }
            }
            // For one specific clave, the Excel export button is shown and the layout is adjusted
            // around it.
            if (Globales.mp_clave == "0140")
            {
                b_exportaraexcel.Visible = true;
                // If Salir is centred (X 106 or 108), the export button takes the left slot on the
                // Y 382 row and Salir moves right. The licence button is also placed at the left
                // of the row above.
                if (b_salir.Location.X != 197)
                {
                    b_exportaraexcel.Location = new Point(b_exportaraexcel.Location.X, 382);
                    b_salir.Location = new Point(197, 382);
                    b_actualizar_licencia.Location = new Point(21, 332);
                }
                else
                {
                    // If Salir already sits at X 197, the form instead grows by the export
                    // button's height, 45 pixels, so the row beneath it fits.
                    Size = new Size(this.Width, this.Height + b_exportaraexcel.Height);
                }
            }
        }

        /// <summary>
        /// Runs whenever the form regains focus, including when a modal dialog opened from here
        /// closes, so the shift label follows Globales.mp_turno_abierto.
        /// </summary>
        private void formHerramientas_Activated(object sender, EventArgs e)
        {
            if (Globales.mp_turno_abierto == false) b_herramientas_cierre.Text = "Abrir turno";
            else b_herramientas_cierre.Text = "Cierre";
        }

        /// <summary>
        /// Opens the purge dialog directly, with no gate.
        /// </summary>
        private void b_herramientas_depurar_Click(object sender, EventArgs e)
        {
            new formHerramientasDepurar().ShowDialog();
        }

        /// <summary>
        /// Opens the data export dialog directly, with no gate.
        /// </summary>
        private void b_exportar_Click(object sender, EventArgs e)
        {
            new formExportarDatos().ShowDialog();
        }

        /// <summary>
        /// Re-registers the licence and then always ends the program. A failed validation exits
        /// without writing; a passed one writes the licence data first.
        /// </summary>
        private void b_actualizar_licencia_Click(object sender, EventArgs e)
        {
            string r_sql;
            // The registration dialog runs first; every value checked below is read from Globales
            // after it closes.
            new formRegistro().ShowDialog();

            // Validation string: mp_version followed by each trial date as eight yyyyMMdd digits,
            // with an empty piece for an unset date. A version V with only the first date set
            // gives V plus eight digits.
            string m_cadena = Globales.mp_version + (Globales.mp_fechaprueba1 != "" ? Convert.ToDateTime(Globales.mp_fechaprueba1).ToString("yyyyMMdd") : "") +
            (Globales.mp_fechaprueba2 != "" ? Convert.ToDateTime(Globales.mp_fechaprueba2).ToString("yyyyMMdd") : "");

            // function.ValidaSeries gets the validation string, the owner, company and business
            // line joined with spaces, the clave and the four series. A false result ends the
            // program at once.
            if (function.ValidaSeries(m_cadena, Globales.mp_propietario + " " + Globales.mp_empresa + " " + Globales.mp_giro,
                Globales.mp_clave, Globales.mp_serie1, Globales.mp_serie2, Globales.mp_serie3, Globales.mp_serie4) == false)
            {
                Application.Exit();
            }
            else
            {
                //GUARDA FECHA DE PRUEBA EN BD
                r_sql = "UPDATE propietario SET propietario = ?, version = ?, clave = ?, serie1 = ?, serie2 = ?, serie3 = ?, serie4 = ?, empresa = ?, giro = ?, fecha1 = ?, fecha2 = ?";
                // The UPDATE has no WHERE, so every row in propietario receives these values. OLE
                // DB binds ? markers by position, not by name, so the Add calls must stay in the
                // same order as the columns in the statement.
                try
                {
                    using (OleDbConnection conexion = new OleDbConnection())
                    {
                        conexion.ConnectionString = function.conecta();
                        conexion.Open();
                        using (OleDbCommand comando = new OleDbCommand(r_sql, conexion))
                        {
                            // Null globals are written as empty strings rather than database
                            // nulls.
                            comando.Parameters.AddWithValue("@propietario", Globales.mp_propietario ?? "");
                            comando.Parameters.AddWithValue("@version", Globales.mp_version ?? "");
                            comando.Parameters.AddWithValue("@clave", Globales.mp_clave ?? "");
                            comando.Parameters.AddWithValue("@serie1", Globales.mp_serie1 ?? "");
                            comando.Parameters.AddWithValue("@serie2", Globales.mp_serie2 ?? "");
                            comando.Parameters.AddWithValue("@serie3", Globales.mp_serie3 ?? "");
                            comando.Parameters.AddWithValue("@serie4", Globales.mp_serie4 ?? "");
                            comando.Parameters.AddWithValue("@empresa", Globales.mp_empresa ?? "");
                            comando.Parameters.AddWithValue("@giro", Globales.mp_giro ?? "");
                            // An empty trial date is stored as a database null; otherwise only the
                            // date part, with the time cut off, is kept.
                            comando.Parameters.Add("@fecha1", OleDbType.Date).Value = Globales.mp_fechaprueba1 == "" ? (object)DBNull.Value : Convert.ToDateTime(Globales.mp_fechaprueba1).Date;
                            comando.Parameters.Add("@fecha2", OleDbType.Date).Value = Globales.mp_fechaprueba2 == "" ? (object)DBNull.Value : Convert.ToDateTime(Globales.mp_fechaprueba2).Date;
                            comando.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception r_e)
                {
                    // A database error is only shown; it does not stop the exit below.
                    MessageBox.Show(r_e.Message);
                }
                // The program also exits after a successful validation, whether or not the write
                // succeeded.
                Application.Exit();
            }
        }

        /// <summary>
        /// Opens the SAT code assignment dialog directly, with no gate.
        /// </summary>
        private void b_codigos_sat_Click(object sender, EventArgs e)
        {
            new formAsignacionCodigoSAT().ShowDialog();
        }

        /// <summary>
        /// Replaces the current database's tables with data from an older file in the program
        /// folder, trying one file name and then another. Steps run in a fixed order, and the
        /// method returns at the first statement that reports failure, so the tables after that
        /// point are not processed.
        /// </summary>
        private void b_importar_datos_Click(object sender, EventArgs e)
        {
            // Requires the unlock dialog and then an explicit Yes, because each target table is
            // emptied before it is refilled.
            formDesbloquear form = new formDesbloquear();
            form.ShowDialog();
            if (form.DialogResult != DialogResult.OK) return;
            if (MessageBox.Show("¿Desea importar los datos?\nNota: se perderán los datos actuales", Globales.titulo_mensaje, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            Cursor.Current = Cursors.WaitCursor;
            // tg writes to the current database. ta and tma read from the two possible older
            // files, and only one of them is used.
            TransactionGlobal tg = new TransactionGlobal();
            TransactionAntigua ta = new TransactionAntigua();
            TransactionMasAntigua tma = new TransactionMasAntigua();
            // The target transaction must open before either source file is checked; if it fails,
            // nothing has been touched.
            if (tg.BeginTransaction() == false)
            {
                MessageBox.Show("No inició la conexion.");
                return;
            }
            // The first file name takes priority; the second is only tried when the first is
            // absent.
            if (File.Exists(Globales.DirectorioActual + "\\cajaunocfdi.mdb"))
            {
                if (ta.BeginTransaction() == false)
                {
                    MessageBox.Show("No inició la conexion antigua.");
                    return;
                }
                // Each table is cleared inside the target transaction and then refilled from the
                // source rows, one INSERT per row.
                if (tg.EjecutaCommandTransaction("DELETE FROM grupos") == false) return;
                DataTable tab = ta.EjecutaSelectTransaction("SELECT * FROM grupos", "grupos");
                for (int i = 0; i < tab.Rows.Count; i++)
                {
                    // Values are spliced into the SQL between single quotes, so apostrophes in
                    // descriptions are swapped for ´. A text such as 5' tubo would otherwise end
                    // the literal early. An empty porcentaje is sent as null.
                    if (tg.EjecutaCommandTransaction("INSERT INTO grupos(grupo, descripcion, porcentaje) VALUES('"
                        + tab.Rows[i]["grupo"].ToString() + "', '" + tab.Rows[i]["descripcion"].ToString().Replace("'", "´") + "', "
                        + (tab.Rows[i]["porcentaje"].ToString() != "" ? "'" + tab.Rows[i]["porcentaje"].ToString() + "'" : "null") + ")") == false) return;
                }

                if (tg.EjecutaCommandTransaction("DELETE FROM articulos") == false) return;
                tab = ta.EjecutaSelectTransaction("SELECT * FROM articulos", "articulos");
                // Row values shared by all sections below. Each is overwritten on every article
                // row before use, so nothing carries over from one article to the next.
                string codigo = "", descripcion = "", unidad = "", minimo = "", existencia = "", costo = "", precio = "", preciomayoreo = "", cantidadmayoreo = "", gravado = "", grupo = "", existencia1 = "",
                    costopromedio = "", iva = "", ieps = "", peso = "", descuento = "", tipodescuento = "", porcentaje = "", proveedor = "", ultimacompra = "", maximo = "", marca = "", clasificacion = "", sininventario = "", caducidad = "", observaciones = "",
                    consumointerno = "", codigocaja = "", cantidadcaja = "", retencioniva = "", retencionisr = "", claveprodserv = "", claveunidad = "", factorieps = "", piezas = "", preciopieza = "";
                for (int i = 0; i < tab.Rows.Count; i++)
                {
                    codigo = tab.Rows[i]["codigo"].ToString(); descripcion = tab.Rows[i]["descripcion"].ToString().Replace("'", "´"); unidad = tab.Rows[i]["unidad"].ToString();
                    // Empty numeric cells become 0, so the quoted literal is never an empty
                    // string.
                    minimo = tab.Rows[i]["minimo"].ToString() != "" ? tab.Rows[i]["minimo"].ToString() : "0";
                    existencia = tab.Rows[i]["existencia"].ToString() != "" ? tab.Rows[i]["existencia"].ToString() : "0";
                    costo = tab.Rows[i]["costo"].ToString() != "" ? tab.Rows[i]["costo"].ToString() : "0";
                    precio = tab.Rows[i]["precio"].ToString() != "" ? tab.Rows[i]["precio"].ToString() : "0";
                    preciomayoreo = tab.Rows[i]["preciomayoreo"].ToString() != "" ? tab.Rows[i]["preciomayoreo"].ToString() : "0";
                    cantidadmayoreo = tab.Rows[i]["cantidadmayoreo"].ToString() != "" ? tab.Rows[i]["cantidadmayoreo"].ToString() : "0";
                    // gravado is derived from the IVA rate: only the exact text 16 gives 1.
                    // Anything else, including an empty cell, gives 0.
                    gravado = (tab.Rows[i]["iva"].ToString() != "" ? tab.Rows[i]["iva"].ToString() : "0") == "16" ? "1" : "0";
                    grupo = tab.Rows[i]["grupo"].ToString();
                    existencia1 = tab.Rows[i]["existencia1"].ToString() != "" ? tab.Rows[i]["existencia1"].ToString() : "0";
                    costopromedio = tab.Rows[i]["costopromedio"].ToString() != "" ? tab.Rows[i]["costopromedio"].ToString() : "0";
                    iva = tab.Rows[i]["iva"].ToString() != "" ? tab.Rows[i]["iva"].ToString() : "0";
                    ieps = tab.Rows[i]["ieps"].ToString() != "" ? tab.Rows[i]["ieps"].ToString() : "0";
                    peso = tab.Rows[i]["peso"].ToString() != "" ? tab.Rows[i]["peso"].ToString() : "0";
                    descuento = tab.Rows[i]["descuento"].ToString() != "" ? tab.Rows[i]["descuento"].ToString() : "0";
                    tipodescuento = tab.Rows[i]["tipodescuento"].ToString();
                    porcentaje = tab.Rows[i]["porcentaje"].ToString() != "" ? tab.Rows[i]["porcentaje"].ToString() : "0";
                    proveedor = tab.Rows[i]["proveedor"].ToString();
                    // ultimacompra carries its own quotes or becomes the bare word null, which is
                    // why the INSERT below leaves it unquoted.
                    ultimacompra = tab.Rows[i]["ultimacompra"].ToString() != "" ? "'" + tab.Rows[i]["ultimacompra"].ToString() + "'" : "null";
                    maximo = tab.Rows[i]["maximo"].ToString() != "" ? tab.Rows[i]["maximo"].ToString() : "0";
                    marca = tab.Rows[i]["marca"].ToString().Replace("'", "´");
                    clasificacion = tab.Rows[i]["clasificacion"].ToString().Replace("'", "´");
                    // sininventario, caducidad and consumointerno are inserted without quotes, so
                    // their source text is used directly as SQL literals.
                    sininventario = tab.Rows[i]["sininventario"].ToString();
                    caducidad = tab.Rows[i]["caducidad"].ToString();
                    observaciones = tab.Rows[i]["observaciones"].ToString().Replace("'", "´");
                    consumointerno = tab.Rows[i]["consumointerno"].ToString();
                    codigocaja = tab.Rows[i]["codigocaja"].ToString();
                    cantidadcaja = tab.Rows[i]["cantidadcaja"].ToString() != "" ? tab.Rows[i]["cantidadcaja"].ToString() : "0";
                    // These five columns may be absent in the older file. The DataRow indexer
                    // throws for an unknown column name, and each catch substitutes a default
                    // instead of aborting the import.
                    try
                    {
                        retencioniva = tab.Rows[i]["retencioniva"].ToString();
                    }
                    catch (Exception r_e)
                    {
                        retencioniva = "0";
                    }
                    try
                    {
                        retencionisr = tab.Rows[i]["retencionisr"].ToString();
                    }
                    catch (Exception r_e)
                    {
                        retencionisr = "0";
                    }
                    try
                    {
                        claveprodserv = tab.Rows[i]["claveprodserv"].ToString();
                    }
                    catch (Exception r_e)
                    {
                        claveprodserv = "";
                    }
                    try
                    {
                        claveunidad = tab.Rows[i]["claveunidad"].ToString();
                    }
                    catch (Exception r_e)
                    {
                        claveunidad = "";
                    }
                    try
                    {
                        factorieps = tab.Rows[i]["factorieps"].ToString();
                    }
                    catch (Exception r_e)
                    {
                        factorieps = "";
                    }
                    // piezas and preciopieza are read without a try, so the source file must have
                    // these columns.
                    piezas = tab.Rows[i]["piezas"].ToString() != "" ? tab.Rows[i]["piezas"].ToString() : "0";
                    preciopieza = tab.Rows[i]["preciopieza"].ToString() != "" ? tab.Rows[i]["preciopieza"].ToString() : "0";
                    // The source column claveprodserv goes into claveproductosat and claveunidad
                    // into claveunidadsat. gravado and the three unquoted flags sit between quoted
                    // values.
                    string r_sql = "INSERT INTO articulos(codigo, descripcion, unidad, minimo, existencia, costo, precio, preciomayoreo, cantidadmayoreo, gravado, grupo, existencia1, costopromedio, iva, ieps, peso, descuento, tipodescuento, porcentaje, proveedor, ultimacompra, maximo, marca, clasificacion, sininventario, caducidad, observaciones, consumointerno, codigocaja, cantidadcaja, retencioniva, retencionisr, claveproductosat, claveunidadsat, factorieps, piezas, preciopieza) VALUES('"
                        + codigo + "', '" + descripcion + "', '" + unidad + "', '" + minimo + "', '" + existencia + "', '" + costo + "', '" + precio + "', '" + preciomayoreo + "', '" + cantidadmayoreo + "', " + gravado + ", '" + grupo + "', '" + existencia1 + "', '" + costopromedio + "', '" + iva + "', '" + ieps + "', '" + peso + "', '" + descuento + "', '" + tipodescuento + "', '" + porcentaje + "', '" + proveedor + "', " + ultimacompra + ", '" + maximo + "', '" + marca + "', '" + clasificacion
                        + "', " + sininventario + ", " + caducidad + ", '" + observaciones + "', " + consumointerno + ", '"
                        + codigocaja + "', '" + cantidadcaja + "', '" + retencioniva + "', '" + retencionisr + "', '" + claveprodserv + "', '" + claveunidad + "', '" + factorieps + "', '" + piezas + "', '" + preciopieza + "')";
                    if (tg.EjecutaCommandTransaction(r_sql) == false) return;
                }

                if (tg.EjecutaCommandTransaction("DELETE FROM clientes") == false) return;
                tab = ta.EjecutaSelectTransaction("SELECT * FROM clientes", "clientes");
                string sql = "";
                for (int i = 0; i < tab.Rows.Count; i++)
                {
                    // Clients in this format already have split address columns, mapped one to
                    // one. saldo, diascredito and limitecredito default to 0, and an empty last
                    // movement becomes null.
                    string r_sql = "INSERT INTO clientes(clave, nombre, nombre2, calle, numeroexterior, numerointerior, colonia, localidad, referencia, municipio, estado, telefono, telefono2, cp, rfc, curp, saldo, mail, web, diascredito, ultimomovimiento, limitecredito, autorizado1, autorizado2, autorizado3, autorizado4, pais) VALUES('"
                        + tab.Rows[i]["clave"].ToString() + "', '" + tab.Rows[i]["nombre"].ToString().Replace("'", "´") + "', '" + tab.Rows[i]["nombre2"].ToString().Replace("'", "´")
                        + "', '" + tab.Rows[i]["calle"].ToString() + "', '" + tab.Rows[i]["numeroexterior"].ToString()
                        + "', '" + tab.Rows[i]["numerointerior"].ToString() + "', '" + tab.Rows[i]["colonia"].ToString()
                        + "', '" + tab.Rows[i]["localidad"].ToString().Replace("'", "´") + "', '" + tab.Rows[i]["referencia"].ToString().Replace("'", "´") + "', '" + tab.Rows[i]["municipio"].ToString().Replace("'", "´") + "', '" + tab.Rows[i]["estado"].ToString().Replace("'", "´") + "', '" + tab.Rows[i]["telefono"].ToString() + "', '" + tab.Rows[i]["telefono2"].ToString()
                        + "', '" + tab.Rows[i]["cp"].ToString() + "', '" + tab.Rows[i]["rfc"].ToString() + "', '" + tab.Rows[i]["curp"].ToString() + "', '" + (tab.Rows[i]["saldo"].ToString() != "" ? tab.Rows[i]["saldo"].ToString() : "0")
                        + "', '" + tab.Rows[i]["mail"].ToString() + "', '" + tab.Rows[i]["web"].ToString() + "', '" + (tab.Rows[i]["diascredito"].ToString() != "" ? tab.Rows[i]["diascredito"].ToString() : "0")
                        + "', " + (tab.Rows[i]["ultimomovimiento"].ToString() != "" ? "'" + tab.Rows[i]["ultimomovimiento"].ToString() + "'" : "null") + ", '" + (tab.Rows[i]["limitecredito"].ToString() != "" ? tab.Rows[i]["limitecredito"].ToString() : "0")
                        + "', '" + tab.Rows[i]["autorizado1"].ToString() + "', '" + tab.Rows[i]["autorizado2"].ToString() + "', '" + tab.Rows[i]["autorizado3"].ToString()
                        + "', '" + tab.Rows[i]["autorizado4"].ToString() + "', '" + tab.Rows[i]["pais"].ToString() + "')";
                    if (tg.EjecutaCommandTransaction(r_sql) == false) return;
                }

                if (tg.EjecutaCommandTransaction("DELETE FROM proveedores") == false) return;
                tab = ta.EjecutaSelectTransaction("SELECT * FROM proveedores", "proveedores");
                for (int i = 0; i < tab.Rows.Count; i++)
                {
                    // Suppliers map column for column. Unlike clients, diascredito and
                    // limitecredito go in unquoted.
                    string r_sql = "INSERT INTO proveedores(clave, nombre, nombre2, direccion, direccion2, ciudad, estado, telefono, telefono2, cp, rfc, curp, mail, web, diascredito, ultimomovimiento, limitecredito) VALUES('"
                        + tab.Rows[i]["clave"].ToString() + "', '" + tab.Rows[i]["nombre"].ToString().Replace("'", "´") + "', '" + tab.Rows[i]["nombre2"].ToString().Replace("'", "´")
                        + "', '" + tab.Rows[i]["direccion"].ToString().Replace("'", "´") + "', '" + tab.Rows[i]["direccion2"].ToString().Replace("'", "´")
                        + "', '" + tab.Rows[i]["ciudad"].ToString().Replace("'", "´") + "', '" + tab.Rows[i]["estado"].ToString().Replace("'", "´")
                        + "', '" + tab.Rows[i]["telefono"].ToString() + "', '" + tab.Rows[i]["telefono2"].ToString()
                        + "', '" + tab.Rows[i]["cp"].ToString() + "', '" + tab.Rows[i]["rfc"].ToString() + "', '" + tab.Rows[i]["curp"].ToString()
                        + "', '" + tab.Rows[i]["mail"].ToString() + "', '" + tab.Rows[i]["web"].ToString() + "', " + (tab.Rows[i]["diascredito"].ToString() != "" ? tab.Rows[i]["diascredito"].ToString() : "0")
                        + ", " + (tab.Rows[i]["ultimomovimiento"].ToString() != "" ? "'" + tab.Rows[i]["ultimomovimiento"].ToString() + "'" : "null") + ", " + (tab.Rows[i]["limitecredito"].ToString() != "" ? tab.Rows[i]["limitecredito"].ToString() : "0") + ")";
                    if (tg.EjecutaCommandTransaction(r_sql) == false) return;
                }

                if (tg.EjecutaCommandTransaction("DELETE FROM caja") == false) return;
                // Only sales from a fixed cut-off year onward are copied; all older sales
                // disappear with the cleared target table.
                tab = ta.EjecutaSelectTransaction("SELECT * FROM caja WHERE YEAR(fecha)>=2017", "caja");
                for (int i = 0; i < tab.Rows.Count; i++)
                {
                    // Clears the shared outputs so that a plain number below ten million gets an
                    // empty series, not the previous row's letter.
                    m_folio_venta = m_serie_venta = "";
                    // The source folio must be numeric text; Convert.ToInt32 throws on an empty or
                    // non-numeric value.
                    obtener_folioserie_venta(Convert.ToInt32(tab.Rows[i]["folio"].ToString()));
                    // The split folio and series replace the single source folio. The old IEPS
                    // percentage column feeds ieps, and factorieps is written empty.
                    string r_sql = "INSERT INTO caja(folio, serie, fecha, codigo, descripcion, cantidad, precio, descuento, preciolista, iva, usuario, costopromedio, costoultimo, turno, fechasistema, canceladofecha, canceladoturno, canceladofechasistema, documento, fechacaducidad, consumointerno, caja, factorinventario, ieps, factorieps) VALUES('"
                    + m_folio_venta + "', '" + m_serie_venta + "', " + (tab.Rows[i]["fecha"].ToString() != "" ? "'" + tab.Rows[i]["fecha"].ToString() + "'" : "null") + 
                        ", '" + tab.Rows[i]["codigo"].ToString() + "', '" + tab.Rows[i]["descripcion"].ToString().Replace("'", "´") + "', '" + tab.Rows[i]["cantidad"].ToString() + "', '" + tab.Rows[i]["precio"].ToString() + "', '"
                    + tab.Rows[i]["descuento"].ToString() + "', '" + tab.Rows[i]["preciolista"].ToString() + "', '" + tab.Rows[i]["iva"].ToString() + "', '" + tab.Rows[i]["usuario"].ToString()
                    + "', '" + tab.Rows[i]["costopromedio"].ToString() + "', '" + tab.Rows[i]["costoultimo"].ToString() + "', '" + tab.Rows[i]["turno"].ToString() + "', '" + tab.Rows[i]["fechasistema"].ToString()
                    + "', " + (tab.Rows[i]["canceladofecha"].ToString() != "" ? "'" + tab.Rows[i]["canceladofecha"].ToString() + "'" : "null") + ", " + (tab.Rows[i]["canceladoturno"].ToString() != "" ? "'" + tab.Rows[i]["canceladoturno"].ToString() + "'" : "null") + ", " +
                    (tab.Rows[i]["canceladofechasistema"].ToString() != "" ? "'" + tab.Rows[i]["canceladofechasistema"].ToString() + "'" : "null") + ", '" + tab.Rows[i]["documento"].ToString()
                    + "', " + (tab.Rows[i]["fechacaducidad"].ToString() != "" ? "'" + tab.Rows[i]["fechacaducidad"].ToString() + "'" : "null") + ", " + tab.Rows[i]["consumointerno"].ToString() +
                    ", " + (tab.Rows[i]["caja"].ToString() != "" ? "'" + tab.Rows[i]["caja"].ToString() + "'" : "null") + ", " + (tab.Rows[i]["factorinventario"].ToString() != "" ? "'" + tab.Rows[i]["factorinventario"].ToString() + "'" : "null") + ",'"
                    + tab.Rows[i]["iepsporcentaje"].ToString() + "', '')";
                    if (tg.EjecutaCommandTransaction(r_sql) == false) return;
                }

                if (tg.EjecutaCommandTransaction("DELETE FROM cajacomplemento") == false) return;
                // DISTINCT plus the join to caja keeps only complements of sales that pass the
                // same year filter, one row per distinct combination of the listed columns.
                tab = ta.EjecutaSelectTransaction("SELECT DISTINCT(cajacomplemento.folio) AS folio, cajacomplemento.clave, cajacomplemento.efectivo, cajacomplemento.formapago,cajacomplemento.documento, cajacomplemento.mesa, cajacomplemento.mesero, cajacomplemento.personas, cajacomplemento.total, cajacomplemento.cobrado, cajacomplemento.factura FROM cajacomplemento INNER JOIN caja ON (cajacomplemento.folio=caja.folio) WHERE YEAR(fecha)>=2017 GROUP BY cajacomplemento.folio, cajacomplemento.clave, cajacomplemento.efectivo, cajacomplemento.formapago,cajacomplemento.documento, cajacomplemento.mesa, cajacomplemento.mesero, cajacomplemento.personas, cajacomplemento.total, cajacomplemento.cobrado, cajacomplemento.factura", "cajacomplemento");
                for (int i = 0; i < tab.Rows.Count; i++)
                {
                    m_folio_venta = m_serie_venta = "";
                    // Same number split as the sales lines, so a complement and its sale lines end
                    // up with the same folio and series.
                    obtener_folioserie_venta(Convert.ToInt32(tab.Rows[i]["folio"].ToString()));
                    // clave, mesero and personas become null when empty; the other values are
                    // always quoted.
                    string r_sql = "INSERT INTO cajacomplemento(folio, serie, clave, efectivo, formapago, documento, mesa, mesero, personas, total, cobrado, factura) VALUES('"
                    + m_folio_venta + "', '" + m_serie_venta + "', " + (tab.Rows[i]["clave"].ToString() != "" ? "'" + tab.Rows[i]["clave"].ToString() + "'" : "null") + ", '" + tab.Rows[i]["efectivo"].ToString()
                    + "', '" + tab.Rows[i]["formapago"].ToString() + "', '" + tab.Rows[i]["documento"].ToString() + "', '" + tab.Rows[i]["mesa"].ToString()
                    + "', " + (tab.Rows[i]["mesero"].ToString() != "" ? "'" + tab.Rows[i]["mesero"].ToString() + "'" : "null") + ", " + (tab.Rows[i]["personas"].ToString() != "" ? "'" + tab.Rows[i]["personas"].ToString() + "'" : "null")
                    + ", '" + tab.Rows[i]["total"].ToString() + "', '" + tab.Rows[i]["cobrado"].ToString() + "', '" + tab.Rows[i]["factura"].ToString() + "')";
                    if (tg.EjecutaCommandTransaction(r_sql) == false) return;
                }

                if (tg.EjecutaCommandTransaction("DELETE FROM ajustarinventario") == false) return;
                tab = ta.EjecutaSelectTransaction("SELECT * FROM ajustarinventario WHERE YEAR(fecha)>=2017", "ajustarinventario");
                for (int i = 0; i < tab.Rows.Count; i++)
                {
                    string fecha, cantidad, concepto, almacen;
                    // Resets the reused strings, including the shared codigo and costopromedio,
                    // before each adjustment row is built.
                    sql = fecha = codigo = cantidad = concepto = almacen = costopromedio = "";
                    fecha = tab.Rows[i]["fecha"].ToString() != "" ? "'" + tab.Rows[i]["fecha"].ToString() + "'" : "null";
                    codigo = "'" + tab.Rows[i]["codigo"].ToString() + "'";
                    cantidad = tab.Rows[i]["cantidad"].ToString() != "" ? "'" + tab.Rows[i]["cantidad"].ToString() + "'" : "null";
                    concepto = "'" + tab.Rows[i]["concepto"].ToString() + "'";
                    // almacen and costopromedio are not read from the source; every copied
                    // adjustment gets 0 for both.
                    almacen = "'0'";
                    costopromedio = "'0'";
                    sql = "INSERT INTO ajustarinventario(fecha,codigo,cantidad,concepto,almacen,costopromedio) VALUES(" + fecha + ", " + codigo + ", " + cantidad
                    + ", " + concepto + ", " + almacen + ", " + costopromedio + ")";
                    if (tg.EjecutaCommandTransaction(sql) == false) return;
                }

                if (tg.EjecutaCommandTransaction("DELETE FROM caducidad") == false) return;
                tab = ta.EjecutaSelectTransaction("SELECT * FROM caducidad WHERE YEAR(fecha)>=2017", "caducidad");
                for (int i = 0; i < tab.Rows.Count; i++)
                {
                    string fecha = "", cantidad = "";
                    // Expiry rows keep their code quoted; an empty date or quantity becomes null.
                    codigo = "'" + tab.Rows[i]["codigo"].ToString() + "'";
                    fecha = tab.Rows[i]["fecha"].ToString() != "" ? "'" + tab.Rows[i]["fecha"].ToString() + "'" : "null";
                    cantidad = tab.Rows[i]["cantidad"].ToString() != "" ? "'" + tab.Rows[i]["cantidad"].ToString() + "'" : "null";
                    sql = "INSERT INTO caducidad(codigo, fecha, cantidad) VALUES(" + codigo + ", " + fecha + ", " + cantidad + ")";
                    if (tg.EjecutaCommandTransaction(sql) == false) return;
                }

                if (tg.EjecutaCommandTransaction("DELETE FROM compraarticulos") == false) return;
                // The LEFT JOIN with compras only serves to filter purchase lines by their
                // purchase date; only compraarticulos columns are selected.
                tab = ta.EjecutaSelectTransaction("SELECT compraarticulos.folio, compraarticulos.codigo, compraarticulos.descripcion, compraarticulos.cantidad, compraarticulos.precio, compraarticulos.inventario, compraarticulos.gravado, compraarticulos.iva, compraarticulos.descuento, compraarticulos.serie, compraarticulos.costopromedio, compraarticulos.fechacaducidad, compraarticulos.iepsporcentaje FROM compraarticulos LEFT JOIN compras  ON compraarticulos.folio=compras.folio WHERE year(fecha)>=2017;", "compraarticulos");
                for (int i = 0; i < tab.Rows.Count; i++)
                {
                    string folio = "", cantidad = "", inventario = "", serie = "", fechacaducidad = "", iepsporcentaje = "";
                    folio = "'" + tab.Rows[i]["folio"].ToString() + "'";
                    codigo = "'" + tab.Rows[i]["codigo"].ToString() + "'";
                    descripcion = "'" + tab.Rows[i]["descripcion"].ToString().Replace("'", "´") + "'";
                    cantidad = tab.Rows[i]["cantidad"].ToString() != "" ? "'" + tab.Rows[i]["cantidad"].ToString() + "'" : "null";
                    precio = tab.Rows[i]["precio"].ToString() != "" ? "'" + tab.Rows[i]["precio"].ToString() + "'" : "null";
                    inventario = tab.Rows[i]["inventario"].ToString() != "" ? "'" + tab.Rows[i]["inventario"].ToString() + "'" : "null";
                    // Same rule as for articles: only an IVA of exactly 16 marks the line as
                    // taxed. gravado stays an unquoted 0 or 1, while iva is quoted.
                    gravado = (tab.Rows[i]["iva"].ToString() != "" ? tab.Rows[i]["iva"].ToString() : "0") == "16" ? "1" : "0";
                    iva = tab.Rows[i]["iva"].ToString() != "" ? "'" + tab.Rows[i]["iva"].ToString() + "'" : "'0'";
                    descuento = tab.Rows[i]["descuento"].ToString() != "" ? "'" + tab.Rows[i]["descuento"].ToString() + "'" : "'0'";
                    serie = tab.Rows[i]["serie"].ToString() != "" ? "'" + tab.Rows[i]["serie"].ToString() + "'" : "null";
                    costopromedio = tab.Rows[i]["costopromedio"].ToString() != "" ? "'" + tab.Rows[i]["costopromedio"].ToString() + "'" : "'0'";
                    fechacaducidad = tab.Rows[i]["fechacaducidad"].ToString() != "" ? "'" + tab.Rows[i]["fechacaducidad"].ToString() + "'" : "null";
                    // The source iepsporcentaje column goes into the target ieps column.
                    iepsporcentaje = tab.Rows[i]["iepsporcentaje"].ToString() != "" ? "'" + tab.Rows[i]["iepsporcentaje"].ToString() + "'" : "'0'";
                    sql = "INSERT INTO compraarticulos(folio,codigo,descripcion,cantidad,precio,inventario,gravado,iva,descuento,costopromedio,fechacaducidad,ieps) VALUES(" + folio + ", " + codigo + ", " + descripcion
                    + ", " + cantidad + ", " + precio + ", " + inventario + ", " + gravado + ", " + iva + ", " + descuento + ", " + costopromedio + ", " + fechacaducidad + ", " + iepsporcentaje + ")";
                    if (tg.EjecutaCommandTransaction(sql) == false) return;
                }


                if (tg.EjecutaCommandTransaction("DELETE FROM compras") == false) return;
                tab = ta.EjecutaSelectTransaction("SELECT * FROM compras WHERE year(fecha)>=2017;", "compras");
                for (int i = 0; i < tab.Rows.Count; i++)
                {
                    string folio = "", fecha = "", referencia = "", clave = "", subtotalsiniva = "", subtotalconiva = "", vendedor = "", condicion = "", anticipo = "", abono = "", bonificacion = "", saldo = "", impresa = "", almacen = "";
                    folio = "'" + tab.Rows[i]["folio"].ToString() + "'";
                    fecha = tab.Rows[i]["fecha"].ToString() != "" ? "'" + tab.Rows[i]["fecha"].ToString() + "'" : "null";
                    referencia = "'" + tab.Rows[i]["referencia"].ToString() + "'";
                    // clave, condicion and almacen default to 0. subtotalconiva, vendedor,
                    // anticipo, abono, bonificacion and saldo become null when empty.
                    clave = tab.Rows[i]["clave"].ToString() != "" ? "'" + tab.Rows[i]["clave"].ToString() + "'" : "'0'";
                    subtotalsiniva = tab.Rows[i]["subtotalsiniva"].ToString() != "" ? "'" + tab.Rows[i]["subtotalsiniva"].ToString() + "'" : "'0'";
                    subtotalconiva = tab.Rows[i]["subtotalconiva"].ToString() != "" ? "'" + tab.Rows[i]["subtotalconiva"].ToString() + "'" : "null";
                    vendedor = tab.Rows[i]["vendedor"].ToString() != "" ? "'" + tab.Rows[i]["vendedor"].ToString() + "'" : "null";
                    condicion = tab.Rows[i]["condicion"].ToString() != "" ? "'" + tab.Rows[i]["condicion"].ToString() + "'" : "'0'";
                    descuento = tab.Rows[i]["descuento"].ToString() != "" ? "'" + tab.Rows[i]["descuento"].ToString() + "'" : "'0'";
                    iva = tab.Rows[i]["iva"].ToString() != "" ? "'" + tab.Rows[i]["iva"].ToString() + "'" : "'0'";
                    anticipo = tab.Rows[i]["anticipo"].ToString() != "" ? "'" + tab.Rows[i]["anticipo"].ToString() + "'" : "null";
                    abono = tab.Rows[i]["abono"].ToString() != "" ? "'" + tab.Rows[i]["abono"].ToString() + "'" : "null";
                    bonificacion = tab.Rows[i]["bonificacion"].ToString() != "" ? "'" + tab.Rows[i]["bonificacion"].ToString() + "'" : "null";
                    saldo = tab.Rows[i]["saldo"].ToString() != "" ? "'" + tab.Rows[i]["saldo"].ToString() + "'" : "null";
                    impresa = tab.Rows[i]["impresa"].ToString();
                    almacen = tab.Rows[i]["almacen"].ToString() != "" ? "'" + tab.Rows[i]["almacen"].ToString() + "'" : "'0'";
                    sql = "INSERT INTO compras(folio,fecha,referencia,clave,subtotalsiniva,subtotalconiva,vendedor,condicion,descuento,iva,anticipo,abono,bonificacion,saldo,impresa,almacen) VALUES(" + folio + ", " + fecha + ", " + referencia
                    + ", " + clave + ", " + subtotalsiniva + ", " + subtotalconiva + ", " + vendedor + ", " + condicion + ", " + descuento + ", " + iva + ", " + anticipo + ", " + abono + ", " + bonificacion
                    + ", " + saldo + ", " + impresa + ", " + almacen + ")";
                    if (tg.EjecutaCommandTransaction(sql) == false) return;
                }


                if (tg.EjecutaCommandTransaction("DELETE FROM egresos") == false) return;
                tab = ta.EjecutaSelectTransaction("SELECT * FROM egresos WHERE year(fecha)>=2017;", "egresos");
                for (int i = 0; i < tab.Rows.Count; i++)
                {
                    string caja = "", fecha = "", turno = "", concepto = "", importe = "", usuario = "", fechasistema = "";
                    // A missing till or shift defaults to 1 and a missing amount to 0.
                    caja = tab.Rows[i]["caja"].ToString() != "" ? "'" + tab.Rows[i]["caja"].ToString() + "'" : "'1'";
                    fecha = tab.Rows[i]["fecha"].ToString() != "" ? "'" + tab.Rows[i]["fecha"].ToString() + "'" : "null";
                    turno = tab.Rows[i]["turno"].ToString() != "" ? "'" + tab.Rows[i]["turno"].ToString() + "'" : "'1'";
                    concepto = "'" + tab.Rows[i]["concepto"].ToString() + "'";
                    importe = tab.Rows[i]["importe"].ToString() != "" ? "'" + tab.Rows[i]["importe"].ToString() + "'" : "'0'";
                    usuario = "'" + tab.Rows[i]["usuario"].ToString() + "'";
                    // fechasistema is kept only when function.fechacorta gives non-empty text for
                    // it, and it is the original text that gets inserted, not the shortened one.
                    fechasistema = function.fechacorta(tab.Rows[i]["fechasistema"].ToString()) != "" ? "'" + tab.Rows[i]["fechasistema"].ToString() + "'" : "null";
                    sql = "INSERT INTO egresos(caja,fecha,turno,concepto,importe,usuario,fechasistema) VALUES(" + caja + ", " + fecha + ", " + turno
                    + ", " + concepto + ", " + importe + ", " + usuario + ", " + fechasistema + ")";
                    if (tg.EjecutaCommandTransaction(sql) == false) return;
                }

                if (tg.EjecutaCommandTransaction("DELETE FROM resumenturno") == false) return;
                tab = ta.EjecutaSelectTransaction("SELECT * FROM resumenturno WHERE year(fecha)>=2017;", "resumenturno");
                for (int i = 0; i < tab.Rows.Count; i++)
                {
                    string caja = "", fecha = "", turno = "", usuario = "", fechainicioturno = "", cajainicial = "", ventas = "", egresos = "", cajafinal = "", fechafinturno = "", cerrado = "";
                    // Shift summaries use the same defaults as expenses for till and shift;
                    // opening and closing amounts default to 0.
                    caja = tab.Rows[i]["caja"].ToString() != "" ? "'" + tab.Rows[i]["caja"].ToString() + "'" : "'1'";
                    fecha = tab.Rows[i]["fecha"].ToString() != "" ? "'" + tab.Rows[i]["fecha"].ToString() + "'" : "null";
                    turno = tab.Rows[i]["turno"].ToString() != "" ? "'" + tab.Rows[i]["turno"].ToString() + "'" : "'1'";
                    usuario = "'" + tab.Rows[i]["usuario"].ToString() + "'";
                    // The source fields fechasistemainicio and fechasistemafin keep their names in
                    // the target; only the local variable names differ.
                    fechainicioturno = tab.Rows[i]["fechasistemainicio"].ToString() != "" ? "'" + tab.Rows[i]["fechasistemainicio"].ToString() + "'" : "null";
                    cajainicial = tab.Rows[i]["cajainicial"].ToString() != "" ? "'" + tab.Rows[i]["cajainicial"].ToString() + "'" : "'0'";
                    ventas = tab.Rows[i]["ventas"].ToString() != "" ? "'" + tab.Rows[i]["ventas"].ToString() + "'" : "'0'";
                    egresos = tab.Rows[i]["egresos"].ToString() != "" ? "'" + tab.Rows[i]["egresos"].ToString() + "'" : "'0'";
                    cajafinal = tab.Rows[i]["cajafinal"].ToString() != "" ? "'" + tab.Rows[i]["cajafinal"].ToString() + "'" : "'0'";
                    fechafinturno = tab.Rows[i]["fechasistemafin"].ToString() != "" ? "'" + tab.Rows[i]["fechasistemafin"].ToString() + "'" : "null";
                    // cerrado goes in unquoted as the raw source text.
                    cerrado = tab.Rows[i]["cerrado"].ToString();
                    sql = "INSERT INTO resumenturno(caja,fecha,turno,usuario,fechasistemainicio,cajainicial,ventas,egresos,cajafinal,fechasistemafin,cerrado) VALUES(" + caja + ", " + fecha + ", " + turno
                    + ", " + usuario + ", " + fechainicioturno + ", " + cajainicial + ", " + ventas + ", " + egresos + ", " + cajafinal + ", " + fechafinturno + ", " + cerrado + ")";
                    if (tg.EjecutaCommandTransaction(sql) == false) return;
                }

                if (tg.EjecutaCommandTransaction("DELETE FROM traspasos") == false) return;
                tab = ta.EjecutaSelectTransaction("SELECT * FROM traspasos WHERE year(fecha)>=2017;", "traspasos");
                for (int i = 0; i < tab.Rows.Count; i++)
                {
                    string almacen1 = "", almacen2 = "", fecha = "", cantidad = "", usuario = "", fechasistema = "";
                    // Transfers default to warehouse 0 as origin and 1 as destination when the
                    // source cells are empty.
                    almacen1 = tab.Rows[i]["almacen1"].ToString() != "" ? "'" + tab.Rows[i]["almacen1"].ToString() + "'" : "'0'";
                    almacen2 = tab.Rows[i]["almacen2"].ToString() != "" ? "'" + tab.Rows[i]["almacen2"].ToString() + "'" : "'1'";
                    fecha = tab.Rows[i]["fecha"].ToString() != "" ? "'" + tab.Rows[i]["fecha"].ToString() + "'" : "null";
                    codigo = "'" + tab.Rows[i]["codigo"].ToString() + "'";
                    cantidad = tab.Rows[i]["cantidad"].ToString() != "" ? "'" + tab.Rows[i]["cantidad"].ToString() + "'" : "'0'";
                    usuario = "'" + tab.Rows[i]["usuario"].ToString() + "'";
                    fechasistema = tab.Rows[i]["fechasistema"].ToString() != "" ? "'" + tab.Rows[i]["fechasistema"].ToString() + "'" : "null";
                    sql = "INSERT INTO traspasos(almacen1, almacen2, fecha, codigo, cantidad, usuario, fechasistema) VALUES(" + almacen1 + ", " + almacen2 + ", " + fecha
                    + ", " + codigo + ", " + cantidad + ", " + usuario + ", " + fechasistema + ")";
                    if (tg.EjecutaCommandTransaction(sql) == false) return;
                }

                if (tg.EjecutaCommandTransaction("DELETE FROM turno") == false) return;
                // Shift records have no year filter. All five date and shift pairs are copied,
                // with empty ones written as null.
                tab = ta.EjecutaSelectTransaction("SELECT * FROM turno", "turno");
                for (int i = 0; i < tab.Rows.Count; i++)
                {
                    string fecha1 = "", turno1 = "", fecha2 = "", turno2 = "", fecha3 = "", turno3 = "", fecha4 = "", turno4 = "", fecha5 = "", turno5 = "";
                    fecha1 = tab.Rows[i]["fecha1"].ToString() != "" ? "'" + tab.Rows[i]["fecha1"].ToString() + "'" : "null";
                    turno1 = tab.Rows[i]["turno1"].ToString() != "" ? "'" + tab.Rows[i]["turno1"].ToString() + "'" : "null";
                    fecha2 = tab.Rows[i]["fecha2"].ToString() != "" ? "'" + tab.Rows[i]["fecha2"].ToString() + "'" : "null";
                    turno2 = tab.Rows[i]["turno2"].ToString() != "" ? "'" + tab.Rows[i]["turno2"].ToString() + "'" : "null";
                    fecha3 = tab.Rows[i]["fecha3"].ToString() != "" ? "'" + tab.Rows[i]["fecha3"].ToString() + "'" : "null";
                    turno3 = tab.Rows[i]["turno3"].ToString() != "" ? "'" + tab.Rows[i]["turno3"].ToString() + "'" : "null";
                    fecha4 = tab.Rows[i]["fecha4"].ToString() != "" ? "'" + tab.Rows[i]["fecha4"].ToString() + "'" : "null";
                    turno4 = tab.Rows[i]["turno4"].ToString() != "" ? "'" + tab.Rows[i]["turno4"].ToString() + "'" : "null";
                    fecha5 = tab.Rows[i]["fecha5"].ToString() != "" ? "'" + tab.Rows[i]["fecha5"].ToString() + "'" : "null";
                    turno5 = tab.Rows[i]["turno5"].ToString() != "" ? "'" + tab.Rows[i]["turno5"].ToString() + "'" : "null";
                    sql = "INSERT INTO turno(fecha1,turno1,fecha2,turno2,fecha3,turno3,fecha4,turno4,fecha5,turno5) VALUES(" + fecha1 + ", " + turno1 + ", " + fecha2
                    + ", " + turno2 + ", " + fecha3 + ", " + turno3 + ", " + fecha4 + ", " + turno4 + ", " + fecha5 + ", " + turno5 + ")";
                    if (tg.EjecutaCommandTransaction(sql) == false) return;
                }

                if (tg.EjecutaCommandTransaction("DELETE FROM usuarios") == false) return;
                tab = ta.EjecutaSelectTransaction("SELECT * FROM usuarios", "usuarios");
                for (int i = 0; i < tab.Rows.Count; i++)
                {
                    string usuario = "", clave = "", caja = "", tipousuario = "";
                    // usuario and clave are copied as they are; caja is null when empty.
                    usuario = "'" + tab.Rows[i]["usuario"].ToString() + "'";
                    clave = "'" + tab.Rows[i]["clave"].ToString() + "'";
                    caja = tab.Rows[i]["caja"].ToString() != "" ? "'" + tab.Rows[i]["caja"].ToString() + "'" : "null";
                    // Every imported user becomes VENDEDOR. Administrator rights come only from
                    // the ADMIN row added after the loop.
                    tipousuario = "'VENDEDOR'";
                    sql = "INSERT INTO usuarios(usuario, clave, caja, tipousuario) VALUES(" + usuario + ", " + clave + ", " + caja
                    + ", " + tipousuario + ")";
                    if (tg.EjecutaCommandTransaction(sql) == false) return;
                }
                // Adds one ADMIN account whose clave is Globales.m_claveadminimportacion, so the
                // new user table always gets an administrator after this import.
                string iusuario = "", iclave = "", icaja = "", itipousuario = "";
                iusuario = "'ADMIN'";
                iclave = "'" + Globales.m_claveadminimportacion + "'";
                icaja = "null";
                itipousuario = "'ADMINISTRADOR'";
                string isql = "INSERT INTO usuarios(usuario, clave, caja, tipousuario) VALUES(" + iusuario + ", " + iclave + ", " + icaja
                + ", " + itipousuario + ")";
                if (tg.EjecutaCommandTransaction(isql) == false) return;

                if (tg.EjecutaCommandTransaction("DELETE FROM opciones") == false) return;
                tab = ta.EjecutaSelectTransaction("SELECT * FROM opciones", "opciones");
                for (int i = 0; i < tab.Rows.Count; i++)
                {
                    string imprimirtira = "", imprimirdireccion = "", imprimircurp = "", observaciones1 = "", observaciones2 = "", avance = "", historial = "", autorizadas = "", cajondinero = "", saltarcantidad = "", turnos = "", imprimiriva = "", capturarcliente = "", puertoimpresion = "", puertoimpresionfactura = "", ivaincluido = "", ventasinexistencia = "", concentrarporarticulo = "", facturacbb = "", imprimelogo = "";
                    imprimirtira = tab.Rows[i]["imprimirtira"].ToString();
                    imprimirdireccion = tab.Rows[i]["imprimirdireccion"].ToString();
                    imprimircurp = tab.Rows[i]["imprimircurp"].ToString();
                    // Text options such as observations, autorizadas, cajondinero, turnos and the
                    // print ports are quoted. Flag columns go in as raw source text.
                    observaciones1 = "'" + tab.Rows[i]["observaciones1"].ToString() + "'";
                    observaciones2 = "'" + tab.Rows[i]["observaciones2"].ToString() + "'";
                    avance = tab.Rows[i]["avance"].ToString() != "" ? "'" + tab.Rows[i]["avance"].ToString() + "'" : "'0'";
                    historial = tab.Rows[i]["historial"].ToString();
                    autorizadas = "'" + tab.Rows[i]["autorizadas"].ToString() + "'";
                    cajondinero = "'" + tab.Rows[i]["cajondinero"].ToString() + "'";
                    saltarcantidad = tab.Rows[i]["saltarcantidad"].ToString();
                    turnos = "'" + tab.Rows[i]["turnos"].ToString() + "'";
                    imprimiriva = tab.Rows[i]["imprimiriva"].ToString();
                    capturarcliente = tab.Rows[i]["capturarcliente"].ToString();
                    puertoimpresion = "'" + tab.Rows[i]["puertoimpresion"].ToString() + "'";
                    puertoimpresionfactura = "'" + tab.Rows[i]["puertoimpresionfactura"].ToString() + "'";
                    ivaincluido = tab.Rows[i]["ivaincluido"].ToString();
                    ventasinexistencia = tab.Rows[i]["ventasinexistencia"].ToString();
                    concentrarporarticulo = tab.Rows[i]["concentrarporarticulo"].ToString();
                    facturacbb = tab.Rows[i]["facturacbb"].ToString();
                    // imprimelogo is not read from the source; every copied options row gets 0.
                    imprimelogo = "0";
                    sql = "INSERT INTO opciones(imprimirtira,imprimirdireccion,imprimircurp,observaciones1,observaciones2,avance,historial,autorizadas,cajondinero,saltarcantidad,turnos,imprimiriva,capturarcliente,puertoimpresion,puertoimpresionfactura,ivaincluido,ventasinexistencia,concentrarporarticulo,facturacbb,imprimelogo) VALUES("
                    + imprimirtira + ", " + imprimirdireccion + ", " + imprimircurp + ", " + observaciones1 + ", " + observaciones2 + ", " + avance + ", " + historial + ", " + autorizadas
                    + ", " + cajondinero + ", " + saltarcantidad + ", " + turnos + ", " + imprimiriva
                    + ", " + capturarcliente + ", " + puertoimpresion + ", " + puertoimpresionfactura + ", " + ivaincluido + ", " + ventasinexistencia + ", " + concentrarporarticulo + ", " + facturacbb + ", " + imprimelogo + ")";
                    if (tg.EjecutaCommandTransaction(sql) == false) return;
                }

                if (tg.EjecutaCommandTransaction("DELETE FROM folios") == false) return;
                tab = ta.EjecutaSelectTransaction("SELECT * FROM folios", "folios");
                for (int i = 0; i < tab.Rows.Count; i++)
                {
                    string folio1 = "", serie1 = "", folio2 = "", serie2 = "", folio3 = "", serie3 = "", folio4 = "", serie4 = "", folio5 = "", serie5 = "", folio6 = "", serie6 = "";
                    // Each of the five stored counters is itself a combined number and is split
                    // like sale folios. A stored 30000012 is written as folio 12, series C; an
                    // empty counter becomes folio 0 with an empty series.
                    if (tab.Rows[i]["folio1"].ToString() != "")
                    {
                        m_folio_venta = m_serie_venta = "";
                        obtener_folioserie_venta(Convert.ToInt32(tab.Rows[i]["folio1"].ToString()));
                        folio1 = "'" + m_folio_venta + "'";
                        serie1 = "'" + m_serie_venta + "'";
                    }
                    else
                    {
                        folio1 = "'0'";
                        serie1 = "''";
                    }
                    if (tab.Rows[i]["folio2"].ToString() != "")
                    {
                        m_folio_venta = m_serie_venta = "";
                        obtener_folioserie_venta(Convert.ToInt32(tab.Rows[i]["folio2"].ToString()));
                        folio2 = "'" + m_folio_venta + "'";
                        serie2 = "'" + m_serie_venta + "'";
                    }
                    else
                    {
                        folio2 = "'0'";
                        serie2 = "''";
                    }
                    if (tab.Rows[i]["folio3"].ToString() != "")
                    {
                        m_folio_venta = m_serie_venta = "";
                        obtener_folioserie_venta(Convert.ToInt32(tab.Rows[i]["folio3"].ToString()));
                        folio3 = "'" + m_folio_venta + "'";
                        serie3 = "'" + m_serie_venta + "'";
                    }
                    else
                    {
                        folio3 = "'0'";
                        serie3 = "''";
                    }
                    if (tab.Rows[i]["folio4"].ToString() != "")
                    {
                        m_folio_venta = m_serie_venta = "";
                        obtener_folioserie_venta(Convert.ToInt32(tab.Rows[i]["folio4"].ToString()));
                        folio4 = "'" + m_folio_venta + "'";
                        serie4 = "'" + m_serie_venta + "'";
                    }
                    else
                    {
                        folio4 = "'0'";
                        serie4 = "''";
                    }
                    if (tab.Rows[i]["folio5"].ToString() != "")
                    {
                        m_folio_venta = m_serie_venta = "";
                        obtener_folioserie_venta(Convert.ToInt32(tab.Rows[i]["folio5"].ToString()));
                        folio5 = "'" + m_folio_venta + "'";
                        serie5 = "'" + m_serie_venta + "'";
                    }
                    else
                    {
                        folio5 = "'0'";
                        serie5 = "''";
                    }
                    // The sixth counter pair has no source column and always starts at 0 with no
                    // series.
                    folio6 = "'0'";
                    serie6 = "''";
                    sql = "INSERT INTO folios(folio1,serie1,folio2,serie2,folio3,serie3,folio4,serie4,folio5,serie5,folio6,serie6) VALUES(" + folio1 + ", " + serie1 + ", " + folio2
                    + ", " + serie2 + ", " + folio3 + ", " + serie3 + ", " + folio4 + ", " + serie4 + ", " + folio5 + ", " + serie5 + ", " + folio6 + ", " + serie6 + ")";
                    if (tg.EjecutaCommandTransaction(sql) == false) return;
                }

                // Commits everything copied so far before company data is touched. A fresh target
                // transaction is then opened for the empresa update.
                if (tg.CommitTransaction() == false) return;
                //ABRE TRANSACCION DE DATOS DE EMPRESA
                if (tg.BeginTransaction() == false)
                {
                    MessageBox.Show("No inició la conexion.");
                    return;
                }
                // Company data comes from the same older file, which is still read through ta.
                tab = ta.EjecutaSelectTransaction("SELECT * FROM empresa", "empresa");
                for (int i = 0; i < tab.Rows.Count; i++)
                {
                    string rfc, calle, numeroint, numeroext, colonia, localidad, referencia, municipio, estado, cp, folioaprobacion,
                    folioanio, folioserie, folioinicial, foliofinal, folioreciente;
                    // Address text fields are quoted; colonia through estado also have their
                    // apostrophes swapped.
                    rfc = "'" + tab.Rows[i]["rfc"].ToString() + "'";
                    calle = "'" + tab.Rows[i]["calle"].ToString() + "'";
                    numeroint = "'" + tab.Rows[i]["numerointerior"].ToString() + "'";
                    numeroext = "'" + tab.Rows[i]["numeroexterior"].ToString() + "'";
                    colonia = "'" + tab.Rows[i]["colonia"].ToString().Replace("'", "´") + "'";
                    localidad = "'" + tab.Rows[i]["localidad"].ToString().Replace("'", "´") + "'";
                    referencia = "'" + tab.Rows[i]["referencia"].ToString().Replace("'", "´") + "'";
                    municipio = "'" + tab.Rows[i]["municipio"].ToString().Replace("'", "´") + "'";
                    estado = "'" + tab.Rows[i]["estado"].ToString().Replace("'", "´") + "'";
                    cp = "'" + tab.Rows[i]["cp"].ToString() + "'";
                    // Numeric folio fields go in unquoted, or as null when empty.
                    folioaprobacion = tab.Rows[i]["folioaprobacion"].ToString() != "" ? tab.Rows[i]["folioaprobacion"].ToString() : "null";
                    folioanio = tab.Rows[i]["folioanio"].ToString() != "" ? tab.Rows[i]["folioanio"].ToString() : "null";
                    folioserie = "'" + tab.Rows[i]["folioserie"].ToString() + "'";
                    folioinicial = tab.Rows[i]["folioinicial"].ToString() != "" ? tab.Rows[i]["folioinicial"].ToString() : "null";
                    foliofinal = tab.Rows[i]["foliofinal"].ToString() != "" ? tab.Rows[i]["foliofinal"].ToString() : "null";
                    folioreciente = tab.Rows[i]["folioreciente"].ToString() != "" ? tab.Rows[i]["folioreciente"].ToString() : "null";
                    // The UPDATE has no WHERE, so each source row overwrites all empresa rows;
                    // with several source rows, the last one wins. The source folioreciente is
                    // stored in foliorecientefact.
                    string r_sql = "UPDATE empresa SET rfc=" + rfc + ", calle=" + calle + ", numerointerior=" + numeroint + ", numeroexterior=" + numeroext
                        + ", colonia=" + colonia + ", localidad=" + localidad + ", referencia=" + referencia + ", municipio=" + municipio
                        + ", estado=" + estado + ", cp=" + cp + ", folioaprobacion=" + folioaprobacion + ", folioanio=" + folioanio + ", folioserie=" + folioserie
                        + ", folioinicial=" + folioinicial + ", foliofinal=" + foliofinal + ", foliorecientefact=" + folioreciente;
                    if (tg.EjecutaCommandTransaction(r_sql) == false) return;
                }
                // Closes the read-side transaction on the older file; the target commit comes
                // after the branches.
                if (ta.CommitTransaction() == false) return;
            }
            else if (File.Exists(Globales.DirectorioActual + "\\telrorex.mdb"))
            {
                // Second older format. Only groups, articles, clients and suppliers are copied
                // from it, and all of them are read through tma.
                if (tma.BeginTransaction() == false)
                {
                    MessageBox.Show("No inició la conexion antigua.");
                    return;
                }
                // Same group copy as in the first format.
                if (tg.EjecutaCommandTransaction("DELETE FROM grupos") == false) return;
                DataTable tab = tma.EjecutaSelectTransaction("SELECT * FROM grupos", "grupos");
                for (int i = 0; i < tab.Rows.Count; i++)
                {
                    if (tg.EjecutaCommandTransaction("INSERT INTO grupos(grupo, descripcion, porcentaje) VALUES('"
                        + tab.Rows[i]["grupo"].ToString() + "', '" + tab.Rows[i]["descripcion"].ToString().Replace("'", "´") + "', "
                        + (tab.Rows[i]["porcentaje"].ToString() != "" ? "'" + tab.Rows[i]["porcentaje"].ToString() + "'" : "null") + ")") == false) return;
                }

                if (tg.EjecutaCommandTransaction("DELETE FROM articulos") == false) return;
                tab = tma.EjecutaSelectTransaction("SELECT * FROM articulos", "articulos");
                string codigo = "", descripcion = "", unidad = "", minimo = "", existencia = "", costo = "", precio = "", preciomayoreo = "", cantidadmayoreo = "", gravado = "", grupo = "", existencia1 = "",
                    costopromedio = "", iva = "", ieps = "", peso = "", descuento = "", tipodescuento = "", porcentaje = "", proveedor = "", ultimacompra = "", maximo = "", marca = "", clasificacion = "", sininventario = "", caducidad = "", observaciones = "",
                    consumointerno = "", codigocaja = "", cantidadcaja = "", retencioniva = "", retencionisr = "", claveprodserv = "", claveunidad = "", factorieps = "", piezas = "", preciopieza = "";
                for (int i = 0; i < tab.Rows.Count; i++)
                {
                    codigo = tab.Rows[i]["codigo"].ToString(); descripcion = tab.Rows[i]["descripcion"].ToString().Replace("'", "´"); unidad = tab.Rows[i]["unidad"].ToString();
                    minimo = tab.Rows[i]["minimo"].ToString() != "" ? tab.Rows[i]["minimo"].ToString() : "0";
                    existencia = tab.Rows[i]["existencia"].ToString() != "" ? tab.Rows[i]["existencia"].ToString() : "0";
                    costo = tab.Rows[i]["costo"].ToString() != "" ? tab.Rows[i]["costo"].ToString() : "0";
                    precio = tab.Rows[i]["precio"].ToString() != "" ? tab.Rows[i]["precio"].ToString() : "0";
                    // This format already stores gravado, so it is copied as is instead of being
                    // derived from IVA. Wholesale, box and piece columns are not part of this
                    // format's INSERT.
                    gravado = tab.Rows[i]["gravado"].ToString();
                    grupo = tab.Rows[i]["grupo"].ToString();
                    existencia1 = tab.Rows[i]["existencia1"].ToString() != "" ? tab.Rows[i]["existencia1"].ToString() : "0";
                    costopromedio = tab.Rows[i]["costopromedio"].ToString() != "" ? tab.Rows[i]["costopromedio"].ToString() : "0";
                    iva = tab.Rows[i]["iva"].ToString() != "" ? tab.Rows[i]["iva"].ToString() : "0";
                    ieps = tab.Rows[i]["ieps"].ToString() != "" ? tab.Rows[i]["ieps"].ToString() : "0";
                    peso = tab.Rows[i]["peso"].ToString() != "" ? tab.Rows[i]["peso"].ToString() : "0";
                    descuento = tab.Rows[i]["descuento"].ToString() != "" ? tab.Rows[i]["descuento"].ToString() : "0";
                    tipodescuento = tab.Rows[i]["tipodescuento"].ToString();
                    porcentaje = tab.Rows[i]["porcentaje"].ToString() != "" ? tab.Rows[i]["porcentaje"].ToString() : "0";
                    proveedor = tab.Rows[i]["proveedor"].ToString();
                    ultimacompra = tab.Rows[i]["ultimacompra"].ToString() != "" ? "'" + tab.Rows[i]["ultimacompra"].ToString() + "'" : "null";
                    maximo = tab.Rows[i]["maximo"].ToString() != "" ? tab.Rows[i]["maximo"].ToString() : "0";
                    marca = tab.Rows[i]["marca"].ToString().Replace("'", "´");
                    clasificacion = tab.Rows[i]["clasificacion"].ToString().Replace("'", "´");
                    sininventario = tab.Rows[i]["sininventario"].ToString();
                    caducidad = tab.Rows[i]["caducidad"].ToString();
                    observaciones = tab.Rows[i]["observaciones"].ToString().Replace("'", "´");
                    try
                    {
                        retencioniva = tab.Rows[i]["retencioniva"].ToString();
                    }
                    catch (Exception r_e)
                    {
                        retencioniva = "0";
                    }
                    try
                    {
                        retencionisr = tab.Rows[i]["retencionisr"].ToString();
                    }
                    catch (Exception r_e)
                    {
                        retencionisr = "0";
                    }
                    try
                    {
                        claveprodserv = tab.Rows[i]["claveprodserv"].ToString();
                    }
                    catch (Exception r_e)
                    {
                        claveprodserv = "";
                    }
                    try
                    {
                        claveunidad = tab.Rows[i]["claveunidad"].ToString();
                    }
                    catch (Exception r_e)
                    {
                        claveunidad = "";
                    }
                    try
                    {
                        factorieps = tab.Rows[i]["factorieps"].ToString();
                    }
                    catch (Exception r_e)
                    {
                        factorieps = "";
                    }
                    // sininventario and caducidad are unquoted as before; the tax and SAT columns
                    // use the same try fallbacks as the first format.
                    string r_sql = "INSERT INTO articulos(codigo, descripcion, unidad, minimo, existencia, costo, precio, gravado, grupo, existencia1, costopromedio, iva, ieps, peso, descuento, tipodescuento, porcentaje, proveedor, ultimacompra, maximo, marca, clasificacion, sininventario, caducidad, observaciones, retencioniva, retencionisr, claveproductosat, claveunidadsat, factorieps) VALUES('"
                        + codigo + "', '" + descripcion + "', '" + unidad + "', '" + minimo + "', '" + existencia + "', '" + costo + "', '" + precio + "', " + gravado + ", '" + grupo + "', '" + existencia1 + "', '" + costopromedio + "', '" + iva + "', '" + ieps + "', '" + peso + "', '" + descuento + "', '" + tipodescuento + "', '" + porcentaje + "', '" + proveedor + "', " + ultimacompra + ", '" + maximo + "', '" + marca + "', '" + clasificacion
                        + "', " + sininventario + ", " + caducidad + ", '" + observaciones + "', '" + retencioniva + "', '" + retencionisr + "', '" + claveprodserv + "', '" + claveunidad + "', '" + factorieps + "')";
                    if (tg.EjecutaCommandTransaction(r_sql) == false) return;
                }
                if (tg.EjecutaCommandTransaction("DELETE FROM clientes") == false) return;
                tab = tma.EjecutaSelectTransaction("SELECT * FROM clientes", "clientes");
                string sql = "", direccion = "", direccion2 = "";
                for (int i = 0; i < tab.Rows.Count; i++)
                {
                    // This format has only free-text address lines. Each is trimmed and cut to 40
                    // characters, so a 55-character line keeps its first 40. direccion goes to
                    // calle, direccion2 to colonia and ciudad to localidad.
                    direccion = tab.Rows[i]["direccion"].ToString().Replace("'", "´").Trim();
                    if (direccion.Length > 40)
                        direccion = direccion.Substring(0, 40);
                    direccion2 = tab.Rows[i]["direccion2"].ToString().Replace("'", "´").Trim();
                    if(direccion2.Length>40)
                        direccion2 = direccion2.Substring(0, 40);
                    string r_sql = "INSERT INTO clientes(clave, nombre, nombre2, calle, colonia, localidad, estado, telefono, telefono2, cp, rfc, curp, saldo, mail, web, diascredito, ultimomovimiento, limitecredito) VALUES('"
                        + tab.Rows[i]["clave"].ToString() + "', '" + tab.Rows[i]["nombre"].ToString().Replace("'", "´") + "', '" + tab.Rows[i]["nombre2"].ToString().Replace("'", "´")
                        + "', '" + direccion + "', '" + direccion2
                        + "', '" + tab.Rows[i]["ciudad"].ToString().Replace("'", "´") + "', '" + tab.Rows[i]["estado"].ToString().Replace("'", "´")
                        + "', '" + tab.Rows[i]["telefono"].ToString() + "', '" + tab.Rows[i]["telefono2"].ToString()
                        + "', '" + tab.Rows[i]["cp"].ToString() + "', '" + tab.Rows[i]["rfc"].ToString() + "', '" + tab.Rows[i]["curp"].ToString()
                        + "', '" + (tab.Rows[i]["saldo"].ToString() != "" ? tab.Rows[i]["saldo"].ToString() : "0")
                        + "', '" + tab.Rows[i]["mail"].ToString() + "', '" + tab.Rows[i]["web"].ToString() + "', '" + (tab.Rows[i]["diascredito"].ToString() != "" ? tab.Rows[i]["diascredito"].ToString() : "0")
                        + "', " + (tab.Rows[i]["ultimomovimiento"].ToString() != "" ? "'" + tab.Rows[i]["ultimomovimiento"].ToString() + "'" : "null") + ", '" + (tab.Rows[i]["limitecredito"].ToString() != "" ? tab.Rows[i]["limitecredito"].ToString() : "0") + "')";
                    if (tg.EjecutaCommandTransaction(r_sql) == false) return;
                }
                // Suppliers are mapped exactly as in the first format, including the unquoted
                // credit fields.
                if (tg.EjecutaCommandTransaction("DELETE FROM proveedores") == false) return;
                tab = tma.EjecutaSelectTransaction("SELECT * FROM proveedores", "proveedores");
                for (int i = 0; i < tab.Rows.Count; i++)
                {
                    string r_sql = "INSERT INTO proveedores(clave, nombre, nombre2, direccion, direccion2, ciudad, estado, telefono, telefono2, cp, rfc, curp, mail, web, diascredito, ultimomovimiento, limitecredito) VALUES('"
                        + tab.Rows[i]["clave"].ToString() + "', '" + tab.Rows[i]["nombre"].ToString().Replace("'", "´") + "', '" + tab.Rows[i]["nombre2"].ToString().Replace("'", "´")
                        + "', '" + tab.Rows[i]["direccion"].ToString().Replace("'", "´") + "', '" + tab.Rows[i]["direccion2"].ToString().Replace("'", "´")
                        + "', '" + tab.Rows[i]["ciudad"].ToString().Replace("'", "´") + "', '" + tab.Rows[i]["estado"].ToString().Replace("'", "´")
                        + "', '" + tab.Rows[i]["telefono"].ToString() + "', '" + tab.Rows[i]["telefono2"].ToString()
                        + "', '" + tab.Rows[i]["cp"].ToString() + "', '" + tab.Rows[i]["rfc"].ToString() + "', '" + tab.Rows[i]["curp"].ToString()
                        + "', '" + tab.Rows[i]["mail"].ToString() + "', '" + tab.Rows[i]["web"].ToString() + "', " + (tab.Rows[i]["diascredito"].ToString() != "" ? tab.Rows[i]["diascredito"].ToString() : "0")
                        + ", " + (tab.Rows[i]["ultimomovimiento"].ToString() != "" ? "'" + tab.Rows[i]["ultimomovimiento"].ToString() + "'" : "null") + ", " + (tab.Rows[i]["limitecredito"].ToString() != "" ? tab.Rows[i]["limitecredito"].ToString() : "0") + ")";
                    if (tg.EjecutaCommandTransaction(r_sql) == false) return;
                }
                // Closes the read-side transaction on this format's file.
                if (tma.CommitTransaction() == false) return;
            }
            else
            {
                // Neither file was found, so no table has been cleared.
                MessageBox.Show("No se encontraron bases de datos antiguas, asegúrese de que el archivo existe.");
                return;
            }
            // Commits the target transaction: the second one in the first branch, or the only one
            // in the second.
            if (tg.CommitTransaction() == false) return;
            MessageBox.Show("Importación de manera exitosa", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Splits a combined sale number into a number within a series and a series letter. Each
        /// block of ten million from ten million up maps to one letter, A through I. 20000345 gives
        /// folio 345 and series B; 9999999 keeps its value and leaves the series untouched, as do
        /// negatives. Values of one hundred million or more change neither field, so callers clear
        /// both first.
        /// </summary>
        public void obtener_folioserie_venta(int m_folio)
        {
            if (m_folio < 10000000)
            {
                m_folio_venta = m_folio.ToString();
            }
            else if (m_folio >= 10000000 && m_folio < 20000000)
            {
                m_folio_venta = (m_folio - 10000000).ToString();
                m_serie_venta = "A";
            }
            else if (m_folio >= 20000000 && m_folio < 30000000)
            {
                m_folio_venta = (m_folio - 20000000).ToString();
                m_serie_venta = "B";
            }
            else if (m_folio >= 30000000 && m_folio < 40000000)
            {
                m_folio_venta = (m_folio - 30000000).ToString();
                m_serie_venta = "C";
            }
            else if (m_folio >= 40000000 && m_folio < 50000000)
            {
                m_folio_venta = (m_folio - 40000000).ToString();
                m_serie_venta = "D";
            }
            else if (m_folio >= 50000000 && m_folio < 60000000)
            {
                m_folio_venta = (m_folio - 50000000).ToString();
                m_serie_venta = "E";
            }
            else if (m_folio >= 60000000 && m_folio < 70000000)
            {
                m_folio_venta = (m_folio - 60000000).ToString();
                m_serie_venta = "F";
            }
            else if (m_folio >= 70000000 && m_folio < 80000000)
            {
                m_folio_venta = (m_folio - 70000000).ToString();
                m_serie_venta = "G";
            }
            else if (m_folio >= 80000000 && m_folio < 90000000)
            {
                m_folio_venta = (m_folio - 80000000).ToString();
                m_serie_venta = "H";
            }
            else if (m_folio >= 90000000 && m_folio < 100000000)
            {
                m_folio_venta = (m_folio - 90000000).ToString();
                m_serie_venta = "I";
            }
        }

        /// <summary>
        /// Shows how many stamps remain for the company, using the contracted count that the web
        /// query stores in Globales.m_timbrescontratados.
        /// </summary>
        private void b_timbres_disponibles_Click(object sender, EventArgs e)
        {
            // Reloads company data and starts the query from the first address before the count is
            // read.
            Cursor.Current = Cursors.WaitCursor;
            new Globales().datos_empresa();
            m_solicitud_pagina = 1;
            // Navigate only starts the request. The page text is handled later in
            // webBrowser1_DocumentCompleted, which may change Globales.m_timbrescontratados.
            TimbresContratados();
            function.CargaTimbresContratados(false);
            // -2 is what webBrowser1_DocumentCompleted stores after both addresses fail. With that
            // value, no count message is shown here.
            if (Globales.m_timbrescontratados != -2)
            {
                // Only a positive contracted count is compared with Globales.m_timbresusados; zero
                // or another negative value goes to the RFC exception or the no-stamps message.
                if (Globales.m_timbrescontratados > 0)
                {
                    if((Globales.m_timbrescontratados - Globales.m_timbresusados) > 0)
                    {
                        // Remaining stamps are contracted minus used: with 500 contracted and 120
                        // used, the message shows 380.
                        MessageBox.Show("Timbres disponibles: " + (Globales.m_timbrescontratados - Globales.m_timbresusados).ToString(), Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (Globales.mp_rfc == "PEPX000101AB1" && (Convert.ToDateTime(Globales.mp_fecha) < Convert.ToDateTime("14 8 19") && DateTime.Now < Convert.ToDateTime("14 8 19")))
                    {
                        // For one fixed RFC, a fixed count of 200 is shown when both its stored
                        // date and the current time are before a fixed cut-off.
                        MessageBox.Show("Timbres disponibles: 200", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("No cuenta con timbres disponibles.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else if (Globales.mp_rfc == "PEPX000101AB1" && (Convert.ToDateTime(Globales.mp_fecha) < Convert.ToDateTime("14 8 19") && DateTime.Now < Convert.ToDateTime("14 8 19")))
                {
                    // The same RFC exception applies when no positive count is contracted.
                    MessageBox.Show("Timbres disponibles: 200", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    MessageBox.Show("No cuenta con timbres disponibles.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    
            }
            // Restores the normal cursor whichever message, if any, was shown.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Issues one stamp query for Globales.m_rfcemisor. The control value is what
        /// function.GetSHA1 returns for the RFC followed by 01. Step 1 uses the first address and
        /// moves to 2; any other step uses the second address and moves to 3, which lets
        /// DocumentCompleted retry exactly once.
        /// </summary>
        private void TimbresContratados()
        {
            string CONTROL = function.GetSHA1(Globales.m_rfcemisor + "01");
            string URL = "http://www.contratos1.example/contratos/consultacontratos.php?rfc=" + Globales.m_rfcemisor + "&control=" + CONTROL;
            string URL2 = "http://www.contratos2.example/contratos/consultacontratos.php?rfc=" + Globales.m_rfcemisor + "&control=" + CONTROL;
            if (m_solicitud_pagina == 1)
            {
                webBrowser1.Navigate(URL);
                // Moving to 2 before the page arrives tells DocumentCompleted that a failure
                // should fall back to the second address.
                m_solicitud_pagina = 2;
            }
            else
            {
                webBrowser1.Navigate(URL2);
                // Step 3 marks the last attempt; if this page also fails, the user is warned.
                m_solicitud_pagina = 3;
            }


        }

        /// <summary>
        /// A page body that function.isInt accepts is taken as the contracted count. Otherwise the
        /// second address is tried if the first was in flight (step 2); after the second fails, the
        /// user is warned and the count is set to -2.
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender,
       WebBrowserDocumentCompletedEventArgs e)
        {
            // The whole response body must be the number; any surrounding text makes it fail the
            // integer test.
            string contenido = webBrowser1.DocumentText;

            if (function.isInt(contenido))
            {
                Globales.m_timbrescontratados = function.isInt(contenido) ? Convert.ToInt32(contenido) : 0;
            }
            else
            {
                if (m_solicitud_pagina == 2)
                    TimbresContratados();
                else
                {
                    MessageBox.Show("Falló la consulta de timbres disponibles.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Globales.m_timbrescontratados = -2;
                }
            }
        }

        private void b_configurar_correo_Click(object sender, EventArgs e)
        {
            new formConfigurarCorreo().ShowDialog();
        }

        /// <summary>
        /// Same unlock as Configuración. The success message appears only when verificafolios
        /// returns true; failures are silent here.
        /// </summary>
        private void b_verificar_Click(object sender, EventArgs e)
        {
            formDesbloquear desbloquear = new formDesbloquear();
            desbloquear.m_configuracion = true;
            desbloquear.l_mensajeacceso.Text = "La función al que intenta acceder se encuentra bloqueada. Proporcione los datos de autorización para desbloquearla.";
            desbloquear.ShowDialog();
            if (desbloquear.DialogResult == DialogResult.OK)
            {
                if (verificafolios() == true)
                    MessageBox.Show("Operacion exitosa.", Globales.titulo_mensaje);
            }
            
        }

        /// <summary>
        /// Rebuilds the folio counters from the sales table: the highest folio in series A, B, C
        /// and in the blank series goes into folio1 to folio4. A series with no sales makes MAX
        /// return null, whose text fails function.Islong, so that counter stays 0. Any failed query
        /// or update returns false.
        /// </summary>
        private bool verificafolios()
        {
            TransactionGlobal tg = new TransactionGlobal();
            if (tg.BeginTransaction() == false)
                return false;
            string folio1 = "0";
            string folio2 = "0";
            string folio3 = "0";
            string folio4 = "0";
            // Each MAX query runs inside the same transaction; a null table means the query itself
            // failed.
            DataTable tabla = tg.EjecutaSelectTransaction("SELECT max(folio) FROM caja WHERE serie = 'A'", "tb");
            if (tabla == null)
                return false;

            if(tabla.Rows.Count>0)
                if(function.Islong(tabla.Rows[0][0].ToString()))
                    folio1 = tabla.Rows[0][0].ToString();
            tabla = tg.EjecutaSelectTransaction("SELECT max(folio) FROM caja WHERE serie = 'B'", "tb");
            if (tabla == null)
                return false;

            if (tabla.Rows.Count > 0)
                if (function.Islong(tabla.Rows[0][0].ToString()))
                    folio2 = tabla.Rows[0][0].ToString();
            tabla = tg.EjecutaSelectTransaction("SELECT max(folio) FROM caja WHERE serie = 'C'", "tb");
            if (tabla == null)
                return false;

            if (tabla.Rows.Count > 0)
                if (function.Islong(tabla.Rows[0][0].ToString()))
                    folio3 = tabla.Rows[0][0].ToString();
            // The blank series holds sales stored without a letter, such as those the import
            // writes for plain numbers.
            tabla = tg.EjecutaSelectTransaction("SELECT max(folio) FROM caja WHERE serie = ''", "tb");
            if (tabla == null)
                return false;

            if (tabla.Rows.Count > 0)
                if (function.Islong(tabla.Rows[0][0].ToString()))
                    folio4 = tabla.Rows[0][0].ToString();
            // The UPDATE has no WHERE, so every folios row gets these four counters; folio5 and
            // folio6 are left as they were.
            if (tg.EjecutaCommandTransaction("UPDATE folios SET folio1 = " + folio1 + ", folio2 = " + folio2 + ", folio3 = " + folio3 + ", folio4 = " + folio4) == false)
                return false;

            if (tg.CommitTransaction() == false)
                return false;

            return true;
        }

        /// <summary>
        /// Clears IEPS rates that are positive but outside 1 to 8 in articles, sales lines, and
        /// lines of invoices that are neither CFDI nor cancelled. A rate of 0.5 or 9 becomes 0; 0,
        /// 1, 8 and non-numeric text are left alone. There is no transaction, so rows updated
        /// before an error stay updated, and the error is shown.
        /// </summary>
        private void b_verificaieps_Click(object sender, EventArgs e)
        {
            using (OleDbConnection oleDbConnection = new OleDbConnection())
            {
                oleDbConnection.ConnectionString = function.conecta();
                oleDbConnection.Open();
                using (OleDbCommand conexion = new OleDbCommand())
                {
                    try
                    {
                        conexion.Connection = oleDbConnection;
                        // The whole table is loaded into memory through function.inicia first; the
                        // rows are then walked and updated one by one on the connection opened
                        // above.
                        DataTable tabla = function.inicia("SELECT * from articulos", "caja");
                        for (int i = 0; i < tabla.Rows.Count; i++)
                        {
                            // function.isDouble guards the conversions, so empty or non-numeric
                            // IEPS cells are skipped.
                            if (function.isDouble(tabla.Rows[i]["ieps"].ToString()))
                            {
                                if (Convert.ToDouble(tabla.Rows[i]["ieps"].ToString()) > 0)
                                {
                                    if (Convert.ToDouble(tabla.Rows[i]["ieps"].ToString()) < 1 || Convert.ToDouble(tabla.Rows[i]["ieps"].ToString()) > 8)
                                    {
                                        // OLE DB binds ? by position, so the parameter list is
                                        // cleared and rebuilt for each row.
                                        conexion.CommandText = "UPDATE articulos SET ieps = 0 WHERE codigo = ?";
                                        conexion.Parameters.Clear();
                                        conexion.Parameters.AddWithValue("@codigo", tabla.Rows[i]["codigo"].ToString());
                                        conexion.ExecuteNonQuery();
                                    }

                                }

                            }
                        }

                        tabla = function.inicia("SELECT * from caja", "caja");
                        for (int i = 0; i < tabla.Rows.Count; i++)
                        {
                            if (function.isDouble(tabla.Rows[i]["ieps"].ToString()))
                            {
                                if (Convert.ToDouble(tabla.Rows[i]["ieps"].ToString()) > 0)
                                {
                                    if (Convert.ToDouble(tabla.Rows[i]["ieps"].ToString()) < 1 || Convert.ToDouble(tabla.Rows[i]["ieps"].ToString()) > 8)
                                    {
                                        // Sales lines are matched by code, folio, series, date,
                                        // till and shift. function.fecha_normal formats the date
                                        // between the # delimiters Access uses for date literals.
                                        // The parameters are added in ? order: code, then series.
                                        conexion.CommandText = "UPDATE caja SET ieps = 0 WHERE codigo = ? " +
                                            "AND folio = " + tabla.Rows[i]["folio"].ToString() + " AND serie = ? " +
                                            "AND fecha = #" + function.fecha_normal(tabla.Rows[i]["fecha"].ToString()) + "# AND caja = " + tabla.Rows[i]["caja"].ToString() + " AND turno = " + tabla.Rows[i]["turno"].ToString();
                                        conexion.Parameters.Clear();
                                        conexion.Parameters.AddWithValue("@codigo", tabla.Rows[i]["codigo"].ToString());
                                        conexion.Parameters.AddWithValue("@serie", tabla.Rows[i]["serie"].ToString());
                                        conexion.ExecuteNonQuery();
                                    }

                                }

                            }
                        }

                        // Invoice lines have their own id, so no other key is needed and no
                        // parameters are bound.
                        tabla = function.inicia("SELECT * from facturaventaarticulos WHERE folio in (select folio from facturasventa where cfdi = false AND cancelada = false)", "caja");
                        for (int i = 0; i < tabla.Rows.Count; i++)
                        {
                            if (function.isDouble(tabla.Rows[i]["ieps"].ToString()))
                            {
                                if (Convert.ToDouble(tabla.Rows[i]["ieps"].ToString()) > 0)
                                {
                                    if (Convert.ToDouble(tabla.Rows[i]["ieps"].ToString()) < 1 || Convert.ToDouble(tabla.Rows[i]["ieps"].ToString()) > 8)
                                    {
                                        conexion.CommandText = "UPDATE facturaventaarticulos SET ieps = 0 WHERE id = " + tabla.Rows[i]["id"].ToString();
                                        conexion.Parameters.Clear();
                                        conexion.ExecuteNonQuery();
                                    }

                                }

                            }
                        }
                        MessageBox.Show("El proceso finalizó con éxito.");
                    }
                    catch (Exception r_e)
                    {
                        MessageBox.Show(r_e.Message);
                    }

                }
            }
        }

        /// <summary>
        /// Builds the connection string for the catalogue file named by Globales.mp_bdmorochos,
        /// opened through the ACE OLE DB provider.
        /// </summary>
        private string conectamorochos()
        {
            return "Provider = Microsoft.ACE.oledb.12.0; Data Source = " + Globales.mp_bdmorochos + "; Jet OLEDB:Database Password = CONTRASENA_BD";
        }

        /// <summary>
        /// Runs a SELECT against that file and returns the filled DataTable typed as object, so
        /// callers cast it. A failed fill is tried once more. If that also fails, the error is
        /// shown, the query and message are written to ArchivoDebugM.txt in the startup folder, and
        /// an empty table with no columns is returned. Fill opens and closes the connection itself.
        /// </summary>
        private object iniciamorochos(string m_cadena, string m_nombre_tabla)
        {
            OleDbConnection conexion = new OleDbConnection();
            conexion.ConnectionString = conectamorochos();
            OleDbCommand comando = new OleDbCommand();
            comando.Connection = conexion;
            comando.CommandText = m_cadena;
            DataTable tabla_vacia = new DataTable();
            try
            {
                OleDbDataAdapter adaptador = new OleDbDataAdapter();
                adaptador.SelectCommand = comando;
                DataSet datos = new DataSet();
                try
                {
                    adaptador.Fill(datos, m_nombre_tabla);
                }
                catch (Exception)
                {
                    adaptador.Fill(datos, m_nombre_tabla);
                }
                return datos.Tables[m_nombre_tabla];
            }
            catch (Exception r_e)
            {
                MessageBox.Show(r_e.Message.ToString());
                File.WriteAllText(Application.StartupPath + "\\ArchivoDebugM.txt", m_cadena + "\n" + r_e.Message);
                return tabla_vacia;
            }
        }

        /// <summary>
        /// Same provider and string shape as conectamorochos, pointing at the file named by
        /// Globales.mp_bdsagitario.
        /// </summary>
        private string conectasagitario()
        {
            return "Provider = Microsoft.ACE.oledb.12.0; Data Source = " + Globales.mp_bdsagitario + "; Jet OLEDB:Database Password = ''";
        }

        /// <summary>
        /// Works like iniciamorochos but against mp_bdsagitario. It writes to the same debug file
        /// name, so the latest failure of either method replaces the earlier entry.
        /// </summary>
        private object iniciasagitario(string m_cadena, string m_nombre_tabla)
        {
            OleDbConnection conexion = new OleDbConnection();
            conexion.ConnectionString = conectasagitario();
            OleDbCommand comando = new OleDbCommand();
            comando.Connection = conexion;
            comando.CommandText = m_cadena;
            DataTable tabla_vacia = new DataTable();
            try
            {
                OleDbDataAdapter adaptador = new OleDbDataAdapter();
                adaptador.SelectCommand = comando;
                DataSet datos = new DataSet();
                try
                {
                    adaptador.Fill(datos, m_nombre_tabla);
                }
                catch (Exception)
                {
                    adaptador.Fill(datos, m_nombre_tabla);
                }
                return datos.Tables[m_nombre_tabla];
            }
            catch (Exception r_e)
            {
                MessageBox.Show(r_e.Message.ToString());
                File.WriteAllText(Application.StartupPath + "\\ArchivoDebugM.txt", m_cadena + "\n" + r_e.Message);
                return tabla_vacia;
            }
        }

        /// <summary>
        /// Runs the catalogue merge with a wait cursor and reports success only when
        /// importa_articulos returns true.
        /// </summary>
        private void b_impotarcatalogo_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (importa_articulos())
                MessageBox.Show("El proceso finalizó con éxito.", Globales.titulo_mensaje);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Merges the catalogue file into the current articles. Missing groups are created,
        /// existing codes get their price and tax fields updated, and new codes are inserted with
        /// all stock counts at 0. An empty or failed source read gives no rows, and the empty
        /// transaction still commits and returns true.
        /// </summary>
        private bool importa_articulos()
        {
            DataTable tabla_origen = (DataTable)iniciamorochos("SELECT articulos.*, grupos.descripcion AS descripciongrupo, grupos.porcentaje AS porcentajegrupo, grupos.claveproductosat AS claveproductosatgrupo, grupos.claveunidadsat AS claveunidadsatgrupo FROM articulos LEFT JOIN grupos ON (grupos.grupo = articulos.grupo) ORDER BY articulos.codigo", "articulos");
            // Only codes and group keys are read from the current database: codes decide between
            // UPDATE and INSERT, and group keys prevent duplicate groups.
            DataTable tabla_articulos = function.inicia("SELECT codigo FROM articulos ORDER BY codigo", "articulos");
            DataTable tabla_grupos = function.inicia("SELECT grupo FROM grupos ORDER BY grupo", "articulos");
            List<string> codigos = new List<string>();
            foreach (DataRow row in tabla_articulos.Rows)
                codigos.Add(row["codigo"].ToString());
            List<string> grupos = new List<string>();
            foreach (DataRow row in tabla_grupos.Rows)
                grupos.Add(row["grupo"].ToString());
            List<string> grupos_nuevos = new List<string>();
            // All writes go through one TransactionGlobal transaction, and any failed statement
            // returns false before the commit.
            TransactionGlobal tg = new TransactionGlobal();
            if (tg.BeginTransaction() == false)
                return false;

            string r_sql = "";
            foreach (DataRow row in tabla_origen.Rows)
            {
                string grupo = row["grupo"].ToString();
                // A group already in the database, or inserted earlier in this run and recorded in
                // grupos_nuevos, is skipped, so each group is inserted at most once.
                if (!grupos.Contains(grupo) && !grupos_nuevos.Contains(grupo))
                {
                    // A non-numeric group percentage becomes 0; the SAT keys come from the joined
                    // group columns.
                    string porcentajegrupo = function.isDouble(row["porcentajegrupo"].ToString()) ? row["porcentajegrupo"].ToString() : "0";
                    r_sql = "INSERT INTO grupos (grupo, descripcion, porcentaje, claveproductosat, claveunidadsat) VALUES ('" + row["grupo"] + "', '" + row["descripciongrupo"].ToString().Replace("'", "´")
                        + "', '" + porcentajegrupo + "', '" + row["claveproductosatgrupo"] + "', '" + row["claveunidadsatgrupo"] + "')";
                    if (tg.EjecutaCommandTransaction(r_sql) == false) return false;
                    grupos_nuevos.Add(grupo);
                }
                // Needed by both the update and the insert. Non-numeric IEPS, IVA or price becomes
                // 0, and factorieps is copied as text without a check.
                string ieps = function.isDouble(row["ieps"].ToString()) ? row["ieps"].ToString() : "0";
                string iva = function.isDouble(row["iva"].ToString()) ? row["iva"].ToString() : "0";
                string precio = function.isDouble(row["precio"].ToString()) ? row["precio"].ToString() : "0";
                string factorieps = row["factorieps"].ToString();
                // For existing codes, only price, gravado, IEPS, IVA, SAT keys, withholdings and
                // factorieps change; stock, cost and description stay as they were.
                if (codigos.Contains(row["codigo"].ToString()))
                {
                    r_sql = "UPDATE articulos SET precio = " + precio + ", gravado = " + row["gravado"].ToString() + ", ieps = " + ieps + ", iva = " + iva
                        + ", claveproductosat = '" + row["claveproductosat"].ToString() + "', claveunidadsat = '" + row["claveunidadsat"].ToString()
                        + "', retencioniva = " + row["retencioniva"].ToString() + ", retencionisr = " + row["retencionisr"].ToString()
                        + ", factorieps = '" + factorieps + "' WHERE codigo = '" + row["codigo"].ToString() + "'";
                    if (tg.EjecutaCommandTransaction(r_sql) == false) return false;
                }
                else
                {
                    // Numeric fields that fail function.isDouble default to 0.
                    string minimo = function.isDouble(row["minimo"].ToString()) ? row["minimo"].ToString() : "0";
                    string costo = function.isDouble(row["costo"].ToString()) ? row["costo"].ToString() : "0";
                    string preciomayoreo = function.isDouble(row["preciomayoreo"].ToString()) ? row["preciomayoreo"].ToString() : "0";
                    string cantidadmayoreo = function.isDouble(row["cantidadmayoreo"].ToString()) ? row["cantidadmayoreo"].ToString() : "0";
                    string costototal = function.isDouble(row["costototal"].ToString()) ? row["costototal"].ToString() : "0";
                    string costopromedio = function.isDouble(row["costopromedio"].ToString()) ? row["costopromedio"].ToString() : "0";
                    // Dates go through function.fechacorta and are quoted, or written as null when
                    // that gives empty text.
                    string ultimomovimiento = function.fechacorta(row["ultimomovimiento"].ToString()) != "" ? "'" + function.fechacorta(row["ultimomovimiento"].ToString()) + "'" : "null";
                    string minimo1 = function.isDouble(row["minimo1"].ToString()) ? row["minimo1"].ToString() : "0";
                    string minimo2 = function.isDouble(row["minimo2"].ToString()) ? row["minimo2"].ToString() : "0";
                    string minimo3 = function.isDouble(row["minimo3"].ToString()) ? row["minimo3"].ToString() : "0";
                    string minimo4 = function.isDouble(row["minimo4"].ToString()) ? row["minimo4"].ToString() : "0";
                    string minimo5 = function.isDouble(row["minimo5"].ToString()) ? row["minimo5"].ToString() : "0";
                    string costopromedio1 = function.isDouble(row["costopromedio1"].ToString()) ? row["costopromedio1"].ToString() : "0";
                    string costopromedio2 = function.isDouble(row["costopromedio2"].ToString()) ? row["costopromedio2"].ToString() : "0";
                    string costopromedio3 = function.isDouble(row["costopromedio3"].ToString()) ? row["costopromedio3"].ToString() : "0";
                    string costopromedio4 = function.isDouble(row["costopromedio4"].ToString()) ? row["costopromedio4"].ToString() : "0";
                    string costopromedio5 = function.isDouble(row["costopromedio5"].ToString()) ? row["costopromedio5"].ToString() : "0";
                    string peso = function.isDouble(row["peso"].ToString()) ? row["peso"].ToString() : "0";
                    string descuento = function.isDouble(row["descuento"].ToString()) ? row["descuento"].ToString() : "0";
                    string porcentaje = function.isDouble(row["porcentaje"].ToString()) ? row["porcentaje"].ToString() : "0";
                    string ultimacompra = function.fechacorta(row["ultimacompra"].ToString()) != "" ? "'" + function.fechacorta(row["ultimacompra"].ToString()) + "'" : "null";
                    string maximo = function.isDouble(row["maximo"].ToString()) ? row["maximo"].ToString() : "0";
                    string cantidadcaja = function.isDouble(row["cantidadcaja"].ToString()) ? row["cantidadcaja"].ToString() : "0";
                    string piezas = function.isDouble(row["peso"].ToString()) ? row["peso"].ToString() : "0";
                    string preciopieza = function.isDouble(row["preciopieza"].ToString()) ? row["preciopieza"].ToString() : "0";
                    // existencia and existencia1 to existencia5 are always 0, so new articles
                    // start with no stock. Flag and key columns such as gravado, proveedor and ish
                    // go in unquoted as source text.
                    r_sql = "INSERT INTO articulos (codigo, descripcion, unidad, minimo, existencia, costo, precio, preciomayoreo, cantidadmayoreo, gravado, grupo, existencia1, existencia2, existencia3, existencia4, existencia5, costototal, costopromedio, iva, ieps, ultimomovimiento, minimo1, minimo2, minimo3, minimo4, minimo5, costopromedio1, costopromedio2, costopromedio3, costopromedio4, costopromedio5, peso, descuento, tipodescuento, porcentaje, proveedor, ultimacompra, maximo, marca, clasificacion, sininventario, caducidad, observaciones, consumointerno, codigocaja, cantidadcaja, piezas, preciopieza, ish, retencioniva, retencionisr, cuentapredial, claveproductosat, claveunidadsat, factorieps) VALUES ('"
                        + row["codigo"].ToString() + "', '" + row["descripcion"].ToString().Replace("'", "´") + "', '" + row["unidad"].ToString() + "', '" + minimo + "', 0, '" + costo + "', "
                        + precio + ", " + preciomayoreo + ", " + cantidadmayoreo + ", " + row["gravado"].ToString() + ", '" + row["grupo"].ToString() + "', 0, 0, 0, 0, 0, "
                        + costototal + ", " + costopromedio + ", " + iva + ", " + ieps + ", " + ultimomovimiento + ", "
                        + minimo1 + ", " + minimo2 + ", " + minimo3 + ", " + minimo4 + ", " + minimo5 + ", "
                        + costopromedio1 + ", " + costopromedio2 + ", " + costopromedio3 + ", " + costopromedio4 + ", " + costopromedio5 + ", "
                        + peso + ", " + descuento + ", '" + row["tipodescuento"].ToString() + "', " + porcentaje + ", " + row["proveedor"].ToString() + ", " + ultimacompra + ", " + maximo
                        + ", '" + row["marca"].ToString().Replace("'", "´") + "', '" + row["clasificacion"].ToString().Replace("'", "´") + "', " + row["sininventario"].ToString() + ", " + row["caducidad"].ToString()
                        + ", '" + row["observaciones"].ToString().Replace("'", "´") + "', " + row["consumointerno"].ToString() + ", '" + row["codigocaja"].ToString() + "', " + cantidadcaja
                        + ", " + piezas + ", " + preciopieza + ", " + row["ish"].ToString() + ", " + row["retencioniva"].ToString() + ", " + row["retencionisr"].ToString()
                        + ", " + row["cuentapredial"].ToString() + ", '" + row["claveproductosat"].ToString() + "', '" + row["claveunidadsat"].ToString() + "', '" + factorieps + "')";
                    if (tg.EjecutaCommandTransaction(r_sql) == false) return false;
                    // The image is written in a second statement through
                    // EjecutaCommandTransactionimg, so the bytes travel as the @img parameter
                    // instead of inside the SQL text.
                    if (row["imagen"].ToString() != "")
                    {
                        r_sql = "UPDATE articulos SET imagen = @img WHERE codigo = '" + row["codigo"].ToString() + "'";
                        if (tg.EjecutaCommandTransactionimg(r_sql, (byte[])row["imagen"]) == false) return false;
                    }
                }
            }
            if (tg.CommitTransaction() == false)
                return false;

            return true;
        }

        /// <summary>
        /// Gated by formDesbloquear. The change itself is done by function.modificafoliobascula,
        /// and the success message appears only when it returns true.
        /// </summary>
        private void b_folio_Click(object sender, EventArgs e)
        {
            formDesbloquear desbloquear = new formDesbloquear();
            desbloquear.l_mensajeacceso.Text = "La función al que intenta acceder se encuentra bloqueada. Proporcione los datos de autorización para desbloquearla.";
            desbloquear.ShowDialog();
            if (desbloquear.DialogResult == DialogResult.OK)
            {
                if (function.modificafoliobascula())
                    MessageBox.Show("Operacion exitosa.", Globales.titulo_mensaje);
            }
        }

        /// <summary>
        /// Export to Excel needs only an OK from the unlock dialog; the button itself is shown only
        /// for one clave in Load.
        /// </summary>
        private void b_exportaraexcel_Click(object sender, EventArgs e)
        {
            formDesbloquear form = new formDesbloquear();
            form.ShowDialog();
            if (form.DialogResult != DialogResult.OK) return;
            new formExportaraExcel().ShowDialog();
        }

        /// <summary>
        /// Needs an OK from the unlock dialog and reports whether cargar_datos finished.
        /// </summary>
        private void b_cargardatos_Click(object sender, EventArgs e)
        {
            formDesbloquear form = new formDesbloquear();
            form.ShowDialog();
            if (form.DialogResult != DialogResult.OK) return;
            if (cargar_datos())
                MessageBox.Show("Operacion exitosa.");
            else
                MessageBox.Show("No se terminó la operación.");
        }

        /// <summary>
        /// Replaces all groups and articles with the warehouse table of the file named by
        /// Globales.mp_bdsagitario, inside one transaction on the current database. Each row
        /// becomes an article whose group is the first six characters of its marca. On any failed
        /// statement, the error goes to ArchivoDebugCopiar.txt and the method returns false before
        /// Commit.
        /// </summary>
        private bool cargar_datos()
        {
            DataTable tabla = (DataTable)iniciasagitario("SELECT * FROM warehouse", "articulos");
            // iniciasagitario returns a table without columns on failure. Checking Columns rather
            // than Rows lets an empty but readable table through, which then just empties both
            // target tables.
            if (tabla.Columns.Count == 0) return false;
            List<string> grupos = new List<string>();
            string r_sql = "";
            string codigo, grupo, descripcion, marca, descripciongrupo, costo, precio;
            // Every article loaded here is written as not taxed.
            string gravado = "false";
            using (OleDbConnection conexion = new OleDbConnection())
            {
                conexion.ConnectionString = function.conecta();
                conexion.Open();
                using (OleDbCommand comando = new OleDbCommand())
                {
                    comando.Connection = conexion;
                    // Both deletes and all inserts share this transaction; it is committed only
                    // after the last row.
                    comando.Transaction = conexion.BeginTransaction();
                    r_sql = "DELETE FROM grupos";
                    comando.CommandText = r_sql;
                    try
                    {
                        comando.ExecuteNonQuery();
                    }
                    catch (Exception r_e)
                    {
                        File.WriteAllText(Application.StartupPath + "\\ArchivoDebugCopiar.txt", r_sql + "\n" + r_e.Message);
                        return false;
                    }
                    r_sql = "DELETE FROM articulos";
                    comando.CommandText = r_sql;
                    try
                    {
                        comando.ExecuteNonQuery();
                    }
                    catch (Exception r_e)
                    {
                        File.WriteAllText(Application.StartupPath + "\\ArchivoDebugCopiar.txt", r_sql + "\n" + r_e.Message);
                        return false;
                    }
                    foreach (DataRow row in tabla.Rows)
                    {
                        codigo = row["clave_p"].ToString();
                        // Text is cut before trimming: 50 characters for the description, 6 for
                        // the group code, 40 for the group description, 30 for marca. A marca of
                        // ABCDEFGHIJ gives group ABCDEF with description ABCDEFGHIJ.
                        descripcion = row["descripcion"].ToString().Length > 50 ? row["descripcion"].ToString().Substring(0, 50).Trim() : row["descripcion"].ToString().Trim();
                        grupo = row["marca"].ToString().Length > 6 ? row["marca"].ToString().Substring(0, 6).Trim() : row["marca"].ToString().Trim();
                        descripciongrupo = row["marca"].ToString().Length > 40 ? row["marca"].ToString().Substring(0, 40).Trim() : row["marca"].ToString().Trim();
                        // precio00 becomes the cost and precio01 the sale price, formatted by
                        // function.format_double; non-numeric values go in as null.
                        costo = function.isDouble(row["precio00"].ToString()) ? function.format_double(row["precio00"].ToString()) : "null";
                        precio = function.isDouble(row["precio01"].ToString()) ? function.format_double(row["precio01"].ToString()) : "null";
                        marca = row["marca"].ToString().Length > 30 ? row["marca"].ToString().Substring(0, 30).Trim() : row["marca"].ToString().Trim();
                        // grupos starts empty because the group table was just cleared, so this
                        // list alone tracks which groups exist.
                        if (!grupos.Contains(grupo))
                        {
                            r_sql = "INSERT INTO grupos (grupo, descripcion) VALUES (?, ?)";
                            comando.CommandText = r_sql;
                            comando.Parameters.Clear();
                            comando.Parameters.AddWithValue("@grupo", grupo);
                            comando.Parameters.AddWithValue("@descripcion", descripciongrupo);
                            try
                            {
                                comando.ExecuteNonQuery();
                            }
                            catch (Exception r_e)
                            {
                                File.WriteAllText(Application.StartupPath + "\\ArchivoDebugCopiar.txt", r_sql + "\n" + r_e.Message);
                                return false;
                            }
                            // The truncated key is remembered. Marcas ABCDEFXYZ and ABCDEF123
                            // share group ABCDEF, which keeps the description of the first row
                            // seen.
                            grupos.Add(grupo);
                        }
                        // costo, precio and gravado are spliced in as literals, while the four ?
                        // markers take codigo, descripcion, grupo and marca, in that order.
                        r_sql = "INSERT INTO articulos (codigo, descripcion, grupo, costo, precio, gravado, marca) VALUES (?, ?, ?, " + costo + ", " + precio + ", " + gravado + ", ?)";
                        comando.CommandText = r_sql;
                        comando.Parameters.Clear();
                        comando.Parameters.AddWithValue("@codigo", codigo);
                        comando.Parameters.AddWithValue("@descripcion", descripcion);
                        comando.Parameters.AddWithValue("@grupo", grupo);
                        comando.Parameters.AddWithValue("@marca", marca);
                        try
                        {
                            comando.ExecuteNonQuery();
                        }
                        catch (Exception r_e)
                        {
                            File.WriteAllText(Application.StartupPath + "\\ArchivoDebugCopiar.txt", r_sql + "\n" + r_e.Message);
                            return false;
                        }
                    }
                    // Reached only when every row went in; any earlier return leaves the
                    // transaction uncommitted.
                    comando.Transaction.Commit();
                }
            }
            return true;
        }

        /// <summary>
        /// Releases the designer components, then lets the base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: full-size buttons in two columns at X 21 and 197 with rows about 51
        /// pixels apart, small maintenance buttons at the bottom that start hidden, and a hidden
        /// web browser. b_salir is the CancelButton and the control box is off, so Salir or Esc
        /// closes the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.b_herramientas_codigos = new System.Windows.Forms.Button();
            this.b_herramientas_depurar = new System.Windows.Forms.Button();
            this.b_herramientas_seguridad = new System.Windows.Forms.Button();
            this.b_herramientas_opciones = new System.Windows.Forms.Button();
            this.b_herramientas_cancelar = new System.Windows.Forms.Button();
            this.b_herramientas_configuracion = new System.Windows.Forms.Button();
            this.b_herramientas_recuperar = new System.Windows.Forms.Button();
            this.b_herramientas_respaldo = new System.Windows.Forms.Button();
            this.b_herramientas_cierre = new System.Windows.Forms.Button();
            this.b_salir = new System.Windows.Forms.Button();
            this.b_exportar = new System.Windows.Forms.Button();
            this.b_actualizar_licencia = new System.Windows.Forms.Button();
            this.b_codigos_sat = new System.Windows.Forms.Button();
            this.b_importar_datos = new System.Windows.Forms.Button();
            this.b_timbres_disponibles = new System.Windows.Forms.Button();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.b_configurar_correo = new System.Windows.Forms.Button();
            this.b_verificar = new System.Windows.Forms.Button();
            this.b_verificaieps = new System.Windows.Forms.Button();
            this.b_impotarcatalogo = new System.Windows.Forms.Button();
            this.b_folio = new System.Windows.Forms.Button();
            this.b_exportaraexcel = new System.Windows.Forms.Button();
            this.b_cargardatos = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // b_herramientas_codigos
            // 
            this.b_herramientas_codigos.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_herramientas_codigos.Location = new System.Drawing.Point(21, 229);
            this.b_herramientas_codigos.Name = "b_herramientas_codigos";
            this.b_herramientas_codigos.Size = new System.Drawing.Size(172, 45);
            this.b_herramientas_codigos.TabIndex = 21;
            this.b_herramientas_codigos.Text = "Cambiar códigos";
            this.b_herramientas_codigos.UseVisualStyleBackColor = true;
            this.b_herramientas_codigos.Click += new System.EventHandler(this.b_herramientas_codigos_Click);
            // 
            // b_herramientas_depurar
            // 
            this.b_herramientas_depurar.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_herramientas_depurar.Location = new System.Drawing.Point(197, 178);
            this.b_herramientas_depurar.Name = "b_herramientas_depurar";
            this.b_herramientas_depurar.Size = new System.Drawing.Size(172, 45);
            this.b_herramientas_depurar.TabIndex = 20;
            this.b_herramientas_depurar.Text = "Depurar";
            this.b_herramientas_depurar.UseVisualStyleBackColor = true;
            this.b_herramientas_depurar.Click += new System.EventHandler(this.b_herramientas_depurar_Click);
            // 
            // b_herramientas_seguridad
            // 
            this.b_herramientas_seguridad.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_herramientas_seguridad.Location = new System.Drawing.Point(21, 178);
            this.b_herramientas_seguridad.Name = "b_herramientas_seguridad";
            this.b_herramientas_seguridad.Size = new System.Drawing.Size(172, 45);
            this.b_herramientas_seguridad.TabIndex = 19;
            this.b_herramientas_seguridad.Text = "Seguridad";
            this.b_herramientas_seguridad.UseVisualStyleBackColor = true;
            this.b_herramientas_seguridad.Click += new System.EventHandler(this.b_herramientas_seguridad_Click);
            // 
            // b_herramientas_opciones
            // 
            this.b_herramientas_opciones.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_herramientas_opciones.Location = new System.Drawing.Point(197, 127);
            this.b_herramientas_opciones.Name = "b_herramientas_opciones";
            this.b_herramientas_opciones.Size = new System.Drawing.Size(172, 45);
            this.b_herramientas_opciones.TabIndex = 18;
            this.b_herramientas_opciones.Text = "Opciones";
            this.b_herramientas_opciones.UseVisualStyleBackColor = true;
            this.b_herramientas_opciones.Click += new System.EventHandler(this.b_herramientas_opciones_Click);
            // 
            // b_herramientas_cancelar
            // 
            this.b_herramientas_cancelar.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_herramientas_cancelar.Location = new System.Drawing.Point(21, 127);
            this.b_herramientas_cancelar.Name = "b_herramientas_cancelar";
            this.b_herramientas_cancelar.Size = new System.Drawing.Size(172, 45);
            this.b_herramientas_cancelar.TabIndex = 17;
            this.b_herramientas_cancelar.Text = "Cancelar venta";
            this.b_herramientas_cancelar.UseVisualStyleBackColor = true;
            this.b_herramientas_cancelar.Click += new System.EventHandler(this.b_herramientas_cancelar_Click);
            // 
            // b_herramientas_configuracion
            // 
            this.b_herramientas_configuracion.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_herramientas_configuracion.Location = new System.Drawing.Point(197, 25);
            this.b_herramientas_configuracion.Name = "b_herramientas_configuracion";
            this.b_herramientas_configuracion.Size = new System.Drawing.Size(172, 45);
            this.b_herramientas_configuracion.TabIndex = 16;
            this.b_herramientas_configuracion.Text = "Configuración";
            this.b_herramientas_configuracion.UseVisualStyleBackColor = true;
            this.b_herramientas_configuracion.Click += new System.EventHandler(this.b_herramientas_configuracion_Click);
            // 
            // b_herramientas_recuperar
            // 
            this.b_herramientas_recuperar.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_herramientas_recuperar.Location = new System.Drawing.Point(197, 76);
            this.b_herramientas_recuperar.Name = "b_herramientas_recuperar";
            this.b_herramientas_recuperar.Size = new System.Drawing.Size(172, 45);
            this.b_herramientas_recuperar.TabIndex = 15;
            this.b_herramientas_recuperar.Text = "Recuperar respaldo";
            this.b_herramientas_recuperar.UseVisualStyleBackColor = true;
            this.b_herramientas_recuperar.Click += new System.EventHandler(this.b_herramientas_recuperar_Click);
            // 
            // b_herramientas_respaldo
            // 
            this.b_herramientas_respaldo.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_herramientas_respaldo.Location = new System.Drawing.Point(21, 76);
            this.b_herramientas_respaldo.Name = "b_herramientas_respaldo";
            this.b_herramientas_respaldo.Size = new System.Drawing.Size(172, 45);
            this.b_herramientas_respaldo.TabIndex = 14;
            this.b_herramientas_respaldo.Text = "Respaldar datos";
            this.b_herramientas_respaldo.UseVisualStyleBackColor = true;
            this.b_herramientas_respaldo.Click += new System.EventHandler(this.b_herramientas_respaldo_Click);
            // 
            // b_herramientas_cierre
            // 
            this.b_herramientas_cierre.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_herramientas_cierre.Location = new System.Drawing.Point(21, 25);
            this.b_herramientas_cierre.Name = "b_herramientas_cierre";
            this.b_herramientas_cierre.Size = new System.Drawing.Size(172, 45);
            this.b_herramientas_cierre.TabIndex = 13;
            this.b_herramientas_cierre.Text = "Cierre";
            this.b_herramientas_cierre.UseVisualStyleBackColor = true;
            this.b_herramientas_cierre.Click += new System.EventHandler(this.b_herramientas_cierre_Click);
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_salir.Location = new System.Drawing.Point(197, 382);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(172, 45);
            this.b_salir.TabIndex = 22;
            this.b_salir.Text = "Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // b_exportar
            // 
            this.b_exportar.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_exportar.Location = new System.Drawing.Point(197, 229);
            this.b_exportar.Name = "b_exportar";
            this.b_exportar.Size = new System.Drawing.Size(172, 45);
            this.b_exportar.TabIndex = 23;
            this.b_exportar.Text = "Exportar datos";
            this.b_exportar.UseVisualStyleBackColor = true;
            this.b_exportar.Click += new System.EventHandler(this.b_exportar_Click);
            // 
            // b_actualizar_licencia
            // 
            this.b_actualizar_licencia.Font = new System.Drawing.Font("Arial", 10F);
            this.b_actualizar_licencia.Location = new System.Drawing.Point(197, 332);
            this.b_actualizar_licencia.Name = "b_actualizar_licencia";
            this.b_actualizar_licencia.Size = new System.Drawing.Size(172, 44);
            this.b_actualizar_licencia.TabIndex = 24;
            this.b_actualizar_licencia.Text = "Actualizar licencia";
            this.b_actualizar_licencia.UseVisualStyleBackColor = true;
            this.b_actualizar_licencia.Visible = false;
            this.b_actualizar_licencia.Click += new System.EventHandler(this.b_actualizar_licencia_Click);
            // 
            // b_codigos_sat
            // 
            this.b_codigos_sat.Font = new System.Drawing.Font("Arial", 10F);
            this.b_codigos_sat.Location = new System.Drawing.Point(21, 280);
            this.b_codigos_sat.Name = "b_codigos_sat";
            this.b_codigos_sat.Size = new System.Drawing.Size(172, 44);
            this.b_codigos_sat.TabIndex = 25;
            this.b_codigos_sat.Text = "Asignación de código SAT";
            this.b_codigos_sat.UseVisualStyleBackColor = true;
            this.b_codigos_sat.Click += new System.EventHandler(this.b_codigos_sat_Click);
            // 
            // b_importar_datos
            // 
            this.b_importar_datos.Font = new System.Drawing.Font("Arial", 10F);
            this.b_importar_datos.Location = new System.Drawing.Point(197, 280);
            this.b_importar_datos.Name = "b_importar_datos";
            this.b_importar_datos.Size = new System.Drawing.Size(172, 44);
            this.b_importar_datos.TabIndex = 27;
            this.b_importar_datos.Text = "Importar datos";
            this.b_importar_datos.UseVisualStyleBackColor = true;
            this.b_importar_datos.Click += new System.EventHandler(this.b_importar_datos_Click);
            // 
            // b_timbres_disponibles
            // 
            this.b_timbres_disponibles.Font = new System.Drawing.Font("Arial", 10F);
            this.b_timbres_disponibles.Location = new System.Drawing.Point(21, 332);
            this.b_timbres_disponibles.Name = "b_timbres_disponibles";
            this.b_timbres_disponibles.Size = new System.Drawing.Size(172, 44);
            this.b_timbres_disponibles.TabIndex = 26;
            this.b_timbres_disponibles.Text = "Timbres disponibles";
            this.b_timbres_disponibles.UseVisualStyleBackColor = true;
            this.b_timbres_disponibles.Click += new System.EventHandler(this.b_timbres_disponibles_Click);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(293, 382);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(86, 45);
            this.webBrowser1.TabIndex = 28;
            this.webBrowser1.Visible = false;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // b_configurar_correo
            // 
            this.b_configurar_correo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_configurar_correo.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_configurar_correo.Location = new System.Drawing.Point(21, 382);
            this.b_configurar_correo.Name = "b_configurar_correo";
            this.b_configurar_correo.Size = new System.Drawing.Size(172, 45);
            this.b_configurar_correo.TabIndex = 29;
            this.b_configurar_correo.Text = "Configurar correo";
            this.b_configurar_correo.UseVisualStyleBackColor = true;
            this.b_configurar_correo.Click += new System.EventHandler(this.b_configurar_correo_Click);
            // 
            // b_verificar
            // 
            this.b_verificar.Location = new System.Drawing.Point(276, 499);
            this.b_verificar.Name = "b_verificar";
            this.b_verificar.Size = new System.Drawing.Size(93, 23);
            this.b_verificar.TabIndex = 30;
            this.b_verificar.Text = "Verificar folios";
            this.b_verificar.UseVisualStyleBackColor = true;
            this.b_verificar.Visible = false;
            this.b_verificar.Click += new System.EventHandler(this.b_verificar_Click);
            // 
            // b_verificaieps
            // 
            this.b_verificaieps.Location = new System.Drawing.Point(177, 499);
            this.b_verificaieps.Name = "b_verificaieps";
            this.b_verificaieps.Size = new System.Drawing.Size(93, 23);
            this.b_verificaieps.TabIndex = 31;
            this.b_verificaieps.Text = "Verificar ieps";
            this.b_verificaieps.UseVisualStyleBackColor = true;
            this.b_verificaieps.Visible = false;
            this.b_verificaieps.Click += new System.EventHandler(this.b_verificaieps_Click);
            // 
            // b_impotarcatalogo
            // 
            this.b_impotarcatalogo.Location = new System.Drawing.Point(21, 499);
            this.b_impotarcatalogo.Name = "b_impotarcatalogo";
            this.b_impotarcatalogo.Size = new System.Drawing.Size(150, 23);
            this.b_impotarcatalogo.TabIndex = 31;
            this.b_impotarcatalogo.Text = "Importar datos de catálogo";
            this.b_impotarcatalogo.UseVisualStyleBackColor = true;
            this.b_impotarcatalogo.Visible = false;
            this.b_impotarcatalogo.Click += new System.EventHandler(this.b_impotarcatalogo_Click);
            // 
            // b_folio
            // 
            this.b_folio.Location = new System.Drawing.Point(21, 477);
            this.b_folio.Name = "b_folio";
            this.b_folio.Size = new System.Drawing.Size(93, 23);
            this.b_folio.TabIndex = 31;
            this.b_folio.Text = "Verificar folio";
            this.b_folio.UseVisualStyleBackColor = true;
            this.b_folio.Visible = false;
            this.b_folio.Click += new System.EventHandler(this.b_folio_Click);
            // 
            // b_exportaraexcel
            // 
            this.b_exportaraexcel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_exportaraexcel.Location = new System.Drawing.Point(21, 433);
            this.b_exportaraexcel.Name = "b_exportaraexcel";
            this.b_exportaraexcel.Size = new System.Drawing.Size(172, 45);
            this.b_exportaraexcel.TabIndex = 32;
            this.b_exportaraexcel.Text = "Exportar";
            this.b_exportaraexcel.UseVisualStyleBackColor = true;
            this.b_exportaraexcel.Visible = false;
            this.b_exportaraexcel.Click += new System.EventHandler(this.b_exportaraexcel_Click);
            // 
            // b_cargardatos
            // 
            this.b_cargardatos.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_cargardatos.Location = new System.Drawing.Point(197, 433);
            this.b_cargardatos.Name = "b_cargardatos";
            this.b_cargardatos.Size = new System.Drawing.Size(172, 45);
            this.b_cargardatos.TabIndex = 32;
            this.b_cargardatos.Text = "Cargar datos";
            this.b_cargardatos.UseVisualStyleBackColor = true;
            this.b_cargardatos.Visible = false;
            this.b_cargardatos.Click += new System.EventHandler(this.b_cargardatos_Click);
            // 
            // formHerramientas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(390, 495);
            this.ControlBox = false;
            this.Controls.Add(this.b_cargardatos);
            this.Controls.Add(this.b_exportaraexcel);
            this.Controls.Add(this.b_impotarcatalogo);
            this.Controls.Add(this.b_folio);
            this.Controls.Add(this.b_verificaieps);
            this.Controls.Add(this.b_verificar);
            this.Controls.Add(this.b_configurar_correo);
            this.Controls.Add(this.b_importar_datos);
            this.Controls.Add(this.b_timbres_disponibles);
            this.Controls.Add(this.b_codigos_sat);
            this.Controls.Add(this.b_actualizar_licencia);
            this.Controls.Add(this.b_exportar);
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_herramientas_codigos);
            this.Controls.Add(this.b_herramientas_depurar);
            this.Controls.Add(this.b_herramientas_seguridad);
            this.Controls.Add(this.b_herramientas_opciones);
            this.Controls.Add(this.b_herramientas_cancelar);
            this.Controls.Add(this.b_herramientas_configuracion);
            this.Controls.Add(this.b_herramientas_recuperar);
            this.Controls.Add(this.b_herramientas_respaldo);
            this.Controls.Add(this.b_herramientas_cierre);
            this.Controls.Add(this.webBrowser1);
            this.Name = "formHerramientas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Herramientas";
            this.Activated += new System.EventHandler(this.formHerramientas_Activated);
            this.Load += new System.EventHandler(this.formHerramientas_Load);
            this.ResumeLayout(false);

        }
    }
}
