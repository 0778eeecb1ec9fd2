using System;
using System.Data;
using System.Windows.Forms;

namespace TeldaLor
{
    public partial class formReporteSaldosClientesFiltro : Form
    {
        /// <summary>
        /// Client rows (clave, nombre) from the last load, ordered by name.
        /// </summary>
        private DataTable m_tabla_clientes;
        /// <summary>
        /// The query from the last Imprimir click, also copied into the report form; it stays empty
        /// until then.
        /// </summary>
        public String m_sql = "";
        public String[] claves_clientes;

        public formReporteSaldosClientesFiltro()
        {
            InitializeComponent();
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void t_fecha_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter rewrites the text through function.fechacorta and jumps to Imprimir, so the
            // user can type a date and press Enter twice to print.
            if (e.KeyChar == '\r')
            {
                t_fecha.Text = function.fechacorta(t_fecha.Text);
                b_imprimir.Focus();
            }
        }

        private void t_fecha_Leave(object sender, EventArgs e)
        {
            // Leaving with non-empty text that function.IsDate rejects clears the field and keeps
            // focus there. Empty text passes here, but Imprimir still refuses it in date mode.
            if (!function.IsDate(t_fecha.Text) && t_fecha.Text != "")
            {
                t_fecha.Text = "";
                t_fecha.Focus();
            }
        }

        private void cargar_proveedores()
        {
            // If any step throws, the exception is ignored. The combo keeps whatever items were
            // added before the failure, and claves_clientes may stay null.
            try
            {
                cb_cliente.Items.Clear();
                m_tabla_clientes = function.inicia("SELECT clave, nombre FROM clientes ORDER BY nombre", "clientes");
                claves_clientes = new String[m_tabla_clientes.Rows.Count + 1];

                int indice = 1;
                cb_cliente.Items.Add("Todos");
                claves_clientes[0] = "0";
                foreach (DataRow row in m_tabla_clientes.Rows)
                {
                    cb_cliente.Items.Add(row["nombre"].ToString());
                    claves_clientes[indice] = row["clave"].ToString();
                    indice++;
                }
                cb_cliente.SelectedIndex = 0;
            }
            catch (Exception) { }
        }

        private void formReporteSaldosClientesFiltro_Load(object sender, EventArgs e)
        {
            // The combo must be filled before any query can index claves_clientes. Both radio
            // groups get a default here, so b_imprimir_Click always finds one option checked in
            // each group.
            cargar_proveedores();
            r_concentrado.Checked = true;
            r_actual.Checked = true;
        }

