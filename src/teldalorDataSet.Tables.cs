// The missing generated part of the typed DataSet teldalorDataSet (the other part is
// teldalorDataSet1.Designer.cs). This DataSet is the design-time schema of the .rdlc reports;
// the running code fills plain DataTables instead and no other file uses it. Each table is a
// DataTable whose columns are listed in one string ("name" = String, "name:Type" = System.Type),
// taken from the report or SQL that fills the table of the same name.
namespace TeldaLor {
    
    public partial class teldalorDataSet {
        
        /// <summary>
        /// Assigned once in InitClass and added to Tables there, so this field and
        /// Tables["ajustarinventario"] are one object; it sits at Tables[0] and has 7 columns.
        /// </summary>
        private ajustarinventarioDataTable tableajustarinventario;
        
        /// <summary>
        /// Tables[1] after InitClass; 56 columns, the widest table in the set.
        /// </summary>
        private articulosDataTable tablearticulos;
        
        /// <summary>
        /// Tables[2] after InitClass; 3 columns.
        /// </summary>
        private barraDataTable tablebarra;
        
        /// <summary>
        /// Tables[3] after InitClass; 3 columns.
        /// </summary>
        private caducidadDataTable tablecaducidad;
        
        /// <summary>
        /// Tables[4] after InitClass; 38 columns.
        /// </summary>
        private cajaDataTable tablecaja;
        
        /// <summary>
        /// Tables[5] after InitClass; 14 columns.
        /// </summary>
        private cajacomplementoDataTable tablecajacomplemento;
        
        /// <summary>
        /// Tables[6] after InitClass; 32 columns.
        /// </summary>
        private clientesDataTable tableclientes;
        
        /// <summary>
        /// Tables[7] after InitClass; 3 columns.
        /// </summary>
        private complementosDataTable tablecomplementos;
        
        /// <summary>
        /// Tables[8] after InitClass; 13 columns.
        /// </summary>
        private compraarticulosDataTable tablecompraarticulos;
        
        /// <summary>
        /// Tables[9] after InitClass; 17 columns.
        /// </summary>
        private comprasDataTable tablecompras;
        
        /// <summary>
        /// Tables[10] after InitClass; 4 columns.
        /// </summary>
        private configuracionesDataTable tableconfiguraciones;
        
        /// <summary>
        /// Tables[11] after InitClass; 14 columns.
        /// </summary>
        private cuentasabiertasDataTable tablecuentasabiertas;
        
        /// <summary>
        /// Tables[12] after InitClass; 8 columns.
        /// </summary>
        private egresosDataTable tableegresos;
        
        /// <summary>
        /// Tables[13] after InitClass; 19 columns.
        /// </summary>
        private empresaDataTable tableempresa;
        
        /// <summary>
        /// Tables[14] after InitClass; 1 column.
        /// </summary>
        private facturaarticulosDataTable tablefacturaarticulos;
        
        /// <summary>
        /// Tables[15] after InitClass; 16 columns.
        /// </summary>
        private facturaventaarticulosDataTable tablefacturaventaarticulos;
        
        /// <summary>
        /// Tables[16] after InitClass; 5 columns.
        /// </summary>
        private gruposDataTable tablegrupos;
        
        /// <summary>
        /// Tables[17] after InitClass; 1 column.
        /// </summary>
        private imprimearticulosDataTable tableimprimearticulos;
        
        /// <summary>
        /// Tables[18] after InitClass; 1 column.
        /// </summary>
        private movimientosarticulosDataTable tablemovimientosarticulos;
        
        /// <summary>
        /// Tables[19] after InitClass; 20 columns.
        /// </summary>
        private opcionesDataTable tableopciones;
        
        /// <summary>
        /// Tables[20] after InitClass; 20 columns.
        /// </summary>
        private proveedoresDataTable tableproveedores;
        
        /// <summary>
        /// Tables[21] after InitClass; 11 columns.
        /// </summary>
        private resumenturnoDataTable tableresumenturno;
        
        /// <summary>
        /// Tables[22] after InitClass; 1 column.
        /// </summary>
        private resurtirDataTable tableresurtir;
        
        /// <summary>
        /// Tables[23] after InitClass; 7 columns.
        /// </summary>
        private traspasosDataTable tabletraspasos;
        
        /// <summary>
        /// Tables[24] after InitClass; 10 columns.
        /// </summary>
        private turnoDataTable tableturno;
        
        /// <summary>
        /// Tables[25] after InitClass; 4 columns.
        /// </summary>
        private usuariosDataTable tableusuarios;
        
        /// <summary>
        /// Tables[26] after InitClass; 5 columns.
        /// </summary>
        private ventaproductosDataTable tableventaproductos;
        
        /// <summary>
        /// Tables[27] after InitClass; 6 columns.
        /// </summary>
        private ventasDataTable tableventas;
        
        /// <summary>
        /// Tables[28] after InitClass; 5 columns.
        /// </summary>
        private imprimircompraDataTable tableimprimircompra;
        
