/*
 * Builds and shows an inventory movement ledger (kardex) for one article code between two dates.
 * The caller sets m_codigo, m_fecha_inicial and m_fecha_final before the form loads. On Load,
 * crea_tabla opens a transaction and derives the opening stock. It then walks the range one day at
 * a time, adding a row per movement with the running balance. The Load handler binds that table to
 * an embedded local report and passes the opening and closing balances, which crea_tabla leaves in
 * m_existencia_inicial and m_existencia, as report parameters.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TeldaLor
{
    public class formReporteKardex : Form
    {
        /// <summary>
        /// Inputs set from outside before Load: the two range ends and m_fecha are date strings
        /// parsed with Convert.ToDateTime under the current culture. m_codigo is the article code.
        /// m_frenar must be "" for the day loop to run and is set to a non-empty value to end it;
        /// it is never reset, so the loop runs only once per form instance.
        /// </summary>
        public String m_fecha_inicial = "", m_fecha_final = "", m_codigo = "", m_frenar = "", m_fecha = "";
        /// <summary>
        /// One table per movement source within the range, plus the "_inicial" single-row SUM
        /// results and the article's current stock row that feed the opening balance.
        /// </summary>
        DataTable m_tb_compras, m_tb_ventas, m_tb_ajustes, m_tb_entradas, m_tb_salidas, m_tb_ventas_canceladas, m_tb_compras_inicial, m_tb_ventas_inicial, m_tb_ajustes_inicial, m_tb_ventas_canceladas_inicial, m_tb_compras_canceladas, m_tb_articulo, m_tb_entradas_inicial, m_tb_salidas_inicial;
        TransactionGlobal m_transaccion = new TransactionGlobal();
        /// <summary>
        /// m_existencia_inicial is the balance before the first day. m_existencia is the running
        /// balance written into each row, and after the loop it holds the closing balance.
        /// </summary>
        double m_existencia_inicial = 0, m_existencia = 0;
        /// <summary>
        /// Day offset from m_fecha_inicial for the loop cursor; like m_frenar it is not reset
        /// between runs.
        /// </summary>
        int m_dias = 0;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private System.ComponentModel.IContainer components = null;
        public formReporteKardex()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the kardex DataTable. It works backward from the article's current stock: it
        /// subtracts the net of every movement dated on or after the start date, then replays the
        /// movements inside the range day by day. If BeginTransaction fails, it returns the empty
        /// table and both balances keep their previous values.
        /// </summary>
        private object crea_tabla()
        {
            Cursor.Current = Cursors.WaitCursor;
            // Single quotes are doubled so the code can sit inside the quoted SQL literals below.
            String codigo = (m_codigo ?? "").Replace("'", "''");
            DataTable tb = new DataTable("kardex");
            tb.Columns.Add(new System.Data.DataColumn("fecha", typeof(System.DateTime)));
            tb.Columns.Add(new System.Data.DataColumn("folio", typeof(String)));
            tb.Columns.Add(new System.Data.DataColumn("movimiento", typeof(String)));
            // entradas and salidas are strings so the unused side of a movement can be left blank
            // instead of showing zero.
            tb.Columns.Add(new System.Data.DataColumn("entradas", typeof(String)));
            tb.Columns.Add(new System.Data.DataColumn("salidas", typeof(String)));
            // Running balance after the row's movement; typed Double here.
            tb.Columns.Add(new System.Data.DataColumn("inventario", typeof(Double)));
            DataRow fila;
            if (m_transaccion.BeginTransaction())
            {
                m_tb_articulo = m_transaccion.EjecutaSelectTransaction("SELECT existencia FROM articulos WHERE codigo = '" + codigo + "'", "articulo");
                // These "_inicial" sums have a lower bound only (fecha >= start, in Access-style
                // #MM/dd/yyyy# literals). Each one therefore totals movements from the start date
                // up to the latest record, and that total is what gets undone from current stock.
                m_tb_compras_inicial = m_transaccion.EjecutaSelectTransaction("SELECT SUM(compraarticulos.cantidad) AS cant FROM compraarticulos INNER JOIN compras ON compraarticulos.folio=compras.folio WHERE codigo='" + codigo + "' AND fecha>=#" + Convert.ToDateTime(m_fecha_inicial).ToString("MM/dd/yyyy") + "#", "compras_inicial");
                m_tb_ventas_inicial = m_transaccion.EjecutaSelectTransaction("SELECT SUM(cantidad) AS cant FROM caja WHERE codigo='" + codigo + "' AND fecha>=#" + Convert.ToDateTime(m_fecha_inicial).ToString("MM/dd/yyyy") + "#", "ventas_inicial");
                m_tb_ajustes_inicial = m_transaccion.EjecutaSelectTransaction("SELECT SUM(cantidad) AS cant FROM ajustarinventario WHERE codigo='" + codigo + "' AND fecha>=#" + Convert.ToDateTime(m_fecha_inicial).ToString("MM/dd/yyyy") + "#", "compras_inicial");
                m_tb_entradas_inicial = m_transaccion.EjecutaSelectTransaction("SELECT SUM(entradaarticulos.cantidad) AS cant FROM entradas INNER JOIN entradaarticulos ON(entradas.folio = entradaarticulos.folio) WHERE entradaarticulos.codigo='" + codigo + "' AND entradas.fecha>=#" + Convert.ToDateTime(m_fecha_inicial).ToString("MM/dd/yyyy") + "#", "compras_inicial");
                m_tb_salidas_inicial = m_transaccion.EjecutaSelectTransaction("SELECT SUM(salidaarticulos.cantidad) AS cant FROM salidas INNER JOIN salidaarticulos ON (salidas.folio = salidaarticulos.folio) WHERE salidaarticulos.codigo='" + codigo + "' AND salidas.fecha>=#" + Convert.ToDateTime(m_fecha_inicial).ToString("MM/dd/yyyy") + "#", "compras_inicial");
                // Cancellations are counted by the date of cancellation, not by the sale date, and
                // add stock back.
                m_tb_ventas_canceladas_inicial = m_transaccion.EjecutaSelectTransaction("SELECT SUM(cantidad) AS cant FROM caja WHERE codigo='" + codigo + "' AND canceladofecha>=#" + Convert.ToDateTime(m_fecha_inicial).ToString("MM/dd/yyyy") + "#", "ventas_inicial");
                // An aggregate with no matching rows yields DBNull, whose ToString is "", so each
                // empty sum becomes "0". Example: stock 50; since the start there were purchases
                // 20, sales 15, cancelled sales 2, adjustments -3 (signed sum), entries 5 and
                // exits 4. The net is 20-15+2-3+5-4 = 5, so the opening balance is 50-5 = 45.
                m_existencia_inicial = Convert.ToDouble(m_tb_articulo.Rows[0]["existencia"].ToString() != "" ? m_tb_articulo.Rows[0]["existencia"].ToString() : "0") -
                    (Convert.ToDouble(m_tb_compras_inicial.Rows[0]["cant"].ToString() != "" ? m_tb_compras_inicial.Rows[0]["cant"].ToString() : "0") -
                    Convert.ToDouble(m_tb_ventas_inicial.Rows[0]["cant"].ToString() != "" ? m_tb_ventas_inicial.Rows[0]["cant"].ToString() : "0") + 
                    Convert.ToDouble(m_tb_ventas_canceladas_inicial.Rows[0]["cant"].ToString() != "" ? m_tb_ventas_canceladas_inicial.Rows[0]["cant"].ToString() : "0") + 
                    Convert.ToDouble(m_tb_ajustes_inicial.Rows[0]["cant"].ToString() != "" ? m_tb_ajustes_inicial.Rows[0]["cant"].ToString() : "0") +
                    Convert.ToDouble(m_tb_entradas_inicial.Rows[0]["cant"].ToString() != "" ? m_tb_entradas_inicial.Rows[0]["cant"].ToString() : "0") -
                    Convert.ToDouble(m_tb_salidas_inicial.Rows[0]["cant"].ToString() != "" ? m_tb_salidas_inicial.Rows[0]["cant"].ToString() : "0"));
                // The running balance starts from the derived opening value and is mutated by
                // every row below.
                m_existencia = m_existencia_inicial;
                m_tb_compras = m_transaccion.EjecutaSelectTransaction("SELECT compras.fecha, compras.folio, compraarticulos.cantidad FROM compraarticulos INNER JOIN compras ON compraarticulos.folio=compras.folio WHERE codigo='" + codigo + "' AND fecha>=#" + Convert.ToDateTime(m_fecha_inicial).ToString("MM/dd/yyyy") + "# AND fecha<=#" + Convert.ToDateTime(m_fecha_final).ToString("MM/dd/yyyy") + "# ORDER BY fecha, compras.folio", "compras");
                m_tb_ventas = m_transaccion.EjecutaSelectTransaction("SELECT fecha, folio, serie, cantidad FROM caja WHERE codigo='" + codigo + "' AND fecha>=#" + Convert.ToDateTime(m_fecha_inicial).ToString("MM/dd/yyyy") + "# AND fecha<=#" + Convert.ToDateTime(m_fecha_final).ToString("MM/dd/yyyy") + "# ORDER BY fecha, folio, serie", "ventas");
                m_tb_ajustes = m_transaccion.EjecutaSelectTransaction("SELECT fecha, cantidad FROM ajustarinventario WHERE codigo='" + codigo + "' AND fecha>=#" + Convert.ToDateTime(m_fecha_inicial).ToString("MM/dd/yyyy") + "# AND fecha<=#" + Convert.ToDateTime(m_fecha_final).ToString("MM/dd/yyyy") + "# ORDER BY fecha", "ajustes");
                m_tb_entradas = m_transaccion.EjecutaSelectTransaction("SELECT entradas.fecha, entradaarticulos.cantidad FROM entradas INNER JOIN entradaarticulos ON(entradas.folio = entradaarticulos.folio) WHERE entradaarticulos.codigo='" + codigo + "' AND entradas.fecha>=#" + Convert.ToDateTime(m_fecha_inicial).ToString("MM/dd/yyyy") + "# AND entradas.fecha<=#" + Convert.ToDateTime(m_fecha_final).ToString("MM/dd/yyyy") + "# ORDER BY entradas.fecha", "entradas");
                m_tb_salidas = m_transaccion.EjecutaSelectTransaction("SELECT salidas.fecha, salidaarticulos.cantidad FROM salidas INNER JOIN salidaarticulos ON(salidas.folio = salidaarticulos.folio) WHERE salidaarticulos.codigo='" + codigo + "' AND salidas.fecha>=#" + Convert.ToDateTime(m_fecha_inicial).ToString("MM/dd/yyyy") + "# AND salidas.fecha<=#" + Convert.ToDateTime(m_fecha_final).ToString("MM/dd/yyyy") + "# ORDER BY salidas.fecha", "salidas");
                m_tb_ventas_canceladas = m_transaccion.EjecutaSelectTransaction("SELECT folio, serie, fecha, cantidad, canceladofecha FROM caja WHERE codigo='" + codigo + "' AND canceladofecha is not null ORDER BY canceladofecha, folio, serie", "ventascanceladas");
                m_tb_compras_canceladas = m_transaccion.EjecutaSelectTransaction("SELECT compras.fecha, compras.folio, compraarticulos.cantidad FROM compraarticulos INNER JOIN compras ON compraarticulos.folio=compras.folio WHERE codigo='" + codigo + "' AND fecha>=#" + Convert.ToDateTime(m_fecha_inicial).ToString("MM/dd/yyyy") + "# AND fecha<=#" + Convert.ToDateTime(m_fecha_final).ToString("MM/dd/yyyy") + "# AND condicion=2 ORDER BY fecha, compras.folio", "comprascanceladas");
                // The cursor starts at the first day; later days are rebuilt from m_fecha_inicial
                // plus m_dias rather than incremented in place.
                m_fecha = m_fecha_inicial;
                // Each pass handles one calendar day; the else branch ends the loop once the
                // cursor passes m_fecha_final.
                while (m_frenar=="")
                {
                    if (Convert.ToDateTime(m_fecha)<=Convert.ToDateTime(m_fecha_final))
                    {
                        // Within a day, rows are added in a fixed order: purchases, entries,
                        // adjustments, exits, sales, cancelled sales, cancelled purchases. The
                        // running balance shown in each row depends on that order.
                        DataRow[] dr;
                        // DataTable.Select with a #MM/dd/yyyy# literal does an equality match
                        // against that day's date, so only rows stored with that exact date value
                        // are picked.
                        dr = m_tb_compras.Select("fecha=#" + Convert.ToDateTime(m_fecha).ToString("MM/dd/yyyy") + "#");
                        for (int i = 0; i < dr.Length; i++)
                        {
                            // Purchases raise the balance and are shown as entries with their
                            // purchase folio.
                            m_existencia += Convert.ToDouble(dr[i]["cantidad"].ToString());
                            fila = tb.NewRow();
                            fila["fecha"] = dr[i]["fecha"].ToString();
                            fila["folio"] = dr[i]["folio"].ToString();
                            fila["movimiento"] = "Compra";
                            fila["entradas"] = dr[i]["cantidad"].ToString();
                            fila["salidas"] = "";
                            fila["inventario"] = m_existencia;
                            tb.Rows.Add(fila);
                        }
                        // Entries raise the balance and carry no folio.
                        dr = m_tb_entradas.Select("fecha=#" + Convert.ToDateTime(m_fecha).ToString("MM/dd/yyyy") + "#");
                        for (int i = 0; i < dr.Length; i++)
                        {
                            m_existencia += Convert.ToDouble(dr[i]["cantidad"].ToString());
                            fila = tb.NewRow();
                            fila["fecha"] = dr[i]["fecha"].ToString();
                            fila["folio"] = "";
                            fila["movimiento"] = "Entrada";
                            fila["entradas"] = dr[i]["cantidad"].ToString();
                            fila["salidas"] = "";
                            fila["inventario"] = m_existencia;
                            tb.Rows.Add(fila);
                        }
                        dr = m_tb_ajustes.Select("fecha=#" + Convert.ToDateTime(m_fecha).ToString("MM/dd/yyyy") + "#");
                        for (int i = 0; i < dr.Length; i++)
                        {
                            // The sign picks the column. A positive adjustment is shown as an
                            // entry. Zero or negative goes to salidas with its sign kept, and is
                            // still added: -3 shows "-3" and lowers the balance by 3.
                            if (Convert.ToDouble(dr[i]["cantidad"].ToString())>0)
                            {
                                m_existencia += Convert.ToDouble(dr[i]["cantidad"].ToString());
                                fila = tb.NewRow();
                                fila["fecha"] = dr[i]["fecha"].ToString();
                                fila["folio"] = "";
                                fila["movimiento"] = "Ajuste";
                                fila["entradas"] = dr[i]["cantidad"].ToString();
                                fila["salidas"] = "";
                                fila["inventario"] = m_existencia;
                                tb.Rows.Add(fila);
                            }
                            else
                            {
                                m_existencia += Convert.ToDouble(dr[i]["cantidad"].ToString());
                                fila = tb.NewRow();
                                fila["fecha"] = dr[i]["fecha"].ToString();
                                fila["folio"] = "";
                                fila["movimiento"] = "Ajuste";
                                fila["entradas"] = "";
                                fila["salidas"] = dr[i]["cantidad"].ToString();
                                fila["inventario"] = m_existencia;
                                tb.Rows.Add(fila);
                            }
                        }
                        // Exits lower the balance and are shown without a folio.
                        dr = m_tb_salidas.Select("fecha=#" + Convert.ToDateTime(m_fecha).ToString("MM/dd/yyyy") + "#");
                        for (int i = 0; i < dr.Length; i++)
                        {
                            m_existencia -= Convert.ToDouble(dr[i]["cantidad"].ToString());
                            fila = tb.NewRow();
                            fila["fecha"] = dr[i]["fecha"].ToString();
                            fila["folio"] = "";
                            fila["movimiento"] = "Salida";
                            fila["entradas"] = "";
                            fila["salidas"] = dr[i]["cantidad"].ToString();
                            fila["inventario"] = m_existencia;
                            tb.Rows.Add(fila);
                        }
                        dr = m_tb_ventas.Select("fecha=#" + Convert.ToDateTime(m_fecha).ToString("MM/dd/yyyy") + "#");
                        for (int i = 0; i < dr.Length; i++)
                        {
                            // Each sale line lowers the balance; the folio shown is the sale folio
                            // followed by its series.
                            m_existencia -= Convert.ToDouble(dr[i]["cantidad"].ToString());
                            fila = tb.NewRow();
                            fila["fecha"] = dr[i]["fecha"].ToString();
                            fila["folio"] = dr[i]["folio"].ToString() + dr[i]["serie"].ToString();
                            fila["movimiento"] = "Venta";
                            fila["entradas"] = "";
                            fila["salidas"] = dr[i]["cantidad"].ToString();
                            fila["inventario"] = m_existencia;
                            tb.Rows.Add(fila);
                        }
                        // Matched on cancellation date, while the row's fecha shows the original
                        // sale date, so a row may be dated earlier than the day it was placed on.
                        dr = m_tb_ventas_canceladas.Select("canceladofecha=#" + Convert.ToDateTime(m_fecha).ToString("MM/dd/yyyy") + "#");
                        for (int i = 0; i < dr.Length; i++)
                        {
                            // Cancelling a sale returns its quantity to stock as an entry.
                            m_existencia += Convert.ToDouble(dr[i]["cantidad"].ToString());
                            fila = tb.NewRow();
                            fila["fecha"] = dr[i]["fecha"].ToString();
                            fila["folio"] = dr[i]["folio"].ToString() + dr[i]["serie"].ToString();
                            fila["movimiento"] = "Venta cancelada";
                            fila["entradas"] = dr[i]["cantidad"].ToString();
                            fila["salidas"] = "";
                            fila["inventario"] = m_existencia;
                            tb.Rows.Add(fila);
                        }
                        dr = m_tb_compras_canceladas.Select("fecha=#" + Convert.ToDateTime(m_fecha).ToString("MM/dd/yyyy") + "#");
                        for (int i = 0; i < dr.Length; i++)
                        {
                            // A purchase with condicion=2 is taken back out as an exit, undoing
                            // the Compra row added for the same record earlier that day.
                            m_existencia -= Convert.ToDouble(dr[i]["cantidad"].ToString());
                            fila = tb.NewRow();
                            fila["fecha"] = dr[i]["fecha"].ToString();
                            fila["folio"] = dr[i]["folio"].ToString();
                            fila["movimiento"] = "Compra cancelada";
                            fila["entradas"] = "";
                            fila["salidas"] = dr[i]["cantidad"].ToString();
                            fila["inventario"] = m_existencia;
                            tb.Rows.Add(fila);
                        }
                        // Advance one day: 1 Mar plus m_dias=3 gives 4 Mar. The date is written as
                        // dd/MM/yyyy and re-parsed by Convert.ToDateTime on the next pass.
                        m_dias++;
                        m_fecha = Convert.ToDateTime(m_fecha_inicial).AddDays(m_dias).ToString("dd/MM/yyyy");
                    }
                    else
                    {
                        // Any non-empty value stops the while loop; the table is complete at this
                        // point.
                        m_frenar = "frenar";
                    }
                }
                // Only reads happened inside the transaction; committing ends it.
                m_transaccion.CommitTransaction();
            }
            // Restores the cursor set at the start, also when the transaction could not begin.
            Cursor.Current = Cursors.Default;
            return tb;
        }

        /// <summary>
        /// Produces the same row layout as crea_tabla but with inventario typed as String. The
        /// opening balance is built forward from movements dated strictly before the start date,
        /// starting at zero rather than from the article's stored stock. It then reuses the same
        /// day-by-day replay and shares the m_frenar, m_dias and m_fecha fields with crea_tabla.
        /// </summary>
        private object crea_tabla2()
        {
            Cursor.Current = Cursors.WaitCursor;
            String codigo = (m_codigo ?? "").Replace("'", "''");
            DataTable tb = new DataTable("kardex");
            tb.Columns.Add(new System.Data.DataColumn("fecha", typeof(System.DateTime)));
            tb.Columns.Add(new System.Data.DataColumn("folio", typeof(String)));
            tb.Columns.Add(new System.Data.DataColumn("movimiento", typeof(String)));
            tb.Columns.Add(new System.Data.DataColumn("entradas", typeof(String)));
            tb.Columns.Add(new System.Data.DataColumn("salidas", typeof(String)));
            tb.Columns.Add(new System.Data.DataColumn("inventario", typeof(String)));
            DataRow fila;
            if (m_transaccion.BeginTransaction())
            {
                // Strict fecha < start bounds these sums to history before the range, unlike the
                // >= bounds in crea_tabla.
                m_tb_compras_inicial = m_transaccion.EjecutaSelectTransaction("SELECT SUM(compraarticulos.cantidad) AS cant FROM compraarticulos INNER JOIN compras ON compraarticulos.folio=compras.folio WHERE codigo='" + codigo + "' AND fecha<#" + Convert.ToDateTime(m_fecha_inicial).ToString("MM/dd/yyyy") + "#", "compras_inicial");
                m_tb_ventas_inicial = m_transaccion.EjecutaSelectTransaction("SELECT SUM(cantidad) AS cant FROM caja WHERE codigo='" + codigo + "' AND fecha<#" + Convert.ToDateTime(m_fecha_inicial).ToString("MM/dd/yyyy") + "#", "ventas_inicial");
                m_tb_ajustes_inicial = m_transaccion.EjecutaSelectTransaction("SELECT SUM(cantidad) AS cant FROM ajustarinventario WHERE codigo='" + codigo + "' AND fecha<#" + Convert.ToDateTime(m_fecha_inicial).ToString("MM/dd/yyyy") + "#", "compras_inicial");
                // Sales cancelled before the start date count back into the opening balance.
                m_tb_ventas_canceladas_inicial = m_transaccion.EjecutaSelectTransaction("SELECT SUM(cantidad) AS cant FROM caja WHERE codigo='" + codigo + "' AND canceladofecha<#" + Convert.ToDateTime(m_fecha_inicial).ToString("MM/dd/yyyy") + "#", "ventas_inicial");
                // Example: earlier purchases 100, sales 60, cancelled sales 5 and signed
                // adjustments -2 give 100-60+5-2 = 43 as the opening balance.
                m_existencia_inicial = Convert.ToDouble(m_tb_compras_inicial.Rows[0]["cant"].ToString() != "" ? m_tb_compras_inicial.Rows[0]["cant"].ToString() : "0") -
                    Convert.ToDouble(m_tb_ventas_inicial.Rows[0]["cant"].ToString() != "" ? m_tb_ventas_inicial.Rows[0]["cant"].ToString() : "0") +
                    Convert.ToDouble(m_tb_ventas_canceladas_inicial.Rows[0]["cant"].ToString() != "" ? m_tb_ventas_canceladas_inicial.Rows[0]["cant"].ToString() : "0") +
                    Convert.ToDouble(m_tb_ajustes_inicial.Rows[0]["cant"].ToString() != "" ? m_tb_ajustes_inicial.Rows[0]["cant"].ToString() : "0");
                m_existencia = m_existencia_inicial;
                m_tb_compras = m_transaccion.EjecutaSelectTransaction("SELECT compras.fecha, compras.folio, compraarticulos.cantidad FROM compraarticulos INNER JOIN compras ON compraarticulos.folio=compras.folio WHERE codigo='" + codigo + "' AND fecha>=#" + Convert.ToDateTime(m_fecha_inicial).ToString("MM/dd/yyyy") + "# AND fecha<=#" + Convert.ToDateTime(m_fecha_final).ToString("MM/dd/yyyy") + "# ORDER BY fecha, compras.folio", "compras");
                m_tb_ventas = m_transaccion.EjecutaSelectTransaction("SELECT fecha, folio, serie, cantidad FROM caja WHERE codigo='" + codigo + "' AND fecha>=#" + Convert.ToDateTime(m_fecha_inicial).ToString("MM/dd/yyyy") + "# AND fecha<=#" + Convert.ToDateTime(m_fecha_final).ToString("MM/dd/yyyy") + "# ORDER BY fecha, folio, serie", "ventas");
                m_tb_ajustes = m_transaccion.EjecutaSelectTransaction("SELECT fecha, cantidad FROM ajustarinventario WHERE codigo='" + codigo + "' AND fecha>=#" + Convert.ToDateTime(m_fecha_inicial).ToString("MM/dd/yyyy") + "# AND fecha<=#" + Convert.ToDateTime(m_fecha_final).ToString("MM/dd/yyyy") + "# ORDER BY fecha", "ajustes");
                // As in crea_tabla, cancelled sales are fetched without a date bound and filtered
                // per day by canceladofecha.
                m_tb_ventas_canceladas = m_transaccion.EjecutaSelectTransaction("SELECT folio, serie, fecha, cantidad, canceladofecha FROM caja WHERE codigo='" + codigo + "' AND canceladofecha is not null ORDER BY canceladofecha, folio, serie", "ventascanceladas");
                m_tb_compras_canceladas = m_transaccion.EjecutaSelectTransaction("SELECT compras.fecha, compras.folio, compraarticulos.cantidad FROM compraarticulos INNER JOIN compras ON compraarticulos.folio=compras.folio WHERE codigo='" + codigo + "' AND fecha>=#" + Convert.ToDateTime(m_fecha_inicial).ToString("MM/dd/yyyy") + "# AND fecha<=#" + Convert.ToDateTime(m_fecha_final).ToString("MM/dd/yyyy") + "# AND condicion=2 ORDER BY fecha, compras.folio", "comprascanceladas");
                m_fecha = m_fecha_inicial;
                // The loop runs only while m_frenar is still "", so this walk depends on those
                // shared fields being at their initial values.
                while (m_frenar == "")
                {
                    if (Convert.ToDateTime(m_fecha) <= Convert.ToDateTime(m_fecha_final))
                    {
                        DataRow[] dr;
                        dr = m_tb_compras.Select("fecha=#" + Convert.ToDateTime(m_fecha).ToString("MM/dd/yyyy") + "#");
                        for (int i = 0; i < dr.Length; i++)
                        {
                            m_existencia += Convert.ToDouble(dr[i]["cantidad"].ToString());
                            fila = tb.NewRow();
                            fila["fecha"] = dr[i]["fecha"].ToString();
                            fila["folio"] = dr[i]["folio"].ToString();
                            fila["movimiento"] = "Compra";
                            fila["entradas"] = dr[i]["cantidad"].ToString();
                            fila["salidas"] = "";
                            // The Double balance is stored into the String column, so the report
                            // receives its text form.
                            fila["inventario"] = m_existencia;
                            tb.Rows.Add(fila);
                        }
                        dr = m_tb_entradas.Select("fecha=#" + Convert.ToDateTime(m_fecha).ToString("MM/dd/yyyy") + "#");
                        for (int i = 0; i < dr.Length; i++)
                        {
                            m_existencia += Convert.ToDouble(dr[i]["cantidad"].ToString());
                            fila = tb.NewRow();
                            fila["fecha"] = dr[i]["fecha"].ToString();
                            fila["folio"] = "";
                            fila["movimiento"] = "Entrada";
                            fila["entradas"] = dr[i]["cantidad"].ToString();
                            fila["salidas"] = "";
                            fila["inventario"] = m_existencia;
                            tb.Rows.Add(fila);
                        }
                        dr = m_tb_ajustes.Select("fecha=#" + Convert.ToDateTime(m_fecha).ToString("MM/dd/yyyy") + "#");
                        for (int i = 0; i < dr.Length; i++)
                        {
                            // Same sign rule as crea_tabla: positive adjustments fill entradas,
                            // zero or negative fill salidas with the signed value.
                            if (Convert.ToDouble(dr[i]["cantidad"].ToString()) > 0)
                            {
                                m_existencia += Convert.ToDouble(dr[i]["cantidad"].ToString());
                                fila = tb.NewRow();
                                fila["fecha"] = dr[i]["fecha"].ToString();
                                fila["folio"] = "";
                                fila["movimiento"] = "Ajuste";
                                fila["entradas"] = dr[i]["cantidad"].ToString();
                                fila["salidas"] = "";
                                fila["inventario"] = m_existencia;
                                tb.Rows.Add(fila);
                            }
                            else
                            {
                                m_existencia += Convert.ToDouble(dr[i]["cantidad"].ToString());
                                fila = tb.NewRow();
                                fila["fecha"] = dr[i]["fecha"].ToString();
                                fila["folio"] = "";
                                fila["movimiento"] = "Ajuste";
                                fila["entradas"] = "";
                                fila["salidas"] = dr[i]["cantidad"].ToString();
                                fila["inventario"] = m_existencia;
                                tb.Rows.Add(fila);
                            }
                        }
                        dr = m_tb_salidas.Select("fecha=#" + Convert.ToDateTime(m_fecha).ToString("MM/dd/yyyy") + "#");
                        for (int i = 0; i < dr.Length; i++)
                        {
                            m_existencia -= Convert.ToDouble(dr[i]["cantidad"].ToString());
                            fila = tb.NewRow();
                            fila["fecha"] = dr[i]["fecha"].ToString();
                            fila["folio"] = "";
                            fila["movimiento"] = "Entrada";
                            fila["entradas"] = dr[i]["cantidad"].ToString();
                            fila["salidas"] = "";
                            fila["inventario"] = m_existencia;
                            tb.Rows.Add(fila);
                        }
                        dr = m_tb_ventas.Select("fecha=#" + Convert.ToDateTime(m_fecha).ToString("MM/dd/yyyy") + "#");
                        for (int i = 0; i < dr.Length; i++)
                        {
                            // Sales lower the balance; the folio is the sale folio concatenated
                            // with its series.
                            m_existencia -= Convert.ToDouble(dr[i]["cantidad"].ToString());
                            fila = tb.NewRow();
                            fila["fecha"] = dr[i]["fecha"].ToString();
                            fila["folio"] = dr[i]["folio"].ToString() + dr[i]["serie"].ToString();
                            fila["movimiento"] = "Venta";
                            fila["entradas"] = "";
                            fila["salidas"] = dr[i]["cantidad"].ToString();
                            fila["inventario"] = m_existencia;
                            tb.Rows.Add(fila);
                        }
                        dr = m_tb_ventas_canceladas.Select("canceladofecha=#" + Convert.ToDateTime(m_fecha).ToString("MM/dd/yyyy") + "#");
                        for (int i = 0; i < dr.Length; i++)
                        {
                            // Cancelled sales add their quantity back on the day they were
                            // cancelled.
                            m_existencia += Convert.ToDouble(dr[i]["cantidad"].ToString());
                            fila = tb.NewRow();
                            fila["fecha"] = dr[i]["fecha"].ToString();
                            fila["folio"] = dr[i]["folio"].ToString() + dr[i]["serie"].ToString();
                            fila["movimiento"] = "Venta cancelada";
                            fila["entradas"] = dr[i]["cantidad"].ToString();
                            fila["salidas"] = "";
                            fila["inventario"] = m_existencia;
                            tb.Rows.Add(fila);
                        }
                        dr = m_tb_compras_canceladas.Select("fecha=#" + Convert.ToDateTime(m_fecha).ToString("MM/dd/yyyy") + "#");
                        for (int i = 0; i < dr.Length; i++)
                        {
                            // Purchases with condicion=2 are taken back out on their purchase
                            // date.
                            m_existencia -= Convert.ToDouble(dr[i]["cantidad"].ToString());
                            fila = tb.NewRow();
                            fila["fecha"] = dr[i]["fecha"].ToString();
                            fila["folio"] = dr[i]["folio"].ToString();
                            fila["movimiento"] = "Compra cancelada";
                            fila["entradas"] = "";
                            fila["salidas"] = dr[i]["cantidad"].ToString();
                            fila["inventario"] = m_existencia;
                            tb.Rows.Add(fila);
                        }
                        m_dias++;
                        // The next day is derived from the start date plus the day count,
                        // formatted dd/MM/yyyy and re-parsed on the next pass.
                        m_fecha = Convert.ToDateTime(m_fecha_inicial).AddDays(m_dias).ToString("dd/MM/yyyy");
                    }
                    else
                    {
                        m_frenar = "frenar";
                    }
                }
                m_transaccion.CommitTransaction();
            }
            Cursor.Current = Cursors.Default;
            return tb;
        }

        /// <summary>
        /// Fills the report's six parameters and its data source. crea_tabla must run before
        /// parameters 4 and 5 are built, because it is what sets the opening and closing balances
        /// they read.
        /// </summary>
        private void formReporteKardex_Load(object sender, EventArgs e)
        {
            // The six parameter slots are company, owner, date, title, opening balance and closing
            // balance, in that order.
            Microsoft.Reporting.WinForms.ReportParameter[] parameters = new Microsoft.Reporting.WinForms.ReportParameter[6];
            parameters[0] = new Microsoft.Reporting.WinForms.ReportParameter("Empresa", Globales.mp_empresa);
            parameters[1] = new Microsoft.Reporting.WinForms.ReportParameter("Propietario", Globales.mp_propietario);
            // The global date is re-formatted as day/month/year for display.
            parameters[2] = new Microsoft.Reporting.WinForms.ReportParameter("Fecha", Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy"));
            parameters[3] = new Microsoft.Reporting.WinForms.ReportParameter("Titulo", Globales.mp_nombre_reporte_teldalor);
            // The report layout is an embedded resource; its dataset must be named "DataSet1" to
            // bind the table added below.
            reportViewer1.LocalReport.ReportEmbeddedResource = "TeldaLor.ReportKardex.rdlc";
            reportViewer1.LocalReport.DataSources.Clear();
            // crea_tabla runs here, inside the Load event. The wait cursor shows while all queries
            // and the day loop finish, before the form appears.
            reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSet1", crea_tabla()));
            // By now crea_tabla has left the balance before the first day in m_existencia_inicial
            // and the balance after the last row in m_existencia.
            parameters[4] = new Microsoft.Reporting.WinForms.ReportParameter("Inicial", m_existencia_inicial.ToString());
            parameters[5] = new Microsoft.Reporting.WinForms.ReportParameter("Final", m_existencia.ToString());
            reportViewer1.LocalReport.SetParameters(parameters);
            
            // Renders the report once the data source and every parameter are set.
            this.reportViewer1.RefreshReport();
        }

        /// <summary>
        /// Disposes designer components only when called from Dispose(), not from finalization,
        /// then lets the base form release the viewer and its other controls.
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
        /// Creates the report viewer filling the whole client area, opens the form maximized and
        /// wires the Load handler that builds the report.
        /// </summary>
        private void InitializeComponent()
        {
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.SuspendLayout();
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer1.Location = new System.Drawing.Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(793, 335);
            this.reportViewer1.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(793, 335);
            this.Controls.Add(this.reportViewer1);
            this.Name = "formReporteKardex";
            this.Text = "Reporte de kardex";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.formReporteKardex_Load);
            this.ResumeLayout(false);
        }
    }
}
