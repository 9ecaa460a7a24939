/*
 * Chooses a database driver by name and opens connections through it. The static constructor fills
 * a case-insensitive table of connect delegates. Conectar takes the driver named in the
 * "controlador" app setting, or the first registered one when that setting is empty, and passes
 * the credentials on. ConectarOSalir ends the process when Conectar yields null. Failures go both
 * to the trace and to the caller's error callback, which defaults to the console.
 */
namespace Dalrazo.Rf.CambioUbicacion {
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Diagnostics;
    using System.Linq;
    
    
    public static class ConexionBd {
        
        /// <summary>
        /// Maps a driver name to a delegate taking user, password, database and error callback.
        /// Keys compare ignoring case, so a setting of "oracle.manageddataaccess" finds the Oracle
        /// entry.
        /// </summary>
        private static Dictionary<string, Func<string, string, string, Action<string>, IDbConnection>> controladores = new Dictionary<string, Func<string, string, string, Action<string>, IDbConnection>>(StringComparer.OrdinalIgnoreCase);
        
        static ConexionBd() {
            // Runs once, when the class is first used: registers the drivers and writes the available
            // ones to the trace.
            controladores.Add("Oracle.ManagedDataAccess", ConexionOracleManagedDataAccess.Conectar);
            // This check is needed because Aggregate without a seed throws on an empty sequence.
            if (!controladores.Any())
                Trace.WriteLine("No hay controladores disponibles para conectar con la base de datos.");
            else
                Trace.WriteLine("Controladores disponibles:\n" + controladores.Keys.Select(p_controlador => "    " + p_controlador).Aggregate((a, b) => a + "\n" + b));
        }
        
        public static IDbConnection Conectar(string p_usuario, string p_password, string p_bd, Action<string> p_error = null) {
            if (p_error == null)
                p_error = Console.WriteLine;
            
            // An absent or empty setting falls through to the first registered driver. A name that
            // is not in the table is an error, not a fallback.
            string controlador = ConfigurationManager.AppSettings["controlador"];
            Func<string, string, string, Action<string>, IDbConnection> conectar;
            if (string.IsNullOrEmpty(controlador)) {
                // Takes whichever delegate the dictionary yields first; with the single Oracle
                // registration, that is always the Oracle driver.
                conectar = controladores.Values.FirstOrDefault();
                if (conectar == null) {
                    Trace.WriteLine("Ningún controlador disponible");
                    p_error("Ningún controlador disponible");
                    return null;
                }
            }
            else if (!controladores.TryGetValue(controlador, out conectar)) {
                Trace.WriteLine($"\"{controlador}\" no disponible. Comprueba que esté instalado en tu proyecto.");
                p_error($"\"{controlador}\" no disponible. Comprueba que esté instalado en tu proyecto.");
                return null;
            }
            // The driver reports its own failures through p_error and returns null. The Oracle
            // driver returns the connection closed after a test open, so it must be opened again
            // before use.
            IDbConnection conexion = conectar(p_usuario, p_password, p_bd, p_error);
            Trace.WriteLineIf(conexion != null, $"Conectado a {p_usuario}@{p_bd}");
            return conexion;
        }
        
        public static IDbConnection ConectarOSalir(string p_usuario, string p_password, string p_bd, Action<string> p_error = null) {
            if (p_error == null)
                p_error = Console.WriteLine;
            
            IDbConnection conexion = Conectar(p_usuario, p_password, p_bd, p_error);
            if (conexion == null) {
                Trace.WriteLine("Imposible conectar con la base de datos.");
                // Exits with the BdNotAvailable code, so callers never receive null from this
                // method.
                Environment.Exit((int)ExitCodes.BdNotAvailable);
                return null;
            }
            return conexion;
        }
        
        [Conditional("LLAMADAS_BD")]
        public static void ComprobarConfiguracionConexion(IDbConnection p_conexion) {
        }
        
        /// <summary>
        /// Calls to this method are compiled away unless LLAMADAS_BD is defined where the call is
        /// made.
        /// </summary>
        [Conditional("LLAMADAS_BD")]
        [DebuggerStepThrough()]
        private static void DBMS_SESSION__SET_NLS(IDbTransaction p_transaccion, string p_param, string p_value) {
            if (p_transaccion == null)
                throw new ArgumentNullException("p_transaccion", "La transacción no puede ser nula");
            using (IDbCommand cmd = p_transaccion.Connection.CreateCommand()) {
                cmd.Connection = p_transaccion.Connection;
                cmd.Transaction = p_transaccion;
                cmd.CommandType = CommandType.Text;
                
                // Single quotes are doubled so the value cannot end the SQL literal early, and
                // null becomes an empty string. The trace lines print the value before this
                // quoting.
                string valor = (p_value ?? string.Empty).Replace("'", "''");
                cmd.CommandText = $"ALTER SESSION SET {p_param}='{valor}'";
                
                Trace.WriteLine($">>> ALTER SESSION SET {p_param}='{p_value}'");
                Stopwatch sw = Stopwatch.StartNew();
                try {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex) {
                    Trace.WriteLine($"Se ha producido el siguiente error: {Environment.NewLine}{ex.Message}{ex.StackTrace}");
                    // Rethrows after tracing, so the elapsed-time line is written only when the
                    // statement succeeds.
                    throw;
                }
                sw.Stop();
                Trace.WriteLine($"<<< ALTER SESSION SET {p_param}='{p_value}'   // Tiempo transcurrido: {sw.Elapsed.ToString()}");
            }
        }
    }
}