        /// <summary>
        /// Tables[29] after InitClass; 5 columns.
        /// </summary>
        private faltantesDataTable tablefaltantes;
        
        /// <summary>
        /// Tables[30] after InitClass; 6 columns.
        /// </summary>
        private costeoDataTable tablecosteo;
        
        /// <summary>
        /// Tables[31] after InitClass; 6 columns.
        /// </summary>
        private ventasactualDataTable tableventasactual;
        
        /// <summary>
        /// Tables[32] after InitClass; 6 columns.
        /// </summary>
        private utilidadDataTable tableutilidad;
        
        /// <summary>
        /// Tables[33] after InitClass; 5 columns.
        /// </summary>
        private utilidadgrupoDataTable tableutilidadgrupo;
        
        /// <summary>
        /// Tables[34] after InitClass; 3 columns.
        /// </summary>
        private articulos_corteDataTable tablearticulos_corte;
        
        /// <summary>
        /// Tables[35] after InitClass; 7 columns.
        /// </summary>
        private comprobantesventaDataTable tablecomprobantesventa;
        
        /// <summary>
        /// Tables[36] after InitClass; 4 columns.
        /// </summary>
        private reportcaducidadesDataTable tablereportcaducidades;
        
        /// <summary>
        /// Tables[37] after InitClass; 3 columns.
        /// </summary>
        private reportesaldosproveedoresDataTable tablereportesaldosproveedores;
        
        /// <summary>
        /// Tables[38] after InitClass; 9 columns.
        /// </summary>
        private reportesaldosproveedoresdetalladoDataTable tablereportesaldosproveedoresdetallado;
        
        /// <summary>
        /// Tables[39] after InitClass; 7 columns.
        /// </summary>
        private reporteajusteinventarioDataTable tablereporteajusteinventario;
        
        /// <summary>
        /// Tables[40] after InitClass; 7 columns.
        /// </summary>
        private reportepagosDataTable tablereportepagos;
        
        /// <summary>
        /// Tables[41] after InitClass; 10 columns.
        /// </summary>
        private reporteclientesproveedoresDataTable tablereporteclientesproveedores;
        
        /// <summary>
        /// Tables[42] after InitClass; 6 columns. It is the last table added, so Tables.Count is
        /// 43.
        /// </summary>
        private kardexDataTable tablekardex;
        
