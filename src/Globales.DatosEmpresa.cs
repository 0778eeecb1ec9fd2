using System;
using System.Data;

namespace TeldaLor
{
    public partial class Globales
    {
        /// <summary>
        /// Loads the company data, the options and, once the till is known, its printer, its
        /// business date and shift, and whether that shift is open.
        /// </summary>
        public void datos_empresa()
        {
            function.CargaDatosEmpresa();

            DataTable m_opciones = function.inicia("SELECT * FROM opciones", "opciones");
            if (m_opciones != null && m_opciones.Rows.Count > 0)
            {
                DataRow o = m_opciones.Rows[0];
                mp_imprime_ticket = o["imprimirtira"].ToString() == "True";
                mp_imprime_direccion = o["imprimirdireccion"].ToString() == "True";
                mp_imprime_curp = o["imprimircurp"].ToString() == "True";
                mp_imprime_logo = o["imprimelogo"].ToString() == "True";
                mp_imprime_iva = o["imprimiriva"].ToString() == "True";
                mp_observacion1 = o["observaciones1"].ToString();
                mp_observacion2 = o["observaciones2"].ToString();
                mp_avance = function.isInt(o["avance"].ToString()) ? Convert.ToInt32(o["avance"].ToString()) : 0;
                // 1 is divisible by no permission prime: nothing authorized.
                mp_autorizadas = (o["autorizadas"].ToString() != "") ? o["autorizadas"].ToString() : "1";
                mp_turnos = function.isInt(o["turnos"].ToString()) ? Convert.ToInt32(o["turnos"].ToString()) : 1;
                mp_captura_cliente = o["capturarcliente"].ToString() == "True";
                mp_saltar_cantidad = o["saltarcantidad"].ToString() == "True";
                mp_inva_incluido = o["ivaincluido"].ToString() == "True";
                mp_venta_sin_existencia = o["ventasinexistencia"].ToString() == "True";
                mp_concentrar = o["concentrarporarticulo"].ToString() == "True";
                if (mp_caja != "")
                {
                    mp_impresoraticket = o["impresora" + mp_caja].ToString();
                    // As in the options screen, a till without a font prints with "Default".
                    mp_fuente_ticket = (o["fuente" + mp_caja].ToString() != "") ? o["fuente" + mp_caja].ToString() : "Default";
                }
            }

            if (mp_caja == "")
                return;
            DataTable m_turno = function.inicia("SELECT fecha" + mp_caja + ", turno" + mp_caja + " FROM turno", "turno");
            if (m_turno == null || m_turno.Rows.Count == 0)
                return;
            if (m_turno.Rows[0]["fecha" + mp_caja].ToString() != "")
                mp_fecha = Convert.ToDateTime(m_turno.Rows[0]["fecha" + mp_caja]).ToString("dd/MM/yyyy");
            mp_turno = function.isInt(m_turno.Rows[0]["turno" + mp_caja].ToString()) ? Convert.ToInt32(m_turno.Rows[0]["turno" + mp_caja].ToString()) : 1;

            // The shift is open while its resumenturno row (written by formHerramientasAbrirTurno)
            // is not closed; the close (formHerramientasCierre) finds it by its start time.
            DataTable m_resumen = function.inicia_parametros("SELECT fechasistemainicio FROM resumenturno WHERE caja = ? AND turno = ? AND (cerrado IS NULL OR cerrado = ?) ORDER BY fechasistemainicio DESC", "resumenturno", Convert.ToInt32(mp_caja), mp_turno, false);
            mp_turno_abierto = m_resumen != null && m_resumen.Rows.Count > 0;
            if (mp_turno_abierto)
                mp_fechasistema = Convert.ToString(Convert.ToDateTime(m_resumen.Rows[0]["fechasistemainicio"]));
        }
    }
}
