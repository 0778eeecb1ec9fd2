using System;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Registration of the licence: the owner, company and giro, the version with its trial
    /// dates, the clave and the four serials. Aceptar leaves them in Globales, where the caller
    /// checks them (function.ValidaSeries) and stores them; Cancelar changes nothing.
    /// </summary>
    public partial class formRegistro : Form
    {
        public formRegistro()
        {
            InitializeComponent();
        }

        private void formRegistro_Load(object sender, EventArgs e)
        {
            t_propietario.Text = Globales.mp_propietario;
            t_empresa.Text = Globales.mp_empresa;
            cb_giro.Text = Globales.mp_giro;
            cb_version.Text = Globales.mp_version;
            t_clave.Text = Globales.mp_clave;
            dtp_fechaprueba1.Checked = Globales.mp_fechaprueba1 != "";
            if (Globales.mp_fechaprueba1 != "")
                dtp_fechaprueba1.Value = Convert.ToDateTime(Globales.mp_fechaprueba1);
            dtp_fechaprueba2.Checked = Globales.mp_fechaprueba2 != "";
            if (Globales.mp_fechaprueba2 != "")
                dtp_fechaprueba2.Value = Convert.ToDateTime(Globales.mp_fechaprueba2);
            t_serie1.Text = Globales.mp_serie1;
            t_serie2.Text = Globales.mp_serie2;
            t_serie3.Text = Globales.mp_serie3;
            t_serie4.Text = Globales.mp_serie4;
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            Globales.mp_propietario = t_propietario.Text;
            Globales.mp_empresa = t_empresa.Text;
            Globales.mp_giro = cb_giro.Text;
            Globales.mp_version = cb_version.Text;
            Globales.mp_clave = t_clave.Text;
            // An unchecked date means no trial period on that side.
            Globales.mp_fechaprueba1 = dtp_fechaprueba1.Checked ? dtp_fechaprueba1.Value.ToString("dd/MM/yyyy") : "";
            Globales.mp_fechaprueba2 = dtp_fechaprueba2.Checked ? dtp_fechaprueba2.Value.ToString("dd/MM/yyyy") : "";
            Globales.mp_serie1 = t_serie1.Text;
            Globales.mp_serie2 = t_serie2.Text;
            Globales.mp_serie3 = t_serie3.Text;
            Globales.mp_serie4 = t_serie4.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
