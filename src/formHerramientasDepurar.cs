/*
 * Runs a fixed list of DELETE statements, all cut at the same date, inside one TransactionGlobal
 * transaction once the user confirms. The statements run in list order and stop at the first one
 * that fails. The commit and the success message are reached only when every statement succeeded.
 * The date picker starts one year back from today.
 */
using System;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Purge: deletes, in one transaction, the movements dated before the chosen date: sales
    /// (caja with their cajacomplemento and the collections of those sales), scale-till sales,
    /// collections, cash-outs, supplier payments, purchases with their lines, stock adjustments,
    /// transfers, goods entries and issues with their lines, and shift summaries. Catalogues,
    /// settings, stock, expiry lots, open tables, consultations and the CFDI documents are kept.
    /// </summary>
    public partial class formHerramientasDepurar : Form
    {
        public formHerramientasDepurar()
        {
            InitializeComponent();
        }

        private void formHerramientasDepurar_Load(object sender, EventArgs e)
        {
            dtp_fecha.Value = DateTime.Today.AddYears(-1);
        }

        private void b_depurar_Click(object sender, EventArgs e)
        {
            // Any answer other than Yes leaves the data untouched.
            if (MessageBox.Show("Se eliminarán de forma permanente las ventas, compras, ajustes, traspasos, entradas, salidas, egresos, cobranza, pagos y cortes de turno anteriores al " +
                dtp_fecha.Value.ToString("dd/MM/yyyy") + ".\nSe recomienda hacer un respaldo antes.\n¿Desea continuar?", Globales.titulo_mensaje, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // Rows dated strictly before the chosen day are removed; rows of that day itself are
            // kept.
            string f = "#" + dtp_fecha.Value.ToString("MM/dd/yyyy") + "#";
            // Order matters. Rows that find their parent through a subquery on caja, cajabascula,
            // compras, entradas or salidas are deleted before that parent. Once the parent rows
            // are gone, those subqueries match nothing and the child rows would stay. A collection
            // goes if it is old itself or belongs to an old sale, even when it was paid later.
            string[] m_sql = {
                "DELETE FROM cobranza WHERE fecha < " + f + " OR EXISTS (SELECT folio FROM caja WHERE caja.folio = cobranza.folio AND caja.serie = cobranza.serie AND caja.fecha < " + f + ")",
                "DELETE FROM cajacomplemento WHERE EXISTS (SELECT folio FROM caja WHERE caja.folio = cajacomplemento.folio AND caja.serie = cajacomplemento.serie AND caja.fecha < " + f + ")",
                "DELETE FROM caja WHERE fecha < " + f,
                "DELETE FROM cajacomplementobascula WHERE folio IN (SELECT folio FROM cajabascula WHERE fecha < " + f + ")",
                "DELETE FROM cajabascula WHERE fecha < " + f,
                "DELETE FROM egresos WHERE fecha < " + f,
                "DELETE FROM pagos WHERE fecha < " + f,
                "DELETE FROM compraarticulos WHERE folio IN (SELECT folio FROM compras WHERE fecha < " + f + ")",
                "DELETE FROM comprainsumos WHERE folio IN (SELECT folio FROM compras WHERE fecha < " + f + ")",
                "DELETE FROM compras WHERE fecha < " + f,
                "DELETE FROM ajustarinventario WHERE fecha < " + f,
                "DELETE FROM traspasos WHERE fecha < " + f,
                "DELETE FROM entradaarticulos WHERE folio IN (SELECT folio FROM entradas WHERE fecha < " + f + ")",
                "DELETE FROM entradas WHERE fecha < " + f,
                "DELETE FROM salidaarticulos WHERE folio IN (SELECT folio FROM salidas WHERE fecha < " + f + ")",
                "DELETE FROM salidas WHERE fecha < " + f,
                "DELETE FROM resumenturno WHERE fecha < " + f
            };
            TransactionGlobal tg = new TransactionGlobal();
            // If the transaction cannot start, no statement runs and no message is shown here.
            if (tg.BeginTransaction() == false)
                return;
            Cursor.Current = Cursors.WaitCursor;
            foreach (string m_orden in m_sql)
                if (tg.EjecutaCommandTransaction(m_orden) == false)
                {
                    Cursor.Current = Cursors.Default;
                    return;
                }
            // The cursor is reset before the result is checked, so it is restored on failure too.
            bool m_exito = tg.CommitTransaction();
            Cursor.Current = Cursors.Default;
            if (m_exito == false)
                return;
            MessageBox.Show("La depuración se realizó con éxito.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