        /// <summary>
        /// Starts at IncludeSchema, the same mode that InitClass assigns through the
        /// SchemaSerializationMode property.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        
        /// <summary>
        /// Builds all 43 empty tables in one pass. When it returns, every table field is non-null
        /// and Tables lists the tables in field order. If a column list names a type that cannot be
        /// resolved, AddColumns throws out of this constructor, so the constructor fails instead of
        /// returning a partly built set.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public teldalorDataSet() {
            // InitClass runs while the set is in its initializing state, and EndInit must follow
            // to close that state. Keep the three calls together and in this order; calling
            // InitClass outside the pair, or skipping EndInit, leaves the set marked as
            // initializing.
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitClass() {
            // DataSetName becomes the root element name when the set is written with WriteXml or
            // GetXml, so renaming it changes the XML produced.
            this.DataSetName = "teldalorDataSet";
            this.Prefix = "";
            // This namespace is written into the XML and schema the set produces. Each table
            // inherits it unless CopyTableSettings gives that table a namespace of its own.
            this.Namespace = "http://tempuri.org/teldalorDataSet.xsd";
            // No table here declares a key, a unique column or a relation. This setting therefore
            // only matters for constraints added to the set later; while it is true, such a
            // constraint is checked on each row change.
            this.EnforceConstraints = true;
            // With IncludeSchema, the schema travels with the data when the set is serialized, so
            // the receiving side rebuilds the columns from the stream itself.
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // Tables are added in field order and DataTableCollection appends each one, so
            // ajustarinventario lands at Tables[0] and kardex at Tables[42]. Every name must stay
            // distinct: Tables.Add throws DuplicateNameException for a name already used in the
            // same namespace, so a new table needs a new name.
            this.tableajustarinventario = new ajustarinventarioDataTable();
            base.Tables.Add(this.tableajustarinventario);
            this.tablearticulos = new articulosDataTable();
            base.Tables.Add(this.tablearticulos);
            this.tablebarra = new barraDataTable();
            base.Tables.Add(this.tablebarra);
            this.tablecaducidad = new caducidadDataTable();
            base.Tables.Add(this.tablecaducidad);
            this.tablecaja = new cajaDataTable();
            base.Tables.Add(this.tablecaja);
            this.tablecajacomplemento = new cajacomplementoDataTable();
            base.Tables.Add(this.tablecajacomplemento);
            this.tableclientes = new clientesDataTable();
            base.Tables.Add(this.tableclientes);
            this.tablecomplementos = new complementosDataTable();
            base.Tables.Add(this.tablecomplementos);
            this.tablecompraarticulos = new compraarticulosDataTable();
            base.Tables.Add(this.tablecompraarticulos);
            this.tablecompras = new comprasDataTable();
            base.Tables.Add(this.tablecompras);
            this.tableconfiguraciones = new configuracionesDataTable();
            base.Tables.Add(this.tableconfiguraciones);
            this.tablecuentasabiertas = new cuentasabiertasDataTable();
            base.Tables.Add(this.tablecuentasabiertas);
            this.tableegresos = new egresosDataTable();
            base.Tables.Add(this.tableegresos);
            this.tableempresa = new empresaDataTable();
            base.Tables.Add(this.tableempresa);
            this.tablefacturaarticulos = new facturaarticulosDataTable();
            base.Tables.Add(this.tablefacturaarticulos);
            this.tablefacturaventaarticulos = new facturaventaarticulosDataTable();
            base.Tables.Add(this.tablefacturaventaarticulos);
            this.tablegrupos = new gruposDataTable();
            base.Tables.Add(this.tablegrupos);
            this.tableimprimearticulos = new imprimearticulosDataTable();
            base.Tables.Add(this.tableimprimearticulos);
            this.tablemovimientosarticulos = new movimientosarticulosDataTable();
            base.Tables.Add(this.tablemovimientosarticulos);
            this.tableopciones = new opcionesDataTable();
            base.Tables.Add(this.tableopciones);
            this.tableproveedores = new proveedoresDataTable();
            base.Tables.Add(this.tableproveedores);
            this.tableresumenturno = new resumenturnoDataTable();
            base.Tables.Add(this.tableresumenturno);
            this.tableresurtir = new resurtirDataTable();
            base.Tables.Add(this.tableresurtir);
            this.tabletraspasos = new traspasosDataTable();
            base.Tables.Add(this.tabletraspasos);
            this.tableturno = new turnoDataTable();
            base.Tables.Add(this.tableturno);
            this.tableusuarios = new usuariosDataTable();
            base.Tables.Add(this.tableusuarios);
            this.tableventaproductos = new ventaproductosDataTable();
            base.Tables.Add(this.tableventaproductos);
            this.tableventas = new ventasDataTable();
            base.Tables.Add(this.tableventas);
            this.tableimprimircompra = new imprimircompraDataTable();
            base.Tables.Add(this.tableimprimircompra);
            this.tablefaltantes = new faltantesDataTable();
            base.Tables.Add(this.tablefaltantes);
            this.tablecosteo = new costeoDataTable();
            base.Tables.Add(this.tablecosteo);
            this.tableventasactual = new ventasactualDataTable();
            base.Tables.Add(this.tableventasactual);
            this.tableutilidad = new utilidadDataTable();
            base.Tables.Add(this.tableutilidad);
            this.tableutilidadgrupo = new utilidadgrupoDataTable();
            base.Tables.Add(this.tableutilidadgrupo);
            this.tablearticulos_corte = new articulos_corteDataTable();
            base.Tables.Add(this.tablearticulos_corte);
            this.tablecomprobantesventa = new comprobantesventaDataTable();
            base.Tables.Add(this.tablecomprobantesventa);
            this.tablereportcaducidades = new reportcaducidadesDataTable();
            base.Tables.Add(this.tablereportcaducidades);
            this.tablereportesaldosproveedores = new reportesaldosproveedoresDataTable();
            base.Tables.Add(this.tablereportesaldosproveedores);
            this.tablereportesaldosproveedoresdetallado = new reportesaldosproveedoresdetalladoDataTable();
            base.Tables.Add(this.tablereportesaldosproveedoresdetallado);
            this.tablereporteajusteinventario = new reporteajusteinventarioDataTable();
            base.Tables.Add(this.tablereporteajusteinventario);
            this.tablereportepagos = new reportepagosDataTable();
            base.Tables.Add(this.tablereportepagos);
            this.tablereporteclientesproveedores = new reporteclientesproveedoresDataTable();
            base.Tables.Add(this.tablereporteclientesproveedores);
            // This is the last add; after it, Tables.Count is 43, and any table appended below
            // would take index 43.
            this.tablekardex = new kardexDataTable();
            base.Tables.Add(this.tablekardex);
        }
        
