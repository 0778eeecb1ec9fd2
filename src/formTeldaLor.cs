/*
 * Runs the main window of a point-of-sale desktop program: on Load it prepares the database,
 * validates the registration data, asks for a login, settles which cash box this machine is, sizes
 * the logo and opens the configured serial port. Its buttons then open the module windows, and
 * each one closes the serial port first and reopens it afterwards when a port name is set, so the
 * opened window can use the device. Text read from the serial port lands in the code box, and
 * pressing Enter there shows the matching article's description, price and combined stock. A
 * hidden button copies every table from an older database into the current one inside two
 * transactions, building SQL text with the quote-escaping helpers. Settings and session state are
 * static fields on Globales, read and written by nearly every method here.
 */
namespace TeldaLor
{
    using TeldaLor.Properties;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.IO.Ports;
    using System.Net;
    using System.Windows.Forms;

    /// <summary>
    /// Main menu form; all logic runs in its event handlers, and the controls it repositions are
    /// created in InitializeComponent.
    /// </summary>
    public class formTeldaLor : Form
    {
        private Button b_caja;
        private Button b_inventario;
        private Button b_catalogos;
        private Button b_reportes;
        private Button b_herramientas;
        private Button b_salir;
        private PictureBox I_referencia;
        private PictureBox I_logo;
        private Panel panel1;
        private Label l_descripcion;
        private TextBox t_codigo;
        private Label l_codigo;
        private PictureBox t_imagenarticulo;
        private Label l_propietario;
        private Label l_empresa;
        private Label l_fecha;
        private Label l_usuario;
        private Splitter splitter1;
        private Button b_graficas;
        private Button b_timbres;
        private Button b_importar_datos;
        private Label l_turno;
        private Label l_caja;
        /// <summary>
        /// Reader for a scanner-like device; its settings come from Globales each time AbrirPuerto
        /// runs, and its DataReceived handler fills t_codigo.
        /// </summary>
        private SerialPort serialPort1;
        /// <summary>
        /// True only while b_caja_Click is running; b_inventario_Click does nothing while it is
        /// set.
        /// </summary>
        private bool m_caja = false;
        public int m_pagina = 0;
        /// <summary>
        /// Screen and maximized-form sizes, captured by pixeles() and used there to lay out the
        /// panel and images.
        /// </summary>
        public int m_pixel_alto_pantalla = 0;
        public int m_pixel_ancho_pantalla = 0;
        public int m_pixel_alto_form = 0;
        public int m_pixel_ancho_form = 0;
        /// <summary>
        /// Output fields of obtener_folioserie_venta: the folio number inside its series and the
        /// series letter; the import loops clear both before each call.
        /// </summary>
        public string m_folio_venta = "";
        public string m_serie_venta = "";
        public int m_solicitud_pagina = 0;
        private IContainer components = null;

        public formTeldaLor()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Applies the serial settings from Globales and opens the port. Parity words are matched
        /// ignoring case; a word that matches no case leaves the port's current parity, and the
        /// same holds for stop bits. Any failure (bad port name, non-numeric baud rate or data
        /// bits, port in use) is shown in a message box and the port stays closed.
        /// </summary>
        private void AbrirPuerto()
        {
            try
            {
                this.serialPort1.PortName = Globales.m_puertoserial;
                // Convert.ToInt32 throws FormatException for non-numeric text; the catch below
                // turns that into the error message.
                this.serialPort1.BaudRate = Convert.ToInt32(Globales.m_baundrate);
                this.serialPort1.DataBits = Convert.ToInt32(Globales.m_databits);
                switch (Globales.m_paridad.ToLower())
                {
                    case "ninguno":
                        this.serialPort1.Parity = Parity.None;
                        break;
                    case "par":
                        this.serialPort1.Parity = Parity.Even;
                        break;
                    case "impar":
                        this.serialPort1.Parity = Parity.Odd;
                        break;
                    case "espacio":
                        this.serialPort1.Parity = Parity.Space;
                        break;
                    case "marca":
                        this.serialPort1.Parity = Parity.Mark;
                        break;
                }
                switch (Globales.m_stopbits.ToLower())
                {
                    case "1":
                        this.serialPort1.StopBits = StopBits.One;
                        break;
                    case "1.5":
                        this.serialPort1.StopBits = StopBits.OnePointFive;
                        break;
                    case "2":
                        this.serialPort1.StopBits = StopBits.Two;
                        break;
                    // "ninguno" is mapped to one stop bit, because SerialPort rejects
                    // StopBits.None with an exception.
                    case "ninguno":
                        this.serialPort1.StopBits = StopBits.One;
                        break;
                }
                // Opened only after every setting is applied, so the port starts with the
                // configured framing.
                this.serialPort1.Open();
            }
            catch (Exception exception)
            {
                MessageBox.Show("ERROR:\n" + exception.Message, Globales.titulo_mensaje);
            }
        }

