using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace TeldaLor {
    partial class formVentasCredito {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private TransactionGlobal m_transaccion = new TransactionGlobal();

        public int m_liq_total_clic = 1;
        public string m_clave = "";
        public string m_nombre = "";

        public formVentasCredito() {
            InitializeComponent();
        }


        private void formVentasCredito_Load(object sender, EventArgs e) {
            t_fecha.Text = Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy");
            t_turno.Text = Convert.ToString(Globales.mp_turno);
            crear_columnas();
            t_clave.Text = m_clave;
            t_nombre.Text = m_nombre;
            CargarDatos();
            sumar_abonos();
        }

        private void crear_columnas() {
            DataGridViewTextBoxColumn 
                c_folio = new DataGridViewTextBoxColumn(),
                c_serie = new DataGridViewTextBoxColumn(),
                c_fecha = new DataGridViewTextBoxColumn(),
                c_total = new DataGridViewTextBoxColumn(),
                c_saldo = new DataGridViewTextBoxColumn(),
                c_abono = new DataGridViewTextBoxColumn(),
                c_forma = new DataGridViewTextBoxColumn();

            c_folio.Name = "folio";
            c_folio.DataPropertyName = "folio";
            c_folio.HeaderText = "Folio";
            c_folio.Width = 110;
            c_folio.SortMode = DataGridViewColumnSortMode.NotSortable;

            c_serie.Name = "serie";
            c_serie.DataPropertyName = "serie";
            c_serie.HeaderText = "Serie";
            c_serie.Width = 50;
            c_serie.SortMode = DataGridViewColumnSortMode.NotSortable;

            c_fecha.Name = "fecha";
            c_fecha.DataPropertyName = "fecha";
            c_fecha.HeaderText = "Fecha";
            c_fecha.Width = 110;
            c_fecha.SortMode = DataGridViewColumnSortMode.NotSortable;

            c_total.Name = "total";
            c_total.DataPropertyName = "total";
            c_total.HeaderText = "Total";
            c_total.Width = 110;
            c_total.SortMode = DataGridViewColumnSortMode.NotSortable;
            c_total.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            c_total.DefaultCellStyle.Format = "c";

            c_saldo.Name = "saldo";
            c_saldo.DataPropertyName = "saldo";
            c_saldo.HeaderText = "Saldo";
            c_saldo.Width = 110;
            c_saldo.SortMode = DataGridViewColumnSortMode.NotSortable;
            c_saldo.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            c_saldo.DefaultCellStyle.Format = "c";

            c_abono.Name = "abono";
            c_abono.DataPropertyName = "abono";
            c_abono.HeaderText = "Abono";
            c_abono.Width = 110;
            c_abono.SortMode = DataGridViewColumnSortMode.NotSortable;
            c_abono.DefaultCellStyle.Format = "c";
            c_abono.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            c_forma.Name = "formapago";
            c_forma.DataPropertyName = "formapago";
            c_forma.HeaderText = "Forma de pago";
            c_forma.Width = 110;
            c_forma.SortMode = DataGridViewColumnSortMode.NotSortable;
            c_forma.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            

            dgv_folios.Columns.AddRange(new DataGridViewTextBoxColumn[] { c_folio, c_serie, c_fecha, c_total, c_saldo, c_abono, c_forma });
        }

        private static string texto_sql(string valor) {
            return valor == null ? "" : valor.Replace("'", "''");
        }

        private static string numero_sql(string valor) {
            decimal numero;
            if (valor != null && decimal.TryParse(valor, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out numero))
                return valor;
            return "'" + texto_sql(valor) + "'";
        }

        private void CargarDatos() {
            try {
                dgv_folios.Rows.Clear();
                string sql = "SELECT DISTINCT(caja.folio), caja.serie, caja.fecha, cajacomplemento.total, (cajacomplemento.total - cajacomplemento.cobrado) AS cobrado FROM caja INNER JOIN cajacomplemento ON (caja.folio = cajacomplemento.folio AND caja.serie = cajacomplemento.serie) WHERE cajacomplemento.total > cajacomplemento.cobrado AND cajacomplemento.formapago='CREDITO' AND cajacomplemento.clave =" + numero_sql(t_clave.Text);
                DataTable dt = function.inicia(sql,"folios");
                string v_folio = "", v_serie = "", v_fecha = "", v_total = "", v_cobrado = "";
                foreach (DataRow dr in dt.Rows) {
                    v_folio = dr["folio"].ToString();
                    v_serie = dr["serie"].ToString();
                    v_fecha = Convert.ToDateTime(dr["fecha"].ToString()).ToString("dd/MM/yyyy");
                    v_total = dr["total"].ToString();
                    v_cobrado = dr["cobrado"].ToString();
                    dgv_folios.Rows.Add(v_folio, v_serie, v_fecha, Convert.ToDouble(v_total).ToString("####0.00"), Convert.ToDouble(v_cobrado).ToString("####0.00"),"");
                }
                b_aceptar.Enabled = b_pagar_todo.Enabled = dgv_folios.Rows.Count > 0;                
            }
            catch (Exception) {
            }
        }

        private void b_cancelar_Click(object sender, EventArgs e) {
            Close();
        }

        private void b_pagar_todo_Click(object sender, EventArgs e) {
            if (m_liq_total_clic == 1) {
                for (int k = 0; k < dgv_folios.Rows.Count; k++) {
                    dgv_folios.Rows[k].Cells["abono"].Value = dgv_folios.Rows[k].Cells["saldo"].Value.ToString();
                    dgv_folios.Rows[k].Cells["formapago"].Value = "EFECTIVO";
                }
                m_liq_total_clic = 2;
            } else {
                for (int k = 0; k < dgv_folios.Rows.Count; k++) {
                    dgv_folios.Rows[k].Cells["abono"].Value = "";
                    dgv_folios.Rows[k].Cells["formapago"].Value = "";
                }
                m_liq_total_clic = 1;
            }
            sumar_abonos();
        }

        private void dgv_folios_DoubleClick(object sender, EventArgs e) {
            if (dgv_folios.Rows.Count > 0) {
                formVentasCreditoAbono form_credito = new formVentasCreditoAbono();
                form_credito.m_proviene = "General";
                if (dgv_folios.CurrentRow.Cells["abono"].Value.ToString() != "") {
                    form_credito.m_funcion = "Modificar";
                    form_credito.m_cantidad = dgv_folios.Rows[dgv_folios.CurrentRow.Index].Cells["abono"].Value.ToString();
                    form_credito.m_formapago = dgv_folios.Rows[dgv_folios.CurrentRow.Index].Cells["formapago"].Value.ToString();
                }
                form_credito.ShowDialog();
                if (form_credito.DialogResult == DialogResult.OK) {
                    dgv_folios.CurrentRow.Cells["abono"].Value = Convert.ToDouble(Globales.mp_abono).ToString("####0.00");
                    dgv_folios.CurrentRow.Cells["formapago"].Value = Globales.mp_forma_pago;
                }
                Globales.mp_abono = "";
            }
            sumar_abonos();
        }

        private void sumar_abonos() {
            Double suma_abono = 0;
            Double suma_saldo = 0;
            for (int x = 0; x < dgv_folios.Rows.Count; x++) {
                if (dgv_folios.Rows[x].Cells["abono"].Value.ToString() != "")
                    suma_abono += Convert.ToDouble(dgv_folios.Rows[x].Cells["abono"].Value.ToString());
                if (dgv_folios.Rows[x].Cells["saldo"].Value.ToString() != "")
                    suma_saldo += Convert.ToDouble(dgv_folios.Rows[x].Cells["saldo"].Value.ToString());
            }

            if (suma_abono > 0)
                t_total_abonos.Text = Convert.ToDouble(suma_abono).ToString("####0.00");
                    else
                t_total_abonos.Text = "0.00";
            if (suma_saldo > 0)
                t_adeudo.Text = Convert.ToDouble(suma_saldo).ToString("####0.00");
                    else
                t_adeudo.Text = "0.00";
            t_saldo.Text = Convert.ToDouble(suma_saldo - suma_abono).ToString("####0.00");
        }

        private void b_aceptar_Click(object sender, EventArgs e) {
            if (MessageBox.Show("¿Desea realizar los abonos correspondientes?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                string sql = "";
                if (m_transaccion.BeginTransaction()) {
                    foreach (DataGridViewRow dr in dgv_folios.Rows) {
                        if (dr.Cells["abono"].Value.ToString() != "" && Convert.ToDouble(dr.Cells["abono"].Value.ToString()) > 0) {
                            //UPDATE ABONO
                            sql = "UPDATE cajacomplemento SET cobrado=(cobrado + " + Convert.ToDouble(dr.Cells["abono"].Value.ToString()) + ") WHERE folio=" + numero_sql(dr.Cells["folio"].Value.ToString()) + " AND serie='" + texto_sql(dr.Cells["serie"].Value.ToString())+ "'";
                            if (!m_transaccion.EjecutaCommandTransaction(sql))
                                return;
                            //INSERT COBRANZA
                            sql = "INSERT INTO cobranza(folio,serie,clave,fecha,importe,caja,usuario,fechasistema,turno,formapago) VALUES('" + texto_sql(dr.Cells["folio"].Value.ToString()) + "', '" + texto_sql(dr.Cells["serie"].Value.ToString()) + "', '" + texto_sql(t_clave.Text) + "', '" + texto_sql(t_fecha.Text) + "', '" + texto_sql(dr.Cells["abono"].Value.ToString()) + "', '" + texto_sql(Globales.mp_caja) + "', '" + texto_sql(Globales.mp_usuario) + "', '" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "', '" + texto_sql(t_turno.Text) + "', '" + texto_sql(dr.Cells["formapago"].Value.ToString()) + "')";
                            if (!m_transaccion.EjecutaCommandTransaction(sql))
                                return;
                        }
                    }
                    m_transaccion.CommitTransaction();
                } else
                    return;
                if (MessageBox.Show("¿Esta lista la impresora de tickets?", Globales.titulo_mensaje, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    if (Globales.mp_impresoraticket != "")
                    {
                        printMatriz40.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                    }
                    printMatriz40.Print();
                }
                Close();              
            }
        }

        private void b_abono_saldo_Click(object sender, EventArgs e) {
            Double abono_cantidad = 0;
            formVentasCreditoAbono form_credito = new formVentasCreditoAbono();
            form_credito.m_proviene = "General";
            form_credito.ShowDialog();
            if (form_credito.DialogResult == DialogResult.OK) {
                if (Convert.ToDouble((Globales.mp_abono != "" ? Globales.mp_abono : "0")) <= Convert.ToDouble(t_adeudo.Text)) {
                    abono_cantidad = Convert.ToDouble((Globales.mp_abono != "" ? Globales.mp_abono : "0"));
                    for (int x = 0; x < dgv_folios.Rows.Count; x++) {
                        dgv_folios.Rows[x].Cells["formapago"].Value = Globales.mp_forma_pago;
                        if (Convert.ToDouble(dgv_folios.Rows[x].Cells["saldo"].Value.ToString()) <= abono_cantidad) {
                            dgv_folios.Rows[x].Cells["abono"].Value = dgv_folios.Rows[x].Cells["saldo"].Value.ToString();
                            abono_cantidad -= Convert.ToDouble(dgv_folios.Rows[x].Cells["saldo"].Value.ToString());
                        }
                        else {
                            dgv_folios.Rows[x].Cells["abono"].Value = Convert.ToDouble(abono_cantidad).ToString("####0.00");
                            abono_cantidad = 0;
                        }
                    }
                    sumar_abonos();
                }
                else {
                    MessageBox.Show("La cantidad de abono no puede ser mayor a la del saldo actual", "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        private void printMatriz40_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e) {
            System.Drawing.Font p_fuente = new System.Drawing.Font("Lucida Console", 9);
            int w_margen_derecho = 0, w_margen_izquierdo = 0, w_avance = 10,
                y = w_avance,
                w_ancho_linea = (Globales.mp_ancho_hoja_ticket - w_margen_izquierdo - w_margen_derecho),
                w_alto_letra = Convert.ToInt32(Math.Floor(p_fuente.GetHeight(e.Graphics)).ToString("####0")),
                w_alto_linea = w_alto_letra;
            System.Drawing.Rectangle p_rectangle;

            //String Formate = Centrar, Derecha, Izquierda
            System.Drawing.StringFormat p_string_formate = new System.Drawing.StringFormat();
            p_string_formate.Alignment = System.Drawing.StringAlignment.Center;
            System.Drawing.StringFormat p_string_formate_right = new System.Drawing.StringFormat();
            p_string_formate_right.Alignment = System.Drawing.StringAlignment.Far;
            System.Drawing.StringFormat p_string_formate_left = new System.Drawing.StringFormat();
            p_string_formate_left.Alignment = System.Drawing.StringAlignment.Near;

            //Razon Social datos de la empresa
            if (Globales.mp_empresa.Length > 40) {
                p_rectangle = new System.Drawing.Rectangle(w_margen_izquierdo, y, w_ancho_linea, w_alto_letra * 2);
                e.Graphics.DrawString("" + Globales.mp_empresa + "", p_fuente, System.Drawing.Brushes.Black, p_rectangle, p_string_formate);
                y += w_alto_linea * 2;
            }
            else {
                p_rectangle = new System.Drawing.Rectangle(w_margen_izquierdo, y, w_ancho_linea, w_alto_letra);
                e.Graphics.DrawString("" + Globales.mp_empresa + "", p_fuente, System.Drawing.Brushes.Black, p_rectangle, p_string_formate);
                y += w_alto_linea;
            }

            //Nombre completo datos de la empresa
            if (Globales.mp_propietario.Length > 40) {
                p_rectangle = new System.Drawing.Rectangle(w_margen_izquierdo, y, w_ancho_linea, w_alto_letra * 2);
                e.Graphics.DrawString("" + Globales.mp_propietario + "", p_fuente, System.Drawing.Brushes.Black, p_rectangle, p_string_formate);
                y += w_alto_linea * 2;
            }
            else {
                p_rectangle = new System.Drawing.Rectangle(w_margen_izquierdo, y, w_ancho_linea, w_alto_letra);
                e.Graphics.DrawString("" + Globales.mp_propietario + "", p_fuente, System.Drawing.Brushes.Black, p_rectangle, p_string_formate);
                y += w_alto_linea;
            }


            //Fecha y hora de impresion
            p_rectangle = new System.Drawing.Rectangle(w_margen_izquierdo, y, w_ancho_linea, w_alto_letra);
            e.Graphics.DrawString("" + DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss"), p_fuente, System.Drawing.Brushes.Black, p_rectangle, p_string_formate_right);
            y += w_alto_linea;


            //Razon Social datos del cliente
            p_rectangle = new System.Drawing.Rectangle(w_margen_izquierdo, y, w_ancho_linea, w_alto_letra);
            string cliente = "Cliente: " + t_clave.Text + "-" + t_nombre.Text;
            if (cliente.Length > 40)
                cliente = cliente.Substring(0, 40);
            e.Graphics.DrawString(cliente, p_fuente, System.Drawing.Brushes.Black, p_rectangle, p_string_formate_left);
            y += w_alto_linea;

            //Fecha
            p_rectangle = new System.Drawing.Rectangle(w_margen_izquierdo, y, w_ancho_linea, w_alto_letra);
            e.Graphics.DrawString("Fecha: " + Convert.ToDateTime(t_fecha.Text).ToString("dd/MM/yyyy"), p_fuente, System.Drawing.Brushes.Black, p_rectangle, p_string_formate_left);
            y += w_alto_linea;

            //Caja y turno
            p_rectangle = new System.Drawing.Rectangle(w_margen_izquierdo, y, w_ancho_linea, w_alto_letra);
            e.Graphics.DrawString("Caja: " + Globales.mp_caja + "    Turno: " + Globales.mp_turno, p_fuente, System.Drawing.Brushes.Black, p_rectangle, p_string_formate_left);
            y += w_alto_linea;


            p_rectangle = new System.Drawing.Rectangle(w_margen_izquierdo, y, w_ancho_linea, w_alto_letra);
            e.Graphics.DrawString("" + "=========================================", p_fuente, System.Drawing.Brushes.Black, p_rectangle, p_string_formate);
            y += w_alto_linea;


            // Folio y abono
            for (int a = 0; a < dgv_folios.Rows.Count; a++) {
                if (Convert.ToDouble(dgv_folios.Rows[a].Cells["abono"].Value.ToString() != "" ? dgv_folios.Rows[a].Cells["abono"].Value.ToString() : "0") > 0) {
                    if (w_ancho_linea != 180) {
                        //Folio
                        p_rectangle = new System.Drawing.Rectangle(w_margen_izquierdo, y, 120, w_alto_letra);
                        e.Graphics.DrawString("Folio: " + dgv_folios.Rows[a].Cells["folio"].Value.ToString() + dgv_folios.Rows[a].Cells["serie"].Value.ToString(), p_fuente, System.Drawing.Brushes.Black, p_rectangle, p_string_formate_left);

                        //Abono
                        p_rectangle = new System.Drawing.Rectangle(w_margen_izquierdo + 120, y, 120, w_alto_letra);
                        e.Graphics.DrawString("Abono: $" + Convert.ToDouble(dgv_folios.Rows[a].Cells["abono"].Value.ToString()).ToString("####0.00"), p_fuente, System.Drawing.Brushes.Black, p_rectangle, p_string_formate_left);
                    }
                    else {
                        //Folio
                        p_rectangle = new System.Drawing.Rectangle(w_margen_izquierdo, y, 90, w_alto_letra);
                        e.Graphics.DrawString("Folio: " + dgv_folios.Rows[a].Cells["folio"].Value.ToString() + dgv_folios.Rows[a].Cells["serie"].Value.ToString(), p_fuente, System.Drawing.Brushes.Black, p_rectangle, p_string_formate_left);

                        //Abono
                        p_rectangle = new System.Drawing.Rectangle(w_margen_izquierdo + 90, y, 90, w_alto_letra);
                        e.Graphics.DrawString("Abono: $" + Convert.ToDouble(dgv_folios.Rows[a].Cells["abono"].Value.ToString()).ToString("####0.00"), p_fuente, System.Drawing.Brushes.Black, p_rectangle, p_string_formate_left);
                    }
                    y += w_alto_linea;
                }
            }

            //Total
            y += w_alto_linea;

            if (w_ancho_linea != 180) {
                //Adeudo label
                p_rectangle = new System.Drawing.Rectangle(w_margen_izquierdo, y, 80, w_alto_letra);
                e.Graphics.DrawString("Adeudo:", p_fuente, System.Drawing.Brushes.Black, p_rectangle, p_string_formate_left);
                //Adeudo
                p_rectangle = new System.Drawing.Rectangle(w_margen_izquierdo + 80, y, 120, w_alto_letra);
                e.Graphics.DrawString("$" + Convert.ToDouble(t_adeudo.Text).ToString("####0.00"), p_fuente, System.Drawing.Brushes.Black, p_rectangle, p_string_formate_right);
                y += w_alto_linea;

                //Abono label
                p_rectangle = new System.Drawing.Rectangle(w_margen_izquierdo, y, 80, w_alto_letra);
                e.Graphics.DrawString("Abono:", p_fuente, System.Drawing.Brushes.Black, p_rectangle, p_string_formate_left);
                //Abono
                p_rectangle = new System.Drawing.Rectangle(w_margen_izquierdo + 80, y, 120, w_alto_letra);
                e.Graphics.DrawString("$" + Convert.ToDouble(t_total_abonos.Text).ToString("####0.00"), p_fuente, System.Drawing.Brushes.Black, p_rectangle, p_string_formate_right);
                y += w_alto_linea;

                //Saldo label
                p_rectangle = new System.Drawing.Rectangle(w_margen_izquierdo, y, 80, w_alto_letra);
                e.Graphics.DrawString("Saldo:", p_fuente, System.Drawing.Brushes.Black, p_rectangle, p_string_formate_left);
                //Saldo
                p_rectangle = new System.Drawing.Rectangle(w_margen_izquierdo + 80, y, 120, w_alto_letra);
                e.Graphics.DrawString("$" + Convert.ToDouble(t_saldo.Text).ToString("####0.00"), p_fuente, System.Drawing.Brushes.Black, p_rectangle, p_string_formate_right);
            }
            else {
                //Adeudo label
                p_rectangle = new System.Drawing.Rectangle(w_margen_izquierdo, y, 65, w_alto_letra);
                e.Graphics.DrawString("Adeudo:", p_fuente, System.Drawing.Brushes.Black, p_rectangle, p_string_formate_left);
                //Adeudo
                p_rectangle = new System.Drawing.Rectangle(w_margen_izquierdo + 65, y, 115, w_alto_letra);
                e.Graphics.DrawString("$" + Convert.ToDouble(t_adeudo.Text).ToString("####0.00"), p_fuente, System.Drawing.Brushes.Black, p_rectangle, p_string_formate_right);
                y += w_alto_linea;

                //Abono label
                p_rectangle = new System.Drawing.Rectangle(w_margen_izquierdo, y, 65, w_alto_letra);
                e.Graphics.DrawString("Abono:", p_fuente, System.Drawing.Brushes.Black, p_rectangle, p_string_formate_left);
                //Abono
                p_rectangle = new System.Drawing.Rectangle(w_margen_izquierdo + 65, y, 115, w_alto_letra);
                e.Graphics.DrawString("$" + Convert.ToDouble(t_total_abonos.Text).ToString("####0.00"), p_fuente, System.Drawing.Brushes.Black, p_rectangle, p_string_formate_right);
                y += w_alto_linea;

                //Saldo label
                p_rectangle = new System.Drawing.Rectangle(w_margen_izquierdo, y, 65, w_alto_letra);
                e.Graphics.DrawString("Saldo:", p_fuente, System.Drawing.Brushes.Black, p_rectangle, p_string_formate_left);
                //Saldo
                p_rectangle = new System.Drawing.Rectangle(w_margen_izquierdo + 65, y, 115, w_alto_letra);
                e.Graphics.DrawString("$" + Convert.ToDouble(t_saldo.Text).ToString("####0.00"), p_fuente, System.Drawing.Brushes.Black, p_rectangle, p_string_formate_right);
            }
            y += w_alto_linea;

            for (int a=0; a<Globales.mp_avance; a++) {
                p_rectangle = new System.Drawing.Rectangle(w_margen_izquierdo, y, w_ancho_linea, w_alto_letra);
                e.Graphics.DrawString(" ", p_fuente, System.Drawing.Brushes.Black, p_rectangle, p_string_formate);
                y += w_alto_linea;
            }


            System.Drawing.Font p_font40_copyright = new System.Drawing.Font("Lucida Console", 7);
            p_rectangle = new System.Drawing.Rectangle(w_margen_izquierdo, y, w_ancho_linea, w_alto_letra);
            e.Graphics.DrawString("TeldaLor-www.ticket.example", p_font40_copyright, System.Drawing.Brushes.Black, p_rectangle, p_string_formate_left);
            y += w_alto_linea;
        }
    }
}
