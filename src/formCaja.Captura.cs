/*
 * Point-of-sale capture screen that builds a sale in the dgv_articulos grid. formCaja_Load opens
 * the database and ports, fills the catalogs and sizes the logo. After that, typed codes,
 * quantities and quick-pick picture clicks all lead into validar_codigo, and every change to the
 * grid is followed by totales. In restaurant mode a table, waiter and party size must be chosen
 * before items are added, and deletions are mirrored in the cuentasabiertas and mesasocupadas
 * tables inside a transaction. The handlers share the tables and arrays that load creates
 * (m_tabla_articulos, grupos, m_codigos), so load must run first, and the m_imprimiendo flag
 * blocks edits.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using InTheHand.Net;

using System.IO;
using Quricol.Barcode;
using System.Xml;

using System.Threading;
using System.IO.Ports;
namespace TeldaLor {
    public partial class formCaja: Form {

        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal, for
        /// example O'Neil becomes O''Neil. A null value becomes the empty string, so callers never
        /// build a query around null.
        /// </summary>
        private static string escapa_sql(string valor) {
            return valor==null ? "" : valor.Replace("'","''");
        }

        // No chkeado.
        private void formCaja_Load(object sender, EventArgs e) {
            // The whole setup runs only when abrir_bd reports success; otherwise the form closes
            // itself without loading anything.
            if(abrir_bd()) {
                // The main serial port is opened only when a port name is configured; an empty
                // name means no device.
                if(Globales.m_puertoserial !="")
                    AbrirPuerto();

                #region Restaurant
                // The restaurant giro turns off the paste button (b_pegar_Click also refuses this
                // mode) and shows the table, waiter and party-size panel.
                if(Globales.mp_giro =="RESTAURANT") {
                    b_pegar.Enabled=false;
                    p_restaurant.Visible=true;

                    #region "Mesas"
                    // Each catalog block has its own try with an empty catch. A failed query
                    // leaves that combo empty and loading continues with the next block.
                    try {
                        cb_mesas.Items.Clear();
                        m_tb_mesas=null;
                        // DisplayMember is set before DataSource so the combo shows the mesa
                        // column as soon as it is bound.
                        cb_mesas.DisplayMember="mesa";
                        m_tb_mesas=inicia("SELECT mesa FROM mesas ORDER BY mesa","mesas");
                        cb_mesas.DataSource=m_tb_mesas;
                        // Starting with no selection makes cb_mesas.Text empty, which the capture
                        // handlers reject until the user picks a table.
                        cb_mesas.SelectedIndex=-1;

                        t_descripcionmesa.Text="";
                    }
                    catch(Exception) {
                    }
                    #endregion

                    #region "Meseros"
                    try {
                        // m_carga is false while the waiter combo is rebound and becomes true only
                        // after the binding succeeds; if inicia throws, it stays false.
                        m_carga=false;
                        cb_meseros.Items.Clear();
                        m_tb_meseros=null;
                        cb_meseros.DisplayMember="nombre";
                        // ValueMember holds the waiter key while the combo displays the name, so
                        // code can read the id behind the visible name.
                        cb_meseros.ValueMember="mesero";
                        m_tb_meseros=inicia("SELECT mesero, nombre FROM meseros ORDER BY nombre","meseros");
                        cb_meseros.DataSource=m_tb_meseros;
                        cb_meseros.SelectedIndex=-1;
                        m_carga=true;
                    }
                    catch(Exception) {
                    }
                    #endregion

                    #region "Personas"
                    try {
                        cb_personas.Items.Clear();
                        // Fills party sizes 1 through 24; the bound stops before 25.
                        for(int x=1;x<25;x++) {
                            cb_personas.Items.Add(x);
                        }
                    }
                    catch(Exception) {
                    }
                    #endregion
                }
                #endregion

                int espacio=0;
                l_empresa.Text=Globales.mp_empresa;
                l_propietario.Text=Globales.mp_propietario;

                #region "Ajustar controles del restaurant"
                // For this clave the panel is cut down to the description box and its label. The
                // label is renamed to Observaciones, and the box is resized by the label's width
                // change so its right edge stays put. Example: label 40 px before and 85 px after
                // gives espacio -45, so a box 300 wide at X 100 becomes 255 wide at X 145, and its
                // right edge stays at 400.
                if(Globales.mp_clave =="0307") { // Si es restaurant
                    espacio=0;

                    b_consultas.Visible=true;
                    p_restaurant.Visible=true;

                    espacio=label5.Size.Width;

                    foreach(Control control in p_restaurant.Controls) {
                        if(control !=t_descripcionmesa && control !=label5)
                            control.Visible=false; // las volvemos invisisble
                    }

                    label5.Text="Observaciones";

                    // espacio is the old label width minus the new one, so it is negative when the
                    // new text makes the label wider.
                    espacio-=label5.Size.Width;

                    t_descripcionmesa.Size=new Size(t_descripcionmesa.Size.Width+espacio,t_descripcionmesa.Size.Height);
                    t_descripcionmesa.Location=new Point(t_descripcionmesa.Location.X-espacio,t_descripcionmesa.Location.Y);
                    // Observaciones text is capped at 100 characters.
                    t_descripcionmesa.MaxLength=100;
                }
                #endregion

                // Loads the article catalog once into memory. b_borrar_Click later filters it by
                // codigo to find the item image, so codigo and imagen must stay in this column
                // list.
                m_tabla_articulos=inicia("SELECT claveunidadsat, imagen, codigo, descripcion, precio, descuento, gravado, caducidad, codigocaja, sininventario, unidad FROM articulos","articulos");
                // Quick-pick items come in barra.orden order; the inner join drops barra rows
                // whose codigo has no article.
                m_tabla_barra=inicia("SELECT barra.codigo,articulos.imagen FROM barra INNER JOIN articulos ON barra.codigo=articulos.codigo ORDER BY barra.orden","barra");
                m_grupos=inicia("SELECT grupo, descripcion FROM grupos ORDER BY descripcion","grupos");
                grupos=new string[m_grupos.Rows.Count+1];
                // m_codigos has one slot per barra row; pb_fotoN reads index N-1, so it needs at
                // least N entries.
                m_codigos=new string[m_tabla_barra.Rows.Count];

                // DataTable.Copy makes a separate table with the same rows and schema, so changes
                // to the scale copy do not touch m_tabla_articulos.
                m_tbarticulosbascula=m_tabla_articulos.Copy();

                grupos[0]="0";

                cb_grupo.Items.Add("Todos");

                int x1=1;
                foreach(DataRow dr in m_grupos.Rows) {
                    cb_grupo.Items.Add(dr["descripcion"].ToString());
                    grupos[x1]=dr["grupo"].ToString();
                    x1++;
                }
                cb_grupo.SelectedIndex=0;

                // The grid columns are created before anything can add rows; b_pegar_Click adds
                // values by position and relies on this column order.
                crea_columnas();

                t_cantidad.Text="1";

                // The same button prints or only saves depending on the configuration, and its
                // caption and icon follow that choice.
                if(Globales.mp_imprime_ticket) {
                    b_imprimir.Text="Imprime";
                    b_imprimir.Image=Properties.Resources.imprimir;
                }
                else {
                    b_imprimir.Text="Guarda";
                    b_imprimir.Image=Properties.Resources.guardar2;
                }

                pixelaje();
                #region Logo Telrorex
                if(Globales.mp_logo_TeldaLor!=null) {
                    Byte[] photo=Globales.mp_logo_TeldaLor;
                    // Image.FromStream needs the stream to stay open for the image's lifetime, so
                    // this stream is left undisposed while the logo is shown.
                    MemoryStream memoryStream=new MemoryStream(photo);

                    pb_logotelrorex.Image=Image.FromStream(memoryStream);
                    pb_logotelrorex.SizeMode=PictureBoxSizeMode.StretchImage;
                    // m_result2 is an integer percentage that scales the box so its longer side
                    // becomes about 206 px.
                    m_result2=0;
                    // An image smaller than 206 in both directions gets a 206x206 box and is
                    // centered at its real size. If one side is exactly 206 and the other is
                    // smaller, neither branch runs and the box keeps its designer size.
                    if(pb_logotelrorex.Image.Width<206&&pb_logotelrorex.Image.Height<206) {
                        pb_logotelrorex.Width=206;
                        pb_logotelrorex.Height=206;
                        pb_logotelrorex.SizeMode=PictureBoxSizeMode.CenterImage; // Mantiene la imagen de origen sin recortar
                    }
                    else if(pb_logotelrorex.Image.Width>206||pb_logotelrorex.Image.Height>206) {
                        // Para ajustar las imagenes grandes
                        if(pb_logotelrorex.Image.Width>=pb_logotelrorex.Image.Height)
                            m_result2=(20600)/pb_logotelrorex.Image.Width;
                        else
                            m_result2=(20600)/pb_logotelrorex.Image.Height;

                        // Example: a 412x300 logo gives m_result2 = 20600/412 = 50, so the box is
                        // 206x150. A 1000x300 logo gives 20, so the box is 200x60, because integer
                        // division rounds down.
                        pb_logotelrorex.Width=(pb_logotelrorex.Image.Width*m_result2)/100;
                        pb_logotelrorex.Height=(pb_logotelrorex.Image.Height*m_result2)/100;

                        pb_logotelrorex.SizeMode=PictureBoxSizeMode.StretchImage;
                    }

                }
                else
                    pb_logotelrorex.Image=null;
                #endregion

                // A scale is handled only when its port is configured. The
                // mp_enviarcaracterbascula flag chooses between ObtenerPeso and just opening the
                // scale port with AbrirPuertobascula.
                if(Globales.m_puertoserial_bascula !="") {
                    if(Globales.mp_enviarcaracterbascula)
                        ObtenerPeso();
                    else
                        AbrirPuertobascula();
                }

                #region "Desactivar ciertas ventanas"
                // In restaurant mode a MESERO user cannot reach the invoice or other-operations
                // buttons.
                if(Globales.mp_giro =="RESTAURANT" && Globales.mp_tipousuario =="MESERO") {
                    b_factura.Enabled=b_otros.Enabled=false;
                }
                #endregion

                // Focus ends on the code box so scanning or typing can start at once.
                t_codigo.Focus();
            }
            else
                Close();
        }

        // No chkeado.
        private void b_salir_Click(object sender, EventArgs e) {
            // cerro records whether any port was open. The form is closed in this method only when
            // spPuerto was not open; when spPuerto was open, Close is not called here.
            bool cerro=false;

            // Each open port is closed and timercerrar is started; starting it again when already
            // running does not queue a second timer.
            if(serialPort1.IsOpen) {
                cerro=true;
                serialPort1.Close();
                timercerrar.Start();
            }
            if(serialPortBascula.IsOpen) {
                cerro=true;
                serialPortBascula.Close();
                timercerrar.Start();
            }
            if(spPuerto.IsOpen) {
                cerro=true;
                // The pending-close flag is set before anything else, and the scale timer is
                // stopped so it does not use the port while it is being shut down.
                serialportpendingclose = true;
                try {
                    timerBascula.Enabled=false;
                    // The half-second pause, followed by clearing both buffers, lets traffic in
                    // flight settle before Close. Any exception in this sequence is shown to the
                    // user and does not stop the handler.
                    Thread.Sleep(500);
                    spPuerto.DiscardInBuffer();
                    spPuerto.DiscardOutBuffer();
                    spPuerto.Close();
                    timercerrar.Start();
                }
                catch(Exception es) {
                    MessageBox.Show(es.Message);
                }
                if(!cerro)
                    Close();
            }
            else
                Close();
        }

        // No chkeado.
        private void b_borrar_Click(object sender, EventArgs e) {
            // Deletion is refused while a ticket is being printed, and nothing happens on an empty
            // grid.
            if(!m_imprimiendo) {
                if(dgv_articulos.Rows.Count>0) {
                    string imagen= "";
                    int columna=0;
                    // Looks up the current row's article in the in-memory catalog so its picture
                    // can be shown while the user confirms. If the article is missing or has no
                    // image, the logo stays visible instead.
                    DataRow[] renglon=m_tabla_articulos.Select("codigo = '"+ escapa_sql(dgv_articulos.Rows[dgv_articulos.CurrentRow.Index].Cells["codigo"].Value.ToString()) +"'");
                    if(renglon.Length > 0) {                        
                        Byte[] photo = null;
                        if(renglon[0]["imagen"].ToString() !="")
                            photo=(Byte[])renglon[0]["imagen"];

                        if(photo !=null) {
                            using(MemoryStream memoryStream=new MemoryStream()) {
                                // GetUpperBound(0)+1 is the array length, so all image bytes are
                                // written before the image is decoded.
                                memoryStream.Write(photo,0,photo.GetUpperBound(0)+1);
                                pb_foto.Image=Image.FromStream(memoryStream);
                                memoryStream.Flush();
                                memoryStream.Close();
                            }
                            pb_foto.Visible=true;
                            pb_logotelrorex.Visible=false;
                        }
                        else {
                            pb_logotelrorex.Visible=true;
                            pb_foto.Visible=false;
                        }
                    }
                    else {
                        pb_logotelrorex.Visible=true;
                        pb_foto.Visible=false;
                    }

                    // Only an OK answer deletes; Cancel falls through to restoring the logo.
                    if(MessageBox.Show("¿Está seguro que desea borrar el artículo?",
                                        "¿Borrar registro?",
                                        MessageBoxButtons.OKCancel,
                                        MessageBoxIcon.Hand)==DialogResult.OK) {
                        // Borrarrrr cuentasabiertas.

                        #region "Restaurant"
                        if(Globales.mp_giro == "RESTAURANT") {
                            // Administrators delete directly. Other users must first pass
                            // formDesbloquear, and their path removes only the row itself, not
                            // linked transfer rows.
                            if(Globales.mp_tipousuario=="ADMINISTRADOR") {
                                if(m_transaccion_restaurant.BeginTransaction()) {
                                    // Decirle por favor que borre el artículo que esta haciendo match con este query.
                                    if(dgv_articulos.Rows[dgv_articulos.CurrentRow.Index].Cells["codigo"].Value.ToString().Length >=2) {
                                        if(dgv_articulos.Rows[dgv_articulos.CurrentRow.Index].Cells["codigo"].Value.ToString().Substring(0,2)=="->") {
                                            // Any failed command returns before the commit and
                                            // before the grid row is removed. That early return
                                            // also skips totales and the picture reset at the end.
                                            if(!m_transaccion_restaurant.EjecutaCommandTransaction("DELETE * FROM cuentasabiertas WHERE mesa='"+escapa_sql(dgv_articulos.Rows[dgv_articulos.CurrentRow.Index].Cells["codigo"].Value.ToString().Replace("-> ",""))+"' AND codigo='"+escapa_sql(cb_mesas.Text)+" ->'"))
                                                return;
                                        }
                                    }
                                    // Matches the row by table, code and price, so the same code
                                    // entered at a different price is not deleted. The price cell
                                    // text goes into the SQL unquoted.
                                    if(!m_transaccion_restaurant.EjecutaCommandTransaction("DELETE * FROM cuentasabiertas WHERE mesa='"+escapa_sql(cb_mesas.Text)+"' AND codigo='"+escapa_sql(dgv_articulos.Rows[dgv_articulos.CurrentRow.Index].Cells["codigo"].Value.ToString())+"' AND precio="+dgv_articulos.Rows[dgv_articulos.CurrentRow.Index].Cells["precio"].Value.ToString()))
                                        return;
                                        
                                    if(dgv_articulos.Rows[dgv_articulos.CurrentRow.Index].Cells["codigo"].Value.ToString().Length>=2) {
                                        // A code that ends in "->" is the opposite side of a link.
                                        // Example: at table 3, the row "7 ->" deletes "-> 3" in
                                        // table 7.
                                        if(dgv_articulos.Rows[dgv_articulos.CurrentRow.Index].Cells["codigo"].Value.ToString().Substring(dgv_articulos.Rows[dgv_articulos.CurrentRow.Index].Cells["codigo"].Value.ToString().Length - 2,2)=="->") {
                                            if(!m_transaccion_restaurant.EjecutaCommandTransaction("DELETE * FROM cuentasabiertas WHERE mesa='"+escapa_sql(dgv_articulos.Rows[dgv_articulos.CurrentRow.Index].Cells["codigo"].Value.ToString().Replace(" ->",""))+"' AND codigo='-> "+escapa_sql(cb_mesas.Text)+"'"))
                                                return;
                                        }
                                    }
                                    
                                    // The grid row is removed only after all database deletes
                                    // succeed, so the screen and cuentasabiertas stay in step.
                                    dgv_articulos.Rows.RemoveAt(dgv_articulos.CurrentRow.Index);
                                    // When the last item is gone, the table is freed in
                                    // mesasocupadas and the table, waiter and party-size choices
                                    // are cleared and unlocked for the next table.
                                    if(dgv_articulos.Rows.Count==0) {
                                        if(!m_transaccion_restaurant.EjecutaCommandTransaction("DELETE * FROM mesasocupadas WHERE mesa='"+escapa_sql(cb_mesas.Text)+"'"))
                                            return;
                                        cb_personas.Enabled=cb_meseros.Enabled=true;
                                        cb_mesas.SelectedIndex=-1;
                                        cb_meseros.SelectedIndex=-1;
                                        cb_personas.SelectedIndex=-1;
                                    }
                                    m_transaccion_restaurant.CommitTransaction();
                                }
                            }
                            else {
                                // ShowDialog blocks until the unlock dialog closes; only an OK
                                // result lets the deletion go ahead.
                                formDesbloquear desbloquear=new formDesbloquear();
                                desbloquear.ShowDialog();
                                if(desbloquear.DialogResult==DialogResult.OK) {
                                    if(m_transaccion_restaurant.BeginTransaction()) {
                                        if(!m_transaccion_restaurant.EjecutaCommandTransaction("DELETE * FROM cuentasabiertas WHERE mesa='"+escapa_sql(cb_mesas.Text)+"' AND codigo='"+escapa_sql(dgv_articulos.Rows[dgv_articulos.CurrentRow.Index].Cells["codigo"].Value.ToString())+"' AND precio="+dgv_articulos.Rows[dgv_articulos.CurrentRow.Index].Cells["precio"].Value.ToString()))
                                            return;
                                        dgv_articulos.Rows.RemoveAt(dgv_articulos.CurrentRow.Index);
                                        if(dgv_articulos.Rows.Count==0) {
                                            if(!m_transaccion_restaurant.EjecutaCommandTransaction("DELETE * FROM mesasocupadas WHERE mesa='"+escapa_sql(cb_mesas.Text)+"'"))
                                                return;
                                            cb_personas.Enabled=cb_meseros.Enabled=true;
                                            cb_mesas.SelectedIndex=-1;
                                            cb_meseros.SelectedIndex=-1;
                                            cb_personas.SelectedIndex=-1;
                                        }
                                        m_transaccion_restaurant.CommitTransaction();
                                    }
                                }
                            }
                        }
                        #endregion
                        else
                            dgv_articulos.Rows.RemoveAt(dgv_articulos.CurrentRow.Index);

                        // Totals are recomputed after every completed deletion so the shown
                        // amounts match the remaining rows.
                        totales();
                    }
                    // The product picture shown for confirmation is always replaced by the logo
                    // again, whether the user confirmed or cancelled.
                    pb_logotelrorex.Visible=true;
                    pb_foto.Visible=false;
                }
            }
        }
      

        // No chkeado.
        private void b_modificar_Click(object sender, EventArgs e) {
            // Editing follows the same rules as deletion: blocked while printing, ignored on an
            // empty grid, and in restaurant mode only administrators or unlocked users may change
            // a line.
            if(!m_imprimiendo) {
                if(dgv_articulos.Rows.Count > 0) {
                    #region "Restaurant"
                    if(Globales.mp_giro=="RESTAURANT") {
                        if(Globales.mp_tipousuario=="ADMINISTRADOR") {
                            modifica();
                            totales();
                        }
                        else {
                            formDesbloquear desbloquear=new formDesbloquear();
                            desbloquear.ShowDialog();
                            if(desbloquear.DialogResult==DialogResult.OK) {
                                modifica();
                                totales();
                            }
                        }
                    }
                    #endregion
                    else {
                        // modifica is always followed by totales so totals reflect the edited
                        // line.
                        modifica();
                        totales();
                    }
                }
            }
        }

        // No chkeado.
        private void b_pegar_Click(object sender, EventArgs e) {
            // Pasting is only for non-restaurant sales and only into an empty grid, so it never
            // mixes with items already captured.
            if(Globales.mp_giro != "RESTAURANT") {
                if(dgv_articulos.Rows.Count == 0) {
                    XmlDocument xmlDoc = new XmlDocument();
                    // With no resolver, external DTDs or entities referenced by the file are not
                    // fetched while loading.
                    xmlDoc.XmlResolver = null;
                    // The file sits at the root of the system drive. For example,
                    // C:\Windows\system32/ gives the root C:\, so C:\productos.xml is read.
                    xmlDoc.Load(Path.GetPathRoot(Environment.SystemDirectory + "/") + "productos.xml");

                    System.Xml.XmlNodeList nodeList;
                    nodeList = xmlDoc.GetElementsByTagName("Productos");

                    XmlNodeList nodeList2;
                    // Only the first Productos element is read; any others are ignored.
                    XmlElement root2 = (XmlElement)nodeList[0];
                    nodeList2 = root2.GetElementsByTagName("Producto");

                    foreach(XmlElement elem in nodeList2) {
                        // k stays 0, so each Producto uses the first occurrence of each tag. If a
                        // tag is missing, the list indexer returns null and reading InnerText
                        // throws.
                        Int32 k = 0;

                        XmlNodeList codigoList = elem.GetElementsByTagName("codigo");
                        XmlNodeList descripcionList = elem.GetElementsByTagName("descripcion");
                        XmlNodeList cantidadList = elem.GetElementsByTagName("cantidad");
                        XmlNodeList precionetoList = elem.GetElementsByTagName("precioneto");
                        XmlNodeList porcentajedescuentoList = elem.GetElementsByTagName("porcentajedescuento");
                        XmlNodeList importeList = elem.GetElementsByTagName("importe");
                        XmlNodeList gravadoList = elem.GetElementsByTagName("gravado");
                        XmlNodeList preciolistaList = elem.GetElementsByTagName("preciolista");
                        XmlNodeList fechacaducidadList = elem.GetElementsByTagName("fechacaducidad");
                        XmlNodeList costopromedioList = elem.GetElementsByTagName("costopromedio");
                        XmlNodeList iepsList = elem.GetElementsByTagName("ieps");
                        XmlNodeList factoriepsList = elem.GetElementsByTagName("factorieps");
                        XmlNodeList factorinventarioList = elem.GetElementsByTagName("factorinventario");

                        // Values are added by position, so the tag order here must match the
                        // grid's column order from crea_columnas.
                        dgv_articulos.Rows.Add(
                            codigoList[k].InnerText,
                            descripcionList[k].InnerText,
                            cantidadList[k].InnerText,
                            precionetoList[k].InnerText,
                            porcentajedescuentoList[k].InnerText,
                            importeList[k].InnerText,
                            gravadoList[k].InnerText,
                            preciolistaList[k].InnerText,
                            fechacaducidadList[k].InnerText,
                            costopromedioList[k].InnerText,
                            iepsList[k].InnerText,
                            factoriepsList[k].InnerText,
                            factorinventarioList[k].InnerText
                        );
                    }
                    // Totals are computed once after all pasted rows are in the grid.
                    totales();
                }
            }
        }

        // No chkeado.
        private void b_egreso_Click(object sender, EventArgs e) {
            // The expense form is modal and this screen does not read anything back from it.
            formCajaEgreso form=new formCajaEgreso();
            form.ShowDialog();
        }

        // No chkeado.
        public void t_codigo_enter(){
            // Codes are uppercased before validation so lowercase entry matches the same catalog
            // codes.
            t_codigo.Text=t_codigo.Text.ToUpper();
            if(Globales.mp_giro=="RESTAURANT") {
                // In restaurant mode an item is captured only when table, waiter and party size
                // are all chosen; the message names the first missing one, checked in that order.
                if(cb_mesas.Text !="" && cb_meseros.Text !="" && cb_personas.Text !="") {
                    validar_codigo(false);
                }
                else {
                    if(cb_mesas.Text == "")
                        MessageBox.Show("Debe seleccionar primero una mesa", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    else if(cb_meseros.Text == "")
                        MessageBox.Show("Debe seleccionar primero un mesero", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    else if(cb_personas.Text == "")
                        MessageBox.Show("Debe seleccionar primero un número de personas", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else {
                validar_codigo(false);
            }
        }

        // No chkeado.
        private void t_codigo_KeyPress(object sender,KeyPressEventArgs e) {
            // Enter either captures right away when quantity entry is skipped, or moves to the
            // quantity box so that box's Enter does the capture.
            if('\r'==e.KeyChar ) {
                if(Globales.mp_saltar_cantidad) {
                    t_codigo_enter();
                }
                else {
                    t_cantidad.Focus();
                }
            }
            else {
                // Every key other than Enter is replaced by what function.str_len returns for the
                // current text, 14 and that key.
                e.KeyChar=function.str_len(t_codigo.Text,14,e.KeyChar);
            }
        }

        // No chkeado.
        public void t_cantidad_enter() {
            // An empty code sends focus back to the code box instead of validating.
            if(t_codigo.Text=="") {
                t_codigo.Focus();
            }
            else {
                // Checar si no es de peso variable
                if(function.existe("SELECT codigo,codigocaja,sininventario FROM articulos WHERE (codigo = '"+escapa_sql(t_codigo.Text)+"' OR codigocaja='"+escapa_sql(t_codigo.Text)+"')")) {
                    t_codigo.Text=t_codigo.Text.ToUpper();
                    if(Globales.mp_giro=="RESTAURANT") {
                        if(cb_mesas.Text !="" && cb_meseros.Text !="" && cb_personas.Text !="") {
                            validar_codigo(false);
                        }
                        else {
                            if(cb_mesas.Text == "")
                                MessageBox.Show("Debe seleccionar primero una mesa", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            else if(cb_meseros.Text == "")
                                MessageBox.Show("Debe seleccionar primero un mesero", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            else if(cb_personas.Text == "")
                                MessageBox.Show("Debe seleccionar primero un número de personas", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    else {
                        validar_codigo(false);
                    }
                }
                else {
                    // A code not in articulos is tried as a scale code, but only if it has exactly
                    // 8 characters and is listed in cajabascula. It then goes to validar_codigo
                    // with true; any other unknown code is ignored silently.
                    if(t_codigo.Text.Length==8 && function.existe("SELECT codigo FROM cajabascula WHERE (codigo = '"+escapa_sql(t_codigo.Text)+"')")) {
                        validar_codigo(true);
                    }
                }
            }
        }

        // No chkeado.
        private void t_cantidad_KeyPress(object sender,KeyPressEventArgs e) {
            if('\r'==e.KeyChar) {
                // Enter in the quantity box completes the capture of the current code through
                // t_cantidad_enter.
                t_cantidad_enter();
            }
            else
                function.parse_double(e.KeyChar,t_cantidad.Text);
        }

        // No chkeado.
        private void t_descripcion_KeyPress(object sender,KeyPressEventArgs e) {
            if('\r'==e.KeyChar ) {
                // The text is normalized with function.formato_textbox before the search so
                // b_buscar_Click gets the same form as on Leave.
                t_descripcion.Text=function.formato_textbox(t_descripcion.Text);
                b_buscar_Click(sender, e);
            }
            else
                e.KeyChar=function.str_len(t_descripcion.Text,51,e.KeyChar);
        }

        // No chkeado.
        private void t_descripcion_Leave(object sender, EventArgs e) {
            // Normalizing on Leave keeps the text in the same form whether the user pressed Enter
            // or tabbed away.
            t_descripcion.Text=function.formato_textbox(t_descripcion.Text);
        }

        // No chkeado.
        private void pb_foto1_Click(object sender,EventArgs e) {
            #region "Validar campos en caso de ser restaurant"
            // Each picture button makes the same restaurant checks as typed entry but stops at the
            // first missing choice. It then loads its quick-pick code into t_codigo, validates it
            // and shows its photo.
            if(Globales.mp_giro == "RESTAURANT") {
                if(cb_mesas.Text=="") {
                    MessageBox.Show("Debe seleccionar primero una mesa", Globales.titulo_mensaje,MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    return;
                }
                if(cb_meseros.Text=="") {
                    MessageBox.Show("Debe seleccionar primero un mesero", Globales.titulo_mensaje,MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    return;
                }
                if(cb_personas.Text=="") {
                    MessageBox.Show("Debe seleccionar primero un número de personas", Globales.titulo_mensaje,MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    return;
                }
            }
            #endregion

            // The first picture maps to m_codigos[0]; t_codigo is set first because
            // validar_codigo(false) works from the code box.
            t_codigo.Text=m_codigos[0];
            validar_codigo(false);
            mostrar_foto(m_codigos[0]);
        }

        // No chkeado.
        private void pb_foto2_Click(object sender,EventArgs e) {
            #region "Validar campos en caso de ser restaurant"
            if(Globales.mp_giro == "RESTAURANT") {
                if(cb_mesas.Text=="") {
                    MessageBox.Show("Debe seleccionar primero una mesa", Globales.titulo_mensaje,MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    return;
                }
                if(cb_meseros.Text=="") {
                    MessageBox.Show("Debe seleccionar primero un mesero", Globales.titulo_mensaje,MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    return;
                }
                if(cb_personas.Text=="") {
                    MessageBox.Show("Debe seleccionar primero un número de personas", Globales.titulo_mensaje,MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    return;
                }
            }
            #endregion

            // The second picture uses index 1, following the same fill, validate and show order as
            // the first.
            t_codigo.Text=m_codigos[1];
            validar_codigo(false);
            mostrar_foto(m_codigos[1]);
        }

        // No chkeado.
        private void pb_foto3_Click(object sender,EventArgs e) {
            #region "Validar campos en caso de ser restaurant"
            if(Globales.mp_giro == "RESTAURANT") {
                if(cb_mesas.Text=="") {
                    MessageBox.Show("Debe seleccionar primero una mesa", Globales.titulo_mensaje,MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    return;
                }
                if(cb_meseros.Text=="") {
                    MessageBox.Show("Debe seleccionar primero un mesero", Globales.titulo_mensaje,MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    return;
                }
                if(cb_personas.Text=="") {
                    MessageBox.Show("Debe seleccionar primero un número de personas", Globales.titulo_mensaje,MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    return;
                }
            }
            #endregion

            // The third picture uses index 2.
            t_codigo.Text=m_codigos[2];
            validar_codigo(false);
            mostrar_foto(m_codigos[2]);
        }

        // No chkeado.
        private void pb_foto4_Click(object sender,EventArgs e) {
            #region "Validar campos en caso de ser restaurant"
            if(Globales.mp_giro == "RESTAURANT") {
                if(cb_mesas.Text=="") {
                    MessageBox.Show("Debe seleccionar primero una mesa", Globales.titulo_mensaje,MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    return;
                }
                if(cb_meseros.Text=="") {
                    MessageBox.Show("Debe seleccionar primero un mesero", Globales.titulo_mensaje,MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    return;
                }
                if(cb_personas.Text=="") {
                    MessageBox.Show("Debe seleccionar primero un número de personas", Globales.titulo_mensaje,MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    return;
                }
            }
            #endregion

            // The fourth picture uses index 3.
            t_codigo.Text=m_codigos[3];
            validar_codigo(false);
            mostrar_foto(m_codigos[3]);
        }

        // No chkeado.
        private void pb_foto5_Click(object sender,EventArgs e) {
            #region "Validar campos en caso de ser restaurant"
            if(Globales.mp_giro == "RESTAURANT") {
                if(cb_mesas.Text=="") {
                    MessageBox.Show("Debe seleccionar primero una mesa", Globales.titulo_mensaje,MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    return;
                }
                if(cb_meseros.Text=="") {
                    MessageBox.Show("Debe seleccionar primero un mesero", Globales.titulo_mensaje,MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    return;
                }
                if(cb_personas.Text=="") {
                    MessageBox.Show("Debe seleccionar primero un número de personas", Globales.titulo_mensaje,MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    return;
                }
            }
            #endregion

            // The fifth picture uses index 4.
            t_codigo.Text=m_codigos[4];
            validar_codigo(false);
            mostrar_foto(m_codigos[4]);
        }

        // No chkeado.
        private void pb_foto6_Click(object sender,EventArgs e) {
            #region "Validar campos en caso de ser restaurant"
            if(Globales.mp_giro == "RESTAURANT") {
                if(cb_mesas.Text=="") {
                    MessageBox.Show("Debe seleccionar primero una mesa", Globales.titulo_mensaje,MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    return;
                }
                if(cb_meseros.Text=="") {
                    MessageBox.Show("Debe seleccionar primero un mesero", Globales.titulo_mensaje,MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    return;
                }
                if(cb_personas.Text=="") {
                    MessageBox.Show("Debe seleccionar primero un número de personas", Globales.titulo_mensaje,MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    return;
                }
            }
            #endregion

            // The sixth picture uses index 5.
            t_codigo.Text=m_codigos[5];
            validar_codigo(false);
            mostrar_foto(m_codigos[5]);
        }

        // No chkeado.
        private void pb_foto7_Click(object sender,EventArgs e) {
            #region "Validar campos en caso de ser restaurant"
            if(Globales.mp_giro == "RESTAURANT") {
                if(cb_mesas.Text=="") {
                    MessageBox.Show("Debe seleccionar primero una mesa", Globales.titulo_mensaje,MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    return;
                }
                if(cb_meseros.Text=="") {
                    MessageBox.Show("Debe seleccionar primero un mesero", Globales.titulo_mensaje,MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    return;
                }
                if(cb_personas.Text=="") {
                    MessageBox.Show("Debe seleccionar primero un número de personas", Globales.titulo_mensaje,MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    return;
                }
            }
            #endregion

            // The seventh picture uses index 6.
            t_codigo.Text=m_codigos[6];
            validar_codigo(false);
            mostrar_foto(m_codigos[6]);
        }

        // No chkeado.
        private void pb_foto8_Click(object sender,EventArgs e) {
            #region "Validar campos en caso de ser restaurant"
            if(Globales.mp_giro == "RESTAURANT") {
                if(cb_mesas.Text=="") {
                    MessageBox.Show("Debe seleccionar primero una mesa", Globales.titulo_mensaje,MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    return;
                }
                if(cb_meseros.Text=="") {
                    MessageBox.Show("Debe seleccionar primero un mesero", Globales.titulo_mensaje,MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    return;
                }
                if(cb_personas.Text=="") {
                    MessageBox.Show("Debe seleccionar primero un número de personas", Globales.titulo_mensaje,MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    return;
                }
            }
            #endregion

            // The eighth picture uses index 7.
            t_codigo.Text=m_codigos[7];
            validar_codigo(false);
            mostrar_foto(m_codigos[7]);
        }

        // No chkeado.
        private void pb_foto9_Click(object sender,EventArgs e) {
            #region "Validar campos en caso de ser restaurant"
            if(Globales.mp_giro == "RESTAURANT") {
                if(cb_mesas.Text=="") {
                    MessageBox.Show("Debe seleccionar primero una mesa", Globales.titulo_mensaje,MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    return;
                }
                if(cb_meseros.Text=="") {
                    MessageBox.Show("Debe seleccionar primero un mesero", Globales.titulo_mensaje,MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    return;
                }
                if(cb_personas.Text=="") {
                    MessageBox.Show("Debe seleccionar primero un número de personas", Globales.titulo_mensaje,MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    return;
                }
            }
            #endregion

            // The ninth picture uses index 8, the last of the quick picks, so m_codigos needs at
            // least nine entries for this button.
            t_codigo.Text=m_codigos[8];
            validar_codigo(false);
            mostrar_foto(m_codigos[8]);
        }
    }
}
