// Stand-in for the maker's handheld library (Dalrazo.Rf), which is not to be had: the article
// search of the handheld screens, by code and then by equivalent code (table GAART_EQUIV).
namespace Dalrazo.Rf {
    using Dalrazo.Datos;
    using Dalrazo.Datos.Entidades;
    using Dalrazo.Windows.Forms;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    
    
    public static class BuscadorArticulos {
        
        /// <summary>
        /// Finds the article; several matches are listed to choose from, none is told to the
        /// owner. False when no article was found or chosen.
        /// </summary>
        public static bool ObtenerArticuloTodos(IConector p_conector, IEmpresa p_empresa, string p_codigo, out Articulo p_articulo, IWin32Window p_propietario) {
            return Elegir(p_conector.Ejecutar(p_contexto => Buscar(p_contexto, p_empresa, p_codigo)), p_codigo, out p_articulo, p_propietario);
        }
        
        public static bool ObtenerArticuloTodos(IContexto p_contexto, IEmpresa p_empresa, string p_codigo, out Articulo p_articulo, IWin32Window p_propietario) {
            return Elegir(Buscar(p_contexto, p_empresa, p_codigo), p_codigo, out p_articulo, p_propietario);
        }
        
        private static Articulo[] Buscar(IContexto p_contexto, IEmpresa p_empresa, string p_codigo) {
            DataTable v_articulos = p_contexto.Tabla("GAART");
            DataRow v_fila = v_articulos.Rows.Find(new object[] { p_empresa.Grupo.Codigo, p_codigo });
            if (v_fila != null)
                return new[] { UtilidadesArticulo.Crear(v_fila) };
            return p_contexto.Tabla("GAART_EQUIV").Rows.Cast<DataRow>()
                .Where(p_equivalente => (string)p_equivalente["GRUPO"] == p_empresa.Grupo.Codigo && (string)p_equivalente["CODIGO_EQUIV"] == p_codigo)
                .Select(p_equivalente => UtilidadesArticulo.Crear(v_articulos.Rows.Find(new object[] { p_empresa.Grupo.Codigo, p_equivalente["GAART_COD"] })))
                .ToArray();
        }
        
        private static bool Elegir(Articulo[] p_articulos, string p_codigo, out Articulo p_articulo, IWin32Window p_propietario) {
            if (p_articulos.Length == 0) {
                CuadroMensaje.Abrir(p_propietario, string.Format("No existe el artículo {0}", p_codigo));
                p_articulo = null;
                return false;
            }
            if (p_articulos.Length == 1)
                p_articulo = p_articulos[0];
            else
                p_articulo = ListaCodigos.Elegir(p_articulos, "Código", p_opcion => p_opcion.Codigo, p_opcion => p_opcion.Descripcion);
            return p_articulo != null;
        }
    }
}
