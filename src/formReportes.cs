/*
 * Shows a menu of report buttons. Each click handler checks access, writes the report kind into
 * the shared Globales.mp_tipo_reporte, then opens a modal filter dialog for that report. Access is
 * gated in three ways: administrators, or users passing a divisibility test on
 * Globales.mp_autorizadas, go straight in, while anyone else must succeed in formDesbloquear; the
 * Free edition is refused outright for some reports; and cash cuts depend on mp_clave and
 * mp_usuario. Because the report kind lives in shared static state, each handler assigns it before
 * calling ShowDialog. Some handlers have no check and open their dialog at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TeldaLor
{
    public partial class formReportes : Form
    {
        public formReportes()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This is the only handler that also sets mp_nombre_reporte_teldalor; the others leave it
        /// at whatever value it last held.
        /// </summary>
        private void b_lista_precios_Click(object sender, EventArgs e)
        {
            Globales.mp_nombre_reporte_teldalor = "Lista de precios";
            Globales.mp_tipo_reporte = "lista de precios";
            new formReporteFiltro().ShowDialog();
        }

        /// <summary>
        /// Also reached by pressing Esc, because the designer makes b_salir the form's
        /// CancelButton.
        /// </summary>
        private void b_salir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void b_existencias_Click(object sender, EventArgs e)
        {
            // The permission test passes when mp_autorizadas is divisible by 7. For example, 77
            // passes here and also in the faltantes check (divisor 11), while 22 fails here but
            // passes faltantes. Otherwise the user must unlock through formDesbloquear; any result
            // other than OK opens nothing and leaves mp_tipo_reporte unchanged.
            if (Globales.mp_tipousuario == "ADMINISTRADOR" || Convert.ToInt64(Globales.mp_autorizadas) % 7 == 0) //Todos o Existencia
            {
                Globales.mp_tipo_reporte = "existencia";
                new formReporteFiltro().ShowDialog();
            }
            else
            {
                // ShowDialog blocks until the unlock dialog closes, so its DialogResult is final
                // when it is read below.
                formDesbloquear Desbloquear = new formDesbloquear();
                Desbloquear.ShowDialog();
                if (Desbloquear.DialogResult == DialogResult.OK)
                {
                    Globales.mp_tipo_reporte = "existencia";
                    new formReporteFiltro().ShowDialog();
                }
            }
        }

        private void b_faltantes_Click(object sender, EventArgs e)
        {
            if (Globales.mp_tipousuario == "ADMINISTRADOR" || Convert.ToInt64(Globales.mp_autorizadas) % 11 == 0) //Todos o Faltantes
            {
                Globales.mp_tipo_reporte = "faltantes";
                new formReporteFiltro().ShowDialog();
            }
            else
            {
                formDesbloquear Desbloquear = new formDesbloquear();
                Desbloquear.ShowDialog();
                if (Desbloquear.DialogResult == DialogResult.OK)
                {
                    Globales.mp_tipo_reporte = "faltantes";
                    new formReporteFiltro().ShowDialog();
                }
            }
        }

        private void b_costeo_Click(object sender, EventArgs e)
        {
            // Costeo uses divisor 13 and never assigns mp_tipo_reporte; it opens its own filter
            // form.
            if (Globales.mp_tipousuario == "ADMINISTRADOR" || Convert.ToInt64(Globales.mp_autorizadas) % 13 == 0) //Todos o Costeo
            {
                new formReporteCosteoFiltro().ShowDialog();
            }
            else
            {
                formDesbloquear Desbloquear = new formDesbloquear();
                Desbloquear.ShowDialog();
                if (Desbloquear.DialogResult == DialogResult.OK)
                {
                    new formReporteCosteoFiltro().ShowDialog();
                }
            }
        }

        private void b_ventas_actual_Click(object sender, EventArgs e)
        {
            // Divisor 17. FormReporteVentasActualFiltro is shared by three buttons, which differ
            // only in the mp_tipo_reporte value written before it opens.
            if (Globales.mp_tipousuario == "ADMINISTRADOR" || Convert.ToInt64(Globales.mp_autorizadas) % 17 == 0) //Todos o Ventas del turno actual
            {
                Globales.mp_tipo_reporte = "ventas del turno actual";
                new FormReporteVentasActualFiltro().ShowDialog();
            }
            else
            {
                formDesbloquear Desbloquear = new formDesbloquear();
                Desbloquear.ShowDialog();
                if (Desbloquear.DialogResult == DialogResult.OK)
                {
                    Globales.mp_tipo_reporte = "ventas del turno actual";
                    new FormReporteVentasActualFiltro().ShowDialog();
                }
            }
        }

        private void b_ventas_periodo_Click(object sender, EventArgs e)
        {
            // Divisor 19, with the same filter dialog as current-shift sales.
            if (Globales.mp_tipousuario == "ADMINISTRADOR" || Convert.ToInt64(Globales.mp_autorizadas) % 19 == 0) //Todos o Ventas por periodo
            {
                Globales.mp_tipo_reporte = "ventas por periodo";
                new FormReporteVentasActualFiltro().ShowDialog();
            }
            else
            {
                formDesbloquear Desbloquear = new formDesbloquear();
                Desbloquear.ShowDialog();
                if (Desbloquear.DialogResult == DialogResult.OK)
                {
                    Globales.mp_tipo_reporte = "ventas por periodo";
                    new FormReporteVentasActualFiltro().ShowDialog();
                }
            }
        }

        /// <summary>
        /// Has no permission check; it reuses the sales filter dialog with its own report kind.
        /// </summary>
        private void b_utilidad_periodo_Click(object sender, EventArgs e)
        {
            Globales.mp_tipo_reporte = "utilidad por periodo";
            new FormReporteVentasActualFiltro().ShowDialog();
        }

        private void b_cortes_caja_Click(object sender, EventArgs e)
        {
            // An unlock is required only when mp_clave equals this exact value and the user is not
            // "ADMIN". For any other mp_clave, everyone goes straight to the report. Cancelling
            // returns before mp_tipo_reporte is touched.
            if (Globales.mp_clave == "0140" && Globales.mp_usuario != "ADMIN")
            {
                formDesbloquear Desbloquear = new formDesbloquear();
                Desbloquear.ShowDialog();
                if (Desbloquear.DialogResult != DialogResult.OK)
                {
                    return;
                }
            }
            Globales.mp_tipo_reporte = "corte de caja";
            new formReporteCorteCajaFiltro().ShowDialog();
        }

        private void b_comprobantes_venta_Click(object sender, EventArgs e)
        {
            // Uses the same divisor 17 as current-shift sales, so a value divisible by 17 opens
            // both reports.
            if (Globales.mp_tipousuario == "ADMINISTRADOR" || Convert.ToInt64(Globales.mp_autorizadas) % 17 == 0) //Todos o Comprobantes de Venta
            {
                Globales.mp_tipo_reporte = "comprobantes de venta";
                new formReporteComprobantesVentasFiltro().ShowDialog();
            }
            else
            {
                formDesbloquear Desbloquear = new formDesbloquear();
                Desbloquear.ShowDialog();
                if (Desbloquear.DialogResult == DialogResult.OK)
                {
                    Globales.mp_tipo_reporte = "comprobantes de venta";
                    new formReporteComprobantesVentasFiltro().ShowDialog();
                }
            }
        }

        private void b_egresos_Click(object sender, EventArgs e)
        {
            Globales.mp_tipo_reporte = "egresos";
            new formReporteEgresosFiltro().ShowDialog();
        }

        private void b_caducidad_Click(object sender, EventArgs e)
        {
            // In the Free edition the user sees a message and the handler returns early without
            // changing mp_tipo_reporte. The pagos, abonos and both saldos handlers follow the same
            // pattern.
            if (Globales.mp_version == "Free") //Free
            {
                MessageBox.Show("Esta opción no está disponible para la versión Free.", Globales.titulo_mensaje);
                return;
            }
            else
            {
                Globales.mp_tipo_reporte = "caducidades";
                new formReporteCaducidadFiltro().ShowDialog();
            }
        }

        private void b_saldos_proveedores_Click(object sender, EventArgs e)
        {
            if (Globales.mp_version == "Free") //Free
            {
                MessageBox.Show("Esta opción no está disponible para la versión Free.", Globales.titulo_mensaje);
                return;
            }
            else
            {
                // The report-kind strings must match exactly what the filter dialogs compare
                // against, including case and spacing.
                Globales.mp_tipo_reporte = "saldo proveedores";
                new formReporteSaldosProveedoresFiltro().ShowDialog();
            }
        }

        private void b_ajuste_inventario_Click(object sender, EventArgs e)
        {
            Globales.mp_tipo_reporte = "ajuste inventario";
            new formReporteAjusteInventarioFiltro().ShowDialog();
        }

        private void b_pagos_Click(object sender, EventArgs e)
        {
            if (Globales.mp_version == "Free") //Free
            {
                MessageBox.Show("Esta opción no está disponible para la versión Free.", Globales.titulo_mensaje);
                return;
            }
            else
            {
                Globales.mp_tipo_reporte = "pagos";
                new formReportePagosFiltro().ShowDialog();
            }
        }

        /// <summary>
        /// Shares formReportePagosFiltro with the pagos button; only the "abonos" value in
        /// mp_tipo_reporte tells the two apart.
        /// </summary>
        private void b_abonos_Click(object sender, EventArgs e)
        {
            if (Globales.mp_version == "Free") //Free
            {
                MessageBox.Show("Esta opción no está disponible para la versión Free.", Globales.titulo_mensaje);
                return;
            }
            else
            {
                Globales.mp_tipo_reporte = "abonos";
                new formReportePagosFiltro().ShowDialog();
            }
        }

        private void b_saldosclientes_Click(object sender, EventArgs e)
        {
            if (Globales.mp_version == "Free") //Free
            {
                MessageBox.Show("Esta opción no está disponible para la versión Free.", Globales.titulo_mensaje);
                return;
            }
            else
            {
                Globales.mp_tipo_reporte = "saldo clientes";
                new formReporteSaldosClientesFiltro().ShowDialog();
            }
        }

        private void formReportes_Load(object sender, EventArgs e)
        {
            // Starts keyboard focus on the first button, so Enter opens the price list.
            b_lista_precios.Focus();

            // For this mp_clave value, b_feria is made visible. The designer places it at (213,
            // 424), the same spot as b_salir, so the window grows to 429x565 and b_salir moves
            // down to (124, 475) to avoid overlapping.
            if (Globales.mp_clave == "0307")
            {
                b_feria.Visible = true;
                this.Size = new Size(429, 565);
                b_salir.Location = new Point(124, 475);
            }
        }

        /// <summary>
        /// Kardex has no access check and does not set a report kind.
        /// </summary>
        private void b_kardex_Click(object sender, EventArgs e)
        {
            new formReporteKardexFiltro().ShowDialog();
        }

        private void b_feria_Click(object sender, EventArgs e)
        {
            new formReportesFeria().ShowDialog();
        }
    }
}
