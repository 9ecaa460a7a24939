// Stand-in for the maker's handheld library (Dalrazo.Rf), which is not to be had: the warehouse
// movements and look-ups, done on the data of the Oracle stand-in (stubs/Dalrazo/Oracle) as the
// ERP's procedures do them. Every check runs before anything changes.
namespace Dalrazo.Rf {
    using Dalrazo.Datos;
    using Dalrazo.Datos.Entidades;
    using Oracle.ManagedDataAccess.Client;
    using System;
    using System.Data;
    using System.Linq;
    
    
    public static class AlmacenRf {
        
        /// <summary>
        /// Moves the quantity from the origin stock row to the destination one, creating the row
        /// and the location when they do not exist.
        /// </summary>
        public static void CambiarUbicacion(IContexto p_contexto, IEmpresa p_empresa, Articulo p_articulo, Almacen p_almacenOrigen, Ubicacion p_ubicacionOrigen, Lote p_loteOrigen, Almacen p_almacenDestino, Ubicacion p_ubicacionDestino, Lote p_loteDestino, Cantidad p_cantidad, Cantidad? p_cantidad2, string p_tipoMovimiento) {
            ObtenerSentido(p_contexto, p_empresa, p_tipoMovimiento);
            DataRow v_origen = ExistenciasSuficientes(p_contexto, p_empresa, p_articulo, p_almacenOrigen, p_ubicacionOrigen, p_loteOrigen, p_cantidad);
            DataRow v_destino = Existencias(p_contexto, p_empresa, p_articulo, p_almacenDestino, p_ubicacionDestino, p_loteDestino);
            Mover(p_contexto, p_empresa, p_tipoMovimiento, v_origen, -p_cantidad, -p_cantidad2);
            Mover(p_contexto, p_empresa, p_tipoMovimiento, v_destino, p_cantidad, p_cantidad2);
        }
        
        /// <summary>
        /// Adds the quantity to the stock row, or takes it out, by the direction of the movement
        /// type ("E" adds).
        /// </summary>
        public static void InsertarMovimientoInterno(IContexto p_contexto, IEmpresa p_empresa, Articulo p_articulo, Almacen p_almacen, Ubicacion p_ubicacion, Lote p_lote, Cantidad p_cantidad, Cantidad? p_cantidad2, string p_tipoMovimiento) {
            if (ObtenerSentido(p_contexto, p_empresa, p_tipoMovimiento) == "E")
                Mover(p_contexto, p_empresa, p_tipoMovimiento, Existencias(p_contexto, p_empresa, p_articulo, p_almacen, p_ubicacion, p_lote), p_cantidad, p_cantidad2);
            else
                Mover(p_contexto, p_empresa, p_tipoMovimiento, ExistenciasSuficientes(p_contexto, p_empresa, p_articulo, p_almacen, p_ubicacion, p_lote, p_cantidad), -p_cantidad, -p_cantidad2);
        }
        
        public static Almacen[] ObtenerAlmacenesInventario(IContexto p_contexto, IEmpresa p_empresa) {
            return p_contexto.Tabla("GAALMNOM").Rows.Cast<DataRow>()
                .Where(p_fila => (string)p_fila["GRUPO"] == p_empresa.Grupo.Codigo)
                .Select(UtilidadesAlmacen.Crear)
                .ToArray();
        }
        
        public static Almacen[] ObtenerAlmacenesArticulo(IContexto p_contexto, IEmpresa p_empresa, Articulo p_articulo) {
            return p_contexto.Tabla("GAALM").Rows.Cast<DataRow>()
                .Where(p_fila => (string)p_fila["GRUPO"] == p_empresa.Grupo.Codigo && (string)p_fila["GAART_COD"] == p_articulo.Codigo)
                .Select(p_fila => UtilidadesAlmacen.ObtenerAlmacen(p_contexto, p_empresa.Grupo, (string)p_fila["GAALMNOM_COD"]))
                .ToArray();
        }
        
        private static string ObtenerSentido(IContexto p_contexto, IEmpresa p_empresa, string p_tipoMovimiento) {
            string v_sentido = p_tipoMovimiento == null ? null : p_contexto.ObtenerCampoTexto("GAMOVTIP", "SENTIDO", p_empresa.Grupo.Codigo, p_tipoMovimiento);
            if (v_sentido == null)
                throw new OracleException(string.Format("ORA-20001: No existe el tipo de movimiento {0}", p_tipoMovimiento));
            return v_sentido;
        }
        
        private static DataRow ExistenciasSuficientes(IContexto p_contexto, IEmpresa p_empresa, Articulo p_articulo, Almacen p_almacen, Ubicacion p_ubicacion, Lote p_lote, Cantidad p_cantidad) {
            DataRow v_fila = p_contexto.Tabla("GALOTES").Rows.Find(new object[] { p_empresa.Grupo.Codigo, p_almacen.Codigo, p_articulo.Codigo, p_ubicacion.Codigo, p_lote.Codigo });
            if (v_fila == null || (decimal)v_fila["C_UNID1"] < p_cantidad)
                throw new OracleException(string.Format("ORA-20657: Existencias insuficientes de {0} en {1} {2} {3}", p_articulo.Codigo, p_almacen.Codigo, p_ubicacion.Codigo, p_lote.Codigo));
            return v_fila;
        }
        
        /// <summary>
        /// The stock row, created with no stock (and the location with it) when missing.
        /// </summary>
        private static DataRow Existencias(IContexto p_contexto, IEmpresa p_empresa, Articulo p_articulo, Almacen p_almacen, Ubicacion p_ubicacion, Lote p_lote) {
            string v_grupo = p_empresa.Grupo.Codigo;
            DataTable v_ubicaciones = p_contexto.Tabla("GAUBIC");
            if (p_ubicacion.Codigo != Ubicacion.Asterisco.Codigo && v_ubicaciones.Rows.Find(new object[] { v_grupo, p_almacen.Codigo, p_ubicacion.Codigo }) == null)
                v_ubicaciones.Rows.Add(v_grupo, p_almacen.Codigo, p_ubicacion.Codigo);
            
            DataTable v_existencias = p_contexto.Tabla("GALOTES");
            object[] v_clave = { v_grupo, p_almacen.Codigo, p_articulo.Codigo, p_ubicacion.Codigo, p_lote.Codigo };
            return v_existencias.Rows.Find(v_clave) ?? v_existencias.Rows.Add(v_clave.Concat(new object[] { 0m, 0m }).ToArray());
        }
        
        private static void Mover(IContexto p_contexto, IEmpresa p_empresa, string p_tipoMovimiento, DataRow p_existencias, decimal p_cantidad, decimal? p_cantidad2) {
            p_existencias["C_UNID1"] = (decimal)p_existencias["C_UNID1"] + p_cantidad;
            p_existencias["C_UNID2"] = (decimal)p_existencias["C_UNID2"] + (p_cantidad2 ?? 0);
            p_contexto.Tabla("MOVIMIENTOS").Rows.Add(p_empresa.Codigo, p_tipoMovimiento, p_existencias["GAART_COD"], p_existencias["GAALMNOM_COD"], p_existencias["GAUBIC_COD"], p_existencias["LOTE"], p_cantidad, (object)p_cantidad2 ?? DBNull.Value);
        }
    }
}
