using System;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Splash shown at start: the program's name for a moment, then it closes itself.
    /// </summary>
    public partial class formPresentacion : Form
    {
        public formPresentacion()
        {
            InitializeComponent();
        }

        private void formPresentacion_Load(object sender, EventArgs e)
        {
            l_titulo.Text = Globales.mp_titulo;
            t_cerrar.Start();
        }

        private void t_cerrar_Tick(object sender, EventArgs e)
        {
            t_cerrar.Stop();
            Close();
        }
    }
}
