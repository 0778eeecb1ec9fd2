using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Barcode labels chosen in formEtiquetas. mp_etiquetas holds codigo, descripcion and
    /// cantidad (how many labels of that article); mp_fecha, when not empty, is printed on every
    /// label. Labels go on letter sheets of 3 × 10 (2.625 × 1 inch), each with the description,
    /// the code as Code 39 bars and the code in text. The sheets are shown here and printed with
    /// Imprimir.
    /// </summary>
    public partial class formReporteEtiquetas : Form
    {
        public DataTable mp_etiquetas;
        public string mp_fecha = "";

        // Sheet layout in hundredths of an inch.
        private const int ANCHO_HOJA = 850, ALTO_HOJA = 1100;
        private const int COLUMNAS = 3, RENGLONES = 10;
        private const int MARGEN_IZQ = 19, MARGEN_SUP = 50;
        private const int ANCHO_ETIQUETA = 262, ALTO_ETIQUETA = 100, SEPARACION = 13;

        /// <summary>One entry per label to print: { codigo, descripcion }.</summary>
        private List<string[]> m_etiquetas = new List<string[]>();
        private int m_pagina = 0;
        private int m_pagina_impresion = 0;

        /// <summary>
        /// Code 39: each character is 9 elements, bar and space alternating from a bar; "1" is a
        /// wide element and "0" a narrow one. Three of the nine are wide.
        /// </summary>
        private static readonly Dictionary<char, string> code39 = new Dictionary<char, string>
        {
            {'0',"000110100"},{'1',"100100001"},{'2',"001100001"},{'3',"101100000"},{'4',"000110001"},
            {'5',"100110000"},{'6',"001110000"},{'7',"000100101"},{'8',"100100100"},{'9',"001100100"},
            {'A',"100001001"},{'B',"001001001"},{'C',"101001000"},{'D',"000011001"},{'E',"100011000"},
            {'F',"001011000"},{'G',"000001101"},{'H',"100001100"},{'I',"001001100"},{'J',"000011100"},
            {'K',"100000011"},{'L',"001000011"},{'M',"101000010"},{'N',"000010011"},{'O',"100010010"},
            {'P',"001010010"},{'Q',"000000111"},{'R',"100000110"},{'S',"001000110"},{'T',"000010110"},
            {'U',"110000001"},{'V',"011000001"},{'W',"111000000"},{'X',"010010001"},{'Y',"110010000"},
            {'Z',"011010000"},{'-',"010000101"},{'.',"110000100"},{' ',"011000100"},{'$',"010101000"},
            {'/',"010100010"},{'+',"010001010"},{'%',"000101010"},{'*',"010010100"}
        };

        public formReporteEtiquetas()
        {
            InitializeComponent();
        }

        private int total_paginas()
        {
            int por_hoja = COLUMNAS * RENGLONES;
            return Math.Max(1, (m_etiquetas.Count + por_hoja - 1) / por_hoja);
        }

        private void formReporteEtiquetas_Load(object sender, EventArgs e)
        {
            if (mp_etiquetas != null)
            {
                foreach (DataRow dr in mp_etiquetas.Rows)
                {
                    int cantidad = Convert.ToInt32(dr["cantidad"]);
                    for (int i = 0; i < cantidad; i++)
                        m_etiquetas.Add(new string[] { dr["codigo"].ToString(), dr["descripcion"].ToString() });
                }
            }
            b_imprimir.Enabled = m_etiquetas.Count > 0;
            muestra_pagina();
        }

        private void muestra_pagina()
        {
            if (pb_pagina.Image != null) pb_pagina.Image.Dispose();
            pb_pagina.Image = hoja(m_pagina, 100);
            l_pagina.Text = "Página " + (m_pagina + 1) + " de " + total_paginas();
            b_anterior.Enabled = m_pagina > 0;
            b_siguiente.Enabled = m_pagina < total_paginas() - 1;
        }

        /// <summary>
        /// Sheet number pagina (from 0) as a picture of ppp dots per inch: 100 for the screen,
        /// 300 for the printer. The sheet is drawn as a picture and the picture is printed, so the
        /// paper shows what the screen shows (Mono's printing drops or misplaces text drawn straight
        /// on the printer's page).
        /// Sizes are worked out in dots, fonts too, since the picture's resolution is not applied
        /// to fonts.
        /// </summary>
        private Bitmap hoja(int pagina, int ppp)
        {
            float e = ppp / 100f;
            Bitmap bmp = new Bitmap(ANCHO_HOJA * ppp / 100, ALTO_HOJA * ppp / 100);
            bmp.SetResolution(ppp, ppp);
            int por_hoja = COLUMNAS * RENGLONES;
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font letra_descripcion = new Font("Arial", 7 * ppp / 72f, GraphicsUnit.Pixel))
            using (Font letra_codigo = new Font("Arial", 8 * ppp / 72f, GraphicsUnit.Pixel))
            {
                g.Clear(Color.White);
                for (int k = 0; k < por_hoja; k++)
                {
                    int indice = pagina * por_hoja + k;
                    if (indice >= m_etiquetas.Count) break;
                    float x = (MARGEN_IZQ + (k % COLUMNAS) * (ANCHO_ETIQUETA + SEPARACION)) * e;
                    float y = (MARGEN_SUP + (k / COLUMNAS) * ALTO_ETIQUETA) * e;
                    string codigo = m_etiquetas[indice][0];

                    centra(g, m_etiquetas[indice][1], letra_descripcion, x + 5 * e, y + 5 * e, (ANCHO_ETIQUETA - 10) * e);
                    dibuja_code39(g, codigo, x + 11 * e, y + 22 * e, (ANCHO_ETIQUETA - 22) * e, 48 * e, 2 * e);
                    centra(g, mp_fecha != "" ? codigo + "   " + mp_fecha : codigo, letra_codigo, x + 5 * e, y + 74 * e, (ANCHO_ETIQUETA - 10) * e);
                }
            }
            return bmp;
        }

        /// <summary>
        /// Draws texto centred in ancho, cut to fit.
        /// </summary>
        private static void centra(Graphics g, string texto, Font letra, float x, float y, float ancho)
        {
            while (texto.Length > 0 && g.MeasureString(texto, letra).Width > ancho)
                texto = texto.Substring(0, texto.Length - 1);
            g.DrawString(texto, letra, Brushes.Black, x + (ancho - g.MeasureString(texto, letra).Width) / 2, y);
        }

        /// <summary>
        /// Draws codigo between start and stop characters as Code 39 bars, centred in the box. A
        /// wide element is 3 narrow ones and characters are parted by one narrow space; the narrow
        /// width is what fits the box, at most maximo. Letters are taken in capitals and characters
        /// Code 39 lacks are left out.
        /// </summary>
        private static void dibuja_code39(Graphics g, string codigo, float x, float y, float ancho, float alto, float maximo)
        {
            List<string> patrones = new List<string>();
            patrones.Add(code39['*']);
            foreach (char c in codigo.ToUpper())
                if (c != '*' && code39.ContainsKey(c)) patrones.Add(code39[c]);
            patrones.Add(code39['*']);

            int unidades = patrones.Count * 16 - 1;
            float angosto = Math.Min(ancho / unidades, maximo);
            float posicion = x + (ancho - angosto * unidades) / 2;
            foreach (string patron in patrones)
            {
                for (int i = 0; i < 9; i++)
                {
                    float grueso = patron[i] == '1' ? angosto * 3 : angosto;
                    if (i % 2 == 0)
                        g.FillRectangle(Brushes.Black, posicion, y, grueso, alto);
                    posicion += grueso;
                }
                posicion += angosto;
            }
        }

        private void b_anterior_Click(object sender, EventArgs e)
        {
            if (m_pagina > 0) m_pagina--;
            muestra_pagina();
        }

        private void b_siguiente_Click(object sender, EventArgs e)
        {
            if (m_pagina < total_paginas() - 1) m_pagina++;
            muestra_pagina();
        }

        private void b_imprimir_Click(object sender, EventArgs e)
        {
            try
            {
                printEtiquetas.DocumentName = "Etiquetas";
                printEtiquetas.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo imprimir: " + ex.Message, Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void printEtiquetas_BeginPrint(object sender, PrintEventArgs e)
        {
            m_pagina_impresion = 0;
        }

        // The sheet goes on the paper from its corner, in the printer's hundredths of an inch.
        private void printEtiquetas_PrintPage(object sender, PrintPageEventArgs e)
        {
            e.Graphics.PageUnit = GraphicsUnit.Display;
            using (Bitmap bmp = hoja(m_pagina_impresion, 300))
                e.Graphics.DrawImage(bmp, 0, 0, ANCHO_HOJA, ALTO_HOJA);
            m_pagina_impresion++;
            e.HasMorePages = m_pagina_impresion < total_paginas();
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