        /// <summary>
        /// Opens the sales window, guarded by the shared mp_formcajaactivo flag; this handler sets
        /// that flag and does not clear it. The button is disabled and m_caja set for the duration
        /// so neither this button nor Inventario can start a second run while the modal window is
        /// open.
        /// </summary>
        private void b_caja_Click(object sender, EventArgs e)
        {
            if (!Globales.mp_formcajaactivo)
            {
                Globales.mp_formcajaactivo = true;
                this.m_caja = true;
                this.b_caja.Enabled = false;
                // The port is released before the sales window opens and reopened after it closes.
                if (this.serialPort1.IsOpen)
                {
                    this.serialPort1.Close();
                }
                // flag is true (blocked) when at least one trial date is set and either the
                // business date mp_fecha or today's date lies before mp_fechaprueba1 or after
                // mp_fechaprueba2. Today's date is formatted as dd/MM/yyyy and parsed back, which
                // drops the time of day so the comparison is by whole days. Example: a business
                // date after the end date blocks even when today is inside the range. With both
                // trial dates empty the range check is skipped.
                bool flag = (!(Globales.mp_fechaprueba1 == "") || !(Globales.mp_fechaprueba2 == "")) && (((Convert.ToDateTime(Globales.mp_fecha) < Convert.ToDateTime(Globales.mp_fechaprueba1)) || (Convert.ToDateTime(Globales.mp_fecha) > Convert.ToDateTime(Globales.mp_fechaprueba2))) || ((Convert.ToDateTime(DateTime.Now.ToString("dd/MM/yyyy")) < Convert.ToDateTime(Globales.mp_fechaprueba1)) || (Convert.ToDateTime(DateTime.Now.ToString("dd/MM/yyyy")) > Convert.ToDateTime(Globales.mp_fechaprueba2))));
                if (!flag)
                {
                    if (Globales.mp_turno_abierto)
                    {
                        // Both branches show the same window; the one-second pause happens only
                        // when a scanner or scale port name is set, right after the port was
                        // closed above.
                        if ((Globales.m_puertoserial != "") || (Globales.m_puertoserial_bascula != ""))
                        {
                            System.Threading.Thread.Sleep(1000);
                            new formCaja().ShowDialog();
                        }
                        else
                        {
                            new formCaja().ShowDialog();
                        }
                    }
                    else
                    {
                        // With no open shift the open-shift dialog runs first; sales open only if
                        // that dialog left mp_turno_abierto set, after the company data is
                        // reloaded.
                        new formHerramientasAbrirTurno().ShowDialog();
                        if (Globales.mp_turno_abierto)
                        {
                            new Globales().datos_empresa();
                            new formCaja().ShowDialog();
                        }
                    }
                    // Reopened whether or not the sales window was shown, as long as a port name
                    // is configured.
                    if (!this.serialPort1.IsOpen && (Globales.m_puertoserial != ""))
                    {
                        this.AbrirPuerto();
                    }
                }
                else
                {
                    // Shown when the trial check above blocked access; the button is still
                    // re-enabled below.
                    MessageBox.Show("El periodo de prueba es de " + Globales.mp_fechaprueba1 + " a " + Globales.mp_fechaprueba2, Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                this.b_caja.Enabled = true;
                this.m_caja = false;
            }
        }

        /// <summary>
        /// Opens the catalogs modally, releasing the serial port for the dialog's lifetime.
        /// </summary>
        private void b_catalogos_Click(object sender, EventArgs e)
        {
            if (this.serialPort1.IsOpen)
            {
                this.serialPort1.Close();
            }
            new formCatalogos().ShowDialog();
            if (!this.serialPort1.IsOpen && (Globales.m_puertoserial != ""))
            {
                this.AbrirPuerto();
            }
        }

        /// <summary>
        /// Show() is non-modal, so the port is reopened at once while the chart window is still
        /// open.
        /// </summary>
        private void b_graficas_Click(object sender, EventArgs e)
        {
            if (this.serialPort1.IsOpen)
            {
                this.serialPort1.Close();
            }
            new formGraficasVentas().Show();
            if (!this.serialPort1.IsOpen && (Globales.m_puertoserial != ""))
            {
                this.AbrirPuerto();
            }
        }

        /// <summary>
        /// The port is closed even when the tools dialog is skipped because the sales window is
        /// marked active; it is then reopened straight away.
        /// </summary>
        private void b_herramientas_Click(object sender, EventArgs e)
        {
            if (this.serialPort1.IsOpen)
            {
                this.serialPort1.Close();
            }
            if (!Globales.mp_formcajaactivo)
            {
                new formHerramientas().ShowDialog();
            }
            if (!this.serialPort1.IsOpen && (Globales.m_puertoserial != ""))
            {
                this.AbrirPuerto();
            }
        }

        /// <summary>
        /// Reads a column as text with single quotes doubled for use inside a quoted SQL literal.
        /// DBNull gives an empty string. A column absent from the row makes the DataRow indexer
        /// throw ArgumentException, which the article import catches to supply defaults.
        /// </summary>
        private static string Valor(DataRow row, string columna)
        {
            return FormatoCadenaSql(row[columna].ToString());
        }

        /// <summary>
        /// Like Valor, but an empty value (including DBNull) is replaced by porDefecto, which is
        /// returned as given; callers wrap the result in quotes, so "" becomes '0' in the SQL.
        /// </summary>
        private static string ValorODefecto(DataRow row, string columna, string porDefecto)
        {
            string valor = row[columna].ToString();
            return (valor != "") ? FormatoCadenaSql(valor) : porDefecto;
        }

        /// <summary>
        /// Returns the escaped value already wrapped in quotes, or porDefecto as raw SQL when the
        /// value is empty. Callers therefore pass "null" to store SQL NULL or "'0'" to store a
        /// quoted zero; for example O'Neil becomes 'O''Neil'.
        /// </summary>
        private static string Entrecomillado(DataRow row, string columna, string porDefecto)
        {
            string valor = row[columna].ToString();
            return (valor != "") ? ("'" + FormatoCadenaSql(valor) + "'") : porDefecto;
        }

        /// <summary>
        /// Replaces the current data with the older database's data after a confirmation.
        /// TransactionGlobal writes to the current database and TransactionAntigua reads from the
        /// old one. For each table in turn it deletes all target rows, selects source rows (several
        /// tables only for one fixed year) and inserts them one by one. The first failed statement
        /// returns at once, so later tables are not touched and neither commit runs; the success
        /// message appears only after both commits succeed.
        /// </summary>
        private void b_importar_datos_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("¿Desea importar los datos?\nNota: se perderán los datos actuales", Globales.titulo_mensaje, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Cursor.Current = Cursors.WaitCursor;
                TransactionGlobal global = new TransactionGlobal();
                TransactionAntigua antigua = new TransactionAntigua();
                // The target transaction must begin first; if the source one then fails the method
                // only reports it.
                if (!global.BeginTransaction())
                {
                    MessageBox.Show("No inició la conexion.");
                }
                else if (!antigua.BeginTransaction())
                {
                    MessageBox.Show("No inició la conexion antigua.");
                }
                else
                {
                    // Groups are copied before articles; the article rows reference a group code.
                    if (!global.EjecutaCommandTransaction("DELETE FROM grupos"))
                    {
                        return;
                    }
                    DataTable table = antigua.EjecutaSelectTransaction("SELECT * FROM grupos", "grupos");
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        DataRow row = table.Rows[i];
                        // Every value is sent as a quoted literal, including porcentaje.
                        string sentencia = "INSERT INTO grupos(grupo, descripcion, porcentaje) VALUES('" + Valor(row, "grupo") + "', '" + Valor(row, "descripcion") + "', '" + Valor(row, "porcentaje") + "')";
                        if (!global.EjecutaCommandTransaction(sentencia))
                        {
                            return;
                        }
                    }

                    // Articles: most numeric columns fall back to 0 when empty, and the
                    // last-purchase date falls back to NULL.
                    if (!global.EjecutaCommandTransaction("DELETE FROM articulos"))
                    {
                        return;
                    }
                    table = antigua.EjecutaSelectTransaction("SELECT * FROM articulos", "grupos");
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        DataRow row = table.Rows[i];
                        string retencioniva;
                        string retencionisr;
                        string claveprodserv;
                        string claveunidad;
                        string factorieps;
                        // gravado is "1" only when the iva text is exactly "16"; an empty iva
                        // counts as "0", and text such as "16.00" also gives "0".
                        string gravado = (((row["iva"].ToString() != "") ? row["iva"].ToString() : "0") == "16") ? "1" : "0";
                        // These five columns may be absent from an older source table; the DataRow
                        // indexer then throws and the catch supplies 0 for the withholdings and
                        // empty text for the tax catalogue codes and IEPS factor.
                        try
                        {
                            retencioniva = Valor(row, "retencioniva");
                        }
                        catch (Exception)
                        {
                            retencioniva = "0";
                        }
                        try
                        {
                            retencionisr = Valor(row, "retencionisr");
                        }
                        catch (Exception)
                        {
                            retencionisr = "0";
                        }
                        try
                        {
                            claveprodserv = Valor(row, "claveprodserv");
                        }
                        catch (Exception)
                        {
                            claveprodserv = "";
                        }
                        try
                        {
                            claveunidad = Valor(row, "claveunidad");
                        }
                        catch (Exception)
                        {
                            claveunidad = "";
                        }
                        try
                        {
                            factorieps = Valor(row, "factorieps");
                        }
                        catch (Exception)
                        {
                            factorieps = "";
                        }
                        // The description is the only field whose apostrophes become an acute
                        // accent instead of being doubled. sininventario, caducidad and
                        // consumointerno are inserted unquoted as the source value's text. The
                        // source columns claveprodserv and claveunidad feed claveproductosat and
                        // claveunidadsat.
                        string sentencia = "INSERT INTO articulos(codigo, descripcion, unidad, minimo, existencia, costo, precio, preciomayoreo, cantidadmayoreo, gravado, grupo, existencia1, costopromedio, iva, ieps, peso, descuento, tipodescuento, porcentaje, proveedor, ultimacompra, maximo, marca, clasificacion, sininventario, caducidad, observaciones, consumointerno, codigocaja, cantidadcaja, retencioniva, retencionisr, claveproductosat, claveunidadsat, factorieps, piezas, preciopieza) VALUES('"
                            + Valor(row, "codigo") + "', '"
                            + row["descripcion"].ToString().Replace("'", "´") + "', '"
                            + Valor(row, "unidad") + "', '"
                            + ValorODefecto(row, "minimo", "0") + "', '"
                            + ValorODefecto(row, "existencia", "0") + "', '"
                            + ValorODefecto(row, "costo", "0") + "', '"
                            + ValorODefecto(row, "precio", "0") + "', '"
                            + ValorODefecto(row, "preciomayoreo", "0") + "', '"
                            + ValorODefecto(row, "cantidadmayoreo", "0") + "', "
                            + gravado + ", '"
                            + Valor(row, "grupo") + "', '"
                            + ValorODefecto(row, "existencia1", "0") + "', '"
                            + ValorODefecto(row, "costopromedio", "0") + "', '"
                            + ValorODefecto(row, "iva", "0") + "', '"
                            + ValorODefecto(row, "ieps", "0") + "', '"
                            + ValorODefecto(row, "peso", "0") + "', '"
                            + ValorODefecto(row, "descuento", "0") + "', '"
                            + Valor(row, "tipodescuento") + "', '"
                            + ValorODefecto(row, "porcentaje", "0") + "', '"
                            + Valor(row, "proveedor") + "', "
                            + Entrecomillado(row, "ultimacompra", "null") + ", '"
                            + ValorODefecto(row, "maximo", "0") + "', '"
                            + Valor(row, "marca") + "', '"
                            + Valor(row, "clasificacion") + "', "
                            + row["sininventario"].ToString() + ", "
                            + row["caducidad"].ToString() + ", '"
                            + Valor(row, "observaciones") + "', "
                            + row["consumointerno"].ToString() + ", '"
                            + Valor(row, "codigocaja") + "', '"
                            + ValorODefecto(row, "cantidadcaja", "0") + "', '"
                            + retencioniva + "', '"
                            + retencionisr + "', '"
                            + claveprodserv + "', '"
                            + claveunidad + "', '"
                            + factorieps + "', '"
                            + ValorODefecto(row, "piezas", "0") + "', '"
                            + ValorODefecto(row, "preciopieza", "0") + "')";
                        if (!global.EjecutaCommandTransaction(sentencia))
                        {
                            return;
                        }
                    }

                    // Clients: text fields are copied escaped, balances and limits default to 0,
                    // and an empty last-movement date becomes NULL.
                    if (!global.EjecutaCommandTransaction("DELETE FROM clientes"))
                    {
                        return;
                    }
                    table = antigua.EjecutaSelectTransaction("SELECT * FROM clientes", "clientes");
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        DataRow row = table.Rows[i];
                        string sentencia = "INSERT INTO clientes(clave, nombre, nombre2, calle, numeroexterior, numerointerior, colonia, localidad, referencia, municipio, estado, telefono, telefono2, cp, rfc, curp, saldo, mail, web, diascredito, ultimomovimiento, limitecredito, autorizado1, autorizado2, autorizado3, autorizado4, pais) VALUES('"
                            + Valor(row, "clave") + "', '"
                            + Valor(row, "nombre") + "', '"
                            + Valor(row, "nombre2") + "', '"
                            + Valor(row, "calle") + "', '"
                            + Valor(row, "numeroexterior") + "', '"
                            + Valor(row, "numerointerior") + "', '"
                            + Valor(row, "colonia") + "', '"
                            + Valor(row, "localidad") + "', '"
                            + Valor(row, "referencia") + "', '"
                            + Valor(row, "municipio") + "', '"
                            + Valor(row, "estado") + "', '"
                            + Valor(row, "telefono") + "', '"
                            + Valor(row, "telefono2") + "', '"
                            + Valor(row, "cp") + "', '"
                            + Valor(row, "rfc") + "', '"
                            + Valor(row, "curp") + "', '"
                            + ValorODefecto(row, "saldo", "0") + "', '"
                            + Valor(row, "mail") + "', '"
                            + Valor(row, "web") + "', '"
                            + ValorODefecto(row, "diascredito", "0") + "', "
                            + Entrecomillado(row, "ultimomovimiento", "null") + ", '"
                            + ValorODefecto(row, "limitecredito", "0") + "', '"
                            + Valor(row, "autorizado1") + "', '"
                            + Valor(row, "autorizado2") + "', '"
                            + Valor(row, "autorizado3") + "', '"
                            + Valor(row, "autorizado4") + "', '"
                            + Valor(row, "pais") + "')";
                        if (!global.EjecutaCommandTransaction(sentencia))
                        {
                            return;
                        }
                    }

                    if (!global.EjecutaCommandTransaction("DELETE FROM proveedores"))
                    {
                        return;
                    }
                    table = antigua.EjecutaSelectTransaction("SELECT * FROM proveedores", "proveedores");
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        DataRow row = table.Rows[i];
                        // Unlike the client insert, diascredito and limitecredito are written
                        // unquoted here, so their defaults appear as a bare 0.
                        string sentencia = "INSERT INTO proveedores(clave, nombre, nombre2, direccion, direccion2, ciudad, estado, telefono, telefono2, cp, rfc, curp, mail, web, diascredito, ultimomovimiento, limitecredito) VALUES('"
                            + Valor(row, "clave") + "', '"
                            + Valor(row, "nombre") + "', '"
                            + Valor(row, "nombre2") + "', '"
                            + Valor(row, "direccion") + "', '"
                            + Valor(row, "direccion2") + "', '"
                            + Valor(row, "ciudad") + "', '"
                            + Valor(row, "estado") + "', '"
                            + Valor(row, "telefono") + "', '"
                            + Valor(row, "telefono2") + "', '"
                            + Valor(row, "cp") + "', '"
                            + Valor(row, "rfc") + "', '"
                            + Valor(row, "curp") + "', '"
                            + Valor(row, "mail") + "', '"
                            + Valor(row, "web") + "', "
                            + ValorODefecto(row, "diascredito", "0") + ", "
                            + Entrecomillado(row, "ultimomovimiento", "null") + ", "
                            + ValorODefecto(row, "limitecredito", "0") + ")";
                        if (!global.EjecutaCommandTransaction(sentencia))
                        {
                            return;
                        }
                    }

