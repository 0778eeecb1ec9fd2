/*
 * Lists the routes from the rutas table in a grid, lets the user mark the ones to export, and
 * copies the accounts of those routes into a SQLite file. The file goes either into a TeldaLor
 * subfolder of a chosen folder or, for Bluetooth, into the application folder. Load builds the
 * grid columns and then binds the data. The Activar column holds "Si" or an empty string, which
 * the Todas, Ninguna and double-click handlers set and b_exportar_Click reads. Export sets
 * function.mp_rutasqlite before the SQLite helpers run, and when a device was picked,
 * envia_fichero streams the finished file to it.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using InTheHand.Net;
using InTheHand.Net.Sockets;
using InTheHand.Windows.Forms;
using InTheHand.Net.Bluetooth;

namespace TeldaLor
{
    public partial class formExportarDatos : Form
    {
        private SelectBluetoothDeviceDialog sbtdd;
        /// <summary>
        /// Device picked in the Bluetooth dialog. Each Bluetooth export resets it to null, and the
        /// file is sent only when it is non-null.
        /// </summary>
        private InTheHand.Net.Sockets.BluetoothDeviceInfo destino;
        /// <summary>
        /// Service id passed with the device address to Connect; the receiving device has to offer
        /// this same id for the connection to succeed.
        /// </summary>
        private Guid servicio = new Guid("{3EA9F13E-A365-4657-BE6C-81AE4A973B44}");

        private DataTable m_datos_exportar = null;

        public formExportarDatos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sends the file as text lines: its name, its length in bytes, then one Base64 line per
        /// chunk read. Only when all of that completes does it report success, delete the local
        /// file and advance the progress bar; any exception shows a message and leaves the file on
        /// disk.
        /// </summary>
        private void envia_fichero(string fichero)
        {
            try
            { 
                BluetoothClient cliente = new BluetoothClient();
                cliente.Connect(destino.DeviceAddress, servicio);

                int n_enviados = 0;

                using (FileStream fs = new FileStream(fichero, FileMode.Open, FileAccess.Read))
                {
                    long bytesfich = fs.Length;
                    BinaryReader br = new BinaryReader(fs);
                    StreamWriter sw = new StreamWriter(cliente.GetStream());

                    // Splitting on both slash kinds keeps only the last segment, so
                    // "C:\app\TeldaLor.sqlite" sends "TeldaLor.sqlite".
                    char[] caracter = { '\\', '/' };
                    string[] nombre = fichero.Split(caracter);
                    sw.WriteLine(nombre[nombre.Length - 1]);
                    sw.WriteLine(bytesfich.ToString());

                    // With 2048-byte chunks a 5000-byte file is read as 2048, 2048 and 904 bytes,
                    // giving three Base64 lines of 2732, 2732 and 1208 characters.
                    byte[] buffer = new byte[2 * 1024];
                    int leer;
                    do
                    {
                        leer = br.Read(buffer, 0, buffer.Length);
                        if (leer > 0)
                        {
                            n_enviados = n_enviados + leer;
                            // Only the first leer bytes are encoded, so the short last chunk
                            // carries no leftover bytes from the previous read.
                            sw.WriteLine(Convert.ToBase64String(buffer, 0, leer));
                        }
                    } while (leer > 0);

                    sw.Flush();
                    sw.Close();
                    br.Close();
                    fs.Close();
                }

                MessageBox.Show("Se exportaron los datos correctamente");
                File.Delete(fichero);

                // This is the last of the Maximum = rows + 3 steps. For 10 accounts the bar goes
                // 1, then 11 after the inserts, 12 after the info row, and 13 here.
                progressBar1.Value = progressBar1.Value + 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error.- " + ex.Message + ex.Data);
            }
        }

        /// <summary>
        /// The column order matters: the handlers read Cells[0] as ruta and Cells[2] as activar.
        /// Each DataPropertyName matches a column of the table built in actualizagrilla.
        /// </summary>
        private void crea_columnas()
        {
            GridExportar.Columns.Clear();
            GridExportar.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            GridExportar.RowHeadersVisible = false;

            DataGridViewTextBoxColumn ruta = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn nombre = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn activar = new DataGridViewTextBoxColumn();
            
            ruta.Name = "ruta";
            ruta.DataPropertyName = "ruta";
            ruta.Visible = false;

            nombre.Name = "nombre";
            nombre.DataPropertyName = "nombre";
            nombre.HeaderText = "Descripción";
            nombre.Width = 300;
            nombre.SortMode = DataGridViewColumnSortMode.NotSortable;

            activar.Name = "activar";
            activar.DataPropertyName = "activar";
            activar.HeaderText = "Activar";
            activar.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            activar.SortMode = DataGridViewColumnSortMode.NotSortable;

            GridExportar.Columns.AddRange(ruta, nombre, activar);
        }

        /// <summary>
        /// The mark is stored as the strings "Si" or "" rather than a bool, because every handler
        /// compares the cell text.
        /// </summary>
        private DataRow crea_fila(DataRow fila, string m_ruta, string m_nombre, bool m_activar)
        {
            fila["ruta"] = m_ruta;
            fila["nombre"] = m_nombre;
            fila["activar"] = m_activar ? "Si" : "";

            return fila;
        }

        /// <summary>
        /// Copies ruta and nombre from the rutas query into a string table with every row unmarked,
        /// then binds it to the grid.
        /// </summary>
        private void actualizagrilla()
        {
            DataTable tabla_rutas = new DataTable();
            tabla_rutas.Columns.Add("ruta", typeof(System.String));
            tabla_rutas.Columns.Add("nombre", typeof(System.String));
            tabla_rutas.Columns.Add("activar", typeof(System.String));

            DataTable rutas = function.inicia("SELECT ruta, nombre FROM rutas", "rutas");

            for (int i = 0; i < rutas.Rows.Count; i++)
            {
                // ToString turns a DBNull from the query into an empty string.
                tabla_rutas.Rows.Add(crea_fila(tabla_rutas.NewRow(), rutas.Rows[i]["ruta"].ToString(), rutas.Rows[i]["nombre"].ToString(), false));
            }

            GridExportar.DataSource = tabla_rutas;
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The columns must exist before the data source is bound, so crea_columnas runs first.
        /// </summary>
        private void formExportarDatos_Load(object sender, EventArgs e)
        {
            crea_columnas();
            actualizagrilla();
        }

        /// <summary>
        /// The grid is ReadOnly only for the user; setting Value from code still writes the mark
        /// into the bound row.
        /// </summary>
        private void b_todosherramientas_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < GridExportar.Rows.Count; i++)
                GridExportar.Rows[i].Cells[2].Value = "Si";
        }

        private void b_ningunoherramientas_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < GridExportar.Rows.Count; i++)
                GridExportar.Rows[i].Cells[2].Value = "";
        }

        /// <summary>
        /// Flips the current row's mark: "" becomes "Si", and any other text becomes "". The count
        /// check skips an empty grid.
        /// </summary>
        private void GridExportar_DoubleClick(object sender, EventArgs e)
        {
            if (GridExportar.Rows.Count != 0)
                GridExportar.Rows[GridExportar.CurrentRow.Index].Cells[2].Value = GridExportar.Rows[GridExportar.CurrentRow.Index].Cells[2].Value.ToString() == "" ? "Si" : "";
        }

        /// <summary>
        /// Cancelling the folder dialog clears the path, so a later export without Bluetooth asks
        /// for a folder.
        /// </summary>
        private void b_medioexterno_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                t_medioexterno.Text = folderBrowserDialog1.SelectedPath;
            else
                t_medioexterno.Text = "";
        }

        private void b_exportar_Click(object sender, EventArgs e)
        {
            // Collects the hidden ruta value of each row marked "Si".
            List<String> rutas = new List<String>();
            for (int i = 0; i < GridExportar.Rows.Count; i++)
                if (GridExportar.Rows[i].Cells[2].Value.ToString() == "Si")
                    rutas.Add(GridExportar.Rows[i].Cells[0].Value.ToString());
            if (rutas.Count > 0)
            {
                // When both a folder and Bluetooth are set, the Bluetooth branch wins.
                if (t_medioexterno.Text != "" || o_bluetooth.Checked)
                {
                    try
                    {
                        if (!o_bluetooth.Checked)
                        {
                            // The database goes into a TeldaLor subfolder of the chosen folder;
                            // Create does nothing if the folder already exists.
                            DirectoryInfo info = new DirectoryInfo(t_medioexterno.Text + "\\TeldaLor");
                            info.Create();
                            function.mp_rutasqlite = t_medioexterno.Text + "\\TeldaLor\\TeldaLor.sqlite";
                        }
                        else
                        {
                            if (BluetoothRadio.IsSupported)
                            {
                                function.mp_rutasqlite = Application.StartupPath + "\\TeldaLor.sqlite";
                                BluetoothRadio bluetooth = BluetoothRadio.PrimaryRadio;
                                // Makes the local radio discoverable before the device picker is
                                // shown.
                                bluetooth.Mode = RadioMode.Discoverable;
                                try
                                {
                                    destino = null;
                                    sbtdd = new SelectBluetoothDeviceDialog();
                                    sbtdd.ShowAuthenticated = true;
                                    sbtdd.ShowRemembered = true;
                                    sbtdd.ShowUnknown = true;
                                    // Cancelling the picker leaves without exporting. OK with no
                                    // device leaves destino null, so the database is built but not
                                    // sent.
                                    if (sbtdd.ShowDialog() == DialogResult.OK)
                                    {
                                        if (sbtdd.SelectedDevice != null)
                                        {
                                            destino = sbtdd.SelectedDevice;
                                        }
                                    }
                                    else
                                        return;
                                }
                                catch (Exception ex)
                                {
                                    // An exception here still lets the export build the file, and
                                    // nothing is sent because destino stays null.
                                    MessageBox.Show("Error: " + ex.Message);
                                }
                            }
                            else
                            {
                                MessageBox.Show("No se puede acceder al bluetooth");
                                Cursor.Current = Cursors.Default;
                                return;
                            }
                        }

                        // Both branches set mp_rutasqlite before these calls and before
                        // conectasqlite below, so all of them work on the same file.
                        function.creabdsqlite();
                        function.limpiabdsqlite();

                        // Rows with a fechabaja value are always excluded. Route conditions are
                        // added only when not every route is marked; marking routes 3 and 7 out of
                        // 10 gives " WHERE fechabaja IS NULL AND (ruta = 3 OR ruta = 7)".
                        string select = " WHERE fechabaja IS NULL";
                        if(rutas.Count < GridExportar.Rows.Count)
                        {
                            for (int i = 0; i < rutas.Count; i++)
                            {
                                if (i == 0)
                                    select = select + " AND (ruta = " + rutas[i];
                                else
                                    select = select + " OR ruta = " + rutas[i];
                            }
                            select = select + ")";
                        }

                        DataTable cuentas = function.inicia("SELECT ruta, cuenta, medidor, calle, numero, LTRIM(nombre1 + ' ' + nombre2) AS nombre FROM cuentas" + select + " ORDER BY ruta, cuenta", "cuentas");

                        progressBar1.Minimum = 0;
                        // Three extra steps cover the starting value of 1, the info row and the
                        // final send-or-skip step.
                        progressBar1.Maximum = cuentas.Rows.Count + 3;
                        progressBar1.Value = 1;

                        using (SQLiteConnection conn = new SQLiteConnection())
                        {
                            conn.ConnectionString = function.conectasqlite();
                            conn.Open();

                            using (SQLiteCommand cmd = new SQLiteCommand())
                            {
                                cmd.Connection = conn;
                                // Turns off SQLite's rollback journal for this connection, so the
                                // inserts write no journal file.
                                cmd.CommandText = "PRAGMA journal_mode = off";
                                cmd.ExecuteNonQuery();

                                for (int i = 0; i < cuentas.Rows.Count; i++)
                                {
                                    // Each account starts with lectura 0. The parameters are
                                    // cleared on every pass because the same command object is
                                    // reused for each row.
                                    cmd.CommandText = "INSERT INTO lecturas (ruta, cuenta, medidor, lectura, calle, numero, nombre) VALUES (@ruta, @cuenta, @medidor, 0, @calle, @numero, @nombre)";
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.AddWithValue("@ruta", cuentas.Rows[i]["ruta"]);
                                    cmd.Parameters.AddWithValue("@cuenta", cuentas.Rows[i]["cuenta"]);
                                    cmd.Parameters.AddWithValue("@medidor", cuentas.Rows[i]["medidor"]);
                                    cmd.Parameters.AddWithValue("@calle", cuentas.Rows[i]["calle"].ToString());
                                    cmd.Parameters.AddWithValue("@numero", cuentas.Rows[i]["numero"].ToString());
                                    cmd.Parameters.AddWithValue("@nombre", cuentas.Rows[i]["nombre"].ToString());
                                    cmd.ExecuteNonQuery();
                                    progressBar1.Value = progressBar1.Value + 1;
                                }

                                cmd.Parameters.Clear();
                                // Adds one info row with an empty poblacion to each exported file.
                                cmd.CommandText = "INSERT INTO info (poblacion) VALUES ('')";
                                cmd.ExecuteNonQuery();

                                progressBar1.Value = progressBar1.Value + 1;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // After a reported error the method still goes on to the send step and
                        // closes the form.
                        MessageBox.Show(ex.Message, Globales.titulo_mensaje);
                    }

                    if (o_bluetooth.Checked && destino != null)
                        envia_fichero(function.mp_rutasqlite); //BLUETOOTH
                    else
                        progressBar1.Value = progressBar1.Value + 1;
                    
                    // The bar is reset and the form closes whether or not the file was sent.
                    progressBar1.Value = 0;
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Debe seleccionar la ruta al medio externo donde se exportarán los datos", Globales.titulo_mensaje);
                }
            }
            else
            {
                MessageBox.Show("Debe seleccionar al menos una ruta", Globales.titulo_mensaje);
            }
        }
    }
}
