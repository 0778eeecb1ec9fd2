using System;
using System.Net;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Timbres contratados (según la página de contratos, consultada con el RFC del emisor),
    /// usados (los CFDI timbrados) y disponibles.
    /// </summary>
    public partial class formTimbresDisponibles : Form
    {
        public formTimbresDisponibles()
        {
            InitializeComponent();
        }

        private void formTimbresDisponibles_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            function.CargaDatosEmpresa();
            Globales.m_timbrescontratados = TimbresContratados();
            function.CargaTimbresContratados(false);
            t_usados.Text = Globales.m_timbresusados.ToString();
            if (Globales.m_timbrescontratados != -2)
            {
                t_contratados.Text = Globales.m_timbrescontratados.ToString();
                t_disponibles.Text = Math.Max(0, Globales.m_timbrescontratados - Globales.m_timbresusados).ToString();
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// La página regresa solo el número de timbres contratados; se pregunta a la segunda
        /// dirección si la primera no responde un número. -2 si ninguna respondió.
        /// </summary>
        private int TimbresContratados()
        {
            string CONTROL = function.GetSHA1(Globales.m_rfcemisor + "01");
            string[] m_paginas = { "http://www.contratos1.example/contratos/consultacontratos.php?rfc=" + Globales.m_rfcemisor + "&control=" + CONTROL,
                                   "http://www.contratos2.example/contratos/consultacontratos.php?rfc=" + Globales.m_rfcemisor + "&control=" + CONTROL };
            foreach (string m_pagina in m_paginas)
            {
                try
                {
                    using (WebClient m_cliente = new WebClient())
                    {
                        string contenido = m_cliente.DownloadString(m_pagina).Trim();
                        if (function.isInt(contenido))
                            return Convert.ToInt32(contenido);
                    }
                }
                catch (Exception)
                {
                }
            }
            MessageBox.Show("Falló la consulta de timbres disponibles.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return -2;
        }
    }
}