        /// <summary>Adds the columns named in <paramref name="columns"/>: space-separated "name" (String) or "name:Type" (a System type, e.g. Double, DateTime, Int32, Boolean, Byte[]).</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal static void AddColumns(global::System.Data.DataTable table, string columns) {
            // Splits on single spaces with RemoveEmptyEntries, so a run of spaces produces no
            // empty names, and an empty or all-space string adds no columns. Example: "id:Int32
            // codigo orden:Int32" yields three items: id:Int32, codigo and orden:Int32.
            foreach (string item in columns.Split(new char[] { ' ' }, global::System.StringSplitOptions.RemoveEmptyEntries)) {
                // Only the first colon counts: for "a:b:c" the name is "a" and the whole rest,
                // "b:c", is treated as the type suffix.
                int colon = item.IndexOf(':');
                // An item without a colon is used whole as the name; otherwise the name stops just
                // before the colon, so "orden:Int32" gives orden.
                string name = (colon < 0) ? item : item.Substring(0, colon);
                // The suffix is prefixed with "System." and resolved with throwOnError set to
                // true. "Int32" becomes System.Int32 and "Byte[]" becomes the System.Byte[] array
                // type. A misspelt or wrongly cased suffix such as "double" throws instead of
                // falling back to String; only an item with no colon gets String.
                global::System.Type type = (colon < 0) ? typeof(string) : global::System.Type.GetType("System." + item.Substring(colon + 1), true);
                // The null expression makes a plain stored column rather than a computed one, and
                // MappingType.Element writes the column as a child element in XML. Columns.Add
                // appends, so column order always matches the order in the string, and a name
                // already in the table throws DuplicateNameException. AllowDBNull keeps its
                // default, so every column accepts DBNull.
                table.Columns.Add(new global::System.Data.DataColumn(name, type, null, global::System.Data.MappingType.Element));
            }
        }
        
        /// <summary>The settings a table read by ReadXmlSerializable keeps from its source; its columns come with the Merge that follows.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal static void CopyTableSettings(global::System.Data.DataTable target, global::System.Data.DataTable table) {
            // The name is always copied, so a table built this way carries the source's name, not
            // the fixed name its public constructor would set. There is no null check, so a null
            // table throws NullReferenceException here.
            target.TableName = table.TableName;
            // CaseSensitive is copied only when the source stands alone or overrides its set's
            // value; otherwise the target stays unset and follows whichever set it joins. Example:
            // a source with CaseSensitive false inside a set that is also false copies nothing.
            if ((table.DataSet == null) || (table.CaseSensitive != table.DataSet.CaseSensitive)) {
                target.CaseSensitive = table.CaseSensitive;
            }
            // Locales are compared by their culture-name strings. A source in es-MX inside an
            // en-US set gets es-MX copied; a source whose locale matches its set keeps inheriting.
            if ((table.DataSet == null) || (table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                target.Locale = table.Locale;
            }
            // Namespace follows the same rule: it is copied only when the source has no set, or
            // when its namespace differs from the set's.
            if ((table.DataSet == null) || (table.Namespace != table.DataSet.Namespace)) {
                target.Namespace = table.Namespace;
            }
            // Prefix and MinimumCapacity are copied without any comparison; MinimumCapacity only
            // sizes the initial row storage.
            target.Prefix = table.Prefix;
            target.MinimumCapacity = table.MinimumCapacity;
        }
        
        /// <summary>Table "ajustarinventario" (columns from: SQL).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class ajustarinventarioDataTable : global::System.Data.DataTable {
            
