// Stand-in for the maker's data library (Dalrazo.Datos), which is not to be had: the look-ups of
// parameters, movement types, warehouses and articles that the module calls, read from the data of
// the Oracle stand-in (stubs/Dalrazo/Oracle).
namespace Dalrazo.Datos {
    using Dalrazo.Datos.Entidades;
    using System;
    using System.Configuration;
    using System.Data;
    using System.Linq;
    
    
    public class ParametroDalrazo {
        
        public ParametroDalrazo(string p_valor) {
            this.Valor = p_valor;
        }
        
        public string Valor { get; private set; }
    }
    
    public static class UtilidadesParametroDalrazo {
        
        /// <summary>
        /// The company's parameter; an error when the company does not have it.
        /// </summary>
        public static ParametroDalrazo ObtenerParametroDalrazo(IContexto p_contexto, string p_nombre, IEmpresa p_empresa) {
            string v_valor = p_contexto.ObtenerCampoTexto("PARAMETROS", "VALOR", p_empresa.Codigo, p_nombre);
            if (v_valor == null)
                throw new Exception(string.Format("No existe el parámetro {0} para la empresa {1}", p_nombre, p_empresa.Codigo));
            return new ParametroDalrazo(v_valor);
        }
        
        public static ParametroDalrazo ObtenerParametroDalrazo(IContexto p_contexto, string p_nombre, IEmpresa p_empresa, string p_defecto) {
            return new ParametroDalrazo(p_contexto.ObtenerCampoTexto("PARAMETROS", "VALOR", p_empresa.Codigo, p_nombre) ?? p_defecto);
        }
    }
    
    /// <summary>
    /// The movement types of each option are those listed, separated by commas, in its parameter.
    /// </summary>
    public static class UtilidadesTipoMovimiento {
        
        public static TipoMovimiento[] ObtenerTiposMovimientoCambioUbicacion(IContexto p_contexto, IEmpresa p_empresa) {
            return ObtenerTiposMovimiento(p_contexto, p_empresa, "PDA_GAMOVTIP_CAMBIO_UBICACION");
        }
        
        public static TipoMovimiento[] ObtenerTiposMovimientoEntrada(IContexto p_contexto, IEmpresa p_empresa) {
            return ObtenerTiposMovimiento(p_contexto, p_empresa, "PDA_GAMOVTIP_ENTRADAS");
        }
        
        public static TipoMovimiento[] ObtenerTiposMovimientoSalida(IContexto p_contexto, IEmpresa p_empresa) {
            return ObtenerTiposMovimiento(p_contexto, p_empresa, "PDA_GAMOVTIP_SALIDAS");
        }
        
        private static TipoMovimiento[] ObtenerTiposMovimiento(IContexto p_contexto, IEmpresa p_empresa, string p_parametro) {
            return UtilidadesParametroDalrazo.ObtenerParametroDalrazo(p_contexto, p_parametro, p_empresa).Valor
                .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(p_codigo => new TipoMovimiento {
                    Codigo = p_codigo.Trim(),
                    Descripcion = p_contexto.ObtenerCampoTexto("GAMOVTIP", "DESCRIPCION", p_empresa.Grupo.Codigo, p_codigo.Trim()) })
                .ToArray();
        }
    }
    
    public static class UtilidadesAlmacen {
        
        /// <summary>
        /// The warehouse; null when the group does not have it.
        /// </summary>
        public static Almacen ObtenerAlmacen(IContexto p_contexto, Grupo p_grupo, string p_codigo) {
            DataRow v_fila = p_contexto.Tabla("GAALMNOM").Rows.Find(new object[] { p_grupo.Codigo, p_codigo });
            return v_fila == null ? null : Crear(v_fila);
        }
        
        /// <summary>
        /// The handheld's warehouse, named by the program's setting "almacenPistola"; null when
        /// the setting is empty or names no warehouse.
        /// </summary>
        public static Almacen ObtenerAlmacenPistola(IContexto p_contexto) {
            string v_codigo = ConfigurationManager.AppSettings["almacenPistola"];
            DataRow v_fila = p_contexto.Tabla("GAALMNOM").Rows.Cast<DataRow>().FirstOrDefault(p_fila => (string)p_fila["CODIGO"] == v_codigo);
            return v_fila == null ? null : Crear(v_fila);
        }
        
        internal static Almacen Crear(DataRow p_fila) {
            return new Almacen { Codigo = (string)p_fila["CODIGO"], Descripcion = (string)p_fila["DESCRIPCION"] };
        }
    }
    
    public static class UtilidadesArticulo {
        
        /// <summary>
        /// The article with that code; an error when the group does not have it.
        /// </summary>
        public static Articulo ObtenerArticulo(IContexto p_contexto, Grupo p_grupo, string p_codigo) {
            DataRow v_fila = p_contexto.Tabla("GAART").Rows.Find(new object[] { p_grupo.Codigo, p_codigo });
            if (v_fila == null)
                throw new Exception(string.Format("No existe el artículo {0}", p_codigo));
            return Crear(v_fila);
        }
        
        internal static Articulo Crear(DataRow p_fila) {
            return new Articulo {
                Codigo = (string)p_fila["CODIGO"],
                Descripcion = (string)p_fila["DESCRIPCION"],
                TieneControlLotes = (string)p_fila["CONTROL_LOTES"] == "S",
                TieneControlUbicaciones = (string)p_fila["CONTROL_UBICACIONES"] == "S",
                PrimeraUnidad = (string)p_fila["UNIDAD1"],
                SegundaUnidad = p_fila.IsNull("UNIDAD2") ? null : (string)p_fila["UNIDAD2"] };
        }
    }
}
