/*
 * Menu whose buttons each open another form with ShowDialog, so it waits until that form closes.
 * Collections and payments first check a shared version setting and show a message instead when it
 * is "Free". Loading reveals the hidden consultations button only for one business type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TeldaLor
{
    public partial class formCajaOtros : Form
    {
        public formCajaOtros()
        {
            InitializeComponent();
        }

        private void b_egreso_Click(object sender, EventArgs e)
        {
            new formCajaEgreso().ShowDialog();
        }

        private void b_cobranza_Click(object sender, EventArgs e)
        {
            // Case-sensitive equality, so only exactly "Free" blocks the form; any other value,
            // null included, opens it.
            if (Globales.mp_version == "Free")
            {
                MessageBox.Show("Esta opción no está disponible para la versión Free.", Globales.titulo_mensaje);
            }
            else
                new formVentasCreditoFiltro().ShowDialog();
        }

        private void b_pagos_Click(object sender, EventArgs e)
        {
            if (Globales.mp_version == "Free")
            {
                MessageBox.Show("Esta opción no está disponible para la versión Free.", Globales.titulo_mensaje);
            }
            else
                new formPagosProveedoresFiltro().ShowDialog();
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void formCajaOtros_Load(object sender, EventArgs e)
        {
            if (Globales.mp_giro == "OPTICA")
            {
                b_consultas.Visible = true;
                // Consultas takes Salir's designer spot (25, 108), so Salir moves to the Pagos
                // column, giving (263, 108).
                b_salir.Location = new Point(b_pagos.Location.X, b_salir.Location.Y);
            }
        }

        private void b_consultas_Click(object sender, EventArgs e)
        {
            new formCajaConsultas().ShowDialog();
        }
    }
}