                    // Sales lines are limited by the WHERE clause to one fixed year of fecha.
                    if (!global.EjecutaCommandTransaction("DELETE FROM caja"))
                    {
                        return;
                    }
                    table = antigua.EjecutaSelectTransaction("SELECT * FROM caja WHERE YEAR(fecha)=2017", "caja");
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        DataRow row = table.Rows[i];
                        // Both outputs are cleared first because obtener_folioserie_venta leaves
                        // the series untouched for folios below 10,000,000 and leaves both
                        // untouched for folios at or above 100,000,000; without this a previous
                        // row's values would carry over.
                        this.m_serie_venta = this.m_folio_venta = "";
                        this.obtener_folioserie_venta(Convert.ToInt32(row["folio"].ToString()));
                        // The source folio is split into folio and series. The source column
                        // iepsporcentaje is stored in ieps and factorieps is always written empty.
                        string sentencia = "INSERT INTO caja(folio, serie, fecha, codigo, descripcion, cantidad, precio, descuento, preciolista, iva, usuario, costopromedio, costoultimo, turno, fechasistema, canceladofecha, canceladoturno, canceladofechasistema, documento, fechacaducidad, consumointerno, caja, factorinventario, ieps, factorieps) VALUES('"
                            + this.m_folio_venta + "', '"
                            + this.m_serie_venta + "', "
                            + Entrecomillado(row, "fecha", "null") + ", '"
                            + Valor(row, "codigo") + "', '"
                            + Valor(row, "descripcion") + "', '"
                            + Valor(row, "cantidad") + "', '"
                            + Valor(row, "precio") + "', '"
                            + Valor(row, "descuento") + "', '"
                            + Valor(row, "preciolista") + "', '"
                            + Valor(row, "iva") + "', '"
                            + Valor(row, "usuario") + "', '"
                            + Valor(row, "costopromedio") + "', '"
                            + Valor(row, "costoultimo") + "', '"
                            + Valor(row, "turno") + "', '"
                            + Valor(row, "fechasistema") + "', "
                            + Entrecomillado(row, "canceladofecha", "null") + ", "
                            + Entrecomillado(row, "canceladoturno", "null") + ", "
                            + Entrecomillado(row, "canceladofechasistema", "null") + ", '"
                            + Valor(row, "documento") + "', "
                            + Entrecomillado(row, "fechacaducidad", "null") + ", "
                            + row["consumointerno"].ToString() + ", "
                            + Entrecomillado(row, "caja", "null") + ", "
                            + Entrecomillado(row, "factorinventario", "null") + ",'"
                            + Valor(row, "iepsporcentaje") + "', '')";
                        if (!global.EjecutaCommandTransaction(sentencia))
                        {
                            return;
                        }
                    }

