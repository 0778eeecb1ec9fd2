using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Facturación: los valores de las banderas de función y de tipo de documento, las rutas de
    /// los archivos de trabajo del CFDI, y las direcciones del PAC y la clave de ADMIN que crean las
    /// importaciones (de la configuración del programa, TeldaLor.exe.config).
    /// </summary>
    public partial class Globales
    {
        public static string m_urlserviciopacTimbrar = "";
        public static string m_urlserviciopacTimbrarPrueba = "";
        public static string m_claveadminimportacion = "";
        public static string m_claveadminversionanterior = "";

        static Globales()
        {
            KeyValueConfigurationCollection m_config = ConfigurationManager.OpenExeConfiguration(typeof(Globales).Assembly.Location).AppSettings.Settings;
            m_urlserviciopacTimbrar = ValorConfiguracion(m_config, "urlserviciopacTimbrar");
            m_urlserviciopacTimbrarPrueba = ValorConfiguracion(m_config, "urlserviciopacTimbrarPrueba");
            m_urlserviciopacCancelar = ValorConfiguracion(m_config, "urlserviciopacCancelar");
            m_urlserviciopacCancelarPrueba = ValorConfiguracion(m_config, "urlserviciopacCancelarPrueba");
            m_pacusuarioFinkok = ValorConfiguracion(m_config, "usuariopac");
            m_pacusuario = m_pacusuarioFinkok;
            m_claveadminimportacion = ValorConfiguracion(m_config, "claveadminimportacion");
            m_claveadminversionanterior = ValorConfiguracion(m_config, "claveadminversionanterior");
        }

        private static string ValorConfiguracion(KeyValueConfigurationCollection m_config, string m_nombre)
        {
            return m_config[m_nombre] != null ? m_config[m_nombre].Value : "";
        }

        /// <summary>
        /// La contraseña del PAC es la que se guarda con los datos de la empresa.
        /// </summary>
        public void datos_pac()
        {
            DataTable m_tabla = function.inicia("SELECT pacpassword FROM empresa", "empresa");
            if (m_tabla != null && m_tabla.Rows.Count > 0)
            {
                m_pacpasswordFinkok = m_tabla.Rows[0]["pacpassword"].ToString();
                m_pacpassword = m_pacpasswordFinkok;
                m_passwordFinkokpredeterminado = m_pacpasswordFinkok;
            }
        }
    }
}
