/*
 * Collects filter choices for a report on commercial spaces (section, current-status or
 * income-by-period tab, payment-stage radio buttons, date range and sort order) and turns them
 * into a DataTable for formVisorReporte. The table is built from the caja, cajacomplemento,
 * clientes and cobranza tables. On load, formReportesFeria_Load fills t_seccion and the parallel
 * Seccion list, and every query reads both by the same index. b_aceptar_Click composes the report
 * title, then calls crea_tabla, which branches on tab_filtro.SelectedIndex. Tab 0 gives one row
 * per credit sale line with its payments spread over stage columns; tab 1 gives one row per cash
 * line or per payment inside the date range.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.Collections.Generic;

namespace TeldaLor
{
    public partial class formReportesFeria : Form
    {
        /// <summary>
        /// Only builds the designer controls. The section items are added later in
        /// formReportesFeria_Load, so t_seccion is empty until the form loads.
        /// </summary>
        public formReportesFeria()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The designer makes this button the form's CancelButton with DialogResult.Cancel and
        /// hides the control box, so Esc or this button is how the dialog is left. Close ends it
        /// without building any report.
        /// </summary>
        private void b_cancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Builds the report data for the selected tab. Both tabs use the same 13-column schema, so
        /// either RDLC receives the same shape, and columns a branch does not fill stay DBNull. Tab
        /// 0 returns tabla in insertion order, while tab 1 returns a copy re-sorted by codigo or
        /// fecha. The result is typed object, and b_aceptar_Click casts it back to DataTable.
        /// </summary>
        object crea_tabla()
        {
            DataTable tabla = new DataTable();
            tabla.Columns.Add("grupo", typeof(System.String));
            tabla.Columns.Add("folio", typeof(System.String));
            tabla.Columns.Add("fecha", typeof(System.DateTime));
            tabla.Columns.Add("codigo", typeof(System.String));
            tabla.Columns.Add("nombre", typeof(System.String));
            tabla.Columns.Add("telefono", typeof(System.String));
            tabla.Columns.Add("importe", typeof(System.Double));
            tabla.Columns.Add("abonado", typeof(System.Double));
            tabla.Columns.Add("saldo", typeof(System.Double));
            // cien, cincuenta, treinta and veinte hold the amount booked to each payment stage.
            // cien is for cash lines; the other three are for the first, second and third payment
            // on a credit sale.
            tabla.Columns.Add("cien", typeof(System.Double));
            tabla.Columns.Add("cincuenta", typeof(System.Double));
            tabla.Columns.Add("treinta", typeof(System.Double));
            tabla.Columns.Add("veinte", typeof(System.Double));

            // Only the tab 1 branch assigns this. On tab 0 it stays an empty table and is not
            // returned.
            DataTable filtrado = new DataTable();

            // Tab 0 is the current-status view (Actual), and tab 1 is the income-by-period view
            // (Ingresos).
            if (tab_filtro.SelectedIndex == 0)
            {
                string    sql = "";

                if (t_seccion.SelectedIndex > 0)
                    sql = "SELECT cajacomp.* FROM " +
                        "(SELECT caja.folio, caja.serie, caja.codigo, caja.fecha, caja.descripcion, caja.cantidad, iif(caja.descuento>0,(caja.precio - (caja.precio * (caja.descuento / 100))),caja.precio) AS precio, caja.iva, caja.ieps, caja.factorieps, cajacomplemento.formapago, clientes.nombre, clientes.nombre2, clientes.calle, clientes.colonia, clientes.telefono, cajacomplemento.total, cajacomplemento.cobrado FROM (caja INNER JOIN cajacomplemento ON (caja.folio=cajacomplemento.folio AND caja.serie = cajacomplemento.serie)) INNER JOIN clientes ON cajacomplemento.clave=clientes.clave WHERE caja.canceladofecha is null) " +
                        "AS cajacomp INNER JOIN (SELECT codigo FROM articulos INNER JOIN grupos ON (articulos.grupo = grupos.grupo) WHERE articulos.grupo = '"+ Seccion[t_seccion.SelectedIndex].Replace("'", "''") +"') " +
                        "AS artigrupo ON(artigrupo.codigo = cajacomp.codigo) ORDER BY cajacomp.folio, cajacomp.fecha, cajacomp.codigo";
                else
                    sql = "SELECT caja.folio, caja.serie, caja.codigo, caja.descripcion, caja.cantidad, iif(caja.descuento>0,(caja.precio - (caja.precio * (caja.descuento / 100))),caja.precio) AS precio, caja.iva, caja.ieps, caja.factorieps, cajacomplemento.formapago, clientes.nombre, clientes.nombre2, clientes.calle, clientes.colonia, clientes.telefono, cajacomplemento.total, cajacomplemento.cobrado FROM (caja INNER JOIN cajacomplemento ON (caja.folio=cajacomplemento.folio AND caja.serie = cajacomplemento.serie)) INNER JOIN clientes ON cajacomplemento.clave=clientes.clave WHERE caja.canceladofecha is null ORDER BY caja.folio, caja.fecha, caja.codigo";
                
                // function.inicia is given the SQL and a table name and returns a DataTable. The
                // WHERE clause excludes lines with a canceladofecha, and precio arrives net of
                // discount: precio 200 with descuento 10 gives 200 - 200 * 0.10 = 180.
                DataTable data = function.inicia(sql, "productos");

                // Only payments dated before the day after Globales.mp_fecha are read, which
                // includes every payment on that date itself. Ordering by folio and then fecha
                // lines up each sale's payments for the position index used below; payments on the
                // same date put the larger importe first.
                DataTable cobros = function.inicia("SELECT folio, serie, fecha, importe FROM cobranza WHERE fecha < #" + Convert.ToDateTime(Globales.mp_fecha).AddDays(1).ToString("MM/dd/yyyy") + "# ORDER BY folio, fecha, importe DESC", "cobranza");

                // leyenda and tipo are reused across both loops. tipo names the amount column that
                // receives the value.
                string leyenda = "", tipo = "";
                DataRow[] rows;
                DataRow newRow;
                if (rb_todosactual.Checked || rb_contadoactual.Checked)
                {
                    leyenda = " CONTADO";
                    tipo = "cien";
                    rows = data.Select("formapago <> 'CREDITO'");
                    foreach (DataRow dr in rows)
                    {
                        newRow = tabla.NewRow();
                        newRow["grupo"] = leyenda;
                        newRow["folio"] = dr["folio"].ToString() + " " + dr["serie"].ToString();
                        newRow["codigo"] = dr["codigo"].ToString();
                        // nombre2 is appended with a separating space only when it is non-empty.
                        newRow["nombre"] = dr["nombre"].ToString() + (dr["nombre2"].ToString() != "" ? " " + dr["nombre2"].ToString() : "");
                        newRow["telefono"] = dr["telefono"].ToString();
                        newRow[tipo] = (Convert.ToDouble(dr["cantidad"].ToString()) * (Convert.ToDouble(dr["precio"].ToString())));
                        newRow["abonado"] = (Convert.ToDouble(dr["cantidad"].ToString()) * (Convert.ToDouble(dr["precio"].ToString())));
                        newRow["saldo"] = 0;
                        tabla.Rows.Add(newRow);
                    }
                }
                if (rb_todosactual.Checked || rb_contadoactual.Checked == false)
                {
                    rows = data.Select("formapago = 'CREDITO'");
                    foreach (DataRow dr in rows)
                    {
                        // abonado and grupo are reset for each sale line. newRow is created up
                        // front but only added to tabla further down if the loop filled it.
                        double abonado = 0;
                        string grupo = "";
                        newRow = tabla.NewRow();
                        // Payments are matched to the sale by folio, compared unquoted as a
                        // number, and by serie, compared as a quoted string.
                        DataRow[] abonos = cobros.Select("folio = " + dr["folio"].ToString() + " AND serie = '" + dr["serie"].ToString() + "'");
                        if ((abonos.Length == 1 && rb_50porcientoactual.Checked) ||
                            (abonos.Length == 2 && rb_80porcientoactual.Checked) ||
                            (abonos.Length == 3 && rb_liquidadosactual.Checked) ||
                            (rb_todosactual.Checked))
                        {
                            // Each payment at position i writes the stage column for that
                            // position, so one row collects all of the sale's stage amounts.
                            // Indexes past 2 match no case, which leaves grupo and tipo at
                            // LIQUIDADO and veinte.
                            for (int i = 0; i < abonos.Length; i++)
                            {
                                switch (i)
                                {
                                    case 0:
                                        {
                                            grupo = "50% ABONADO";
                                            tipo = "cincuenta";
                                            break;
                                        }

                                    case 1:
                                        {
                                            grupo = "80% ABONADO";
                                            tipo = "treinta";
                                            break;
                                        }

                                    case 2:
                                        {
                                            grupo = "LIQUIDADO";
                                            tipo = "veinte";
                                            break;
                                        }
                                }
                                
                                // porcentaje is this line's share of the whole sale, so each
                                // payment on the sale is split across its lines. A line of 540 in
                                // a sale totalling 1800 gives 0.3, so a first payment of 900 puts
                                // 270 in cincuenta.
                                double porcentaje = Convert.ToDouble(dr["cantidad"].ToString()) * (Convert.ToDouble(dr["precio"].ToString())) / Convert.ToDouble(dr["total"].ToString());
                                // The first payment also fills the identifying columns. Later
                                // payments only add their stage amount and move grupo forward, so
                                // grupo ends at the stage of the last payment.
                                if (i == 0)
                                {
                                    newRow["grupo"] = grupo;
                                    newRow["folio"] = dr["folio"].ToString() + " " + dr["serie"].ToString();
                                    newRow["codigo"] = dr["codigo"].ToString();
                                    newRow["nombre"] = dr["nombre"].ToString() + (dr["nombre2"].ToString() != "" ? " " + dr["nombre2"].ToString() : "");
                                    newRow["telefono"] = dr["telefono"].ToString();
                                    newRow[tipo] = Convert.ToDouble(abonos[i]["importe"].ToString()) * porcentaje;
                                    abonado = (Convert.ToDouble(abonos[i]["importe"].ToString())) * porcentaje;
                                }
                                else
                                {
                                    newRow[tipo] = Convert.ToDouble(abonos[i]["importe"].ToString()) * porcentaje;
                                    abonado += (Convert.ToDouble(abonos[i]["importe"].ToString()) * porcentaje);
                                    newRow["grupo"] = grupo;
                                }
                            }
                        }
                        // codigo is only set inside the i == 0 branch. A line with no payments, or
                        // one rejected by the stage filter, is therefore dropped here.
                        if (newRow["codigo"].ToString() != "")
                        {
                            newRow["abonado"] = abonado;
                            // saldo is what remains of the line total after its share of the
                            // payments. With a line of 540, a share of 0.3 and payments of 900 and
                            // 540, abonado is 270 + 162 = 432 and saldo is 108.
                            newRow["saldo"] = (Convert.ToDouble(dr["cantidad"].ToString()) * (Convert.ToDouble(dr["precio"].ToString()))) - abonado;
                            tabla.Rows.Add(newRow);
                        }
                    }
                }
            }
            else
            {
                // Both texts are parsed as dates here; b_aceptar_Click only lets this branch run
                // when both boxes are non-empty. fecha_aux is the day after the final date, so the
                // strict < comparisons in the queries include the whole final day: a final date of
                // the 15th becomes < the 16th.
                DateTime fecha_inicial = Convert.ToDateTime(t_fecha_inicial.Text);
                DateTime fecha_final = Convert.ToDateTime(t_fecha_final.Text);
                DateTime fecha_aux = fecha_final.AddDays(1);
                string sql = "";
                // The SQL limits sales only by the upper bound. The lower bound is applied
                // afterwards, to the sale date for cash lines and to the payment date for credit
                // lines, so a credit sale made before the range still contributes the payments
                // that fall inside it.
                if (t_seccion.SelectedIndex > 0)
                    sql = "SELECT cajacomp.* FROM " +
                        "(SELECT caja.folio, caja.serie, caja.fecha, caja.codigo, caja.descripcion, caja.cantidad, iif(caja.descuento>0,(caja.precio - (caja.precio * (caja.descuento / 100))),caja.precio) AS precio, caja.iva, caja.ieps, caja.factorieps, cajacomplemento.formapago, clientes.nombre, clientes.nombre2, clientes.calle, clientes.colonia, clientes.telefono, cajacomplemento.total, cajacomplemento.cobrado FROM (caja INNER JOIN cajacomplemento ON (caja.folio=cajacomplemento.folio AND caja.serie = cajacomplemento.serie)) INNER JOIN clientes ON cajacomplemento.clave=clientes.clave WHERE caja.canceladofecha is null AND caja.fecha < #" + fecha_aux.ToString("MM/dd/yyyy") + "#) " +
                        "AS cajacomp INNER JOIN (SELECT codigo FROM articulos INNER JOIN grupos ON (articulos.grupo = grupos.grupo) WHERE articulos.grupo = '" + Seccion[t_seccion.SelectedIndex].Replace("'", "''") + "' ) " +
                        "AS artigrupo ON(artigrupo.codigo = cajacomp.codigo) ORDER BY cajacomp.fecha";
                else
                    sql = "SELECT caja.folio, caja.serie, caja.fecha, caja.codigo, caja.descripcion, caja.cantidad, iif(caja.descuento>0,(caja.precio - (caja.precio * (caja.descuento / 100))),caja.precio) AS precio, caja.iva, caja.ieps, caja.factorieps, cajacomplemento.formapago, clientes.nombre, clientes.nombre2, clientes.calle, clientes.colonia, clientes.telefono, cajacomplemento.total, cajacomplemento.cobrado FROM (caja INNER JOIN cajacomplemento ON (caja.folio=cajacomplemento.folio AND caja.serie = cajacomplemento.serie)) INNER JOIN clientes ON cajacomplemento.clave=clientes.clave WHERE caja.canceladofecha is null AND caja.fecha < #" + fecha_aux.ToString("MM/dd/yyyy") + "# ORDER BY caja.fecha";

                DataTable data = function.inicia(sql, "productos");
                // Sorting by date gives each sale's installments their 50/80/settled order, which
                // the installment index used below relies on to pick the column.
                DataTable cobros = function.inicia("SELECT folio, serie, fecha, importe FROM cobranza WHERE fecha < #" + fecha_aux.ToString("MM/dd/yyyy") + "# ORDER BY folio, fecha, importe DESC", "cobranza");

                string leyenda = "", tipo = "";
                DataRow[] rows;
                DataRow newRow;
                // Unlike on the current-status tab, these rows set fecha and leave abonado and
                // saldo empty.
                if (rb_todosingresos.Checked || rb_contadoingresos.Checked)
                {
                    leyenda = " CONTADO";
                    tipo = "cien";
                    // The DataTable filter applies fecha_inicial using the same #MM/dd/yyyy#
                    // literal form as the SQL text.
                    rows = data.Select("formapago <> 'CREDITO' AND fecha >= #" + fecha_inicial.ToString("MM/dd/yyyy") + "#");
                    foreach (DataRow dr in rows)
                    {
                        newRow = tabla.NewRow();
                        newRow["grupo"] = leyenda;
                        newRow["folio"] = dr["folio"].ToString() + " " + dr["serie"].ToString();
                        newRow["codigo"] = dr["codigo"].ToString();
                        newRow["fecha"] = dr["fecha"];
                        newRow["nombre"] = dr["nombre"].ToString() + (dr["nombre2"].ToString() != "" ? " " + dr["nombre2"].ToString() : "");
                        newRow["telefono"] = dr["telefono"].ToString();
                        newRow[tipo] = (Convert.ToDouble(dr["cantidad"].ToString()) * (Convert.ToDouble(dr["precio"].ToString())));
                        tabla.Rows.Add(newRow);
                    }
                }
                // Same gate as on the current-status tab: the credit block is skipped only when
                // Contado is selected.
                if (rb_todosingresos.Checked || rb_contadoingresos.Checked == false)
                {
                    rows = data.Select("formapago = 'CREDITO'");
                    foreach (DataRow dr in rows)
                    {
                        DataRow[] abonos = cobros.Select("folio = " + dr["folio"].ToString() + " AND serie = '" + dr["serie"].ToString() + "'");

                        // Here the stage filters are thresholds, not exact counts. For example,
                        // 80% admits any sale with at least two payments, and all of its in-range
                        // payments are listed, not only the second.
                        if ((abonos.Length >= 1 && rb_50porcientoingresos.Checked) ||
                            (abonos.Length >= 2 && rb_80porcientoingresos.Checked) ||
                            (abonos.Length >= 3 && rb_liquidadosingresos.Checked) ||
                            (rb_todosingresos.Checked))
                        {
                            // Each payment becomes its own row with the payment date and the stage
                            // label for its position, which gives every row a fecha for the sort
                            // below.
                            for (int i = 0; i < abonos.Length; i++)
                            {
                                switch (i)
                                {
                                    case 0:
                                        {
                                            leyenda = "50% ABONADO";
                                            tipo = "cincuenta";
                                            break;
                                        }

                                    case 1:
                                        {
                                            leyenda = "80% ABONADO";
                                            tipo = "treinta";
                                            break;
                                        }

                                    case 2:
                                        {
                                            leyenda = "LIQUIDADO";
                                            tipo = "veinte";
                                            break;
                                        }
                                }
                                // Payments before fecha_inicial still advance the position index
                                // i. A third payment inside the range is therefore labelled
                                // LIQUIDADO even when the first two fall before the range.
                                if (Convert.ToDateTime(abonos[i]["fecha"].ToString()) >= fecha_inicial)
                                {
                                    newRow = tabla.NewRow();
                                    newRow["grupo"] = leyenda;
                                    newRow["folio"] = dr["folio"].ToString() + " " + dr["serie"].ToString();
                                    newRow["codigo"] = dr["codigo"].ToString();
                                    newRow["fecha"] = abonos[i]["fecha"];
                                    newRow["nombre"] = dr["nombre"].ToString() + (dr["nombre2"].ToString() != "" ? " " + dr["nombre2"].ToString() : "");
                                    newRow["telefono"] = dr["telefono"].ToString();

                                    // Same per-line share as on the other tab: the payment is
                                    // split across the sale's lines by line total over sale total.
                                    double porcentaje = Convert.ToDouble(dr["cantidad"].ToString()) * (Convert.ToDouble(dr["precio"].ToString())) / Convert.ToDouble(dr["total"].ToString());
                                    newRow[tipo] = Convert.ToDouble(abonos[i]["importe"].ToString()) * porcentaje;

                                    tabla.Rows.Add(newRow);
                                }
                            }
                        }
                    }
                }
                // Sorting goes through DefaultView and ToTable, so filtrado is a new table in
                // codigo or fecha order while tabla keeps its insertion order.
                DataView dv = tabla.DefaultView;
                dv.Sort = (rb_codigo.Checked) ? "codigo" : "fecha" ;
                filtrado = dv.ToTable();
            }
            // Tab 1 returns the sorted copy, and tab 0 returns tabla directly in the order the
            // rows were added.
            if (tab_filtro.SelectedIndex == 1)
                return filtrado;
            else
                return tabla;
        }

        /// <summary>
        /// Builds the same 13-column table as crea_tabla with the same tab branching. On tab 0 it
        /// writes one row per admitted credit line, with the sale's cobrado amount apportioned into
        /// a single stage column chosen from the payment count, instead of spreading each payment
        /// over its own column.
        /// </summary>
        object crea_tablaold()
        {
            DataTable tabla = new DataTable();
            tabla.Columns.Add("grupo", typeof(System.String));
            tabla.Columns.Add("folio", typeof(System.String)); 
            tabla.Columns.Add("fecha", typeof(System.DateTime));
            tabla.Columns.Add("codigo", typeof(System.String)); 
            tabla.Columns.Add("nombre", typeof(System.String));
            tabla.Columns.Add("telefono", typeof(System.String));
            tabla.Columns.Add("importe", typeof(System.Double));
            tabla.Columns.Add("abonado", typeof(System.Double));
            tabla.Columns.Add("saldo", typeof(System.Double));
            tabla.Columns.Add("cien", typeof(System.Double));
            tabla.Columns.Add("cincuenta", typeof(System.Double));
            tabla.Columns.Add("treinta", typeof(System.Double));
            tabla.Columns.Add("veinte", typeof(System.Double));

            DataTable filtrado = new DataTable();

            if (tab_filtro.SelectedIndex == 0)
            {
                string sql = "";
                if (t_seccion.SelectedIndex > 0)
                    sql = "SELECT cajacomp.* FROM " +
                        "(SELECT caja.folio, caja.serie, caja.codigo, caja.fecha, caja.descripcion, caja.cantidad, iif(caja.descuento>0,(caja.precio - (caja.precio * (caja.descuento / 100))),caja.precio) AS precio, caja.iva, caja.ieps, caja.factorieps, cajacomplemento.formapago, clientes.nombre, clientes.nombre2, clientes.calle, clientes.colonia, clientes.telefono, cajacomplemento.total, cajacomplemento.cobrado FROM (caja INNER JOIN cajacomplemento ON (caja.folio=cajacomplemento.folio AND caja.serie = cajacomplemento.serie)) INNER JOIN clientes ON cajacomplemento.clave=clientes.clave WHERE caja.canceladofecha is null) " +
                        "AS cajacomp INNER JOIN (SELECT codigo FROM articulos INNER JOIN grupos ON (articulos.grupo = grupos.grupo) WHERE articulos.grupo = '" + Seccion[t_seccion.SelectedIndex].Replace("'", "''") + "') " +
                        "AS artigrupo ON(artigrupo.codigo = cajacomp.codigo) ORDER BY cajacomp.fecha";
                else
                    sql = "SELECT caja.folio, caja.serie, caja.codigo, caja.descripcion, caja.cantidad, iif(caja.descuento>0,(caja.precio - (caja.precio * (caja.descuento / 100))),caja.precio) AS precio, caja.iva, caja.ieps, caja.factorieps, cajacomplemento.formapago, clientes.nombre, clientes.nombre2, clientes.calle, clientes.colonia, clientes.telefono, cajacomplemento.total, cajacomplemento.cobrado FROM (caja INNER JOIN cajacomplemento ON (caja.folio=cajacomplemento.folio AND caja.serie = cajacomplemento.serie)) INNER JOIN clientes ON cajacomplemento.clave=clientes.clave WHERE caja.canceladofecha is null ORDER BY caja.fecha";
                
                DataTable data = function.inicia(sql, "productos");

                // Only folio, serie and importe are read, because on tab 0 this method uses the
                // payment rows only to count them.
                DataTable cobros = function.inicia("SELECT folio, serie, importe FROM cobranza WHERE fecha < #" + Convert.ToDateTime(Globales.mp_fecha).AddDays(1).ToString("MM/dd/yyyy") + "#", "cobranza");

                string leyenda = "", tipo = "";
                DataRow[] rows;
                DataRow newRow;
                if (rb_todosactual.Checked || rb_contadoactual.Checked)
                {
                    leyenda = "CONTADO";
                    tipo = "cien";
                    rows = data.Select("formapago <> 'CREDITO'");
                    foreach (DataRow dr in rows)
                    {
                        newRow = tabla.NewRow();
                        newRow["grupo"] = leyenda;
                        newRow["folio"] = dr["folio"].ToString() + " " + dr["serie"].ToString(); ;
                        newRow["codigo"] = dr["codigo"].ToString();
                        newRow["nombre"] = dr["nombre"].ToString() + (dr["nombre2"].ToString() != "" ? " " + dr["nombre2"].ToString() : "");
                        newRow["telefono"] = dr["telefono"].ToString();
                        newRow[tipo] = (Convert.ToDouble(dr["cantidad"].ToString()) * (Convert.ToDouble(dr["precio"].ToString())));
                        newRow["abonado"] = (Convert.ToDouble(dr["cantidad"].ToString()) * (Convert.ToDouble(dr["precio"].ToString())));
                        newRow["saldo"] = 0;
                        tabla.Rows.Add(newRow);
                    }
                }
                if (rb_todosactual.Checked || rb_contadoactual.Checked == false)
                {
                    rows = data.Select("formapago = 'CREDITO'");
                    foreach (DataRow dr in rows)
                    {
                        DataRow[] abonos = cobros.Select("folio = " + dr["folio"].ToString() + " AND serie = '" + dr["serie"].ToString() + "'");

                        if ((abonos.Length == 1 && rb_50porcientoactual.Checked) ||
                            (abonos.Length == 2 && rb_80porcientoactual.Checked) ||
                            (abonos.Length == 3 && rb_liquidadosactual.Checked) ||
                            (rb_todosactual.Checked))
                        {
                            // These three ifs pick the column from the payment count. With zero or
                            // more than three payments none of them fires, so leyenda and tipo
                            // keep the values the previous row or the cash loop left in them.
                            if (abonos.Length == 1)
                            {
                                leyenda = "50% ABONADO";
                                tipo = "cincuenta";
                            }
                            if (abonos.Length == 2)
                            {
                                leyenda = "80% ABONADO";
                                tipo = "treinta";
                            }
                            if (abonos.Length == 3)
                            {
                                leyenda = "LIQUIDADO";
                                tipo = "veinte";
                            }

                            newRow = tabla.NewRow();
                            newRow["grupo"] = leyenda;
                            newRow["folio"] = dr["folio"].ToString() + " " + dr["serie"].ToString(); 
                            newRow["codigo"] = dr["codigo"].ToString();
                            newRow["nombre"] = dr["nombre"].ToString() + (dr["nombre2"].ToString() != "" ? " " + dr["nombre2"].ToString() : "");
                            newRow["telefono"] = dr["telefono"].ToString();
                            // This method fills importe with the line total, a column crea_tabla
                            // leaves empty.
                            newRow["importe"] = (Convert.ToDouble(dr["cantidad"].ToString()) * (Convert.ToDouble(dr["precio"].ToString())));

                            // cobrado, read from cajacomplemento, is multiplied by the line's
                            // share. For example, cobrado 1200 with a share of 0.3 puts 360 in the
                            // stage column, and saldo becomes 540 - 360 = 180.
                            double porcentaje = Convert.ToDouble(dr["cantidad"].ToString()) * (Convert.ToDouble(dr["precio"].ToString())) / Convert.ToDouble(dr["total"].ToString());
                            newRow[tipo] = (Convert.ToDouble(dr["cobrado"].ToString()) * porcentaje);
                            newRow["saldo"] = (Convert.ToDouble(dr["cantidad"].ToString()) * (Convert.ToDouble(dr["precio"].ToString())) - (Convert.ToDouble(dr["cobrado"].ToString()) * porcentaje));
                            tabla.Rows.Add(newRow);
                        }
                    }
                }
            }
            else
            {
                // The tab 1 branch follows the same steps as crea_tabla: upper bound in the SQL,
                // lower bound on the sale date for cash lines and on the payment date for credit
                // rows, then a sort by codigo or fecha.
                DateTime fecha_inicial = Convert.ToDateTime(t_fecha_inicial.Text);
                DateTime fecha_final = Convert.ToDateTime(t_fecha_final.Text);
                DateTime fecha_aux = fecha_final.AddDays(1);
                string sql = "";
                if (t_seccion.SelectedIndex > 0)
                    sql = "SELECT cajacomp.* FROM " +
                        "(SELECT caja.folio, caja.serie, caja.fecha, caja.codigo, caja.descripcion, caja.cantidad, iif(caja.descuento>0,(caja.precio - (caja.precio * (caja.descuento / 100))),caja.precio) AS precio, caja.iva, caja.ieps, caja.factorieps, cajacomplemento.formapago, clientes.nombre, clientes.nombre2, clientes.calle, clientes.colonia, clientes.telefono, cajacomplemento.total, cajacomplemento.cobrado FROM (caja INNER JOIN cajacomplemento ON (caja.folio=cajacomplemento.folio AND caja.serie = cajacomplemento.serie)) INNER JOIN clientes ON cajacomplemento.clave=clientes.clave WHERE caja.canceladofecha is null AND caja.fecha < #" + fecha_aux.ToString("MM/dd/yyyy") + "#) " +
                        "AS cajacomp INNER JOIN (SELECT codigo FROM articulos INNER JOIN grupos ON (articulos.grupo = grupos.grupo) WHERE articulos.grupo = '" + Seccion[t_seccion.SelectedIndex].Replace("'", "''") + "' ) " +
                        "AS artigrupo ON(artigrupo.codigo = cajacomp.codigo) ORDER BY cajacomp.fecha";
                else
                    sql = "SELECT caja.folio, caja.serie, caja.fecha, caja.codigo, caja.descripcion, caja.cantidad, iif(caja.descuento>0,(caja.precio - (caja.precio * (caja.descuento / 100))),caja.precio) AS precio, caja.iva, caja.ieps, caja.factorieps, cajacomplemento.formapago, clientes.nombre, clientes.nombre2, clientes.calle, clientes.colonia, clientes.telefono, cajacomplemento.total, cajacomplemento.cobrado FROM (caja INNER JOIN cajacomplemento ON (caja.folio=cajacomplemento.folio AND caja.serie = cajacomplemento.serie)) INNER JOIN clientes ON cajacomplemento.clave=clientes.clave WHERE caja.canceladofecha is null AND caja.fecha < #" + fecha_aux.ToString("MM/dd/yyyy") + "# ORDER BY caja.fecha";

                DataTable data = function.inicia(sql, "productos");
                DataTable cobros = function.inicia("SELECT folio, serie, fecha, importe FROM cobranza WHERE fecha < #" + fecha_aux.ToString("MM/dd/yyyy") + "#", "cobranza");
                
                string leyenda = "", tipo = "";
                DataRow[] rows;
                DataRow newRow;
                if (rb_todosingresos.Checked || rb_contadoingresos.Checked)
                {
                    leyenda = " CONTADO";
                    tipo = "cien";
                    rows = data.Select("formapago <> 'CREDITO' AND fecha >= #" + fecha_inicial.ToString("MM/dd/yyyy") + "#");
                    foreach (DataRow dr in rows)
                    {
                        newRow = tabla.NewRow();
                        newRow["grupo"] = leyenda;
                        newRow["folio"] = dr["folio"].ToString() + " " + dr["serie"].ToString();
                        newRow["codigo"] = dr["codigo"].ToString();
                        newRow["fecha"] = dr["fecha"];
                        newRow["nombre"] = dr["nombre"].ToString() + (dr["nombre2"].ToString() != "" ? " " + dr["nombre2"].ToString() : "");
                        newRow["telefono"] = dr["telefono"].ToString();
                        newRow[tipo] = (Convert.ToDouble(dr["cantidad"].ToString()) * (Convert.ToDouble(dr["precio"].ToString())));
                        tabla.Rows.Add(newRow);
                    }
                }
                if (rb_todosingresos.Checked || rb_contadoingresos.Checked == false)
                {
                    rows = data.Select("formapago = 'CREDITO'");
                    foreach (DataRow dr in rows)
                    {
                        DataRow[] abonos = cobros.Select("folio = " + dr["folio"].ToString() + " AND serie = '" + dr["serie"].ToString() + "'");

                        if ((abonos.Length >= 1 && rb_50porcientoingresos.Checked) ||
                            (abonos.Length >= 2 && rb_80porcientoingresos.Checked) ||
                            (abonos.Length >= 3 && rb_liquidadosingresos.Checked) ||
                            (rb_todosingresos.Checked))
                        {
                            for(int i = 0;i<abonos.Length;i++)
                            {
                                switch (i)
                                {
                                    case 0:
                                        {
                                            leyenda = "50% ABONADO";
                                            tipo = "cincuenta";
                                            break;
                                        }

                                    case 1:
                                        {
                                            leyenda = "80% ABONADO";
                                            tipo = "treinta";
                                            break;
                                        }

                                    case 2:
                                        {
                                            leyenda = "LIQUIDADO";
                                            tipo = "veinte";
                                            break;
                                        }
                                }
                                if (Convert.ToDateTime(abonos[i]["fecha"].ToString()) >= fecha_inicial)
                                {
                                    newRow = tabla.NewRow();
                                    newRow["grupo"] = leyenda;
                                    newRow["folio"] = dr["folio"].ToString() + " " + dr["serie"].ToString();
                                    newRow["codigo"] = dr["codigo"].ToString();
                                    newRow["fecha"] = abonos[i]["fecha"];
                                    newRow["nombre"] = dr["nombre"].ToString() + (dr["nombre2"].ToString() != "" ? " " + dr["nombre2"].ToString() : "");
                                    newRow["telefono"] = dr["telefono"].ToString();

                                    double porcentaje = Convert.ToDouble(dr["cantidad"].ToString()) * (Convert.ToDouble(dr["precio"].ToString())) / Convert.ToDouble(dr["total"].ToString());
                                    newRow[tipo] = (Convert.ToDouble(abonos[i]["importe"].ToString()) * porcentaje);
                                    
                                    tabla.Rows.Add(newRow);
                                }
                            }
                        }
                    }
                }
                DataView dv = tabla.DefaultView;
                dv.Sort = (rb_codigo.Checked) ? "codigo" : "fecha";
                filtrado = dv.ToTable();
            }
            if (tab_filtro.SelectedIndex == 1)
                return filtrado;
            else
                return tabla;
        }

        /// <summary>
        /// Builds the report title from the active tab's choices and requires both dates on the
        /// income tab. It then opens formVisorReporte with the RDLC file, data set name, table and
        /// four parameters. crea_tabla runs before ShowDialog, so an exception there stops before
        /// the viewer appears.
        /// </summary>
        private void b_aceptar_Click(object sender, EventArgs e)
        {
            string etiqueta = "";
            if (tab_filtro.SelectedIndex == 0)
            {
                etiqueta = "Reporte de situación actual de todos los espacios comerciales";
                // t_seccion.Text is the combo caption, the group code plus its description, as
                // built in formReportesFeria_Load.
                if (t_seccion.SelectedIndex > 0)
                    etiqueta = "Reporte de situación actual de los espacios comerciales de la sección " + t_seccion.Text;
                if (rb_50porcientoactual.Checked)
                    etiqueta += " con 50% abonado.";
                else if (rb_80porcientoactual.Checked)
                    etiqueta += " con 80% abonado.";
                else if (rb_liquidadosactual.Checked)
                    etiqueta += " liquidados.";
            }
            else
            {
                // A text rejected by function.IsDate has been blanked by the Leave handlers, so it
                // reaches this check as empty.
                if (t_fecha_inicial.Text == "")
                {
                    MessageBox.Show("El campo fecha inicial no acepta un argumento vacío.");
                    return;
                }
                if (t_fecha_final.Text == "")
                {
                    MessageBox.Show("El campo fecha final no acepta un argumento vacío.");
                    return;
                }
                etiqueta = "Reporte de ingresos por periodo de espacios comerciales";
                if (t_seccion.SelectedIndex > 0)
                    etiqueta = "Reporte de ingresos por periodo de los espacios comerciales de la sección " + t_seccion.Text;
                if (rb_50porcientoingresos.Checked)
                    etiqueta += " con 50% abonado";
                else if(rb_80porcientoingresos.Checked)
                    etiqueta += " con 80% abonado";
                else if (rb_liquidadosingresos.Checked)
                    etiqueta += " liquidados";

                etiqueta += " del " + t_fecha_inicial.Text + " al " + t_fecha_final.Text + ".";

            }

            // The RDLC file name follows the tab. Both reports read the table through the data set
            // named DataSet1.
            formVisorReporte visor = new formVisorReporte();
            if (tab_filtro.SelectedIndex == 0)
                visor.m_nomreporte = "rvSituacionActualFeria.rdlc"; 
            else
                visor.m_nomreporte = "rvIngresosPorPeriodoFeria.rdlc";
            visor.m_datasetreporte = "DataSet1";
            // crea_tabla returns object, and the cast holds because both of its branches return a
            // DataTable.
            visor.TablaOrigen = (DataTable)crea_tabla();

            // Four parameters are passed: company and owner from Globales, the title built above,
            // and Globales.mp_fecha passed through function.fechacorta.
            visor.m_parametros = new ReportParameter[4];
            visor.m_parametros[0] = new ReportParameter("Empresa", Globales.mp_empresa);
            visor.m_parametros[1] = new ReportParameter("Propietario", Globales.mp_propietario);
            visor.m_parametros[2] = new ReportParameter("Titulo", etiqueta);
            visor.m_parametros[3] = new ReportParameter("Fecha", function.fechacorta(Globales.mp_fecha));
            visor.ShowDialog();
        }

        /// <summary>
        /// Enter (character code 13) rewrites the text through function.fechacorta and moves focus
        /// to the final date. Other keys are left to the TextBox.
        /// </summary>
        private void t_fecha_inicial_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                t_fecha_inicial.Text = function.fechacorta(t_fecha_inicial.Text);
                t_fecha_final.Focus();
            }
        }

        /// <summary>
        /// Enter normalises the final date the same way and moves focus to Aceptar.
        /// </summary>
        private void t_fecha_final_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                t_fecha_final.Text = function.fechacorta(t_fecha_final.Text);
                b_aceptar.Focus();
            }
        }

        /// <summary>
        /// On leaving, non-empty text that function.IsDate rejects is cleared and focus returns to
        /// the box. An empty box is left alone and is caught later by b_aceptar_Click.
        /// </summary>
        private void t_fecha_inicial_Leave(object sender, EventArgs e)
        {
            if (!function.IsDate(t_fecha_inicial.Text) && t_fecha_inicial.Text != "")
            { 
                t_fecha_inicial.Text = "";
                t_fecha_inicial.Focus();
            }
        }

        private void t_fecha_final_Leave(object sender, EventArgs e)
        {
            if (!function.IsDate(t_fecha_final.Text) && t_fecha_final.Text != "")
            {
                t_fecha_final.Text = "";
                t_fecha_final.Focus();
            }
        }

        List<string> Seccion = new List<string>();

        private void formReportesFeria_Load(object sender, EventArgs e)
        {
            DataTable grupos = function.inicia("SELECT grupo, descripcion FROM grupos ORDER BY grupo", "grupos");

            Seccion.Add("0");
            t_seccion.Items.Add("TODOS");
            // Groups arrive in grupo order, and each one is appended to both lists in the same
            // step so their indexes stay aligned.
            foreach (DataRow dr in grupos.Rows)
            {
                t_seccion.Items.Add(dr["grupo"].ToString() + " " + dr["descripcion"].ToString());
                Seccion.Add(dr["grupo"].ToString());
            }
            // Index 0 starts the dialog with no section filter, and the DropDownList style keeps
            // the choice within these items.
            t_seccion.SelectedIndex = 0;
        }

        /// <summary>
        /// Enter moves on to the next field for the active tab: the initial date on the income tab,
        /// Aceptar otherwise.
        /// </summary>
        private void t_seccion_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
            {
                if(tab_filtro.SelectedIndex == 1)
                    t_fecha_inicial.Focus();
                else
                b_aceptar.Focus();
            }
        }
    }
}
