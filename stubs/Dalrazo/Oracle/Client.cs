// Stand-in for Oracle's driver (Oracle.ManagedDataAccess.Client) and for the ERP's Oracle server,
// neither of which is to be had here. The "database" is a DataSet XML file, named by the
// connection string's Data Source; Open loads it and checks the user against its USUARIOS table.
namespace Oracle.ManagedDataAccess.Client {
    using System;
    using System.Data;
    using System.Data.Common;
    using System.IO;
    using System.Linq;
    
    
    public class OracleException : DbException {
        
        public OracleException(string p_mensaje) : base(p_mensaje) {
        }
    }
    
    public class OracleConnectionStringBuilder : DbConnectionStringBuilder {
        
        public string UserID {
            get { return this.Leer("User Id"); }
            set { this["User Id"] = value; }
        }
        
        public string Password {
            get { return this.Leer("Password"); }
            set { this["Password"] = value; }
        }
        
        public string DataSource {
            get { return this.Leer("Data Source"); }
            set { this["Data Source"] = value; }
        }
        
        private string Leer(string p_clave) {
            object v_valor;
            return this.TryGetValue(p_clave, out v_valor) ? (string)v_valor : null;
        }
    }
    
    public class OracleConnection : DbConnection {
        
        private ConnectionState estado = ConnectionState.Closed;
        
        public OracleConnection(string p_cadenaConexion) {
            this.ConnectionString = p_cadenaConexion;
        }
        
        /// <summary>
        /// The loaded data while the connection is open; null when it is closed.
        /// </summary>
        public DataSet Datos { get; private set; }
        
        public override string ConnectionString { get; set; }
        
        public override string DataSource {
            get { return new OracleConnectionStringBuilder { ConnectionString = this.ConnectionString }.DataSource; }
        }
        
        public override string Database {
            get { return this.DataSource; }
        }
        
        public override string ServerVersion {
            get { return "DataSet XML"; }
        }
        
        public override ConnectionState State {
            get { return this.estado; }
        }
        
        public override void Open() {
            OracleConnectionStringBuilder v_cadena = new OracleConnectionStringBuilder { ConnectionString = this.ConnectionString };
            if (string.IsNullOrEmpty(v_cadena.DataSource) || !File.Exists(v_cadena.DataSource))
                throw new OracleException("ORA-12154: TNS:could not resolve the connect identifier specified");
            
            DataSet v_datos = new DataSet();
            v_datos.ReadXml(v_cadena.DataSource, XmlReadMode.ReadSchema);
            v_datos.AcceptChanges();
            bool v_valido = v_datos.Tables["USUARIOS"].Rows.Cast<DataRow>().Any(p_fila =>
                string.Equals((string)p_fila["USUARIO"], v_cadena.UserID, StringComparison.OrdinalIgnoreCase)
                && (string)p_fila["PASSWORD"] == v_cadena.Password);
            if (!v_valido)
                throw new OracleException("ORA-01017: invalid username/password; logon denied");
            
            this.Datos = v_datos;
            this.estado = ConnectionState.Open;
        }
        
        /// <summary>
        /// Writes the data back to the file.
        /// </summary>
        public void Guardar() {
            this.Datos.WriteXml(this.DataSource, XmlWriteMode.WriteSchema);
        }
        
        /// <summary>
        /// Drops the loaded data, so what was not saved is discarded.
        /// </summary>
        public override void Close() {
            this.Datos = null;
            this.estado = ConnectionState.Closed;
        }
        
        public override void ChangeDatabase(string p_bd) {
            throw new NotSupportedException();
        }
        
        protected override DbTransaction BeginDbTransaction(IsolationLevel p_nivel) {
            throw new NotSupportedException();
        }
        
        protected override DbCommand CreateDbCommand() {
            throw new NotSupportedException();
        }
        
        protected override void Dispose(bool p_disposing) {
            if (p_disposing)
                this.Close();
            base.Dispose(p_disposing);
        }
    }
}
