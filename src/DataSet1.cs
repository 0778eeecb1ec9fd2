namespace TeldaLor {
    
    /// <summary>
    /// Typed DataSet with the one table m_ClaseFacturacion.cs (CFDIV32.ConceptosTabla) fills for
    /// the invoice report's "DataSet1": the concept lines. Column types follow the table that
    /// CFDIV33.ConceptosTabla builds for the same report (amounts as Double, text as String).
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DataSet1 : global::System.Data.DataSet {
        
        private ventaarticulosDataTable tableventaarticulos;
        
        public DataSet1() {
            this.BeginInit();
            this.DataSetName = "DataSet1";
            this.tableventaarticulos = new ventaarticulosDataTable();
            base.Tables.Add(this.tableventaarticulos);
            this.EndInit();
        }
        
        public ventaarticulosDataTable ventaarticulos {
            get {
                return this.tableventaarticulos;
            }
        }
        
        public partial class ventaarticulosDataTable : global::System.Data.DataTable {
            
            public ventaarticulosDataTable() {
                this.TableName = "ventaarticulos";
                this.BeginInit();
                this.Columns.Add("cantidad", typeof(double));
                this.Columns.Add("codigo", typeof(string));
                this.Columns.Add("unidad", typeof(string));
                this.Columns.Add("descripcion", typeof(string));
                this.Columns.Add("precio", typeof(double));
                this.Columns.Add("importe", typeof(double));
                this.EndInit();
            }
        }
    }
}
