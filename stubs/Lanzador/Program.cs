// Stand-in for the RF shell that loads the modules, which is not to be had: it logs in, builds the
// connector and the company from its settings, checks the parameters that the module and its form
// need, and runs the module with the context given on its command line.
namespace Dalrazo.Rf.Lanzador {
    using Dalrazo.Datos;
    using Dalrazo.Datos.Entidades;
    using Dalrazo.Rf.CambioUbicacion;
    using Dalrazo.Rf.Objetos;
    using System;
    using System.Configuration;
    using System.Linq;
    using System.Windows.Forms;
    
    
    public static class Program {
        
        /// <summary>
        /// Arguments: user, password, database (the data file) and, optionally, the context
        /// (C, ENTRADAS or SALIDAS).
        /// </summary>
        [STAThread]
        public static int Main(string[] p_argumentos) {
            if (p_argumentos.Length < 3) {
                Console.Error.WriteLine("Uso: Lanzador usuario password bd [C|ENTRADAS|SALIDAS]");
                return 2;
            }
            IConector v_conector = new Conector(ConexionBd.ConectarOSalir(p_argumentos[0], p_argumentos[1], p_argumentos[2]));
            IEmpresa v_empresa = new Empresa(ConfigurationManager.AppSettings["empresa"], new Grupo(ConfigurationManager.AppSettings["grupo"]));
            
            string[] v_faltan = new[] { typeof(ModuloCambioUbicacion), typeof(FormularioCambioUbicacion) }
                .SelectMany(p_tipo => p_tipo.GetCustomAttributes(typeof(ParametrosNecesariosAttribute), true).Cast<ParametrosNecesariosAttribute>())
                .SelectMany(p_atributo => p_atributo.Parametros)
                .Where(p_parametro => v_conector.Ejecutar(p_contexto => p_contexto.ObtenerCampoTexto("PARAMETROS", "VALOR", v_empresa.Codigo, p_parametro)) == null)
                .ToArray();
            if (v_faltan.Any()) {
                Console.Error.WriteLine("Faltan parámetros para la empresa {0}: {1}", v_empresa.Codigo, string.Join(", ", v_faltan));
                return 3;
            }
            
            Application.EnableVisualStyles();
            IModulo v_modulo = new ModuloCambioUbicacion();
            v_modulo.Ejecutar(v_conector, "Cambio de ubicación", null, v_empresa, p_argumentos.Length > 3 ? new[] { p_argumentos[3] } : null);
            return 0;
        }
    }
}
