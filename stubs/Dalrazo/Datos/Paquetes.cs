// Stand-in for the ERP's PL/SQL packages CS_ACCSPY_PKG and GAUBIC_PKG, as the maker's data library
// exposes them: each answer is computed from the stand-in's data (stubs/Dalrazo/Oracle).
namespace Dalrazo.Datos {
    using System.Data;
    using System.Linq;
    
    
    public class Cs_accspy_pkg__DAME_GALOTES_RES {
        
        public string GAUBIC_COD { get; set; }
        
        public string LOTE { get; set; }
        
        public decimal? C_UNID1 { get; set; }
    }
    
    public class Cs_accspy_pkg {
        
        private readonly DataSet datos;
        
        internal Cs_accspy_pkg(DataSet p_datos) {
            this.datos = p_datos;
        }
        
        /// <summary>
        /// The stock rows (location, lot, quantity) of an article in a warehouse; a null location or
        /// lot means any. Rows with no stock are left out.
        /// </summary>
        public Cs_accspy_pkg__DAME_GALOTES_RES[] DAME_GALOTES(string p_grupo, string p_almacen, string p_articulo, string p_ubicacion, string p_lote) {
            return this.datos.Tables["GALOTES"].Rows.Cast<DataRow>()
                .Where(p_fila => (string)p_fila["GRUPO"] == p_grupo
                    && (string)p_fila["GAALMNOM_COD"] == p_almacen
                    && (string)p_fila["GAART_COD"] == p_articulo
                    && (p_ubicacion == null || (string)p_fila["GAUBIC_COD"] == p_ubicacion)
                    && (p_lote == null || (string)p_fila["LOTE"] == p_lote)
                    && (decimal)p_fila["C_UNID1"] != 0)
                .Select(p_fila => new Cs_accspy_pkg__DAME_GALOTES_RES {
                    GAUBIC_COD = (string)p_fila["GAUBIC_COD"],
                    LOTE = (string)p_fila["LOTE"],
                    C_UNID1 = (decimal)p_fila["C_UNID1"] })
                .ToArray();
        }
        
        /// <summary>
        /// Converts a quantity between units by the factor of table GAUNICONV, in either direction;
        /// null when the two units have no conversion.
        /// </summary>
        public decimal? CONVIERTE_A_OTRA_UNIDAD(string p_unidadOrigen, decimal p_cantidad, string p_unidadDestino) {
            if (p_unidadOrigen == p_unidadDestino)
                return p_cantidad;
            DataTable v_conversiones = this.datos.Tables["GAUNICONV"];
            DataRow v_fila = v_conversiones.Rows.Find(new object[] { p_unidadOrigen, p_unidadDestino });
            if (v_fila != null)
                return p_cantidad * (decimal)v_fila["FACTOR"];
            v_fila = v_conversiones.Rows.Find(new object[] { p_unidadDestino, p_unidadOrigen });
            if (v_fila != null)
                return p_cantidad / (decimal)v_fila["FACTOR"];
            return null;
        }
    }
    
    public class Gaubic_pkg {
        
        private readonly DataSet datos;
        
        internal Gaubic_pkg(DataSet p_datos) {
            this.datos = p_datos;
        }
        
        /// <summary>
        /// "S" when the warehouse has the location, "N" otherwise.
        /// </summary>
        public string EXISTE_SN(string p_grupo, string p_almacen, string p_ubicacion) {
            return this.datos.Tables["GAUBIC"].Rows.Find(new object[] { p_grupo, p_almacen, p_ubicacion }) != null ? "S" : "N";
        }
    }
}
