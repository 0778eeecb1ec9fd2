/*
 * Prepares the program at start and fills static fields of Globales that the rest of the program
 * reads. valida_registros rebuilds the licence text from version and trial dates, checks the
 * stored serials through ValidaSeries, and sets Globales.mp_activado. The estructura methods add
 * tables, columns and catalogue keys only when they are missing, so they can run on every start
 * without duplicating anything. CargaDatosEmpresa copies the first empresa row into Globales and
 * writes the logo file; it reads the servicios column, so AgregaCampoServicios must have run on
 * the database first. The dispositivos methods read the scanner and scale settings from name=value
 * files.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// The start of the program: the licence check, the structure updates of the database, the
    /// company data and the device settings.
    /// </summary>
    public static partial class function
    {
        #region licencia
        /// <summary>
        /// The four serials of a licence come from the name ("propietario empresa giro") and from
        /// the clave followed by the cadena (version and trial dates): the descending and the
        /// ascending sum of each, after the substitution of spaces, dots and apostrophes.
        /// </summary>
        public static bool ValidaSeries(string m_cadena, string m_nombre, string m_clave, string m_serie1, string m_serie2, string m_serie3, string m_serie4)
        {
            // Both inputs pass through sustituye character by character, with the clave placed
            // before the cadena, and the sums below are taken over the substituted text.
            string m_nombresustituido = sustituye(m_nombre);
            string m_clavesustituida = sustituye(m_clave + m_cadena);
            // The four checks are joined with &&, so the first mismatch ends the check. The result
            // is true only when each stored serial equals the text of its computed sum.
            return m_serie1 == codificador.nombre_suma_descendente(m_nombresustituido).ToString()
                && m_serie2 == codificador.nombre_suma_ascendente(m_nombresustituido).ToString()
                && m_serie3 == codificador.nombre_suma_descendente(m_clavesustituida).ToString()
                && m_serie4 == codificador.nombre_suma_ascendente(m_clavesustituida).ToString();
        }

        /// <summary>
        /// Each character is passed to codificador.caracter as a one-character string and the
        /// results are appended in order; an empty text gives an empty result.
        /// </summary>
        private static string sustituye(string m_texto)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in m_texto)
                sb.Append(codificador.caracter(c.ToString()));
            return sb.ToString();
        }

        /// <summary>
        /// Without trial dates the program is activated when the registered serials validate.
        /// </summary>
        public static void valida_registros()
        {
            // Each trial date adds eight digits in yyyyMMdd form after the version, and a blank
            // date adds nothing; with neither date the cadena is the version alone. A stored date
            // that Convert.ToDateTime cannot parse throws here, and nothing in this method catches
            // it.
            string m_cadena = Globales.mp_version + ((Globales.mp_fechaprueba1 != "") ? Convert.ToDateTime(Globales.mp_fechaprueba1).ToString("yyyyMMdd") : "") + ((Globales.mp_fechaprueba2 != "") ? Convert.ToDateTime(Globales.mp_fechaprueba2).ToString("yyyyMMdd") : "");
            // The name joins propietario, empresa and giro with single spaces, so an empty empresa
            // still leaves two spaces in the text that is summed.
            Globales.mp_activado = ValidaSeries(m_cadena, Globales.mp_propietario + " " + Globales.mp_empresa + " " + Globales.mp_giro, Globales.mp_clave, Globales.mp_serie1, Globales.mp_serie2, Globales.mp_serie3, Globales.mp_serie4);
        }

        /// <summary>
        /// After a new registration is written, rows of propietario that still hold another
        /// registration are removed. Nothing is removed unless the new registration is there.
        /// </summary>
        public static void elimina_registroanterior()
        {
            // The same five values, in placeholder order, serve both the check and the delete.
            object[] m_registro = { Globales.mp_clave, Globales.mp_serie1, Globales.mp_serie2, Globales.mp_serie3, Globales.mp_serie4 };
            // The new registration is looked up first. When the query fails (null) or finds no
            // row, nothing is deleted, so propietario is never left empty by this method.
            DataTable m_tabla = inicia_parametros("SELECT clave FROM propietario WHERE clave = ? AND serie1 = ? AND serie2 = ? AND serie3 = ? AND serie4 = ?", "propietario", m_registro);
            if (m_tabla != null && m_tabla.Rows.Count > 0)
                ejecuta_parametros("DELETE FROM propietario WHERE NOT (clave = ? AND serie1 = ? AND serie2 = ? AND serie3 = ? AND serie4 = ?)", m_registro);
        }
        #endregion

        #region estructura
        /// <summary>
        /// The SAT catalogues the invoices read (uses, products, units, payment methods and tax
        /// regimes), with the keys the program names and those a shop needs at least, and the two
        /// that stay loaded in Globales.
        /// </summary>
        public static void CreaCatalogosSAT()
        {
            // Each table is created only when the probe query fails. An existing table keeps its
            // columns, so changing these definitions does not alter a database that already has
            // the table.
            agregatabla("productossat", "clave TEXT(8), descripcion TEXT(255)");
            agregatabla("c_claveunidad", "clave TEXT(3), descripcion TEXT(255)");
            agregatabla("c_usocfdi", "clave TEXT(3), descripcion TEXT(255)");
            agregatabla("c_metodopago", "clave TEXT(3), descripcion TEXT(255)");
            agregatabla("c_regimenfiscal", "clave TEXT(3), descripcion TEXT(255), fisica BIT, moral BIT");
            // Keys are inserted only when absent, so editing a description in these lists does not
            // update a key that is already stored.
            agregaclaves("c_usocfdi",
                new[] { "G01", "Adquisición de mercancias" }, new[] { "G02", "Devoluciones, descuentos o bonificaciones" }, new[] { "G03", "Gastos en general" },
                new[] { "I01", "Construcciones" }, new[] { "I02", "Mobilario y equipo de oficina por inversiones" }, new[] { "I03", "Equipo de transporte" },
                new[] { "I04", "Equipo de computo y accesorios" }, new[] { "I05", "Dados, troqueles, moldes, matrices y herramental" }, new[] { "I06", "Comunicaciones telefónicas" },
                new[] { "I07", "Comunicaciones satelitales" }, new[] { "I08", "Otra maquinaria y equipo" }, new[] { "D01", "Honorarios médicos, dentales y gastos hospitalarios" },
                new[] { "D02", "Gastos médicos por incapacidad o discapacidad" }, new[] { "D03", "Gastos funerales" }, new[] { "D04", "Donativos" },
                new[] { "D05", "Intereses reales efectivamente pagados por créditos hipotecarios (casa habitación)" }, new[] { "D06", "Aportaciones voluntarias al SAR" },
                new[] { "D07", "Primas por seguros de gastos médicos" }, new[] { "D08", "Gastos de transportación escolar obligatoria" },
                new[] { "D09", "Depósitos en cuentas para el ahorro, primas que tengan como base planes de pensiones" }, new[] { "D10", "Pagos por servicios educativos (colegiaturas)" },
                new[] { "P01", "Por definir" });
            agregaclaves("productossat", new[] { "01010101", "No existe en el catálogo" }, new[] { "84111506", "Servicios de facturación" });
            agregaclaves("c_claveunidad",
                new[] { "H87", "Pieza" }, new[] { "KGM", "Kilogramo" }, new[] { "LTR", "Litro" }, new[] { "E48", "Unidad de servicio" }, new[] { "ACT", "Actividad" });
            // The tax regimes, with whether a persona física (F) or moral (M) may have them.
            agregaclaves("c_regimenfiscal",
                new[] { "601", "General de Ley Personas Morales", "M" }, new[] { "603", "Personas Morales con Fines no Lucrativos", "M" },
                new[] { "605", "Sueldos y Salarios e Ingresos Asimilados a Salarios", "F" }, new[] { "606", "Arrendamiento", "F" },
                new[] { "607", "Régimen de Enajenación o Adquisición de Bienes", "F" }, new[] { "608", "Demás ingresos", "F" }, new[] { "609", "Consolidación", "M" },
                new[] { "610", "Residentes en el Extranjero sin Establecimiento Permanente en México", "FM" }, new[] { "611", "Ingresos por Dividendos (socios y accionistas)", "F" },
                new[] { "612", "Personas Físicas con Actividades Empresariales y Profesionales", "F" }, new[] { "614", "Ingresos por intereses", "F" },
                new[] { "615", "Régimen de los ingresos por obtención de premios", "F" }, new[] { "616", "Sin obligaciones fiscales", "F" },
                new[] { "620", "Sociedades Cooperativas de Producción que optan por diferir sus ingresos", "M" }, new[] { "621", "Incorporación Fiscal", "F" },
                new[] { "622", "Actividades Agrícolas, Ganaderas, Silvícolas y Pesqueras", "M" }, new[] { "623", "Opcional para Grupos de Sociedades", "M" },
                new[] { "624", "Coordinados", "M" }, new[] { "625", "Régimen de las Actividades Empresariales con ingresos a través de Plataformas Tecnológicas", "F" },
                new[] { "626", "Régimen Simplificado de Confianza", "FM" }, new[] { "628", "Hidrocarburos", "M" },
                new[] { "629", "De los Regímenes Fiscales Preferentes y de las Empresas Multinacionales", "F" }, new[] { "630", "Enajenación de acciones en bolsa de valores", "F" });
            // PUE and PUE's partner PPD are the only payment methods added.
            agregaclaves("c_metodopago", new[] { "PUE", "Pago en una sola exhibición" }, new[] { "PPD", "Pago en parcialidades o diferido" });
            // The two catalogues are loaded after the inserts, so Globales also sees the keys
            // added in this call; regimes come ordered by clave.
            Globales.c_MetodoPagoSAT = iniciasat("SELECT * FROM c_metodopago", "c_metodopago");
            Globales.c_RegimenFiscalSAT = iniciasat("SELECT * FROM c_regimenfiscal ORDER BY clave", "c_regimenfiscal");
        }

        /// <summary>
        /// The payment still due on a sale (abono), which every sale writes.
        /// </summary>
        public static void modificacolumnas()
        {
            // The column is added only when a query naming it fails, so this is harmless on a
            // database that already has it.
            agregacolumna("cajacomplemento", "abono", "DOUBLE");
        }

        public static void AgregaEntradasSalidas()
        {
            // The four tables are created without keys or indexes, and their column sets are fixed
            // once created.
            agregatabla("entradas", "folio INTEGER, clave INTEGER, fecha DATETIME, concepto TEXT(255), total DOUBLE, impresa BIT, bloqueado BIT, cancelado BIT, usuario TEXT(50), fechacaptura DATETIME, salida INTEGER");
            agregatabla("entradaarticulos", "folio INTEGER, codigo TEXT(50), cantidad DOUBLE, costo DOUBLE, costopromedio DOUBLE, precio DOUBLE");
            agregatabla("salidas", "folio INTEGER, clave INTEGER, fecha DATETIME, concepto TEXT(255), total DOUBLE, impresa BIT, bloqueado BIT, cancelado BIT");
            agregatabla("salidaarticulos", "folio INTEGER, codigo TEXT(50), cantidad DOUBLE, costo DOUBLE, costopromedio DOUBLE, precio DOUBLE");
        }

        public static void AgregaCampoServicios()
        {
            // CargaDatosEmpresa reads empresa.servicios, and the DataRow indexer throws when the
            // column is missing, so this must run first.
            agregacolumna("empresa", "servicios", "TEXT(255)");
        }

        /// <summary>
        /// The ticket printer and its font are kept for each till.
        /// </summary>
        public static void ActualizaEstructuraOpciones()
        {
            // Seven tills, 1 to 5, 90 and 91, each get a printer column TEXT(255) and a font
            // column TEXT(50), for example impresora90 and fuente90. Only the missing ones are
            // added, so a database with some of them gets the rest.
            foreach (string m_caja in new string[] { "1", "2", "3", "4", "5", "90", "91" })
            {
                agregacolumna("opciones", "impresora" + m_caja, "TEXT(255)");
                agregacolumna("opciones", "fuente" + m_caja, "TEXT(50)");
            }
        }

        /// <summary>
        /// The eye examinations of an optician (giro OPTICA).
        /// </summary>
        public static void AgregaTablaConsultas()
        {
            // Created once with its full column list; the od_ and oi_ values are kept as text of
            // up to 20 characters.
            agregatabla("consultas", "folio INTEGER, fecha DATETIME, clave INTEGER, observaciones TEXT(255), od_esf TEXT(20), od_cil TEXT(20), od_eje TEXT(20), od_add TEXT(20), oi_esf TEXT(20), oi_cil TEXT(20), oi_eje TEXT(20), oi_add TEXT(20), observaciones1 TEXT(255), observaciones2 TEXT(255), observaciones3 TEXT(255), turno INTEGER, fechasistema DATETIME, usuario TEXT(50)");
        }

        /// <summary>
        /// The sale notes of clave 0307 keep their observaciones.
        /// </summary>
        public static void ActualizaEstructuraCajacomplemento()
        {
            // Added only when missing, like the other column updates.
            agregacolumna("cajacomplemento", "observaciones", "TEXT(255)");
        }

        private static void agregatabla(string m_tabla, string m_columnas)
        {
            // "WHERE 1=0" lets the probe run without returning rows; only whether it runs at all
            // decides the CREATE.
            if (!existeestructura("SELECT * FROM " + m_tabla + " WHERE 1=0"))
                ejecuta("CREATE TABLE " + m_tabla + " (" + m_columnas + ")");
        }

        private static void agregacolumna(string m_tabla, string m_columna, string m_tipo)
        {
            // The probe names just this column, so a missing column fails the query and triggers
            // the ALTER even when the table exists.
            if (!existeestructura("SELECT " + m_columna + " FROM " + m_tabla + " WHERE 1=0"))
                ejecuta("ALTER TABLE " + m_tabla + " ADD COLUMN " + m_columna + " " + m_tipo);
        }

        /// <summary>
        /// Adds to a catalogue the keys it does not hold yet, each { clave, descripcion }; a regime
        /// has a third value, "F", "M" or "FM", for its física and moral flags.
        /// </summary>
        private static void agregaclaves(string m_tabla, params string[][] m_claves)
        {
            // Only the clave column of existing rows is read.
            DataTable m_filas = inicia("SELECT clave FROM " + m_tabla, m_tabla);
            // When the catalogue cannot be read, nothing is inserted.
            if (m_filas == null)
                return;
            // The default string comparer is ordinal and case-sensitive, so "h87" would not match
            // a stored "H87".
            HashSet<string> m_presentes = new HashSet<string>(m_filas.Rows.Cast<DataRow>().Select(r => r["clave"].ToString()));
            // The set is built before any insert and not updated inside the loop. For example,
            // with 601 already stored, the other 22 regimes are inserted. A regime with "FM" sets
            // fisica and moral to true, and "M" gives false and true.
            foreach (string[] m_clave in m_claves.Where(c => !m_presentes.Contains(c[0])))
                if (m_clave.Length > 2)
                    ejecuta_parametros("INSERT INTO " + m_tabla + " (clave, descripcion, fisica, moral) VALUES (?, ?, ?, ?)", m_clave[0], m_clave[1], m_clave[2].Contains("F"), m_clave[2].Contains("M"));
                else
                    ejecuta_parametros("INSERT INTO " + m_tabla + " (clave, descripcion) VALUES (?, ?)", m_clave[0], m_clave[1]);
        }

        /// <summary>
        /// A table or column exists when a query naming it runs.
        /// </summary>
        private static bool existeestructura(string m_sql)
        {
            // Any exception counts as absent, whether from a missing table or column or from
            // another failure such as an unreachable database; the caller then tries its CREATE or
            // ALTER.
            try
            {
                // A connection is opened for each probe from conecta() and closed by the using
                // blocks.
                using (OleDbConnection conexion = new OleDbConnection(conecta()))
                {
                    conexion.Open();
                    using (OleDbCommand comando = new OleDbCommand(m_sql, conexion))
                        comando.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region empresa
        /// <summary>
        /// The company (issuer) data of the empresa row: address, fiscal data, logo and the CSD
        /// certificate in use.
        /// </summary>
        public static void CargaDatosEmpresa()
        {
            // Only the first row is used. With no row, or a failed read, Globales keeps whatever
            // it held before.
            DataTable m_tabla = inicia("SELECT * FROM empresa", "empresa");
            if (m_tabla == null || m_tabla.Rows.Count == 0)
                return;
            DataRow r = m_tabla.Rows[0];

            // Each chained assignment gives the mp_ and m_ fields the same text. A NULL column
            // reads as DBNull, whose ToString is an empty string.
            Globales.mp_rfc = Globales.m_rfcemisor = r["rfc"].ToString();
            Globales.mp_calle = Globales.m_calleemisor = r["calle"].ToString();
            Globales.mp_numexterior = Globales.m_numexterioremisor = r["numeroexterior"].ToString();
            Globales.m_numinterioremisor = r["numerointerior"].ToString();
            Globales.mp_colonia = Globales.m_coloniaemisor = r["colonia"].ToString();
            Globales.m_localidademisor = r["localidad"].ToString();
            Globales.m_referenciaemisor = r["referencia"].ToString();
            Globales.m_municipioemisor = r["municipio"].ToString();
            Globales.m_estadoemisor = r["estado"].ToString();
            Globales.m_paisemisor = r["pais"].ToString();
            Globales.mp_cp = Globales.m_cpemisor = r["cp"].ToString();
            Globales.mp_telefono = Globales.m_telefonoemisor = r["telefono"].ToString();
            Globales.m_emailemisor = r["email"].ToString();
            Globales.m_regimen1 = r["regimen1"].ToString();
            Globales.mp_iva = r["iva"].ToString();
            Globales.mp_servicios = r["servicios"].ToString();
            Globales.mp_cedulaprofesional = r["cedulaprofesional"].ToString();
            Globales.mp_cedulaespecialidad = r["cedulaespecialidad"].ToString();
            // The nine address parts are joined and trimmed, with pais left out. An address where
            // only pais, or only spaces, is filled counts as none.
            Globales.m_tienedomicilioemisor = (Globales.m_calleemisor + Globales.m_numexterioremisor + Globales.m_numinterioremisor + Globales.m_coloniaemisor + Globales.m_localidademisor + Globales.m_referenciaemisor + Globales.m_municipioemisor + Globales.m_estadoemisor + Globales.m_cpemisor).Trim() != "";

            Globales.m_calleexpedicion = r["expedicioncalle"].ToString();
            Globales.m_numexteriorexpedicion = r["expedicionnumeroexterior"].ToString();
            Globales.m_numinteriorexpedicion = r["expedicionnumerointerior"].ToString();
            Globales.m_coloniaexpedicion = r["expedicioncolonia"].ToString();
            Globales.m_localidadexpedicion = r["expedicionlocalidad"].ToString();
            Globales.m_referenciaexpedicion = r["expedicionreferencia"].ToString();
            Globales.m_municipioexpedicion = r["expedicionmunicipio"].ToString();
            Globales.m_estadoexpedicion = r["expedicionestado"].ToString();
            Globales.m_paisexpedicion = r["expedicionpais"].ToString();
            Globales.m_cpexpedicion = r["expedicioncp"].ToString();
            // The same test for the place of issue, also without the country.
            Globales.m_tienedomicilioexpedicion = (Globales.m_calleexpedicion + Globales.m_numexteriorexpedicion + Globales.m_numinteriorexpedicion + Globales.m_coloniaexpedicion + Globales.m_localidadexpedicion + Globales.m_referenciaexpedicion + Globales.m_municipioexpedicion + Globales.m_estadoexpedicion + Globales.m_cpexpedicion).Trim() != "";

            // The logo goes to logo.png beside the program, where the reports look for it.
            Globales.mp_logo_TeldaLor = (r["logo"] != DBNull.Value) ? (byte[])r["logo"] : null;
            // m_logo and mp_logo_TeldaLor refer to the same array.
            Globales.m_logo = Globales.mp_logo_TeldaLor;
            // The path is set even when there is no logo.
            Globales.m_rutaLogo = Path.Combine(Application.StartupPath, "logo.png");
            // The file is written only when a logo is stored, overwriting any earlier file at that
            // path.
            if (Globales.mp_logo_TeldaLor != null)
                File.WriteAllBytes(Globales.m_rutaLogo, Globales.mp_logo_TeldaLor);

            Globales.m_certificadoserie = r["certificadoserie"].ToString();
            Globales.m_certificadodecodificado = r["certificadodecodificado"].ToString();
            Globales.m_passwordkey = r["passwordkey"].ToString();
            Globales.m_noantes = r["noantes"].ToString();
            Globales.m_nodespues = r["nodespues"].ToString();
            Globales.m_serial = r["serial"].ToString();
            // A blank validity date becomes DateTime.MinValue; any other value goes through
            // Convert.ToDateTime.
            Globales.m_vigenciadesde = (r["vigenciadesde"].ToString().Trim() != "") ? Convert.ToDateTime(r["vigenciadesde"]) : DateTime.MinValue;
            Globales.m_vigenciahasta = (r["vigenciahasta"].ToString().Trim() != "") ? Convert.ToDateTime(r["vigenciahasta"]) : DateTime.MinValue;
            // A NULL file column becomes null; b_sellar_Click refuses to seal while
            // m_archivokeybytes is null.
            Globales.m_archivocerbytes = (r["archivocer"] != DBNull.Value) ? (byte[])r["archivocer"] : null;
            Globales.m_archivokeybytes = (r["archivokey"] != DBNull.Value) ? (byte[])r["archivokey"] : null;
        }
        #endregion

        #region dispositivos
        /// <summary>
        /// The scanner's serial port from a text file of lines "nombre=valor": puerto (COM1),
        /// baudrate (9600), databits (8), paridad (Ninguno, Par, Impar, Espacio, Marca) and
        /// stopbits (1, 1.5, 2, Ninguno). Without the file the port stays empty.
        /// </summary>
        public static void CargaConfiguracionScanner(string m_archivo)
        {
            // When the file is missing, all five values are empty strings.
            Dictionary<string, string> m_valores = leeconfiguracion(m_archivo);
            Globales.m_puertoserial = valorconfiguracion(m_valores, "puerto");
            Globales.m_baundrate = valorconfiguracion(m_valores, "baudrate");
            Globales.m_databits = valorconfiguracion(m_valores, "databits");
            Globales.m_paridad = valorconfiguracion(m_valores, "paridad");
            Globales.m_stopbits = valorconfiguracion(m_valores, "stopbits");
        }

        /// <summary>
        /// The scale's serial port, in the scanner's form, and three more lines: tipo (L-PCR or
        /// another model), enviarcaracter (True when the scale is asked for each weight) and modo
        /// (1 when the weight arrives one character at a time).
        /// </summary>
        public static void CargaConfiguracionBascula(string m_archivo)
        {
            Dictionary<string, string> m_valores = leeconfiguracion(m_archivo);
            Globales.m_puertoserial_bascula = valorconfiguracion(m_valores, "puerto");
            Globales.m_baundrate_bascula = valorconfiguracion(m_valores, "baudrate");
            Globales.m_databits_bascula = valorconfiguracion(m_valores, "databits");
            Globales.m_paridad_bascula = valorconfiguracion(m_valores, "paridad");
            Globales.m_stopbits_bascula = valorconfiguracion(m_valores, "stopbits");
            Globales.mp_tipobascula = valorconfiguracion(m_valores, "tipo");
            // The comparison lowers the text first, so "True" and "TRUE" both enable it, and a
            // missing line gives false.
            Globales.mp_enviarcaracterbascula = valorconfiguracion(m_valores, "enviarcaracter").ToLower() == "true";
            // A missing or non-integer modo gives 0.
            Globales.m_basculamodo = isInt(valorconfiguracion(m_valores, "modo")) ? Convert.ToInt32(valorconfiguracion(m_valores, "modo")) : 0;
        }

        private static Dictionary<string, string> leeconfiguracion(string m_archivo)
        {
            // Keys ignore case, so a line "Puerto=COM1" is found as "puerto".
            Dictionary<string, string> m_valores = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (File.Exists(m_archivo))
            {
                foreach (string m_linea in File.ReadAllLines(m_archivo))
                {
                    // The split is at the first '=', so "puerto = COM1" gives key "puerto" and
                    // value "COM1", and "a=b=c" gives value "b=c". Lines without '=' or starting
                    // with it are skipped, and a repeated key keeps its last value.
                    int i = m_linea.IndexOf('=');
                    if (i > 0)
                        m_valores[m_linea.Substring(0, i).Trim()] = m_linea.Substring(i + 1).Trim();
                }
            }
            return m_valores;
        }

        private static string valorconfiguracion(Dictionary<string, string> m_valores, string m_nombre)
        {
            string m_valor;
            // A name that is not in the file gives an empty string instead of throwing.
            return m_valores.TryGetValue(m_nombre, out m_valor) ? m_valor : "";
        }
        #endregion
    }
}