        private void b_imprimir_Click(object sender, EventArgs e)
        {
            // The date is checked only in date mode; in current mode the textbox is ignored even
            // if it holds invalid text.
            if (r_fecha.Checked == true && !function.IsDate(t_fecha.Text))
            {
                MessageBox.Show("Capture una fecha válida");
                t_fecha.Focus();
                return;
            }
            FormReporteGenerico formulario = new FormReporteGenerico();

            // Concentrated mode gives one row per client: SUM of (total - cobrado) for CREDITO
            // documents with a positive total and a positive pending balance.
            if (r_concentrado.Checked == true)
            {
                Globales.mp_nombre_reporte_teldalor = "Saldo de clientes concentrado";
                formulario.m_tipo = "concentrado";
                // Current mode does not join caja, so every unpaid document counts, whatever its
                // date.
                if (r_actual.Checked == true)
                {
                    if (cb_cliente.Text == "Todos")
                        m_sql = "SELECT cajacomplemento.clave, clientes.nombre, SUM(importe2) AS importe  FROM (SELECT cajacomplemento.clave, clientes.nombre,  (cajacomplemento.total - cajacomplemento.cobrado) AS importe2 FROM cajacomplemento INNER JOIN clientes ON cajacomplemento.clave=clientes.clave WHERE (cajacomplemento.total - cajacomplemento.cobrado)>0 AND formapago='CREDITO' AND cajacomplemento.total>0) AS tabla GROUP BY cajacomplemento.clave,clientes.nombre";
                    else
                        m_sql = "SELECT cajacomplemento.clave, clientes.nombre, SUM(importe2) AS importe  FROM (SELECT cajacomplemento.clave, clientes.nombre,  (cajacomplemento.total - cajacomplemento.cobrado) AS importe2 FROM cajacomplemento INNER JOIN clientes ON cajacomplemento.clave=clientes.clave WHERE (cajacomplemento.total - cajacomplemento.cobrado)>0 AND formapago='CREDITO' AND cajacomplemento.total>0 AND cajacomplemento.clave=" + claves_clientes[cb_cliente.SelectedIndex].ToString() + ") AS tabla GROUP BY cajacomplemento.clave,clientes.nombre";
                }
                else if (r_fecha.Checked == true)
                {
                    // Date mode joins caja on folio and serie and keeps only documents whose fecha
                    // equals the typed date, written as a #MM/dd/yyyy# literal.
                    if (cb_cliente.Text == "Todos")
                        m_sql = "SELECT cajacomplemento.clave, clientes.nombre, SUM(importe2) AS importe FROM (SELECT cajacomplemento.clave, clientes.nombre,  (cajacomplemento.total - cajacomplemento.cobrado) AS importe2, caja.fecha FROM (cajacomplemento INNER JOIN clientes ON cajacomplemento.clave=clientes.clave) INNER JOIN caja ON (cajacomplemento.folio=caja.folio AND cajacomplemento.serie=caja.serie) WHERE (cajacomplemento.total - cajacomplemento.cobrado)>0 AND formapago='CREDITO' AND cajacomplemento.total>0 AND fecha=#" + Convert.ToDateTime(t_fecha.Text).ToString("MM/dd/yyyy") + "#) GROUP BY cajacomplemento.clave, clientes.nombre";
                    else
                        m_sql = "SELECT cajacomplemento.clave, clientes.nombre, SUM(importe2) AS importe FROM (SELECT cajacomplemento.clave, clientes.nombre,  (cajacomplemento.total - cajacomplemento.cobrado) AS importe2, caja.fecha FROM (cajacomplemento INNER JOIN clientes ON cajacomplemento.clave=clientes.clave) INNER JOIN caja ON (cajacomplemento.folio=caja.folio AND cajacomplemento.serie=caja.serie) WHERE (cajacomplemento.total - cajacomplemento.cobrado)>0 AND formapago='CREDITO' AND cajacomplemento.total>0 AND fecha=#" + Convert.ToDateTime(t_fecha.Text).ToString("MM/dd/yyyy") + "# AND cajacomplemento.clave=" + claves_clientes[cb_cliente.SelectedIndex].ToString() + ") GROUP BY cajacomplemento.clave, clientes.nombre";
                }
            }
            else if (r_detallado.Checked == true)
            {
                // Detailed mode gives one row per document with importe, abono, saldo and dias,
                // the DATEDIFF in days from caja.fecha to a reference date. The reference date is
                // Globales.mp_fecha in current mode and the typed date in date mode, passed as a
                // dd/MM/yyyy string.
                Globales.mp_nombre_reporte_teldalor = "Saldo de clientes detallado";
                formulario.m_tipo = "detallado";
                if (r_actual.Checked == true)
                {
                    // The caja subquery groups by folio, serie and fecha, so a document that has
                    // several caja lines on one date joins only once. The LEFT JOINs keep
                    // documents that have no matching client or caja row.
                    if (cb_cliente.Text == "Todos")
                        m_sql = "SELECT cajacomplemento.clave, clientes.nombre, caja.fecha, DATEDIFF('d', caja.fecha, '" + Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy") + "') AS dias, cajacomplemento.folio, cajacomplemento.serie, total AS importe, cajacomplemento.cobrado AS abono, (cajacomplemento.total - cajacomplemento.cobrado) AS saldo FROM (cajacomplemento LEFT JOIN clientes ON cajacomplemento.clave=clientes.clave) LEFT JOIN (SELECT folio, serie, fecha FROM caja GROUP BY folio,serie,fecha) AS caja ON (cajacomplemento.folio=caja.folio AND cajacomplemento.serie=caja.serie) WHERE (cajacomplemento.total - cajacomplemento.cobrado)>0 AND formapago='CREDITO' AND cajacomplemento.total>0";
                    else
                        m_sql = "SELECT cajacomplemento.clave, clientes.nombre, caja.fecha, DATEDIFF('d', caja.fecha, '" + Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy") + "') AS dias, cajacomplemento.folio, cajacomplemento.serie, cajacomplemento.total AS importe, cajacomplemento.cobrado AS abono, (cajacomplemento.total - cajacomplemento.cobrado) AS saldo FROM (cajacomplemento LEFT JOIN clientes ON cajacomplemento.clave=clientes.clave) LEFT JOIN (SELECT folio, serie, fecha FROM caja GROUP BY folio,serie,fecha) AS caja ON (cajacomplemento.folio=caja.folio AND cajacomplemento.serie=caja.serie) WHERE (cajacomplemento.total - cajacomplemento.cobrado)>0 AND formapago='CREDITO' AND cajacomplemento.total>0 AND cajacomplemento.clave=" + claves_clientes[cb_cliente.SelectedIndex].ToString();
                }
                else if (r_fecha.Checked == true)
                {
                    if (cb_cliente.Text == "Todos")
                        m_sql = "SELECT cajacomplemento.clave, clientes.nombre, caja.fecha, DATEDIFF('d', caja.fecha, '" + Convert.ToDateTime(t_fecha.Text).ToString("dd/MM/yyyy") + "') AS dias, caja.folio, caja.serie, cajacomplemento.total AS importe, cajacomplemento.cobrado AS abono, (cajacomplemento.total - cajacomplemento.cobrado) AS saldo FROM (cajacomplemento LEFT JOIN clientes ON cajacomplemento.clave=clientes.clave) LEFT JOIN (SELECT folio, serie, fecha FROM caja GROUP BY folio,serie,fecha) AS caja ON (cajacomplemento.folio=caja.folio AND cajacomplemento.serie=caja.serie) WHERE (cajacomplemento.total - cajacomplemento.cobrado)>0 AND formapago='CREDITO' AND cajacomplemento.total>0 AND fecha=#" + Convert.ToDateTime(t_fecha.Text).ToString("MM/dd/yyyy") + "#";
                    else
                        m_sql = "SELECT cajacomplemento.clave, clientes.nombre, caja.fecha, DATEDIFF('d', caja.fecha, '" + Convert.ToDateTime(t_fecha.Text).ToString("dd/MM/yyyy") + "') AS dias, cajacomplemento.folio, cajacomplemento.serie, cajacomplemento.total AS importe, cajacomplemento.cobrado AS abono, (cajacomplemento.total - cajacomplemento.cobrado) AS saldo FROM (cajacomplemento LEFT JOIN clientes ON cajacomplemento.clave=clientes.clave) LEFT JOIN (SELECT folio, serie, fecha FROM caja GROUP BY folio,serie,fecha) AS caja ON (Cajacomplemento.folio=caja.folio AND cajacomplemento.serie=caja.serie) WHERE (cajacomplemento.total - cajacomplemento.cobrado)>0 AND formapago='CREDITO' AND cajacomplemento.total>0 AND cajacomplemento.clave=" + claves_clientes[cb_cliente.SelectedIndex].ToString() + " AND fecha=#" + Convert.ToDateTime(t_fecha.Text).ToString("MM/dd/yyyy") + "#";
                }
            }
            // The report form receives the query text and the m_tipo set above, which tells it
            // which layout to use.
            formulario.m_sql = m_sql;
            // Shown modally; this filter form stays open afterwards, so another report can be run
            // with different options.
            formulario.ShowDialog();
        }

        private void t_fecha_TextChanged(object sender, EventArgs e)
        {
            // Any change to the text selects date mode, including the rewrite on Enter and the
            // clearing on Leave.
            r_fecha.Checked = true;
        }
    }
}
