/*
 * Handles the cash register screen's inputs. Thirteen quick-pick picture buttons (10 to 22) copy a
 * code from m_codigos into t_codigo, then call validar_codigo(false) and mostrar_foto with that
 * same code; in restaurant mode each one first requires a table, waiter and party size. A keypad
 * edits the quantity text, which t_cantidad_Leave checks and formats once focus leaves the box.
 * b_buscar_Click builds an SQL WHERE condition from the group combo and description, passes it to
 * a modal search form, and takes back the chosen code. verificar_consolidaciones runs before a
 * charge: it scans dgv_articulos for codes that start or end with "->", and then blocks, merges
 * this table's account into another one inside a single transaction, prints a ticket, or lets the
 * charge go ahead, reporting the outcome through its return value.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace TeldaLor
{
    public partial class formCaja : Form
    {
        #region Códigos de los botones de acceso directo

        /// <summary>
        /// Quick-pick button 10. Unlike buttons 12 to 22, it reads a fixed slot and never looks at
        /// m_tabla_barra.
        /// </summary>
        private void pb_foto10_Click(object sender, EventArgs e)
        {
            // In restaurant mode an item can only be added once a table, waiter and party size are
            // chosen. They are checked in that order, and the first empty one stops the click.
            if (Globales.mp_giro == "RESTAURANT")
            {
                if (cb_mesas.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero una mesa", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Returning here leaves t_codigo and the photo as they were, so a blocked
                    // click changes nothing on screen.
                    return;
                }
                if (cb_meseros.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero un mesero", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (cb_personas.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero un número de personas", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // Buttons 10 and 11 always use slots 9 and 10, with no row-count check.
            t_codigo.Text = m_codigos[9];
            // The code box is filled before validar_codigo(false) is called. mostrar_foto is
            // passed the slot value itself rather than reading t_codigo.Text back.
            validar_codigo(false);
            mostrar_foto(m_codigos[9]);
        }

        /// <summary>
        /// Quick-pick button 11, with the same three restaurant checks as button 10. With 11 rows
        /// or fewer in m_tabla_barra, button 22 also falls back to slot 10, so both buttons load
        /// the same code.
        /// </summary>
        private void pb_foto11_Click(object sender, EventArgs e)
        {
            if (Globales.mp_giro == "RESTAURANT")
            {
                if (cb_mesas.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero una mesa", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (cb_meseros.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero un mesero", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (cb_personas.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero un número de personas", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // Slot 10 is the eleventh entry of m_codigos.
            t_codigo.Text = m_codigos[10];
            validar_codigo(false);
            mostrar_foto(m_codigos[10]);
        }

        /// <summary>
        /// Quick-pick button 12. The restaurant checks run before the row count is tested, so a
        /// missing selection stops the click before any slot is read.
        /// </summary>
        private void pb_foto12_Click(object sender, EventArgs e)
        {
            if (Globales.mp_giro == "RESTAURANT")
            {
                if (cb_mesas.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero una mesa", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (cb_meseros.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero un mesero", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (cb_personas.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero un número de personas", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // When the quick-pick table has more than 11 rows, buttons 12 to 22 map to code slots
            // 11 to 21. Otherwise they wrap to slots 0 to 10. For example, pb_foto15 uses slot 14
            // with 12 or more rows, and slot 3 otherwise.
            if (m_tabla_barra.Rows.Count > 11)
            {
                // Button 12 maps to slot 11, that is, button number minus one.
                t_codigo.Text = m_codigos[11];
                validar_codigo(false);
                mostrar_foto(m_codigos[11]);
            }
            else
            {
                // With exactly 11 rows, Count > 11 is false, so this button loads slot 0, the
                // first entry of m_codigos.
                t_codigo.Text = m_codigos[0];
                validar_codigo(false);
                mostrar_foto(m_codigos[0]);
            }
        }

        /// <summary>
        /// Quick-pick button 13: slot 12 when m_tabla_barra has more than 11 rows, otherwise slot
        /// 1.
        /// </summary>
        private void pb_foto13_Click(object sender, EventArgs e)
        {
            if (Globales.mp_giro == "RESTAURANT")
            {
                if (cb_mesas.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero una mesa", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (cb_meseros.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero un mesero", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (cb_personas.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero un número de personas", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            if (m_tabla_barra.Rows.Count > 11)
            {
                t_codigo.Text = m_codigos[12];
                validar_codigo(false);
                mostrar_foto(m_codigos[12]);
            }
            else
            {
                // Fallback slot 1 is 12 less than the button number of 13.
                t_codigo.Text = m_codigos[1];
                validar_codigo(false);
                mostrar_foto(m_codigos[1]);
            }
        }

        /// <summary>
        /// Quick-pick button 14: slot 13 with more than 11 rows, otherwise slot 2.
        /// </summary>
        private void pb_foto14_Click(object sender, EventArgs e)
        {
            if (Globales.mp_giro == "RESTAURANT")
            {
                if (cb_mesas.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero una mesa", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (cb_meseros.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero un mesero", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (cb_personas.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero un número de personas", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // The row count is read again on each click, so a change to m_tabla_barra takes effect
            // at the next press.
            if (m_tabla_barra.Rows.Count > 11)
            {
                t_codigo.Text = m_codigos[13];
                validar_codigo(false);
                mostrar_foto(m_codigos[13]);
            }
            else
            {
                t_codigo.Text = m_codigos[2];
                validar_codigo(false);
                mostrar_foto(m_codigos[2]);
            }
        }

        /// <summary>
        /// Quick-pick button 15: slot 14 with more than 11 rows, otherwise slot 3.
        /// </summary>
        private void pb_foto15_Click(object sender, EventArgs e)
        {
            if (Globales.mp_giro == "RESTAURANT")
            {
                if (cb_mesas.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero una mesa", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (cb_meseros.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero un mesero", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (cb_personas.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero un número de personas", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            if (m_tabla_barra.Rows.Count > 11)
            {
                t_codigo.Text = m_codigos[14];
                validar_codigo(false);
                mostrar_foto(m_codigos[14]);
            }
            else
            {
                t_codigo.Text = m_codigos[3];
                validar_codigo(false);
                mostrar_foto(m_codigos[3]);
            }
        }

        /// <summary>
        /// Quick-pick button 16: slot 15 with more than 11 rows, otherwise slot 4.
        /// </summary>
        private void pb_foto16_Click(object sender, EventArgs e)
        {
            if (Globales.mp_giro == "RESTAURANT")
            {
                if (cb_mesas.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero una mesa", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (cb_meseros.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero un mesero", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (cb_personas.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero un número de personas", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            if (m_tabla_barra.Rows.Count > 11)
            {
                t_codigo.Text = m_codigos[15];
                validar_codigo(false);
                mostrar_foto(m_codigos[15]);
            }
            else
            {
                t_codigo.Text = m_codigos[4];
                validar_codigo(false);
                mostrar_foto(m_codigos[4]);
            }
        }

        /// <summary>
        /// Quick-pick button 17: slot 16 with more than 11 rows, otherwise slot 5.
        /// </summary>
        private void pb_foto17_Click(object sender, EventArgs e)
        {
            if (Globales.mp_giro == "RESTAURANT")
            {
                if (cb_mesas.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero una mesa", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (cb_meseros.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero un mesero", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (cb_personas.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero un número de personas", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            if (m_tabla_barra.Rows.Count > 11)
            {
                t_codigo.Text = m_codigos[16];
                validar_codigo(false);
                mostrar_foto(m_codigos[16]);
            }
            else
            {
                t_codigo.Text = m_codigos[5];
                validar_codigo(false);
                mostrar_foto(m_codigos[5]);
            }
        }

        /// <summary>
        /// Quick-pick button 18: slot 17 with more than 11 rows, otherwise slot 6.
        /// </summary>
        private void pb_foto18_Click(object sender, EventArgs e)
        {
            if (Globales.mp_giro == "RESTAURANT")
            {
                if (cb_mesas.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero una mesa", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (cb_meseros.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero un mesero", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (cb_personas.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero un número de personas", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            if (m_tabla_barra.Rows.Count > 11)
            {
                t_codigo.Text = m_codigos[17];
                validar_codigo(false);
                mostrar_foto(m_codigos[17]);
            }
            else
            {
                t_codigo.Text = m_codigos[6];
                validar_codigo(false);
                mostrar_foto(m_codigos[6]);
            }
        }

        /// <summary>
        /// Quick-pick button 19: slot 18 with more than 11 rows, otherwise slot 7.
        /// </summary>
        private void pb_foto19_Click(object sender, EventArgs e)
        {
            if (Globales.mp_giro == "RESTAURANT")
            {
                if (cb_mesas.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero una mesa", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (cb_meseros.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero un mesero", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (cb_personas.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero un número de personas", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            if (m_tabla_barra.Rows.Count > 11)
            {
                t_codigo.Text = m_codigos[18];
                validar_codigo(false);
                mostrar_foto(m_codigos[18]);
            }
            else
            {
                t_codigo.Text = m_codigos[7];
                validar_codigo(false);
                mostrar_foto(m_codigos[7]);
            }
        }

        /// <summary>
        /// Quick-pick button 20: slot 19 with more than 11 rows, otherwise slot 8.
        /// </summary>
        private void pb_foto20_Click(object sender, EventArgs e)
        {
            if (Globales.mp_giro == "RESTAURANT")
            {
                if (cb_mesas.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero una mesa", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (cb_meseros.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero un mesero", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (cb_personas.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero un número de personas", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            if (m_tabla_barra.Rows.Count > 11)
            {
                t_codigo.Text = m_codigos[19];
                validar_codigo(false);
                mostrar_foto(m_codigos[19]);
            }
            else
            {
                t_codigo.Text = m_codigos[8];
                validar_codigo(false);
                mostrar_foto(m_codigos[8]);
            }
        }

        /// <summary>
        /// Quick-pick button 21: slot 20 with more than 11 rows, otherwise slot 9.
        /// </summary>
        private void pb_foto21_Click(object sender, EventArgs e)
        {
            if (Globales.mp_giro == "RESTAURANT")
            {
                if (cb_mesas.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero una mesa", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (cb_meseros.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero un mesero", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (cb_personas.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero un número de personas", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            if (m_tabla_barra.Rows.Count > 11)
            {
                t_codigo.Text = m_codigos[20];
                validar_codigo(false);
                mostrar_foto(m_codigos[20]);
            }
            else
            {
                // In the fallback, slot 9 is the same slot button 10 uses, so with 11 rows or
                // fewer buttons 10 and 21 add the same item.
                t_codigo.Text = m_codigos[9];
                validar_codigo(false);
                mostrar_foto(m_codigos[9]);
            }
        }

        /// <summary>
        /// Quick-pick button 22, the last one. It reads slot 21 only when m_tabla_barra has more
        /// than 11 rows, and slot 10 otherwise.
        /// </summary>
        private void pb_foto22_Click(object sender, EventArgs e)
        {
            if (Globales.mp_giro == "RESTAURANT")
            {
                if (cb_mesas.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero una mesa", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (cb_meseros.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero un mesero", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (cb_personas.Text == "")
                {
                    MessageBox.Show("Debe seleccionar primero un número de personas", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            if (m_tabla_barra.Rows.Count > 11)
            {
                t_codigo.Text = m_codigos[21];
                validar_codigo(false);
                mostrar_foto(m_codigos[21]);
            }
            else
            {
                t_codigo.Text = m_codigos[10];
                validar_codigo(false);
                mostrar_foto(m_codigos[10]);
            }
        }

        #endregion

        /// <summary>
        /// An empty box is skipped, so leaving the field blank doesn't rewrite it.
        /// </summary>
        private void t_codigo_Leave(object sender, EventArgs e)
        {
            // Codes are stored in upper case, so typed codes are converted to match.
            if (t_codigo.Text != "")
                t_codigo.Text = t_codigo.Text.ToUpper();
        }

        private void t_cantidad_Leave(object sender, EventArgs e)
        {
            // Quantities must fall in the range 0 to below 10000. Anything non-numeric or out of
            // range resets to 1, so the field never keeps an invalid value.
            if (!function.isDouble(t_cantidad.Text) || Convert.ToDouble(t_cantidad.Text) < 0 || Convert.ToDouble(t_cantidad.Text) >= 10000)
                t_cantidad.Text = "1";
            else
                t_cantidad.Text = function.format_double_cantidad(t_cantidad.Text);
        }

        /// <summary>
        /// Keypad digits append to the quantity text. The value is only validated when the field
        /// loses focus.
        /// </summary>
        private void b_uno_Click(object sender, EventArgs e)
        {
            // The keypad sets no length limit. Five presses give "11111", which stays in the box
            // until t_cantidad_Leave resets it to "1".
            t_cantidad.Text += "1";
        }

        private void b_dos_Click(object sender, EventArgs e)
        {
            // Each digit button appends its own digit at the end of the current text, never at the
            // caret.
            t_cantidad.Text += "2";
        }

        private void b_tres_Click(object sender, EventArgs e)
        {
            t_cantidad.Text += "3";
        }

        private void b_cuatro_Click(object sender, EventArgs e)
        {
            t_cantidad.Text += "4";
        }

        private void b_cinco_Click(object sender, EventArgs e)
        {
            t_cantidad.Text += "5";
        }

        private void b_seis_Click(object sender, EventArgs e)
        {
            t_cantidad.Text += "6";
        }

        private void b_siete_Click(object sender, EventArgs e)
        {
            t_cantidad.Text += "7";
        }

        private void b_ocho_Click(object sender, EventArgs e)
        {
            t_cantidad.Text += "8";
        }

        private void b_nueve_Click(object sender, EventArgs e)
        {
            t_cantidad.Text += "9";
        }

        private void b_cero_Click(object sender, EventArgs e)
        {
            // A leading zero is kept as typed, as in "05"; any reshaping is left to
            // format_double_cantidad on leave.
            t_cantidad.Text += "0";
        }

        private void b_punto_Click(object sender, EventArgs e)
        {
            // Allows only one decimal point in the quantity.
            Boolean b1 = false;
            // The loop checks every character instead of stopping at the first dot. The flag only
            // has to end up true if any dot is present.
            foreach (char caracter in t_cantidad.Text)
                if (caracter == '.')
                    b1 = true;
            // On an empty box this produces "." on its own, and on "12" it produces "12.".
            if (!b1)
                t_cantidad.Text += ".";
        }

        /// <summary>
        /// Keypad backspace. For example, "12.5" becomes "12.", and pressing once more gives "12".
        /// </summary>
        private void b_quitar_Click(object sender, EventArgs e)
        {
            // This guard stops Substring from failing on an empty field.
            if (t_cantidad.Text.Length > 0)
                t_cantidad.Text = t_cantidad.Text.Substring(0, t_cantidad.Text.Length - 1);
        }

        /// <summary>
        /// Empties the quantity box instead of setting a default value; bringing it back into range
        /// is left to t_cantidad_Leave.
        /// </summary>
        private void b_limpiar_Click(object sender, EventArgs e)
        {
            t_cantidad.Clear();
        }

        /// <summary>
        /// This event's own sender and arguments are handed on, so b_modificar_Click runs just as
        /// if its button had been pressed.
        /// </summary>
        private void dgv_articulos_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a row edits it only when editing is currently allowed.
            if (b_modificar.Enabled)
                b_modificar_Click(sender, e);
        }

        /// <summary>
        /// Item search. A condition string is built from cb_grupo and t_descripcion and opened in
        /// formCajaBuscarList2, and the returned code is placed in t_codigo. With a chosen group
        /// and the description "O'Hara", the condition is WHERE grupo = '&lt;group&gt;' AND
        /// descripcion LIKE '%O''Hara%'. In restaurant mode nothing is searched until table, waiter
        /// and party size are all chosen.
        /// </summary>
        private void b_buscar_Click(object sender, EventArgs e)
        {
            // Every path below sets filtro again; an empty value reaches the dialog only through
            // the catch fallback.
            String filtro = "";
            if (Globales.mp_giro == "RESTAURANT")
            {
                if (cb_mesas.Text != "" && cb_meseros.Text != "" && cb_personas.Text != "")
                {
                    if (cb_grupo.Text != "Todos")
                    {
                        // grupos is indexed by the combo's SelectedIndex, so its order must match
                        // the combo items. Single quotes are doubled because the text is pasted
                        // straight into SQL.
                        filtro = "WHERE grupo = '" + grupos[cb_grupo.SelectedIndex].Replace("'", "''") + "'";
                        if (t_descripcion.Text != "")
                            filtro += " AND descripcion LIKE '%" + t_descripcion.Text.Replace("'", "''") + "%'";
                    }
                    else
                    {
                        if (t_descripcion.Text != "")
                            filtro = "WHERE descripcion LIKE '%" + t_descripcion.Text.Replace("'", "''") + "%'";
                        else
                            try
                            {
                                filtro = "WHERE grupo = '" + grupos[1].Replace("'", "''") + "'";
                            }
                            catch (Exception)
                            { filtro = ""; }
                    }
                    // A new search form is created for each search, so no previous result carries
                    // over.
                    formCajaBuscarList2 f = new formCajaBuscarList2();
                    f.m_condicion = filtro;
                    // m_descripcion gets the raw description text, without the quote doubling
                    // applied to the SQL condition.
                    f.m_descripcion = t_descripcion.Text;
                    // ShowDialog blocks until the search form closes, so m_codigo is read only
                    // after the user is done with it.
                    f.ShowDialog();
                    // Whatever code the search dialog returns, even an empty one, replaces the
                    // code box.
                    t_codigo.Text = f.m_codigo;
                    // With mp_saltar_cantidad the item is added at once and the search filters are
                    // reset. Otherwise focus moves to the quantity so it can be entered first.
                    if (Globales.mp_saltar_cantidad)
                    {
                        validar_codigo(false);
                        t_descripcion.Text = "";
                        // Resetting the group combo to its first item prepares the next search.
                        cb_grupo.SelectedIndex = 0;
                    }
                    else
                        t_cantidad.Focus();
                }
                else
                {
                    // Reports only the first missing selection, in the same order the quick-pick
                    // buttons check them.
                    if (cb_mesas.Text == "")
                    {
                        // Only one message is shown per click, even when several selections are
                        // missing.
                        MessageBox.Show("Primero debe seleccionar una mesa", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (cb_meseros.Text == "")
                    {
                        MessageBox.Show("Primero debe seleccionar un mesero", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Primero debe seleccionar una cantidad de personas", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                // The same filter rules as in restaurant mode, but with no table, waiter or party
                // checks.
                if (cb_grupo.Text != "Todos")
                {
                    filtro = "WHERE grupo = '" + grupos[cb_grupo.SelectedIndex].Replace("'", "''") + "'";
                    if (t_descripcion.Text != "")
                        filtro += " AND descripcion LIKE '%" + t_descripcion.Text.Replace("'", "''") + "%'";
                }
                else
                {
                    if (t_descripcion.Text != "")
                        filtro = "WHERE descripcion LIKE '%" + t_descripcion.Text.Replace("'", "''") + "%'";
                    else
                        try
                        {
                            // The same grupos[1] fallback with empty-on-exception handling as the
                            // restaurant branch.
                            filtro = "WHERE grupo = '" + grupos[1].Replace("'", "''") + "'";
                        }
                        catch (Exception)
                        { filtro = ""; }
                }
                formCajaBuscarList2 f = new formCajaBuscarList2();
                f.m_condicion = filtro;
                f.m_descripcion = t_descripcion.Text;
                f.ShowDialog();
                t_codigo.Text = f.m_codigo;
                // Outside restaurant mode the picked item is always added straight away, with no
                // quantity step.
                validar_codigo(false);
                // Clearing the description and group here means each search starts unfiltered,
                // matching the restaurant quick-add path.
                t_descripcion.Text = "";
                cb_grupo.SelectedIndex = 0;
            }
        }

        #region impresion del detalle de venta (Ticket)

        public void imprimir()
        { }

        #endregion

        #region Verificar cosolidaciones

        /// <summary>
        /// Returns 0 when linked accounts must be closed first, and 1 after a merge attempt or when
        /// the party size is not a number. Returns 2 when the charge should go ahead. Returns 3
        /// when a ticket was printed, the grid is empty, or the merge dialog was closed without
        /// charging.
        /// </summary>
        public Int32 verificar_consolidaciones()
        {
            // Becomes false when the merge dialog returns anything other than OK, or returns Yes
            // while ticket printing is off. The method then returns 3 instead of 2.
            Boolean b_seguir_con_cobro = true;
            // First pass over the grid: only trailing arrows are checked here.
            foreach (DataGridViewRow row in dgv_articulos.Rows)
            {
                // The length test keeps Substring in range and skips a bare "->" of exactly two
                // characters.
                if (row.Cells["codigo"].Value.ToString().Length > 2)
                {
                    // A code ending in "->" marks a link that this table's account still holds
                    // open. The whole grid is scanned for these before any merge starts, so one
                    // such row blocks the charge (return 0) even if a "->" prefix row appears
                    // earlier.
                    if (row.Cells["codigo"].Value.ToString().Substring(row.Cells["codigo"].Value.ToString().Length - 2, 2) == "->")
                    {
                        MessageBox.Show("Se debe cerrar primero las cuentas relacionadas", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Returns before the payment form is opened, so nothing has been charged
                        // or changed.
                        return 0;
                    }
                }
            }
            // Second pass: only rows whose code starts with "->" are acted on.
            foreach (DataGridViewRow row in dgv_articulos.Rows)
            {
                if (row.Cells["codigo"].Value.ToString().Length > 2)
                {
                    // A code starting with "->" names the destination table this account is linked
                    // to. Only the first such row that the dialog accepts is handled, because
                    // every branch that acts on it returns.
                    if (row.Cells["codigo"].Value.ToString().Substring(0, 2) == "->")
                    {
                        // The amount due is stored in Globales.mp_totalventa, and m_cosolidar is
                        // set on the payment form before it is shown.
                        Globales.mp_totalventa = t_total_pagar.Text;
                        formCajaCobro f3 = new formCajaCobro();
                        f3.m_cosolidar = true;
                        f3.ShowDialog();
                        // OK means merge this account onto the destination table instead of
                        // charging here. Yes, with ticket printing on, prints a ticket. Any other
                        // result cancels the charge.
                        if (f3.DialogResult == DialogResult.OK)
                        {
                            // The party size is parsed here, inside the OK branch, so the other
                            // dialog results never need a numeric value.
                            Int32 personas;
                            // The party size must parse as an integer before any SQL runs.
                            // Otherwise the method returns 1 with nothing changed in the database.
                            if (!Int32.TryParse(cb_personas.Text, out personas))
                                return 1;
                            // Values are quote-doubled because they are pasted into SQL text.
                            String mesa = cb_mesas.Text.Replace("'", "''");
                            // codigo keeps the full arrow text and is used to find the link row
                            // itself.
                            String codigo = row.Cells["codigo"].Value.ToString().Replace("'", "''");
                            // Strips the "-> " prefix to get the target table. For example, a code
                            // of "-> 5" gives the destination "5". The result is quote-escaped
                            // like the other values inserted into SQL.
                            String mesa_destino = row.Cells["codigo"].Value.ToString().Replace("-> ", "").Replace("'", "''");
                            // All five statements run in one transaction. It is committed before
                            // the form is reset (choosing no table runs the table selector's own
                            // transaction on the same object), and if BeginTransaction fails the
                            // method still returns 1.
                            if (m_transaccion_restaurant.BeginTransaction())
                            {
                                String query = "";
                                // Deletes the link row on this table that points to the
                                // destination.
                                query = "DELETE FROM cuentasabiertas WHERE codigo='" + codigo + "' AND mesa='" + mesa + "'";
                                // Each failed statement returns 1 at once, before
                                // CommitTransaction is reached.
                                if (!m_transaccion_restaurant.EjecutaCommandTransaction(query))
                                    return 1;
                                // Deletes the matching back-link on the destination, whose codigo
                                // is this table's name followed by " ->". For table "3" that is "3
                                // ->".
                                query = "DELETE FROM cuentasabiertas WHERE codigo='" + mesa + " ->' AND mesa='" + mesa_destino + "'";
                                // This second delete removes the destination's pointer back to
                                // this table, so neither side still shows a link.
                                if (!m_transaccion_restaurant.EjecutaCommandTransaction(query))
                                    return 1;
                                // The destination takes over this table's diners, so its party
                                // size grows by cb_personas. For example, 4 + 2 gives 6.
                                query = "UPDATE mesasocupadas SET personas = (personas + " + personas.ToString() + ") WHERE mesa='" + mesa_destino + "'";
                                if (!m_transaccion_restaurant.EjecutaCommandTransaction(query))
                                    return 1;
                                // This table's occupancy row is removed only after its diners have
                                // been added to the destination's count.
                                query = "DELETE * FROM mesasocupadas WHERE mesa='" + mesa + "'";
                                if (!m_transaccion_restaurant.EjecutaCommandTransaction(query))
                                    return 1;
                                // This runs after the two link rows are gone, so only real items
                                // move to the destination table.
                                query = "UPDATE cuentasabiertas SET mesa='" + mesa_destino + "' WHERE mesa='" + mesa + "'";
                                // Every remaining row still filed under this table, that is, each
                                // ordered item, is refiled under the destination.
                                if (!m_transaccion_restaurant.EjecutaCommandTransaction(query))
                                    return 1;
                                // The commit comes before the screen is reset, as the existing
                                // comment explains.
                                m_transaccion_restaurant.CommitTransaction();
                                // Clears the grid and totals so the merged account is no longer
                                // shown as this table's.
                                crea_columnas();
                                // Totals shown as text are reset to "0.00", and m_total_iva is
                                // reset to zero so no tax amount is kept.
                                t_total_pagar.Text = "0.00";
                                t_descuento.Text = "0.00";
                                m_total_iva = 0.00;
                                // Unlocks and clears the table, waiter and party selectors so the
                                // next table can be chosen.
                                if (Globales.mp_giro == "RESTAURANT")
                                {
                                    // Waiter and party combos are enabled again so the next table
                                    // can choose them.
                                    cb_meseros.Enabled = cb_personas.Enabled = true;
                                    // SelectedIndex -1 leaves each combo with no selection, so the
                                    // quick-pick buttons and the search refuse to add items until
                                    // a new table is picked.
                                    cb_mesas.SelectedIndex = -1;
                                    cb_meseros.SelectedIndex = -1;
                                    cb_personas.SelectedIndex = -1;
                                    t_descripcionmesa.Text = "";
                                }
                            }
                            // Returned after the merge path whether or not the transaction could
                            // start.
                            return 1;
                        }
                        else
                            if (f3.DialogResult == DialogResult.Yes && Globales.mp_imprime_ticket)
                            {
                                // Cancelling this prompt prints nothing and skips the return, so
                                // the scan goes on with b_seguir_con_cobro unchanged.
                                if (MessageBox.Show("¿Esta lista la impresora de tickets?", Globales.titulo_mensaje, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                                {
                                    // An empty printer name leaves the print document on its
                                    // current printer.
                                    if (Globales.mp_impresoraticket != "")
                                    {
                                        // The printer name is set on the same document, graphic or
                                        // text, that is printed below. The two checks must use the
                                        // same mode test.
                                        if (Globales.mp_impresionticketmodo == Globales.mp_impresionmodografico)
                                            printModoGrafico.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                                        else
                                            printModoTexto.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                                    }
                                    // The same mode test as above chooses which document is
                                    // printed, so the printer name set above applies to it.
                                    if (Globales.mp_impresionticketmodo == Globales.mp_impresionmodografico)
                                        printModoGrafico.Print();
                                    else
                                        printModoTexto.Print();
                                    // 3 tells the caller that a ticket was printed in place of a
                                    // charge.
                                    return 3;
                                }
                            }
                            else
                                b_seguir_con_cobro = false;
                    }
                }
            }
            // An empty grid never goes on to be charged.
            if (dgv_articulos.Rows.Count > 0 && b_seguir_con_cobro)
                return 2;
            else
                return 3;
        }

        #endregion
    }
}