            /// <summary>
            /// Builds the table with its fixed name and column list. The name is set before the
            /// table joins a set, so InitClass registers it under that name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ajustarinventarioDataTable() {
                this.TableName = "ajustarinventario";
                // BeginInit marks the table as initializing while AddColumns runs, and EndInit
                // closes that state. If AddColumns throws, EndInit never runs, but the constructor
                // fails too, so the table is never kept.
                this.BeginInit();
                // Seven columns in this order: almacen, codigo and concepto as String; cant,
                // cantidad and costopromedio as Double; fecha as DateTime. cant and cantidad are
                // two separate columns.
                AddColumns(this, "almacen codigo concepto cant:Double cantidad:Double costopromedio:Double fecha:DateTime");
                this.EndInit();
            }
            
            /// <summary>
            /// Starts with no columns and without a BeginInit/EndInit pair. Only the settings that
            /// CopyTableSettings picks are taken from table, which must not be null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ajustarinventarioDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "articulos" (columns from: SQL).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class articulosDataTable : global::System.Data.DataTable {
            
            /// <summary>
            /// Builds the widest table in the set, with 56 columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public articulosDataTable() {
                this.TableName = "articulos";
                this.BeginInit();
                // 56 columns: 16 String, gravado as Boolean, imagen as Byte[], 36 Double and two
                // DateTime. Flag-like names such as caducidad, consumointerno and sininventario
                // carry no suffix, so they are String; gravado is the only Boolean.
                AddColumns(this, "codigo descripcion unidad grupo marca proveedor clasificacion claveproductosat claveunidadsat codigocaja cuentapredial observaciones tipodescuento caducidad consumointerno sininventario gravado:Boolean imagen:Byte[] cantidadcaja:Double cantidadmayoreo:Double costo:Double costopromedio:Double costopromedio1:Double costopromedio2:Double costopromedio3:Double costopromedio4:Double costopromedio5:Double costototal:Double descuento:Double existencia:Double existencia1:Double existencia2:Double existencia3:Double existencia4:Double existencia5:Double factorieps:Double ieps:Double ish:Double iva:Double maximo:Double minimo:Double minimo1:Double minimo2:Double minimo3:Double minimo4:Double minimo5:Double peso:Double piezas:Double porcentaje:Double precio:Double preciomayoreo:Double preciopieza:Double retencionisr:Double retencioniva:Double ultimacompra:DateTime ultimomovimiento:DateTime");
                this.EndInit();
            }
            
            /// <summary>
            /// Copies settings only; the rows and columns of table are not taken over.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal articulosDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "barra" (columns from: SQL).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class barraDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public barraDataTable() {
                this.TableName = "barra";
                this.BeginInit();
                // Three columns: codigo as String between id and orden, both Int32. A value that
                // is not an integer fails when assigned to id or orden.
                AddColumns(this, "id:Int32 codigo orden:Int32");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal barraDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "caducidad" (columns from: SQL).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class caducidadDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public caducidadDataTable() {
                this.TableName = "caducidad";
                this.BeginInit();
                // Three columns: codigo as String, cantidad as Double and fecha as DateTime. These
                // are the same names and types as reportcaducidades, minus descripcion.
                AddColumns(this, "codigo cantidad:Double fecha:DateTime");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal caducidadDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "caja" (columns from: SQL).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class cajaDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public cajaDataTable() {
                this.TableName = "caja";
                this.BeginInit();
                // 38 columns: 20 String, 12 Double and six DateTime. consumointerno, cobrado, mes
                // and canceladaf have no suffix and are String here, while cobrado is Double in
                // cajacomplemento. fechaf and the two cancellation dates are DateTime.
                AddColumns(this, "folio serie caja turno usuario clave nombre documento condicion codigo descripcion cant:Double cantidad:Double precio:Double preciolista:Double descuento:Double importe:Double iva:Double ieps:Double factorieps:Double factorinventario:Double costopromedio:Double costoultimo:Double consumointerno cobrado mes fecha:DateTime fechasistema:DateTime fechacaducidad:DateTime canceladaf canceladofecha:DateTime canceladofechasistema:DateTime canceladoturno foliof serief folioserief fechaf:DateTime foliomax");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal cajaDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "cajacomplemento" (columns from: SQL).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class cajacomplementoDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public cajacomplementoDataTable() {
                this.TableName = "cajacomplemento";
                this.BeginInit();
                // 14 columns: ten String from folio to foliomax, personas included, then total,
                // cobrado, efectivo and saldo as Double.
                AddColumns(this, "folio serie clave documento formapago factura mesa mesero personas foliomax total:Double cobrado:Double efectivo:Double saldo:Double");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal cajacomplementoDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "clientes" (columns from: SQL).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class clientesDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public clientesDataTable() {
                this.TableName = "clientes";
                this.BeginInit();
                // 32 columns: id and diascredito as Int32; 25 String from clave to folio;
                // limitecredito, monto and saldo as Double; fecha and ultimomovimiento as
                // DateTime.
                AddColumns(this, "id:Int32 clave nombre nombre2 rfc curp calle numeroexterior numerointerior colonia localidad municipio estado pais cp referencia telefono telefono2 mail web autorizado1 autorizado2 autorizado3 autorizado4 factura folio diascredito:Int32 limitecredito:Double monto:Double saldo:Double fecha:DateTime ultimomovimiento:DateTime");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal clientesDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "complementos" (columns from: SQL).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class complementosDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public complementosDataTable() {
                this.TableName = "complementos";
                this.BeginInit();
                // Three columns: codigo and complemento as String, cantidad as Double.
                AddColumns(this, "codigo complemento cantidad:Double");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal complementosDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "compraarticulos" (columns from: report reportCompra + SQL).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class compraarticulosDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public compraarticulosDataTable() {
                this.TableName = "compraarticulos";
                this.BeginInit();
                // 13 columns, kept in the listed order rather than grouped by type: four String
                // (codigo, descripcion, folio, inventario), seven Double, fechacaducidad as
                // DateTime and gravado as Boolean. inventario is String here.
                AddColumns(this, "codigo descripcion cantidad:Double precio:Double importe:Double folio costopromedio:Double descuento:Double fechacaducidad:DateTime gravado:Boolean ieps:Double inventario iva:Double");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal compraarticulosDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "compras" (columns from: SQL).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class comprasDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public comprasDataTable() {
                this.TableName = "compras";
                this.BeginInit();
                // 17 columns: folio and clave as String, fecha as DateTime, five String from
                // referencia to impresa, then nine Double from subtotalsiniva to saldo.
                AddColumns(this, "folio clave fecha:DateTime referencia almacen condicion vendedor impresa subtotalsiniva:Double subtotalconiva:Double descuento:Double iva:Double total:Double abono:Double anticipo:Double bonificacion:Double saldo:Double");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal comprasDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "configuraciones" (columns from: SQL formVentasEnviar).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class configuracionesDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public configuracionesDataTable() {
                this.TableName = "configuraciones";
                this.BeginInit();
                // Four String columns. puertosmtp has no suffix, so it holds text rather than a
                // number.
                AddColumns(this, "servidorsmtp puertosmtp usuariosmtp passwordsmtp");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal configuracionesDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "cuentasabiertas" (columns from: SQL).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class cuentasabiertasDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public cuentasabiertasDataTable() {
                this.TableName = "cuentasabiertas";
                this.BeginInit();
                // 14 columns: mesa, codigo and descripcion as String; ten Double from cantidad to
                // costopromedio; fechacaducidad as DateTime. Apart from mesa, every name here also
                // appears in caja with the same type.
                AddColumns(this, "mesa codigo descripcion cantidad:Double precio:Double preciolista:Double descuento:Double importe:Double iva:Double ieps:Double factorieps:Double factorinventario:Double costopromedio:Double fechacaducidad:DateTime");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal cuentasabiertasDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "egresos" (columns from: SQL).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class egresosDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public egresosDataTable() {
                this.TableName = "egresos";
                this.BeginInit();
                // Eight columns: id as Int32; caja, turno, usuario and concepto as String; importe
                // as Double; fecha and fechasistema as DateTime.
                AddColumns(this, "id:Int32 caja turno usuario concepto importe:Double fecha:DateTime fechasistema:DateTime");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal egresosDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "empresa" (columns from: SQL).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class empresaDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public empresaDataTable() {
                this.TableName = "empresa";
                this.BeginInit();
                // 19 columns, all String because no item has a suffix; folio values such as
                // folioinicial and foliofinal are therefore text.
                AddColumns(this, "rfc calle numeroexterior numerointerior colonia localidad municipio estado cp referencia serie folio folioserie folioanio folioaprobacion folioinicial foliofinal foliorecientefact recibo");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal empresaDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "facturaarticulos" (columns from: SQL).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class facturaarticulosDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public facturaarticulosDataTable() {
                this.TableName = "facturaarticulos";
                this.BeginInit();
                // A single String column, codigo. The string contains no space, so Split yields
                // one item.
                AddColumns(this, "codigo");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal facturaarticulosDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "facturaventaarticulos" (columns from: SQL).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class facturaventaarticulosDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public facturaventaarticulosDataTable() {
                this.TableName = "facturaventaarticulos";
                this.BeginInit();
                // 16 columns: seven String from folio to cuentapredial; cantidad, precio and
                // descuento as Double; gravado as Boolean; then five Double from ieps to
                // retencioniva.
                AddColumns(this, "folio codigo descripcion unidad claveproductosat claveunidadsat cuentapredial cantidad:Double precio:Double descuento:Double gravado:Boolean ieps:Double factorieps:Double ish:Double retencionisr:Double retencioniva:Double");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal facturaventaarticulosDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "grupos" (columns from: SQL).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class gruposDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public gruposDataTable() {
                this.TableName = "grupos";
                this.BeginInit();
                // Five columns: grupo, descripcion, claveproductosat and claveunidadsat as String,
                // and porcentaje as Double.
                AddColumns(this, "grupo descripcion claveproductosat claveunidadsat porcentaje:Double");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal gruposDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "imprimearticulos" (columns from: SQL).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class imprimearticulosDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public imprimearticulosDataTable() {
                this.TableName = "imprimearticulos";
                this.BeginInit();
                // The same single codigo String column as facturaarticulos.
                AddColumns(this, "codigo");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal imprimearticulosDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "movimientosarticulos" (columns from: SQL).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class movimientosarticulosDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public movimientosarticulosDataTable() {
                this.TableName = "movimientosarticulos";
                this.BeginInit();
                // The same single codigo String column as facturaarticulos.
                AddColumns(this, "codigo");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal movimientosarticulosDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "opciones" (columns from: SQL).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class opcionesDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public opcionesDataTable() {
                this.TableName = "opciones";
                this.BeginInit();
                // 20 String columns. None has a suffix, so on/off settings such as imprimelogo or
                // ivaincluido are text, not Boolean.
                AddColumns(this, "autorizadas avance cajondinero capturarcliente concentrarporarticulo facturacbb historial imprimelogo imprimircurp imprimirdireccion imprimiriva imprimirtira ivaincluido observaciones1 observaciones2 puertoimpresion puertoimpresionfactura saltarcantidad turnos ventasinexistencia");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal opcionesDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "proveedores" (columns from: SQL).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class proveedoresDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public proveedoresDataTable() {
                this.TableName = "proveedores";
                this.BeginInit();
                // 20 columns: id and diascredito as Int32; 15 String from clave to folio;
                // limitecredito as Double; fecha and ultimomovimiento as DateTime. It has
                // direccion and ciudad where clientes has calle and colonia.
                AddColumns(this, "id:Int32 clave nombre nombre2 rfc curp direccion direccion2 ciudad estado cp telefono telefono2 mail web folio diascredito:Int32 limitecredito:Double fecha:DateTime ultimomovimiento:DateTime");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal proveedoresDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "resumenturno" (columns from: SQL).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class resumenturnoDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public resumenturnoDataTable() {
                this.TableName = "resumenturno";
                this.BeginInit();
                // 11 columns: caja, turno and usuario as String; three DateTime; cajainicial,
                // ventas, egresos and cajafinal as Double; cerrado as String.
                AddColumns(this, "caja turno usuario fecha:DateTime fechasistemainicio:DateTime fechasistemafin:DateTime cajainicial:Double ventas:Double egresos:Double cajafinal:Double cerrado");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal resumenturnoDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "resurtir" (columns from: SQL).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class resurtirDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public resurtirDataTable() {
                this.TableName = "resurtir";
                this.BeginInit();
                // The same single codigo String column as facturaarticulos.
                AddColumns(this, "codigo");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal resurtirDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "traspasos" (columns from: SQL).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class traspasosDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public traspasosDataTable() {
                this.TableName = "traspasos";
                this.BeginInit();
                // Seven columns: fecha as DateTime first; almacen1, almacen2 and codigo as String;
                // cantidad as Double; usuario as String; fechasistema as DateTime.
                AddColumns(this, "fecha:DateTime almacen1 almacen2 codigo cantidad:Double usuario fechasistema:DateTime");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal traspasosDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "turno" (columns from: SQL).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class turnoDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public turnoDataTable() {
                this.TableName = "turno";
                this.BeginInit();
                // Ten columns in two groups of five: turno1 to turno5 as String and fecha1 to
                // fecha5 as DateTime. Each turnoN pairs with the fechaN that has the same number.
                AddColumns(this, "turno1 turno2 turno3 turno4 turno5 fecha1:DateTime fecha2:DateTime fecha3:DateTime fecha4:DateTime fecha5:DateTime");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal turnoDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "usuarios" (columns from: SQL).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class usuariosDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public usuariosDataTable() {
                this.TableName = "usuarios";
                this.BeginInit();
                // Four String columns: usuario, clave, tipousuario and caja.
                AddColumns(this, "usuario clave tipousuario caja");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal usuariosDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "ventaproductos" (columns from: judgment).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class ventaproductosDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ventaproductosDataTable() {
                this.TableName = "ventaproductos";
                this.BeginInit();
                // Five columns: codigo and descripcion as String; cantidad, precio and importe as
                // Double. imprimircompra uses the identical list.
                AddColumns(this, "codigo descripcion cantidad:Double precio:Double importe:Double");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ventaproductosDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "ventas" (columns from: judgment).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class ventasDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ventasDataTable() {
                this.TableName = "ventas";
                this.BeginInit();
                // Six columns: fecha as DateTime; folio, serie, clave and nombre as String; total
                // as Double. comprobantesventa has the same list with formapago added before
                // total.
                AddColumns(this, "fecha:DateTime folio serie clave nombre total:Double");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ventasDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "imprimircompra" (columns from: judgment: as reportCompra).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class imprimircompraDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public imprimircompraDataTable() {
                this.TableName = "imprimircompra";
                this.BeginInit();
                // The same five names and types as ventaproductos. The first five columns of
                // compraarticulos match them too.
                AddColumns(this, "codigo descripcion cantidad:Double precio:Double importe:Double");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal imprimircompraDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "faltantes" (columns from: report formReporteFiltro).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class faltantesDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public faltantesDataTable() {
                this.TableName = "faltantes";
                this.BeginInit();
                // Five columns: codigo and descripcion as String, existencia and faltante as
                // Double, and grupo as String last.
                AddColumns(this, "codigo descripcion existencia:Double faltante:Double grupo");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal faltantesDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "costeo" (columns from: report formReporteCosteoFiltro).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class costeoDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public costeoDataTable() {
                this.TableName = "costeo";
                this.BeginInit();
                // Six columns: codigo and descripcion as String; precio, existencia and importe as
                // Double; grupo as String.
                AddColumns(this, "codigo descripcion precio:Double existencia:Double importe:Double grupo");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal costeoDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "ventasactual" (columns from: report FormReporteVentasActualFiltro).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class ventasactualDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ventasactualDataTable() {
                this.TableName = "ventasactual";
                this.BeginInit();
                // Six columns: the five of ventaproductos plus grupo as String at the end.
                AddColumns(this, "codigo descripcion cantidad:Double precio:Double importe:Double grupo");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ventasactualDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "utilidad" (columns from: report FormReporteVentasActualFiltro).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class utilidadDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public utilidadDataTable() {
                this.TableName = "utilidad";
                this.BeginInit();
                // Six columns: codigo and descripcion as String; cantidad, costo, importe and
                // utilidad as Double. A column named utilidad does not clash with the table name;
                // only column names within one table must differ.
                AddColumns(this, "codigo descripcion cantidad:Double costo:Double importe:Double utilidad:Double");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal utilidadDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "utilidadgrupo" (columns from: report FormReporteVentasActualFiltro).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class utilidadgrupoDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public utilidadgrupoDataTable() {
                this.TableName = "utilidadgrupo";
                this.BeginInit();
                // Five columns: grupo as String, then the four Double columns of utilidad, with
                // grupo in place of codigo and descripcion.
                AddColumns(this, "grupo cantidad:Double costo:Double importe:Double utilidad:Double");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal utilidadgrupoDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "articulos_corte" (columns from: report formReporteCorteCajaFiltro DataSetart).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class articulos_corteDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public articulos_corteDataTable() {
                this.TableName = "articulos_corte";
                this.BeginInit();
                // Three String columns. total and importe have no suffix, so unlike the Double
                // columns of the same names in other tables, they hold text.
                AddColumns(this, "total descripcion importe");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal articulos_corteDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "comprobantesventa" (columns from: report formReporteComprobantesVentasFiltro).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class comprobantesventaDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public comprobantesventaDataTable() {
                this.TableName = "comprobantesventa";
                this.BeginInit();
                // Seven columns: fecha as DateTime; folio, serie, clave, nombre and formapago as
                // String; total as Double.
                AddColumns(this, "fecha:DateTime folio serie clave nombre formapago total:Double");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal comprobantesventaDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "reportcaducidades" (columns from: report formReporteCaducidadFiltro).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class reportcaducidadesDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public reportcaducidadesDataTable() {
                this.TableName = "reportcaducidades";
                this.BeginInit();
                // Four columns: codigo and descripcion as String, cantidad as Double, fecha as
                // DateTime.
                AddColumns(this, "codigo descripcion cantidad:Double fecha:DateTime");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal reportcaducidadesDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "reportesaldosproveedores" (columns from: report formReporteSaldosProveedoresFiltro).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class reportesaldosproveedoresDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public reportesaldosproveedoresDataTable() {
                this.TableName = "reportesaldosproveedores";
                this.BeginInit();
                // Three columns: clave and nombre as String, importe as Double.
                AddColumns(this, "clave nombre importe:Double");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal reportesaldosproveedoresDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "reportesaldosproveedoresdetallado" (columns from: report formReporteSaldosProveedoresFiltro).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class reportesaldosproveedoresdetalladoDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public reportesaldosproveedoresdetalladoDataTable() {
                this.TableName = "reportesaldosproveedoresdetallado";
                this.BeginInit();
                // Nine columns: clave and nombre as String; fecha as DateTime; dias as Int32;
                // folio and referencia as String; importe, abono and saldo as Double.
                AddColumns(this, "clave nombre fecha:DateTime dias:Int32 folio referencia importe:Double abono:Double saldo:Double");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal reportesaldosproveedoresdetalladoDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "reporteajusteinventario" (columns from: report formReporteAjusteInventarioFiltro).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class reporteajusteinventarioDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public reporteajusteinventarioDataTable() {
                this.TableName = "reporteajusteinventario";
                this.BeginInit();
                // Seven columns: fecha as DateTime; almacen, codigo and descripcion as String;
                // cantidad as Double; concepto as String; costopromedio as Double. These are the
                // names of ajustarinventario without cant and with descripcion added.
                AddColumns(this, "fecha:DateTime almacen codigo descripcion cantidad:Double concepto costopromedio:Double");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal reporteajusteinventarioDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "reportepagos" (columns from: report formReportePagosFiltro; serie only for abonos).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class reportepagosDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public reportepagosDataTable() {
                this.TableName = "reportepagos";
                this.BeginInit();
                // Seven columns: fecha as DateTime; folio, serie, clave and nombre as String;
                // importe as Double; formapago as String.
                AddColumns(this, "fecha:DateTime folio serie clave nombre importe:Double formapago");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal reportepagosDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "reporteclientesproveedores" (columns from: judgment).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class reporteclientesproveedoresDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public reporteclientesproveedoresDataTable() {
                this.TableName = "reporteclientesproveedores";
                this.BeginInit();
                // Ten String columns, all of them names that also appear in clientes. proveedores
                // has no calle, colonia or municipio.
                AddColumns(this, "clave nombre rfc calle colonia municipio estado cp telefono mail");
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal reporteclientesproveedoresDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
        
        /// <summary>Table "kardex" (columns from: report formReporteKardex.crea_tabla).</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public partial class kardexDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public kardexDataTable() {
                this.TableName = "kardex";
                this.BeginInit();
                // Six columns: fecha as DateTime; folio, movimiento, entradas and salidas as
                // String; inventario as Double. entradas and salidas hold text even though
                // inventario is numeric.
                AddColumns(this, "fecha:DateTime folio movimiento entradas salidas inventario:Double");
                this.EndInit();
            }
            
            /// <summary>
            /// Like the other copying constructors, it leaves the table empty of columns until they
            /// are merged in.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal kardexDataTable(global::System.Data.DataTable table) {
                CopyTableSettings(this, table);
            }
            
            /// <summary>The generated code binds typed column fields here; this table has none.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
            }
        }
    }
}
