namespace TeldaLor {
    public partial class teldalorDataSet : global::System.Data.DataSet {
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public articulos_corteDataTable articulos_corte {
            get {
                return this.tablearticulos_corte;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public comprobantesventaDataTable comprobantesventa {
            get {
                return this.tablecomprobantesventa;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public reportcaducidadesDataTable reportcaducidades {
            get {
                return this.tablereportcaducidades;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public reportesaldosproveedoresDataTable reportesaldosproveedores {
            get {
                return this.tablereportesaldosproveedores;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public reportesaldosproveedoresdetalladoDataTable reportesaldosproveedoresdetallado {
            get {
                return this.tablereportesaldosproveedoresdetallado;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public reporteajusteinventarioDataTable reporteajusteinventario {
            get {
                return this.tablereporteajusteinventario;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public reportepagosDataTable reportepagos {
            get {
                return this.tablereportepagos;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public reporteclientesproveedoresDataTable reporteclientesproveedores {
            get {
                return this.tablereporteclientesproveedores;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public kardexDataTable kardex {
            get {
                return this.tablekardex;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public override global::System.Data.SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public override global::System.Data.DataSet Clone() {
            teldalorDataSet cln = ((teldalorDataSet)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables["ajustarinventario"] != null)) {
                    base.Tables.Add(new ajustarinventarioDataTable(ds.Tables["ajustarinventario"]));
                }
                if ((ds.Tables["articulos"] != null)) {
                    base.Tables.Add(new articulosDataTable(ds.Tables["articulos"]));
                }
                if ((ds.Tables["barra"] != null)) {
                    base.Tables.Add(new barraDataTable(ds.Tables["barra"]));
                }
                if ((ds.Tables["caducidad"] != null)) {
                    base.Tables.Add(new caducidadDataTable(ds.Tables["caducidad"]));
                }
                if ((ds.Tables["caja"] != null)) {
                    base.Tables.Add(new cajaDataTable(ds.Tables["caja"]));
                }
                if ((ds.Tables["cajacomplemento"] != null)) {
                    base.Tables.Add(new cajacomplementoDataTable(ds.Tables["cajacomplemento"]));
                }
                if ((ds.Tables["clientes"] != null)) {
                    base.Tables.Add(new clientesDataTable(ds.Tables["clientes"]));
                }
                if ((ds.Tables["complementos"] != null)) {
                    base.Tables.Add(new complementosDataTable(ds.Tables["complementos"]));
                }
                if ((ds.Tables["compraarticulos"] != null)) {
                    base.Tables.Add(new compraarticulosDataTable(ds.Tables["compraarticulos"]));
                }
                if ((ds.Tables["compras"] != null)) {
                    base.Tables.Add(new comprasDataTable(ds.Tables["compras"]));
                }
                if ((ds.Tables["configuraciones"] != null)) {
                    base.Tables.Add(new configuracionesDataTable(ds.Tables["configuraciones"]));
                }
                if ((ds.Tables["cuentasabiertas"] != null)) {
                    base.Tables.Add(new cuentasabiertasDataTable(ds.Tables["cuentasabiertas"]));
                }
                if ((ds.Tables["egresos"] != null)) {
                    base.Tables.Add(new egresosDataTable(ds.Tables["egresos"]));
                }
                if ((ds.Tables["empresa"] != null)) {
                    base.Tables.Add(new empresaDataTable(ds.Tables["empresa"]));
                }
                if ((ds.Tables["facturaarticulos"] != null)) {
                    base.Tables.Add(new facturaarticulosDataTable(ds.Tables["facturaarticulos"]));
                }
                if ((ds.Tables["facturaventaarticulos"] != null)) {
                    base.Tables.Add(new facturaventaarticulosDataTable(ds.Tables["facturaventaarticulos"]));
                }
                if ((ds.Tables["grupos"] != null)) {
                    base.Tables.Add(new gruposDataTable(ds.Tables["grupos"]));
                }
                if ((ds.Tables["imprimearticulos"] != null)) {
                    base.Tables.Add(new imprimearticulosDataTable(ds.Tables["imprimearticulos"]));
                }
                if ((ds.Tables["movimientosarticulos"] != null)) {
                    base.Tables.Add(new movimientosarticulosDataTable(ds.Tables["movimientosarticulos"]));
                }
                if ((ds.Tables["opciones"] != null)) {
                    base.Tables.Add(new opcionesDataTable(ds.Tables["opciones"]));
                }
                if ((ds.Tables["proveedores"] != null)) {
                    base.Tables.Add(new proveedoresDataTable(ds.Tables["proveedores"]));
                }
                if ((ds.Tables["resumenturno"] != null)) {
                    base.Tables.Add(new resumenturnoDataTable(ds.Tables["resumenturno"]));
                }
                if ((ds.Tables["resurtir"] != null)) {
                    base.Tables.Add(new resurtirDataTable(ds.Tables["resurtir"]));
                }
                if ((ds.Tables["traspasos"] != null)) {
                    base.Tables.Add(new traspasosDataTable(ds.Tables["traspasos"]));
                }
                if ((ds.Tables["turno"] != null)) {
                    base.Tables.Add(new turnoDataTable(ds.Tables["turno"]));
                }
                if ((ds.Tables["usuarios"] != null)) {
                    base.Tables.Add(new usuariosDataTable(ds.Tables["usuarios"]));
                }
                if ((ds.Tables["ventaproductos"] != null)) {
                    base.Tables.Add(new ventaproductosDataTable(ds.Tables["ventaproductos"]));
                }
                if ((ds.Tables["ventas"] != null)) {
                    base.Tables.Add(new ventasDataTable(ds.Tables["ventas"]));
                }
                if ((ds.Tables["imprimircompra"] != null)) {
                    base.Tables.Add(new imprimircompraDataTable(ds.Tables["imprimircompra"]));
                }
                if ((ds.Tables["faltantes"] != null)) {
                    base.Tables.Add(new faltantesDataTable(ds.Tables["faltantes"]));
                }
                if ((ds.Tables["costeo"] != null)) {
                    base.Tables.Add(new costeoDataTable(ds.Tables["costeo"]));
                }
                if ((ds.Tables["ventasactual"] != null)) {
                    base.Tables.Add(new ventasactualDataTable(ds.Tables["ventasactual"]));
                }
                if ((ds.Tables["utilidad"] != null)) {
                    base.Tables.Add(new utilidadDataTable(ds.Tables["utilidad"]));
                }
                if ((ds.Tables["utilidadgrupo"] != null)) {
                    base.Tables.Add(new utilidadgrupoDataTable(ds.Tables["utilidadgrupo"]));
                }
                if ((ds.Tables["articulos_corte"] != null)) {
                    base.Tables.Add(new articulos_corteDataTable(ds.Tables["articulos_corte"]));
                }
                if ((ds.Tables["comprobantesventa"] != null)) {
                    base.Tables.Add(new comprobantesventaDataTable(ds.Tables["comprobantesventa"]));
                }
                if ((ds.Tables["reportcaducidades"] != null)) {
                    base.Tables.Add(new reportcaducidadesDataTable(ds.Tables["reportcaducidades"]));
                }
                if ((ds.Tables["reportesaldosproveedores"] != null)) {
                    base.Tables.Add(new reportesaldosproveedoresDataTable(ds.Tables["reportesaldosproveedores"]));
                }
                if ((ds.Tables["reportesaldosproveedoresdetallado"] != null)) {
                    base.Tables.Add(new reportesaldosproveedoresdetalladoDataTable(ds.Tables["reportesaldosproveedoresdetallado"]));
                }
                if ((ds.Tables["reporteajusteinventario"] != null)) {
                    base.Tables.Add(new reporteajusteinventarioDataTable(ds.Tables["reporteajusteinventario"]));
                }
                if ((ds.Tables["reportepagos"] != null)) {
                    base.Tables.Add(new reportepagosDataTable(ds.Tables["reportepagos"]));
                }
                if ((ds.Tables["reporteclientesproveedores"] != null)) {
                    base.Tables.Add(new reporteclientesproveedoresDataTable(ds.Tables["reporteclientesproveedores"]));
                }
                if ((ds.Tables["kardex"] != null)) {
                    base.Tables.Add(new kardexDataTable(ds.Tables["kardex"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal void InitVars(bool initTable) {
            this.tableajustarinventario = ((ajustarinventarioDataTable)(base.Tables["ajustarinventario"]));
            if ((initTable == true)) {
                if ((this.tableajustarinventario != null)) {
                    this.tableajustarinventario.InitVars();
                }
            }
            this.tablearticulos = ((articulosDataTable)(base.Tables["articulos"]));
            if ((initTable == true)) {
                if ((this.tablearticulos != null)) {
                    this.tablearticulos.InitVars();
                }
            }
            this.tablebarra = ((barraDataTable)(base.Tables["barra"]));
            if ((initTable == true)) {
                if ((this.tablebarra != null)) {
                    this.tablebarra.InitVars();
                }
            }
            this.tablecaducidad = ((caducidadDataTable)(base.Tables["caducidad"]));
            if ((initTable == true)) {
                if ((this.tablecaducidad != null)) {
                    this.tablecaducidad.InitVars();
                }
            }
            this.tablecaja = ((cajaDataTable)(base.Tables["caja"]));
            if ((initTable == true)) {
                if ((this.tablecaja != null)) {
                    this.tablecaja.InitVars();
                }
            }
            this.tablecajacomplemento = ((cajacomplementoDataTable)(base.Tables["cajacomplemento"]));
            if ((initTable == true)) {
                if ((this.tablecajacomplemento != null)) {
                    this.tablecajacomplemento.InitVars();
                }
            }
            this.tableclientes = ((clientesDataTable)(base.Tables["clientes"]));
            if ((initTable == true)) {
                if ((this.tableclientes != null)) {
                    this.tableclientes.InitVars();
                }
            }
            this.tablecomplementos = ((complementosDataTable)(base.Tables["complementos"]));
            if ((initTable == true)) {
                if ((this.tablecomplementos != null)) {
                    this.tablecomplementos.InitVars();
                }
            }
            this.tablecompraarticulos = ((compraarticulosDataTable)(base.Tables["compraarticulos"]));
            if ((initTable == true)) {
                if ((this.tablecompraarticulos != null)) {
                    this.tablecompraarticulos.InitVars();
                }
            }
            this.tablecompras = ((comprasDataTable)(base.Tables["compras"]));
            if ((initTable == true)) {
                if ((this.tablecompras != null)) {
                    this.tablecompras.InitVars();
                }
            }
            this.tableconfiguraciones = ((configuracionesDataTable)(base.Tables["configuraciones"]));
            if ((initTable == true)) {
                if ((this.tableconfiguraciones != null)) {
                    this.tableconfiguraciones.InitVars();
                }
            }
            this.tablecuentasabiertas = ((cuentasabiertasDataTable)(base.Tables["cuentasabiertas"]));
            if ((initTable == true)) {
                if ((this.tablecuentasabiertas != null)) {
                    this.tablecuentasabiertas.InitVars();
                }
            }
            this.tableegresos = ((egresosDataTable)(base.Tables["egresos"]));
            if ((initTable == true)) {
                if ((this.tableegresos != null)) {
                    this.tableegresos.InitVars();
                }
            }
            this.tableempresa = ((empresaDataTable)(base.Tables["empresa"]));
            if ((initTable == true)) {
                if ((this.tableempresa != null)) {
                    this.tableempresa.InitVars();
                }
            }
            this.tablefacturaarticulos = ((facturaarticulosDataTable)(base.Tables["facturaarticulos"]));
            if ((initTable == true)) {
                if ((this.tablefacturaarticulos != null)) {
                    this.tablefacturaarticulos.InitVars();
                }
            }
            this.tablefacturaventaarticulos = ((facturaventaarticulosDataTable)(base.Tables["facturaventaarticulos"]));
            if ((initTable == true)) {
                if ((this.tablefacturaventaarticulos != null)) {
                    this.tablefacturaventaarticulos.InitVars();
                }
            }
            this.tablegrupos = ((gruposDataTable)(base.Tables["grupos"]));
            if ((initTable == true)) {
                if ((this.tablegrupos != null)) {
                    this.tablegrupos.InitVars();
                }
            }
            this.tableimprimearticulos = ((imprimearticulosDataTable)(base.Tables["imprimearticulos"]));
            if ((initTable == true)) {
                if ((this.tableimprimearticulos != null)) {
                    this.tableimprimearticulos.InitVars();
                }
            }
            this.tablemovimientosarticulos = ((movimientosarticulosDataTable)(base.Tables["movimientosarticulos"]));
            if ((initTable == true)) {
                if ((this.tablemovimientosarticulos != null)) {
                    this.tablemovimientosarticulos.InitVars();
                }
            }
            this.tableopciones = ((opcionesDataTable)(base.Tables["opciones"]));
            if ((initTable == true)) {
                if ((this.tableopciones != null)) {
                    this.tableopciones.InitVars();
                }
            }
            this.tableproveedores = ((proveedoresDataTable)(base.Tables["proveedores"]));
            if ((initTable == true)) {
                if ((this.tableproveedores != null)) {
                    this.tableproveedores.InitVars();
                }
            }
            this.tableresumenturno = ((resumenturnoDataTable)(base.Tables["resumenturno"]));
            if ((initTable == true)) {
                if ((this.tableresumenturno != null)) {
                    this.tableresumenturno.InitVars();
                }
            }
            this.tableresurtir = ((resurtirDataTable)(base.Tables["resurtir"]));
            if ((initTable == true)) {
                if ((this.tableresurtir != null)) {
                    this.tableresurtir.InitVars();
                }
            }
            this.tabletraspasos = ((traspasosDataTable)(base.Tables["traspasos"]));
            if ((initTable == true)) {
                if ((this.tabletraspasos != null)) {
                    this.tabletraspasos.InitVars();
                }
            }
            this.tableturno = ((turnoDataTable)(base.Tables["turno"]));
            if ((initTable == true)) {
                if ((this.tableturno != null)) {
                    this.tableturno.InitVars();
                }
            }
            this.tableusuarios = ((usuariosDataTable)(base.Tables["usuarios"]));
            if ((initTable == true)) {
                if ((this.tableusuarios != null)) {
                    this.tableusuarios.InitVars();
                }
            }
            this.tableventaproductos = ((ventaproductosDataTable)(base.Tables["ventaproductos"]));
            if ((initTable == true)) {
                if ((this.tableventaproductos != null)) {
                    this.tableventaproductos.InitVars();
                }
            }
            this.tableventas = ((ventasDataTable)(base.Tables["ventas"]));
            if ((initTable == true)) {
                if ((this.tableventas != null)) {
                    this.tableventas.InitVars();
                }
            }
            this.tableimprimircompra = ((imprimircompraDataTable)(base.Tables["imprimircompra"]));
            if ((initTable == true)) {
                if ((this.tableimprimircompra != null)) {
                    this.tableimprimircompra.InitVars();
                }
            }
            this.tablefaltantes = ((faltantesDataTable)(base.Tables["faltantes"]));
            if ((initTable == true)) {
                if ((this.tablefaltantes != null)) {
                    this.tablefaltantes.InitVars();
                }
            }
            this.tablecosteo = ((costeoDataTable)(base.Tables["costeo"]));
            if ((initTable == true)) {
                if ((this.tablecosteo != null)) {
                    this.tablecosteo.InitVars();
                }
            }
            this.tableventasactual = ((ventasactualDataTable)(base.Tables["ventasactual"]));
            if ((initTable == true)) {
                if ((this.tableventasactual != null)) {
                    this.tableventasactual.InitVars();
                }
            }
            this.tableutilidad = ((utilidadDataTable)(base.Tables["utilidad"]));
            if ((initTable == true)) {
                if ((this.tableutilidad != null)) {
                    this.tableutilidad.InitVars();
                }
            }
            this.tableutilidadgrupo = ((utilidadgrupoDataTable)(base.Tables["utilidadgrupo"]));
            if ((initTable == true)) {
                if ((this.tableutilidadgrupo != null)) {
                    this.tableutilidadgrupo.InitVars();
                }
            }
            this.tablearticulos_corte = ((articulos_corteDataTable)(base.Tables["articulos_corte"]));
            if ((initTable == true)) {
                if ((this.tablearticulos_corte != null)) {
                    this.tablearticulos_corte.InitVars();
                }
            }
            this.tablecomprobantesventa = ((comprobantesventaDataTable)(base.Tables["comprobantesventa"]));
            if ((initTable == true)) {
                if ((this.tablecomprobantesventa != null)) {
                    this.tablecomprobantesventa.InitVars();
                }
            }
            this.tablereportcaducidades = ((reportcaducidadesDataTable)(base.Tables["reportcaducidades"]));
            if ((initTable == true)) {
                if ((this.tablereportcaducidades != null)) {
                    this.tablereportcaducidades.InitVars();
                }
            }
            this.tablereportesaldosproveedores = ((reportesaldosproveedoresDataTable)(base.Tables["reportesaldosproveedores"]));
            if ((initTable == true)) {
                if ((this.tablereportesaldosproveedores != null)) {
                    this.tablereportesaldosproveedores.InitVars();
                }
            }
            this.tablereportesaldosproveedoresdetallado = ((reportesaldosproveedoresdetalladoDataTable)(base.Tables["reportesaldosproveedoresdetallado"]));
            if ((initTable == true)) {
                if ((this.tablereportesaldosproveedoresdetallado != null)) {
                    this.tablereportesaldosproveedoresdetallado.InitVars();
                }
            }
            this.tablereporteajusteinventario = ((reporteajusteinventarioDataTable)(base.Tables["reporteajusteinventario"]));
            if ((initTable == true)) {
                if ((this.tablereporteajusteinventario != null)) {
                    this.tablereporteajusteinventario.InitVars();
                }
            }
            this.tablereportepagos = ((reportepagosDataTable)(base.Tables["reportepagos"]));
            if ((initTable == true)) {
                if ((this.tablereportepagos != null)) {
                    this.tablereportepagos.InitVars();
                }
            }
            this.tablereporteclientesproveedores = ((reporteclientesproveedoresDataTable)(base.Tables["reporteclientesproveedores"]));
            if ((initTable == true)) {
                if ((this.tablereporteclientesproveedores != null)) {
                    this.tablereporteclientesproveedores.InitVars();
                }
            }
            this.tablekardex = ((kardexDataTable)(base.Tables["kardex"]));
            if ((initTable == true)) {
                if ((this.tablekardex != null)) {
                    this.tablekardex.InitVars();
                }
            }
        }
    }
}