                    if (!global.EjecutaCommandTransaction("DELETE FROM cajacomplemento"))
                    {
                        return;
                    }
                    // Payment complements are taken only for folios that have a sales line in the
                    // same fixed year; the GROUP BY over every selected column yields one row per
                    // distinct complement even when the join matches several sales lines.
                    table = antigua.EjecutaSelectTransaction("SELECT DISTINCT(cajacomplemento.folio) AS folio, cajacomplemento.clave, cajacomplemento.efectivo, cajacomplemento.formapago,cajacomplemento.documento, cajacomplemento.mesa, cajacomplemento.mesero, cajacomplemento.personas, cajacomplemento.total, cajacomplemento.cobrado, cajacomplemento.factura FROM cajacomplemento INNER JOIN caja ON (cajacomplemento.folio=caja.folio) WHERE YEAR(fecha)=2017 GROUP BY cajacomplemento.folio, cajacomplemento.clave, cajacomplemento.efectivo, cajacomplemento.formapago,cajacomplemento.documento, cajacomplemento.mesa, cajacomplemento.mesero, cajacomplemento.personas, cajacomplemento.total, cajacomplemento.cobrado, cajacomplemento.factura", "cajacomplemento");
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        DataRow row = table.Rows[i];
                        this.m_serie_venta = this.m_folio_venta = "";
                        // Uses the same folio-to-series split as the sales lines, so complements
                        // and lines end up with matching folio and series.
                        this.obtener_folioserie_venta(Convert.ToInt32(row["folio"].ToString()));
                        string sentencia = "INSERT INTO cajacomplemento(folio, serie, clave, efectivo, formapago, documento, mesa, mesero, personas, total, cobrado, factura) VALUES('"
                            + this.m_folio_venta + "', '"
                            + this.m_serie_venta + "', '"
                            + Valor(row, "clave") + "', '"
                            + Valor(row, "efectivo") + "', '"
                            + Valor(row, "formapago") + "', '"
                            + Valor(row, "documento") + "', '"
                            + Valor(row, "mesa") + "', "
                            + Entrecomillado(row, "mesero", "null") + ", "
                            + Entrecomillado(row, "personas", "null") + ", '"
                            + Valor(row, "total") + "', '"
                            + Valor(row, "cobrado") + "', '"
                            + Valor(row, "factura") + "')";
                        if (!global.EjecutaCommandTransaction(sentencia))
                        {
                            return;
                        }
                    }

                    if (!global.EjecutaCommandTransaction("DELETE FROM ajustarinventario"))
                    {
                        return;
                    }
                    table = antigua.EjecutaSelectTransaction("SELECT * FROM ajustarinventario WHERE YEAR(fecha)=2017", "ajustarinventario");
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        DataRow row = table.Rows[i];
                        // Inventory adjustments get warehouse '0' and average cost '0' regardless
                        // of the source row.
                        string sentencia = "INSERT INTO ajustarinventario(fecha,codigo,cantidad,concepto,almacen,costopromedio) VALUES("
                            + Entrecomillado(row, "fecha", "null") + ", '"
                            + Valor(row, "codigo") + "', "
                            + Entrecomillado(row, "cantidad", "null") + ", '"
                            + Valor(row, "concepto") + "', '0', '0')";
                        if (!global.EjecutaCommandTransaction(sentencia))
                        {
                            return;
                        }
                    }

                    if (!global.EjecutaCommandTransaction("DELETE FROM caducidad"))
                    {
                        return;
                    }
                    table = antigua.EjecutaSelectTransaction("SELECT * FROM caducidad WHERE YEAR(fecha)=2017", "caducidad");
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        DataRow row = table.Rows[i];
                        string sentencia = "INSERT INTO caducidad(codigo, fecha, cantidad) VALUES('"
                            + Valor(row, "codigo") + "', "
                            + Entrecomillado(row, "fecha", "null") + ", "
                            + Entrecomillado(row, "cantidad", "null") + ")";
                        if (!global.EjecutaCommandTransaction(sentencia))
                        {
                            return;
                        }
                    }

                    if (!global.EjecutaCommandTransaction("DELETE FROM compraarticulos"))
                    {
                        return;
                    }
                    // Purchase lines are selected through a join with the purchases table so the
                    // fixed-year filter on fecha can apply to them; the source serie column is
                    // read but not inserted.
                    table = antigua.EjecutaSelectTransaction("SELECT compraarticulos.folio, compraarticulos.codigo, compraarticulos.descripcion, compraarticulos.cantidad, compraarticulos.precio, compraarticulos.inventario, compraarticulos.gravado, compraarticulos.iva, compraarticulos.descuento, compraarticulos.serie, compraarticulos.costopromedio, compraarticulos.fechacaducidad, compraarticulos.iepsporcentaje FROM compraarticulos LEFT JOIN compras  ON compraarticulos.folio=compras.folio WHERE year(fecha)=2017;", "compraarticulos");
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        DataRow row = table.Rows[i];
                        // Same rule as for articles: only an iva of exactly "16" marks the line as
                        // taxed.
                        string gravado = (((row["iva"].ToString() != "") ? row["iva"].ToString() : "0") == "16") ? "1" : "0";
                        // cantidad, precio, inventario and fechacaducidad become NULL when empty,
                        // while iva, descuento, costopromedio and ieps fall back to a quoted zero.
                        string sentencia = "INSERT INTO compraarticulos(folio,codigo,descripcion,cantidad,precio,inventario,gravado,iva,descuento,costopromedio,fechacaducidad,ieps) VALUES('"
                            + Valor(row, "folio") + "', '"
                            + Valor(row, "codigo") + "', '"
                            + Valor(row, "descripcion") + "', "
                            + Entrecomillado(row, "cantidad", "null") + ", "
                            + Entrecomillado(row, "precio", "null") + ", "
                            + Entrecomillado(row, "inventario", "null") + ", "
                            + gravado + ", "
                            + Entrecomillado(row, "iva", "'0'") + ", "
                            + Entrecomillado(row, "descuento", "'0'") + ", "
                            + Entrecomillado(row, "costopromedio", "'0'") + ", "
                            + Entrecomillado(row, "fechacaducidad", "null") + ", "
                            + Entrecomillado(row, "iepsporcentaje", "'0'") + ")";
                        if (!global.EjecutaCommandTransaction(sentencia))
                        {
                            return;
                        }
                    }

                    if (!global.EjecutaCommandTransaction("DELETE FROM compras"))
                    {
                        return;
                    }
                    table = antigua.EjecutaSelectTransaction("SELECT * FROM compras WHERE year(fecha)=2017;", "compras");
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        DataRow row = table.Rows[i];
                        // Purchases: impresa is inserted unquoted as the source text, and almacen
                        // defaults to '0'.
                        string sentencia = "INSERT INTO compras(folio,fecha,referencia,clave,subtotalsiniva,subtotalconiva,vendedor,condicion,descuento,iva,anticipo,abono,bonificacion,saldo,impresa,almacen) VALUES('"
                            + Valor(row, "folio") + "', "
                            + Entrecomillado(row, "fecha", "null") + ", '"
                            + Valor(row, "referencia") + "', "
                            + Entrecomillado(row, "clave", "'0'") + ", "
                            + Entrecomillado(row, "subtotalsiniva", "'0'") + ", "
                            + Entrecomillado(row, "subtotalconiva", "null") + ", "
                            + Entrecomillado(row, "vendedor", "null") + ", "
                            + Entrecomillado(row, "condicion", "'0'") + ", "
                            + Entrecomillado(row, "descuento", "'0'") + ", "
                            + Entrecomillado(row, "iva", "'0'") + ", "
                            + Entrecomillado(row, "anticipo", "null") + ", "
                            + Entrecomillado(row, "abono", "null") + ", "
                            + Entrecomillado(row, "bonificacion", "null") + ", "
                            + Entrecomillado(row, "saldo", "null") + ", "
                            + row["impresa"].ToString() + ", "
                            + Entrecomillado(row, "almacen", "'0'") + ")";
                        if (!global.EjecutaCommandTransaction(sentencia))
                        {
                            return;
                        }
                    }

                    if (!global.EjecutaCommandTransaction("DELETE FROM egresos"))
                    {
                        return;
                    }
                    table = antigua.EjecutaSelectTransaction("SELECT * FROM egresos WHERE year(fecha)=2017;", "egresos");
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        DataRow row = table.Rows[i];
                        // fechasistema is quoted only when function.fechacorta yields non-empty
                        // text for it; otherwise SQL NULL is written.
                        string fechasistema = (function.fechacorta(row["fechasistema"].ToString()) != "") ? ("'" + Valor(row, "fechasistema") + "'") : "null";
                        // Expenses with an empty box or shift are assigned box '1' and shift '1'.
                        string sentencia = "INSERT INTO egresos(caja,fecha,turno,concepto,importe,usuario,fechasistema) VALUES("
                            + Entrecomillado(row, "caja", "'1'") + ", "
                            + Entrecomillado(row, "fecha", "null") + ", "
                            + Entrecomillado(row, "turno", "'1'") + ", '"
                            + Valor(row, "concepto") + "', "
                            + Entrecomillado(row, "importe", "'0'") + ", '"
                            + Valor(row, "usuario") + "', "
                            + fechasistema + ")";
                        if (!global.EjecutaCommandTransaction(sentencia))
                        {
                            return;
                        }
                    }

                    if (!global.EjecutaCommandTransaction("DELETE FROM resumenturno"))
                    {
                        return;
                    }
                    table = antigua.EjecutaSelectTransaction("SELECT * FROM resumenturno WHERE year(fecha)=2017;", "resumenturno");
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        DataRow row = table.Rows[i];
                        // Shift summaries use the same box and shift defaults of '1'; cerrado is
                        // inserted unquoted.
                        string sentencia = "INSERT INTO resumenturno(caja,fecha,turno,usuario,fechasistemainicio,cajainicial,ventas,egresos,cajafinal,fechasistemafin,cerrado) VALUES("
                            + Entrecomillado(row, "caja", "'1'") + ", "
                            + Entrecomillado(row, "fecha", "null") + ", "
                            + Entrecomillado(row, "turno", "'1'") + ", '"
                            + Valor(row, "usuario") + "', "
                            + Entrecomillado(row, "fechasistemainicio", "null") + ", "
                            + Entrecomillado(row, "cajainicial", "'0'") + ", "
                            + Entrecomillado(row, "ventas", "'0'") + ", "
                            + Entrecomillado(row, "egresos", "'0'") + ", "
                            + Entrecomillado(row, "cajafinal", "'0'") + ", "
                            + Entrecomillado(row, "fechasistemafin", "null") + ", "
                            + row["cerrado"].ToString() + ")";
                        if (!global.EjecutaCommandTransaction(sentencia))
                        {
                            return;
                        }
                    }

                    if (!global.EjecutaCommandTransaction("DELETE FROM traspasos"))
                    {
                        return;
                    }
                    table = antigua.EjecutaSelectTransaction("SELECT * FROM traspasos WHERE year(fecha)=2017;", "traspasos");
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        DataRow row = table.Rows[i];
                        // Transfers default to source warehouse '0' and destination warehouse '1'
                        // when those fields are empty.
                        string sentencia = "INSERT INTO traspasos(almacen1, almacen2, fecha, codigo, cantidad, usuario, fechasistema) VALUES("
                            + Entrecomillado(row, "almacen1", "'0'") + ", "
                            + Entrecomillado(row, "almacen2", "'1'") + ", "
                            + Entrecomillado(row, "fecha", "null") + ", '"
                            + Valor(row, "codigo") + "', "
                            + Entrecomillado(row, "cantidad", "'0'") + ", '"
                            + Valor(row, "usuario") + "', "
                            + Entrecomillado(row, "fechasistema", "null") + ")";
                        if (!global.EjecutaCommandTransaction(sentencia))
                        {
                            return;
                        }
                    }

                    // The turno table holds one date and shift pair per box number 1 to 5, the
                    // same columns carga_puertos reads by appending the box number.
                    if (!global.EjecutaCommandTransaction("DELETE FROM turno"))
                    {
                        return;
                    }
                    table = antigua.EjecutaSelectTransaction("SELECT * FROM turno", "turno");
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        DataRow row = table.Rows[i];
                        string sentencia = "INSERT INTO turno(fecha1,turno1,fecha2,turno2,fecha3,turno3,fecha4,turno4,fecha5,turno5) VALUES("
                            + Entrecomillado(row, "fecha1", "null") + ", "
                            + Entrecomillado(row, "turno1", "null") + ", "
                            + Entrecomillado(row, "fecha2", "null") + ", "
                            + Entrecomillado(row, "turno2", "null") + ", "
                            + Entrecomillado(row, "fecha3", "null") + ", "
                            + Entrecomillado(row, "turno3", "null") + ", "
                            + Entrecomillado(row, "fecha4", "null") + ", "
                            + Entrecomillado(row, "turno4", "null") + ", "
                            + Entrecomillado(row, "fecha5", "null") + ", "
                            + Entrecomillado(row, "turno5", "null") + ")";
                        if (!global.EjecutaCommandTransaction(sentencia))
                        {
                            return;
                        }
                    }

                    if (!global.EjecutaCommandTransaction("DELETE FROM usuarios"))
                    {
                        return;
                    }
                    table = antigua.EjecutaSelectTransaction("SELECT * FROM usuarios", "usuarios");
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        DataRow row = table.Rows[i];
                        // Every imported user becomes a VENDEDOR whatever its old type was.
                        string sentencia = "INSERT INTO usuarios(usuario, clave, caja, tipousuario) VALUES('"
                            + Valor(row, "usuario") + "', '"
                            + Valor(row, "clave") + "', "
                            + Entrecomillado(row, "caja", "null") + ", 'VENDEDOR')";
                        if (!global.EjecutaCommandTransaction(sentencia))
                        {
                            return;
                        }
                    }
                    // After the copy one ADMINISTRADOR user named ADMIN is added, with its key
                    // taken from Globales.m_claveadminversionanterior.
                    if (!global.EjecutaCommandTransaction("INSERT INTO usuarios(usuario, clave, caja, tipousuario) VALUES('ADMIN', '" + Globales.m_claveadminversionanterior + "', null, 'ADMINISTRADOR')"))
                    {
                        return;
                    }

                    if (!global.EjecutaCommandTransaction("DELETE FROM opciones"))
                    {
                        return;
                    }
                    table = antigua.EjecutaSelectTransaction("SELECT * FROM opciones", "opciones");
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        DataRow row = table.Rows[i];
                        // Options: the flag columns are inserted unquoted as their source text,
                        // avance defaults to '0', and imprimelogo is always 0.
                        string sentencia = "INSERT INTO opciones(imprimirtira,imprimirdireccion,imprimircurp,observaciones1,observaciones2,avance,historial,autorizadas,cajondinero,saltarcantidad,turnos,imprimiriva,capturarcliente,puertoimpresion,puertoimpresionfactura,ivaincluido,ventasinexistencia,concentrarporarticulo,facturacbb,imprimelogo) VALUES("
                            + row["imprimirtira"].ToString() + ", "
                            + row["imprimirdireccion"].ToString() + ", "
                            + row["imprimircurp"].ToString() + ", '"
                            + Valor(row, "observaciones1") + "', '"
                            + Valor(row, "observaciones2") + "', "
                            + Entrecomillado(row, "avance", "'0'") + ", "
                            + row["historial"].ToString() + ", '"
                            + Valor(row, "autorizadas") + "', '"
                            + Valor(row, "cajondinero") + "', "
                            + row["saltarcantidad"].ToString() + ", '"
                            + Valor(row, "turnos") + "', "
                            + row["imprimiriva"].ToString() + ", "
                            + row["capturarcliente"].ToString() + ", '"
                            + Valor(row, "puertoimpresion") + "', '"
                            + Valor(row, "puertoimpresionfactura") + "', "
                            + row["ivaincluido"].ToString() + ", "
                            + row["ventasinexistencia"].ToString() + ", "
                            + row["concentrarporarticulo"].ToString() + ", "
                            + row["facturacbb"].ToString() + ", 0)";
                        if (!global.EjecutaCommandTransaction(sentencia))
                        {
                            return;
                        }
                    }

                    // The target is committed first; if that fails the source transaction is left
                    // uncommitted and no message is shown.
                    if (!global.CommitTransaction())
                    {
                        return;
                    }
                    if (!antigua.CommitTransaction())
                    {
                        return;
                    }
                    MessageBox.Show("Importación de manera exitosa", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Opens inventory after the same trial-period check used by the sales button. Access is
        /// granted to an ADMINISTRADOR, or when mp_autorizadas as an integer is divisible by 41 (82
        /// passes, 83 does not); anyone else must get an OK from the unlock dialog. The port is
        /// reopened afterwards in every case.
        /// </summary>
        private void b_inventario_Click(object sender, EventArgs e)
        {
            if (!this.m_caja)
            {
                if (this.serialPort1.IsOpen)
                {
                    this.serialPort1.Close();
                }
                bool flag = (!(Globales.mp_fechaprueba1 == "") || !(Globales.mp_fechaprueba2 == "")) && (((Convert.ToDateTime(Globales.mp_fecha) < Convert.ToDateTime(Globales.mp_fechaprueba1)) || (Convert.ToDateTime(Globales.mp_fecha) > Convert.ToDateTime(Globales.mp_fechaprueba2))) || ((Convert.ToDateTime(DateTime.Now.ToString("dd/MM/yyyy")) < Convert.ToDateTime(Globales.mp_fechaprueba1)) || (Convert.ToDateTime(DateTime.Now.ToString("dd/MM/yyyy")) > Convert.ToDateTime(Globales.mp_fechaprueba2))));
                if (!flag)
                {
                    // Convert.ToInt64 throws on empty or non-numeric mp_autorizadas, and nothing
                    // here catches it.
                    if ((Globales.mp_tipousuario == "ADMINISTRADOR") || ((Convert.ToInt64(Globales.mp_autorizadas) % 41L) == 0L))
                    {
                        this.cargar_inventario();
                    }
                    else
                    {
                        formDesbloquear desbloquear = new formDesbloquear();
                        desbloquear.ShowDialog();
                        if (desbloquear.DialogResult == DialogResult.OK)
                        {
                            this.cargar_inventario();
                        }
                    }
                }
                else
                {
                    MessageBox.Show("El periodo de prueba es de " + Globales.mp_fechaprueba1 + " a " + Globales.mp_fechaprueba2, Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                if (!this.serialPort1.IsOpen && (Globales.m_puertoserial != ""))
                {
                    this.AbrirPuerto();
                }
            }
        }

        private void b_reportes_Click(object sender, EventArgs e)
        {
            if (this.serialPort1.IsOpen)
            {
                this.serialPort1.Close();
            }
            new formReportes().ShowDialog();
            if (!this.serialPort1.IsOpen && (Globales.m_puertoserial != ""))
            {
                this.AbrirPuerto();
            }
        }

        /// <summary>
        /// Releases the port before closing the main form.
        /// </summary>
        private void b_salir_Click(object sender, EventArgs e)
        {
            if (this.serialPort1.IsOpen)
            {
                this.serialPort1.Close();
            }
            base.Close();
        }

        /// <summary>
        /// The only handler that leaves the serial port open while its dialog runs.
        /// </summary>
        private void b_timbres_Click(object sender, EventArgs e)
        {
            new formTimbresDisponibles().ShowDialog();
        }

        /// <summary>
        /// Settles this machine's cash box number and prepares its shift row. The number is kept in
        /// a TeldaLor folder at the root of the system drive, in a file holding the number
        /// multiplied by 11777 as plain text; reading divides by 11777 with integer division, so
        /// 35331 gives box 3. Numbers 1 to 5 and 90 or more are accepted from the file; anything
        /// else, a missing file or an empty one opens the box setup dialog.
        /// </summary>
        public void carga_puertos()
        {
            DirectoryInfo info = new DirectoryInfo(Environment.SystemDirectory + "/");
            bool flag = false;
            // The folder is created when missing so the box file can be written into it later.
            DirectoryInfo info2 = new DirectoryInfo(info.Root.Name + @"TeldaLor");
            if (!info2.Exists)
            {
                info2.Create();
            }
            if (File.Exists(info.Root.Name + @"TeldaLor\TeldaLor.dll"))
            {
                flag = true;
                StreamReader reader = new StreamReader(info.Root.Name + @"TeldaLor\TeldaLor.dll");
                string str = reader.ReadToEnd();
                reader.Close();
                if (str != "")
                {
                    // Empty file text leaves mp_caja unchanged; non-numeric text makes
                    // Convert.ToInt32 throw.
                    Globales.mp_caja = Convert.ToString((int) (Convert.ToInt32(str) / 11777));
                }
            }
            else
            {
                flag = false;
                Globales.mp_caja = "";
            }
            // Rejects: no file, empty or non-integer mp_caja, values below 1, and values from 6 to
            // 89.
            if (!flag || ((((Globales.mp_caja == "") || !function.isInt(Globales.mp_caja)) || (Convert.ToInt32(Globales.mp_caja) < 1)) || ((Convert.ToInt32(Globales.mp_caja) > 5) && (Convert.ToInt32(Globales.mp_caja) < 90))))
            {
                formConfigurarCajas cajas = new formConfigurarCajas();
                cajas.ShowDialog();
                // Cancelling the box dialog closes the main form.
                if (cajas.DialogResult != DialogResult.OK)
                {
                    base.Close();
                }
                else if (cajas.cb_caja.Text != "")
                {
                    if (File.Exists(info.Root.Name + @"TeldaLor\TeldaLor.dll"))
                    {
                        // Example: choosing box 2 writes 23554.
                        StreamWriter writer = new StreamWriter(info.Root.Name + @"TeldaLor\TeldaLor.dll");
                        writer.Write((int) (Convert.ToInt32(cajas.cb_caja.Text) * 11777));
                        writer.Close();
                    }
                    else
                    {
                        FileStream stream = new FileStream(info.Root.Name + @"TeldaLor\TeldaLor.dll", FileMode.Create);
                        stream.Close();
                        StreamWriter writer2 = new StreamWriter(info.Root.Name + @"TeldaLor\TeldaLor.dll");
                        writer2.Write((int) (Convert.ToInt32(cajas.cb_caja.Text) * 11777));
                        writer2.Close();
                    }
                    // The file is read back and accepted only for boxes 1 to 5, so a value of 90
                    // or more chosen in the dialog is refused here and the form closes.
                    StreamReader reader2 = new StreamReader(info.Root.Name + @"TeldaLor\TeldaLor.dll");
                    string str2 = reader2.ReadToEnd();
                    reader2.Close();
                    if ((str2 != "") && ((Convert.ToInt32(str2) / 11777) >= 1) && ((Convert.ToInt32(str2) / 11777) <= 5))
                    {
                        Globales.mp_caja = Convert.ToString((int) (Convert.ToInt32(str2) / 11777));
                        // Reads this box's column pair from the single turno row; with no row one
                        // is inserted, and an empty date gets today's date and shift 1. Dates are
                        // written as dd/MM/yyyy text.
                        DataTable table = function.inicia("SELECT fecha" + Globales.mp_caja + ", turno" + Globales.mp_caja + " FROM turno", "turno");
                        if (table.Rows.Count == 0)
                        {
                            function.ejecuta("INSERT INTO turno(fecha" + Globales.mp_caja + ", turno" + Globales.mp_caja + ") VALUES('" + DateTime.Today.ToString("dd/MM/yyyy") + "', 1)");
                        }
                        else if (table.Rows[0]["fecha" + Globales.mp_caja].ToString() == "")
                        {
                            function.ejecuta("UPDATE turno SET fecha" + Globales.mp_caja + " = '" + DateTime.Today.ToString("dd/MM/yyyy") + "', turno" + Globales.mp_caja + " = 1");
                        }
                        // The series entered in the dialog is stored in the folios column named
                        // after the chosen box number.
                        function.ejecuta("UPDATE folios SET serie" + cajas.cb_caja.Text + "='" + FormatoCadenaSql(cajas.cb_serie.Text) + "'");
                    }
                    else
                    {
                        MessageBox.Show("No se ha establecido el número de caja.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        base.Close();
                    }
                }
                else
                {
                    MessageBox.Show("No se ha establecido el número de caja.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    base.Close();
                }
            }
            else
            {
                // Valid box number from the file: only the shift row is prepared; the stored
                // series is left unchanged.
                DataTable table2 = function.inicia("SELECT fecha" + Globales.mp_caja + ", turno" + Globales.mp_caja + " FROM turno", "turno");
                if (table2.Rows.Count == 0)
                {
                    function.ejecuta("INSERT INTO turno(fecha" + Globales.mp_caja + ", turno" + Globales.mp_caja + ") VALUES('" + DateTime.Today.ToString("dd/MM/yyyy") + "', 1)");
                }
                else if (table2.Rows[0]["fecha" + Globales.mp_caja].ToString() == "")
                {
                    function.ejecuta("UPDATE turno SET fecha" + Globales.mp_caja + " = '" + DateTime.Today.ToString("dd/MM/yyyy") + "', turno" + Globales.mp_caja + " = 1");
                }
            }
            // Company data is reloaded once the box number is known; the config file paths follow,
            // and any exception while loading them is ignored so missing files do not stop
            // startup.
            new Globales().datos_empresa();
            try
            {
                Globales.mp_archivoopcionesbascula = info.Root.Name + @"TeldaLor\opcionesbascula.cfg";
                function.CargaConfiguracionScanner(info.Root.Name + @"TeldaLor\scanner.cfg");
                // Scale settings are loaded for every version except "Free".
                if (Globales.mp_version != "Free")
                {
                    function.CargaConfiguracionBascula(info.Root.Name + @"TeldaLor\bascula.cfg");
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows inventory, opening a shift first when none is open; if the open-shift dialog does
        /// not leave mp_turno_abierto set, inventory is not shown.
        /// </summary>
        private void cargar_inventario()
        {
            if (Globales.mp_turno_abierto)
            {
                new formInventario().ShowDialog();
            }
            else
            {
                new formHerramientasAbrirTurno().ShowDialog();
                if (Globales.mp_turno_abierto)
                {
                    new formInventario().ShowDialog();
                }
            }
        }

        /// <summary>
        /// components holds serialPort1, so disposing the form also disposes and closes the port.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal: D'Ana becomes
        /// D''Ana. A null argument throws NullReferenceException, which is why the propietario
        /// update passes its values through ?? "".
        /// </summary>
        public static string FormatoCadenaSql(string m_cadena)
        {
            return m_cadena.Replace("'", "''");
        }

        /// <summary>
        /// Refreshes user, date, box and shift labels every time the form regains focus, for
        /// example after a dialog changed the user or shift. An exception, such as mp_fecha not
        /// parsing, stops the refresh at that label and is ignored, so the later labels keep their
        /// old text.
        /// </summary>
        private void formTeldaLor_Activated(object sender, EventArgs e)
        {
            try
            {
                this.l_usuario.Text = Globales.mp_usuario;
                this.l_fecha.Text = Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy");
                this.l_caja.Text = "Caja " + Globales.mp_caja;
                this.l_turno.Text = "Turno " + Globales.mp_turno;
            }
            catch (Exception)
            {
            }
        }

        private void formTeldaLor_Deactivate(object sender, EventArgs e)
        {
        }

        private void formTeldaLor_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Startup sequence: clear labels, run the database structure calls, lay out the window,
        /// show the splash, load and validate registration data, set TLS 1.2, ask for login, run
        /// version-specific updates, settle the box number, show the logo and open the serial port.
        /// Failing registration or activation closes the form, and a cancelled login exits the
        /// application.
        /// </summary>
        private void formTeldaLor_Load(object sender, EventArgs e)
        {
            this.l_empresa.Text = "";
            this.l_propietario.Text = "";
            this.l_fecha.Text = "";
            this.l_usuario.Text = "";
            this.l_caja.Text = "";
            this.l_turno.Text = "";
            function.CreaCatalogosSAT();
            // TryParse writes DateTime.MinValue into the field when the text does not parse under
            // the current culture.
            DateTime.TryParse("28 12 19", out Globales.mp_fehalimitedescuentoferia);
            this.pixeles();
            this.l_descripcion.Text = "";
            function.modificacolumnas();
            function.AgregaEntradasSalidas();
            new formPresentacion().ShowDialog();
            // Registration data comes from the propietario table's first row; the trial dates are
            // normalized to dd/MM/yyyy text, and no row leaves every field empty.
            DataTable table = function.inicia2("SELECT * FROM propietario", "propietario");
            if (table.Rows.Count > 0)
            {
                Globales.mp_version = table.Rows[0]["version"].ToString();
                Globales.mp_propietario = table.Rows[0]["propietario"].ToString();
                Globales.mp_clave = table.Rows[0]["clave"].ToString();
                Globales.mp_serie1 = table.Rows[0]["serie1"].ToString();
                Globales.mp_serie2 = table.Rows[0]["serie2"].ToString();
                Globales.mp_serie3 = table.Rows[0]["serie3"].ToString();
                Globales.mp_serie4 = table.Rows[0]["serie4"].ToString();
                Globales.mp_empresa = table.Rows[0]["empresa"].ToString();
                Globales.mp_giro = table.Rows[0]["giro"].ToString();
                Globales.mp_fechaprueba1 = (table.Rows[0]["fecha1"].ToString() != "") ? Convert.ToDateTime(table.Rows[0]["fecha1"].ToString()).ToString("dd/MM/yyyy") : "";
                Globales.mp_fechaprueba2 = (table.Rows[0]["fecha2"].ToString() != "") ? Convert.ToDateTime(table.Rows[0]["fecha2"].ToString()).ToString("dd/MM/yyyy") : "";
            }
            else
            {
                Globales.mp_version = "";
                Globales.mp_propietario = "";
                Globales.mp_clave = "";
                Globales.mp_serie1 = "";
                Globales.mp_serie2 = "";
                Globales.mp_serie3 = "";
                Globales.mp_serie4 = "";
                Globales.mp_empresa = "";
                Globales.mp_giro = "";
                Globales.mp_fechaprueba1 = "";
                Globales.mp_fechaprueba2 = "";
            }
            function.AgregaCampoServicios();
            // The check string is the version followed by each set trial date as yyyyMMdd; it is
            // validated with the owner, company and business type joined by spaces, the key and
            // the four series.
            string cadena = Globales.mp_version + ((Globales.mp_fechaprueba1 != "") ? Convert.ToDateTime(Globales.mp_fechaprueba1).ToString("yyyyMMdd") : "") + ((Globales.mp_fechaprueba2 != "") ? Convert.ToDateTime(Globales.mp_fechaprueba2).ToString("yyyyMMdd") : "");
            if (!function.ValidaSeries(cadena, Globales.mp_propietario + " " + Globales.mp_empresa + " " + Globales.mp_giro, Globales.mp_clave, Globales.mp_serie1, Globales.mp_serie2, Globales.mp_serie3, Globales.mp_serie4))
            {
                // On failure the registration dialog may change the Globales values; the string is
                // rebuilt from them and checked again, and a second failure closes the form.
                new formRegistro().ShowDialog();
                cadena = Globales.mp_version + ((Globales.mp_fechaprueba1 != "") ? Convert.ToDateTime(Globales.mp_fechaprueba1).ToString("yyyyMMdd") : "") + ((Globales.mp_fechaprueba2 != "") ? Convert.ToDateTime(Globales.mp_fechaprueba2).ToString("yyyyMMdd") : "");
                if (!function.ValidaSeries(cadena, Globales.mp_propietario + " " + Globales.mp_empresa + " " + Globales.mp_giro, Globales.mp_clave, Globales.mp_serie1, Globales.mp_serie2, Globales.mp_serie3, Globales.mp_serie4))
                {
                    base.Close();
                    return;
                }
                // Trial dates are stored as yyyy/MM/dd text or NULL when empty.
                string fecha1 = (Globales.mp_fechaprueba1 == "") ? ", fecha1=NULL" : (", fecha1='" + Convert.ToDateTime(Globales.mp_fechaprueba1).ToString("yyyy/MM/dd") + "'");
                string fecha2 = (Globales.mp_fechaprueba2 == "") ? ", fecha2=NULL" : (", fecha2='" + Convert.ToDateTime(Globales.mp_fechaprueba2).ToString("yyyy/MM/dd") + "'");
                function.ejecuta2("UPDATE propietario SET propietario = '" + FormatoCadenaSql(Globales.mp_propietario ?? "") + "', version = '" + Globales.mp_version + "', clave = '" + Globales.mp_clave + "', serie1 = '" + Globales.mp_serie1 + "', serie2 = '" + Globales.mp_serie2 + "', serie3 = '" + Globales.mp_serie3 + "', serie4 = '" + Globales.mp_serie4 + "', empresa='" + FormatoCadenaSql(Globales.mp_empresa ?? "") + "', giro='" + FormatoCadenaSql(Globales.mp_giro ?? "") + "'" + fecha1 + fecha2);
                function.elimina_registroanterior();
            }
            // With no trial dates function.valida_registros decides activation; with either date
            // set activation is granted here and the trial limits are enforced later by the sales
            // and inventory buttons.
            if ((Globales.mp_fechaprueba1 == "") && (Globales.mp_fechaprueba2 == ""))
            {
                function.valida_registros();
            }
            else
            {
                Globales.mp_activado = true;
            }
            ServicePointManager.Expect100Continue = true;
            // Sets a process-wide protocol choice that applies to web requests made afterwards
            // through ServicePointManager.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            if (Globales.mp_activado)
            {
                formAcceso acceso = new formAcceso();
                acceso.ShowDialog();
                if (acceso.DialogResult != DialogResult.OK)
                {
                    Application.Exit();
                }
                else
                {
                    function.ActualizaEstructuraOpciones();
                    // Business type OPTICA adds a consultations table; one specific key value
                    // triggers a cajacomplemento structure update.
                    if (Globales.mp_giro == "OPTICA")
                    {
                        function.AgregaTablaConsultas();
                    }
                    if (Globales.mp_clave == "0307")
                    {
                        function.ActualizaEstructuraCajacomplemento();
                    }
                    // Runs after login so the box setup and shift row belong to the logged-in
                    // session.
                    this.carga_puertos();
                    if (Globales.mp_logo_TeldaLor != null)
                    {
                        // The logo bytes are also written to logo.png in the startup folder. The
                        // stream is not disposed because an Image created by Image.FromStream
                        // needs its stream open while the image is in use.
                        byte[] mp_logo_TeldaLor = Globales.mp_logo_TeldaLor;
                        File.WriteAllBytes(Application.StartupPath + @"\logo.png", mp_logo_TeldaLor);
                        MemoryStream stream = new MemoryStream(mp_logo_TeldaLor);
                        this.t_imagenarticulo.Image = Image.FromStream(stream);
                        int num = 0;
                        int height = this.t_imagenarticulo.Image.Height;
                        int width = this.t_imagenarticulo.Image.Width;
                        // The target box is 147 by 100. An image smaller in both directions is
                        // centred in a box of exactly that size.
                        if ((width < 147) && (height < 100))
                        {
                            this.t_imagenarticulo.Width = 147;
                            this.t_imagenarticulo.Height = 100;
                            this.t_imagenarticulo.SizeMode = PictureBoxSizeMode.CenterImage;
                        }
                        else if ((width >= 147) || (height >= 100))
                        {
                            // Otherwise an integer percentage is chosen from the tighter side:
                            // width*100 greater than height*147 means width limits it. Example
                            // 294x100: 29400 > 14700, percentage 14700/294 = 50, box 147x50.
                            // Example 100x200: percentage 10000/200 = 50, box 50x100.
                            if ((width * 100) > (height * 147))
                            {
                                num = 14700 / width;
                            }
                            else
                            {
                                num = 10000 / height;
                            }
                            this.t_imagenarticulo.Width = (width * num) / 100;
                            this.t_imagenarticulo.Height = (height * num) / 100;
                            this.t_imagenarticulo.SizeMode = PictureBoxSizeMode.StretchImage;
                        }
                    }
                    else
                    {
                        this.t_imagenarticulo.Image = null;
                    }
                    this.l_empresa.Text = (Globales.mp_empresa != "") ? Globales.mp_empresa : "";
                    this.l_propietario.Text = (Globales.mp_propietario != "") ? Globales.mp_propietario : "";
                    this.l_usuario.Text = Globales.mp_usuario;
                    this.l_fecha.Text = Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy");
                    this.l_caja.Text = "Caja " + Globales.mp_caja;
                    this.l_turno.Text = "Turno " + Globales.mp_turno;
                    if (Globales.m_puertoserial != "")
                    {
                        this.AbrirPuerto();
                    }
                    // A MESERO in a RESTAURANT business can only use the sales and exit buttons.
                    if ((Globales.mp_giro == "RESTAURANT") && (Globales.mp_tipousuario == "MESERO"))
                    {
                        this.b_inventario.Enabled = this.b_catalogos.Enabled = this.b_reportes.Enabled = this.b_graficas.Enabled = this.b_herramientas.Enabled = false;
                    }
                }
            }
            else
            {
                base.Close();
            }
        }

        public void obtener_folioserie_venta(int m_folio)
        {
            if (m_folio < 0x989680)
            {
                this.m_folio_venta = Convert.ToString(m_folio);
            }
            else if ((m_folio >= 0x989680) && (m_folio < 0x1312d00))
            {
                this.m_folio_venta = Convert.ToString((int) (m_folio - 0x989680));
                this.m_serie_venta = "A";
            }
            else if ((m_folio >= 0x1312d00) && (m_folio < 0x1c9c380))
            {
                this.m_folio_venta = Convert.ToString((int) (m_folio - 0x1312d00));
                this.m_serie_venta = "B";
            }
            else if ((m_folio >= 0x1c9c380) && (m_folio < 0x2625a00))
            {
                this.m_folio_venta = Convert.ToString((int) (m_folio - 0x1c9c380));
                this.m_serie_venta = "C";
            }
            else if ((m_folio >= 0x2625a00) && (m_folio < 0x2faf080))
            {
                this.m_folio_venta = Convert.ToString((int) (m_folio - 0x2625a00));
                this.m_serie_venta = "D";
            }
            else if ((m_folio >= 0x2faf080) && (m_folio < 0x3938700))
            {
                this.m_folio_venta = Convert.ToString((int) (m_folio - 0x2faf080));
                this.m_serie_venta = "E";
            }
            else if ((m_folio >= 0x3938700) && (m_folio < 0x42c1d80))
            {
                this.m_folio_venta = Convert.ToString((int) (m_folio - 0x3938700));
                this.m_serie_venta = "F";
            }
            else if ((m_folio >= 0x42c1d80) && (m_folio < 0x4c4b400))
            {
                this.m_folio_venta = Convert.ToString((int) (m_folio - 0x42c1d80));
                this.m_serie_venta = "G";
            }
            else if ((m_folio >= 0x4c4b400) && (m_folio < 0x55d4a80))
            {
                this.m_folio_venta = Convert.ToString((int) (m_folio - 0x4c4b400));
                this.m_serie_venta = "H";
            }
            else if ((m_folio >= 0x55d4a80) && (m_folio < 0x5f5e100))
            {
                this.m_folio_venta = Convert.ToString((int) (m_folio - 0x55d4a80));
                this.m_serie_venta = "I";
            }
        }

        /// <summary>
        /// Maximizes the form, then reads its desktop bounds so the layout uses the maximized size.
        /// The panel fills the width and stops 184 pixels plus the logo height above the bottom;
        /// the three pictures sit 50 pixels above the bottom edge. Example: a 768-pixel form with a
        /// 100-pixel logo gives a 484-pixel panel and pictures at y 618. The code box sits 8 pixels
        /// above the panel bottom with its label above it, and the status labels are placed at
        /// fixed offsets from the panel's right edge.
        /// </summary>
        private void pixeles()
        {
            base.WindowState = FormWindowState.Maximized;
            this.m_pixel_alto_pantalla = Screen.PrimaryScreen.Bounds.Height;
            this.m_pixel_ancho_pantalla = Screen.PrimaryScreen.Bounds.Width;
            this.m_pixel_alto_form = base.DesktopBounds.Height;
            this.m_pixel_ancho_form = base.DesktopBounds.Width;
            this.panel1.Width = this.m_pixel_ancho_form;
            this.panel1.Height = (this.m_pixel_alto_form - 184) - this.I_logo.Height;
            this.I_logo.Location = new Point(165, (this.m_pixel_alto_form - 50) - this.I_logo.Height);
            this.I_referencia.Location = new Point(12, (this.m_pixel_alto_form - 50) - this.I_referencia.Height);
            this.t_imagenarticulo.Location = new Point(321, (this.m_pixel_alto_form - 50) - this.I_logo.Height);
            this.t_codigo.Location = new Point(12, (this.panel1.Height - this.t_codigo.Height) - 8);
            this.l_codigo.Location = new Point(12, ((this.panel1.Height - this.t_codigo.Height) - 8) - this.l_codigo.Height);
            this.l_descripcion.Location = new Point(12 + this.t_codigo.Width, (this.panel1.Height - this.t_codigo.Height) - 5);
            this.l_usuario.Location = new Point(this.panel1.Width - 320, 15);
            this.l_fecha.Location = new Point(this.panel1.Width - 150, 48);
            this.l_caja.Location = new Point(this.panel1.Width - 150, 76);
            this.l_turno.Location = new Point(this.panel1.Width - 150, 106);
        }

        /// <summary>
        /// SerialPort raises DataReceived on a worker thread, so the text is handed to the UI
        /// thread with BeginInvoke. ReadLine waits for the port's NewLine; Trim strips a trailing
        /// carriage return. The code is only placed in the box, and the lookup still waits for
        /// Enter. Read errors such as a port closed mid-read are ignored.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                string str = this.serialPort1.ReadLine();
                this.t_codigo.BeginInvoke((MethodInvoker) delegate { this.t_codigo.Text = str.Trim(); });
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// On Enter with a non-empty code, shows description, price with two decimals and the sum
        /// of existencia and existencia1 with three decimals, each empty stock counting as 0.
        /// Example: 5 and empty give "Existencia:5.000". The box is cleared after either a match or
        /// the not-found message.
        /// </summary>
        private void t_codigo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (this.t_codigo.Text != "")
                {
                    string sql = "SELECT descripcion, existencia, existencia1, precio FROM articulos WHERE codigo='" + FormatoCadenaSql(this.t_codigo.Text) + "'";
                    DataTable table = function.inicia(sql, "busqueda");
                    if (table.Rows.Count > 0)
                    {
                        string str2 = "";
                        string str3 = "";
                        double num = 0.0;
                        str2 = (table.Rows[0]["existencia"].ToString() != "") ? table.Rows[0]["existencia"].ToString() : "0";
                        str3 = (table.Rows[0]["existencia1"].ToString() != "") ? table.Rows[0]["existencia1"].ToString() : "0";
                        num = Convert.ToDouble(str2) + Convert.ToDouble(str3);
                        this.l_descripcion.Text = table.Rows[0]["descripcion"].ToString() + "   $" + Convert.ToDouble(table.Rows[0]["precio"].ToString()).ToString("####0.00") + "   Existencia:" + Convert.ToDouble(num).ToString("####0.000");
                    }
                    else
                    {
                        this.l_descripcion.Text = "No existe el producto";
                    }
                    this.t_codigo.Text = "";
                }
            }
        }

        /// <summary>
        /// Designer layout of the controls; the sizes and positions set here are the design-time
        /// ones that pixeles() replaces at load, and serialPort1 is created inside components so it
        /// is disposed with the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(formTeldaLor));
            this.panel1 = new Panel();
            this.l_turno = new Label();
            this.l_caja = new Label();
            this.splitter1 = new Splitter();
            this.l_fecha = new Label();
            this.l_propietario = new Label();
            this.l_empresa = new Label();
            this.l_descripcion = new Label();
            this.t_codigo = new TextBox();
            this.l_codigo = new Label();
            this.b_timbres = new Button();
            this.b_importar_datos = new Button();
            this.l_usuario = new Label();
            this.b_graficas = new Button();
            this.t_imagenarticulo = new PictureBox();
            this.I_logo = new PictureBox();
            this.I_referencia = new PictureBox();
            this.b_salir = new Button();
            this.b_herramientas = new Button();
            this.b_reportes = new Button();
            this.b_catalogos = new Button();
            this.b_inventario = new Button();
            this.b_caja = new Button();
            this.serialPort1 = new SerialPort(this.components);
            this.panel1.SuspendLayout();
            ((ISupportInitialize) this.t_imagenarticulo).BeginInit();
            ((ISupportInitialize) this.I_logo).BeginInit();
            ((ISupportInitialize) this.I_referencia).BeginInit();
            base.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(255, 225, 128);
            this.panel1.Controls.Add(this.l_turno);
            this.panel1.Controls.Add(this.l_caja);
            this.panel1.Controls.Add(this.splitter1);
            this.panel1.Controls.Add(this.l_fecha);
            this.panel1.Controls.Add(this.l_propietario);
            this.panel1.Controls.Add(this.l_empresa);
            this.panel1.Controls.Add(this.l_descripcion);
            this.panel1.Controls.Add(this.t_codigo);
            this.panel1.Controls.Add(this.l_codigo);
            this.panel1.Controls.Add(this.b_timbres);
            this.panel1.Controls.Add(this.b_importar_datos);
            this.panel1.Controls.Add(this.l_usuario);
            this.panel1.Location = new Point(-1, 114);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(742, 245);
            this.panel1.TabIndex = 8;
            // 
            // l_turno
            // 
            this.l_turno.Font = new Font("Microsoft Sans Serif", 15f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.l_turno.ForeColor = Color.FromArgb(30, 47, 96);
            this.l_turno.Location = new Point(483, 116);
            this.l_turno.Name = "l_turno";
            this.l_turno.Size = new Size(131, 33);
            this.l_turno.TabIndex = 12;
            this.l_turno.Text = "turno";
            this.l_turno.TextAlign = ContentAlignment.MiddleRight;
            // 
            // l_caja
            // 
            this.l_caja.Font = new Font("Microsoft Sans Serif", 15f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.l_caja.ForeColor = Color.FromArgb(30, 47, 96);
            this.l_caja.Location = new Point(483, 83);
            this.l_caja.Name = "l_caja";
            this.l_caja.Size = new Size(131, 33);
            this.l_caja.TabIndex = 11;
            this.l_caja.Text = "caja";
            this.l_caja.TextAlign = ContentAlignment.MiddleRight;
            // 
            // splitter1
            // 
            this.splitter1.Location = new Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new Size(3, 245);
            this.splitter1.TabIndex = 7;
            this.splitter1.TabStop = false;
            // 
            // l_fecha
            // 
            this.l_fecha.Font = new Font("Microsoft Sans Serif", 15f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.l_fecha.ForeColor = Color.FromArgb(30, 47, 96);
            this.l_fecha.Location = new Point(485, 50);
            this.l_fecha.Name = "l_fecha";
            this.l_fecha.Size = new Size(131, 33);
            this.l_fecha.TabIndex = 6;
            this.l_fecha.Text = "fecha";
            this.l_fecha.TextAlign = ContentAlignment.MiddleRight;
            // 
            // l_propietario
            // 
            this.l_propietario.AutoSize = true;
            this.l_propietario.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.l_propietario.ForeColor = Color.FromArgb(30, 47, 96);
            this.l_propietario.Location = new Point(17, 56);
            this.l_propietario.Name = "l_propietario";
            this.l_propietario.Size = new Size(95, 20);
            this.l_propietario.TabIndex = 4;
            this.l_propietario.Text = "propietario";
            // 
            // l_empresa
            // 
            this.l_empresa.AutoSize = true;
            this.l_empresa.Font = new Font("Microsoft Sans Serif", 30f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.l_empresa.ForeColor = Color.FromArgb(30, 47, 96);
            this.l_empresa.Location = new Point(13, 10);
            this.l_empresa.Name = "l_empresa";
            this.l_empresa.Size = new Size(181, 46);
            this.l_empresa.TabIndex = 3;
            this.l_empresa.Text = "empresa";
            // 
            // l_descripcion
            // 
            this.l_descripcion.AutoSize = true;
            this.l_descripcion.Font = new Font("Microsoft Sans Serif", 13f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.l_descripcion.ForeColor = Color.FromArgb(30, 47, 96);
            this.l_descripcion.Location = new Point(160, 207);
            this.l_descripcion.Name = "l_descripcion";
            this.l_descripcion.Size = new Size(58, 22);
            this.l_descripcion.TabIndex = 2;
            this.l_descripcion.Text = "label2";
            // 
            // t_codigo
            // 
            this.t_codigo.Font = new Font("Microsoft Sans Serif", 13f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.t_codigo.Location = new Point(9, 204);
            this.t_codigo.Name = "t_codigo";
            this.t_codigo.Size = new Size(145, 27);
            this.t_codigo.TabIndex = 1;
            this.t_codigo.KeyPress += new KeyPressEventHandler(this.t_codigo_KeyPress);
            // 
            // l_codigo
            // 
            this.l_codigo.AutoSize = true;
            this.l_codigo.Font = new Font("Microsoft Sans Serif", 13f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.l_codigo.ForeColor = Color.FromArgb(30, 47, 96);
            this.l_codigo.Location = new Point(13, 179);
            this.l_codigo.Name = "l_codigo";
            this.l_codigo.Size = new Size(67, 22);
            this.l_codigo.TabIndex = 0;
            this.l_codigo.Text = "Código";
            // 
            // b_timbres
            // 
            this.b_timbres.Location = new Point(56, 207);
            this.b_timbres.Name = "b_timbres";
            this.b_timbres.Size = new Size(75, 23);
            this.b_timbres.TabIndex = 9;
            this.b_timbres.Text = "Timbres";
            this.b_timbres.UseVisualStyleBackColor = true;
            this.b_timbres.Visible = false;
            this.b_timbres.Click += new EventHandler(this.b_timbres_Click);
            // 
            // b_importar_datos
            // 
            this.b_importar_datos.Location = new Point(21, 206);
            this.b_importar_datos.Name = "b_importar_datos";
            this.b_importar_datos.Size = new Size(115, 23);
            this.b_importar_datos.TabIndex = 10;
            this.b_importar_datos.Text = "Importar datos";
            this.b_importar_datos.UseVisualStyleBackColor = true;
            this.b_importar_datos.Visible = false;
            this.b_importar_datos.Click += new EventHandler(this.b_importar_datos_Click);
            // 
            // l_usuario
            // 
            this.l_usuario.BackColor = Color.FromArgb(255, 225, 128);
            this.l_usuario.Font = new Font("Microsoft Sans Serif", 15f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.l_usuario.ForeColor = Color.FromArgb(30, 47, 96);
            this.l_usuario.Location = new Point(317, 10);
            this.l_usuario.Name = "l_usuario";
            this.l_usuario.Size = new Size(300, 40);
            this.l_usuario.TabIndex = 5;
            this.l_usuario.Text = "usuario";
            this.l_usuario.TextAlign = ContentAlignment.MiddleRight;
            // 
            // b_graficas
            // 
            this.b_graficas.FlatAppearance.BorderColor = Color.FromArgb(30, 47, 96);
            this.b_graficas.FlatStyle = FlatStyle.Flat;
            this.b_graficas.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.b_graficas.ForeColor = Color.White;
            this.b_graficas.Image = Resources.grafica;
            this.b_graficas.ImageAlign = ContentAlignment.TopCenter;
            this.b_graficas.Location = new Point(417, 13);
            this.b_graficas.Name = "b_graficas";
            this.b_graficas.Size = new Size(95, 82);
            this.b_graficas.TabIndex = 10;
            this.b_graficas.Text = "Gráficas";
            this.b_graficas.TextAlign = ContentAlignment.BottomCenter;
            this.b_graficas.UseVisualStyleBackColor = true;
            this.b_graficas.Click += new EventHandler(this.b_graficas_Click);
            // 
            // t_imagenarticulo
            // 
            this.t_imagenarticulo.Location = new Point(321, 365);
            this.t_imagenarticulo.Name = "t_imagenarticulo";
            this.t_imagenarticulo.Size = new Size(147, 100);
            this.t_imagenarticulo.SizeMode = PictureBoxSizeMode.StretchImage;
            this.t_imagenarticulo.TabIndex = 9;
            this.t_imagenarticulo.TabStop = false;
            // 
            // I_logo
            // 
            this.I_logo.Image = (Image) resources.GetObject("I_logo.Image");
            this.I_logo.Location = new Point(163, 365);
            this.I_logo.Name = "I_logo";
            this.I_logo.Size = new Size(158, 100);
            this.I_logo.SizeMode = PictureBoxSizeMode.Zoom;
            this.I_logo.TabIndex = 7;
            this.I_logo.TabStop = false;
            // 
            // I_referencia
            // 
            this.I_referencia.Image = (Image) resources.GetObject("I_referencia.Image");
            this.I_referencia.Location = new Point(12, 365);
            this.I_referencia.Name = "I_referencia";
            this.I_referencia.Size = new Size(150, 100);
            this.I_referencia.SizeMode = PictureBoxSizeMode.StretchImage;
            this.I_referencia.TabIndex = 6;
            this.I_referencia.TabStop = false;
            // 
            // b_salir
            // 
            this.b_salir.FlatAppearance.BorderColor = Color.FromArgb(30, 47, 96);
            this.b_salir.FlatStyle = FlatStyle.Flat;
            this.b_salir.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.b_salir.ForeColor = Color.White;
            this.b_salir.Image = (Image) resources.GetObject("b_salir.Image");
            this.b_salir.ImageAlign = ContentAlignment.TopCenter;
            this.b_salir.Location = new Point(619, 13);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new Size(95, 82);
            this.b_salir.TabIndex = 5;
            this.b_salir.Text = "Salir";
            this.b_salir.TextAlign = ContentAlignment.BottomCenter;
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new EventHandler(this.b_salir_Click);
            // 
            // b_herramientas
            // 
            this.b_herramientas.FlatAppearance.BorderColor = Color.FromArgb(30, 47, 96);
            this.b_herramientas.FlatStyle = FlatStyle.Flat;
            this.b_herramientas.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.b_herramientas.ForeColor = Color.White;
            this.b_herramientas.Image = (Image) resources.GetObject("b_herramientas.Image");
            this.b_herramientas.ImageAlign = ContentAlignment.TopCenter;
            this.b_herramientas.Location = new Point(518, 13);
            this.b_herramientas.Name = "b_herramientas";
            this.b_herramientas.Size = new Size(95, 82);
            this.b_herramientas.TabIndex = 4;
            this.b_herramientas.Text = "Herramientas";
            this.b_herramientas.TextAlign = ContentAlignment.BottomCenter;
            this.b_herramientas.UseVisualStyleBackColor = true;
            this.b_herramientas.Click += new EventHandler(this.b_herramientas_Click);
            // 
            // b_reportes
            // 
            this.b_reportes.FlatAppearance.BorderColor = Color.FromArgb(30, 47, 96);
            this.b_reportes.FlatStyle = FlatStyle.Flat;
            this.b_reportes.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.b_reportes.ForeColor = Color.White;
            this.b_reportes.Image = (Image) resources.GetObject("b_reportes.Image");
            this.b_reportes.ImageAlign = ContentAlignment.TopCenter;
            this.b_reportes.Location = new Point(316, 13);
            this.b_reportes.Name = "b_reportes";
            this.b_reportes.Size = new Size(95, 82);
            this.b_reportes.TabIndex = 3;
            this.b_reportes.Text = "Reportes";
            this.b_reportes.TextAlign = ContentAlignment.BottomCenter;
            this.b_reportes.UseVisualStyleBackColor = true;
            this.b_reportes.Click += new EventHandler(this.b_reportes_Click);
            // 
            // b_catalogos
            // 
            this.b_catalogos.FlatAppearance.BorderColor = Color.FromArgb(30, 47, 96);
            this.b_catalogos.FlatStyle = FlatStyle.Flat;
            this.b_catalogos.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.b_catalogos.ForeColor = Color.White;
            this.b_catalogos.Image = (Image) resources.GetObject("b_catalogos.Image");
            this.b_catalogos.ImageAlign = ContentAlignment.TopCenter;
            this.b_catalogos.Location = new Point(215, 13);
            this.b_catalogos.Name = "b_catalogos";
            this.b_catalogos.Size = new Size(95, 82);
            this.b_catalogos.TabIndex = 2;
            this.b_catalogos.Text = "Catálogos";
            this.b_catalogos.TextAlign = ContentAlignment.BottomCenter;
            this.b_catalogos.UseVisualStyleBackColor = true;
            this.b_catalogos.Click += new EventHandler(this.b_catalogos_Click);
            // 
            // b_inventario
            // 
            this.b_inventario.FlatAppearance.BorderColor = Color.FromArgb(30, 47, 96);
            this.b_inventario.FlatStyle = FlatStyle.Flat;
            this.b_inventario.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.b_inventario.ForeColor = Color.White;
            this.b_inventario.Image = (Image) resources.GetObject("b_inventario.Image");
            this.b_inventario.ImageAlign = ContentAlignment.TopCenter;
            this.b_inventario.Location = new Point(114, 13);
            this.b_inventario.Name = "b_inventario";
            this.b_inventario.Size = new Size(95, 82);
            this.b_inventario.TabIndex = 1;
            this.b_inventario.Text = "Inventario";
            this.b_inventario.TextAlign = ContentAlignment.BottomCenter;
            this.b_inventario.UseVisualStyleBackColor = true;
            this.b_inventario.Click += new EventHandler(this.b_inventario_Click);
            // 
            // b_caja
            // 
            this.b_caja.BackColor = Color.FromArgb(30, 47, 96);
            this.b_caja.FlatAppearance.BorderColor = Color.FromArgb(30, 47, 96);
            this.b_caja.FlatStyle = FlatStyle.Flat;
            this.b_caja.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.b_caja.ForeColor = Color.White;
            this.b_caja.Image = (Image) resources.GetObject("b_caja.Image");
            this.b_caja.ImageAlign = ContentAlignment.TopCenter;
            this.b_caja.Location = new Point(13, 13);
            this.b_caja.Name = "b_caja";
            this.b_caja.Size = new Size(95, 82);
            this.b_caja.TabIndex = 0;
            this.b_caja.Text = "Caja";
            this.b_caja.TextAlign = ContentAlignment.BottomCenter;
            this.b_caja.UseVisualStyleBackColor = false;
            this.b_caja.Click += new EventHandler(this.b_caja_Click);
            // 
            // serialPort1
            // 
            this.serialPort1.DataReceived += new SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // formTeldaLor
            // 
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(30, 47, 96);
            base.ClientSize = new Size(737, 471);
            base.ControlBox = false;
            base.Controls.Add(this.b_graficas);
            base.Controls.Add(this.t_imagenarticulo);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.I_logo);
            base.Controls.Add(this.I_referencia);
            base.Controls.Add(this.b_salir);
            base.Controls.Add(this.b_herramientas);
            base.Controls.Add(this.b_reportes);
            base.Controls.Add(this.b_catalogos);
            base.Controls.Add(this.b_inventario);
            base.Controls.Add(this.b_caja);
            base.Name = "formTeldaLor";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "TeldaLor";
            base.Activated += new EventHandler(this.formTeldaLor_Activated);
            base.Deactivate += new EventHandler(this.formTeldaLor_Deactivate);
            base.FormClosed += new FormClosedEventHandler(this.formTeldaLor_FormClosed);
            base.Load += new EventHandler(this.formTeldaLor_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize) this.t_imagenarticulo).EndInit();
            ((ISupportInitialize) this.I_logo).EndInit();
            ((ISupportInitialize) this.I_referencia).EndInit();
            base.ResumeLayout(false);
        }
    }
}
