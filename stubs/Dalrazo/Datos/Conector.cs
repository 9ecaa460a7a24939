// Stand-in for the maker's data library (Dalrazo.Datos), which is not to be had: the connector
// and the context that the module runs its reads and movements through, over the data of the
// Oracle stand-in (stubs/Dalrazo/Oracle).
namespace Dalrazo.Datos {
    using Oracle.ManagedDataAccess.Client;
    using System;
    using System.Data;
    using System.Globalization;
    
    
    public interface IConector {
        
        T Ejecutar<T>(Func<IContexto, T> p_funcion);
        
        void Ejecutar(Action<IContexto> p_accion);
    }
    
    public interface IContexto {
        
        /// <summary>
        /// The text of a field of the row whose key columns, in order, are p_claves; null when
        /// there is no such row or the field is empty.
        /// </summary>
        string ObtenerCampoTexto(string p_tabla, string p_campo, params object[] p_claves);
        
        Cs_accspy_pkg Cs_accspy_pkg { get; }
        
        Gaubic_pkg Gaubic_pkg { get; }
    }
    
    /// <summary>
    /// Each call opens the connection, runs, writes the data back when it changed and closes;
    /// an exception discards the changes and reaches the caller.
    /// </summary>
    public class Conector : IConector {
        
        private readonly OracleConnection conexion;
        
        public Conector(IDbConnection p_conexion) {
            this.conexion = (OracleConnection)p_conexion;
        }
        
        public T Ejecutar<T>(Func<IContexto, T> p_funcion) {
            this.conexion.Open();
            try {
                T v_resultado = p_funcion(new Contexto(this.conexion.Datos));
                if (this.conexion.Datos.HasChanges())
                    this.conexion.Guardar();
                return v_resultado;
            }
            finally {
                this.conexion.Close();
            }
        }
        
        public void Ejecutar(Action<IContexto> p_accion) {
            this.Ejecutar<object>(p_contexto => { p_accion(p_contexto); return null; });
        }
    }
    
    internal class Contexto : IContexto {
        
        public Contexto(DataSet p_datos) {
            this.Datos = p_datos;
            this.Cs_accspy_pkg = new Cs_accspy_pkg(p_datos);
            this.Gaubic_pkg = new Gaubic_pkg(p_datos);
        }
        
        public DataSet Datos { get; private set; }
        
        public Cs_accspy_pkg Cs_accspy_pkg { get; private set; }
        
        public Gaubic_pkg Gaubic_pkg { get; private set; }
        
        public string ObtenerCampoTexto(string p_tabla, string p_campo, params object[] p_claves) {
            DataRow v_fila = this.Datos.Tables[p_tabla].Rows.Find(p_claves);
            if (v_fila == null || v_fila.IsNull(p_campo))
                return null;
            return Convert.ToString(v_fila[p_campo], CultureInfo.InvariantCulture);
        }
    }
    
    internal static class UtilidadesContexto {
        
        public static DataTable Tabla(this IContexto p_contexto, string p_tabla) {
            return ((Contexto)p_contexto).Datos.Tables[p_tabla];
        }
    }
}
