namespace Dalrazo.Rf.CambioUbicacion {
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Security;
    
    
    /// <summary>
    /// Proporciona métodos para conectar con una BD de Oracle utilizando <see cref="Oracle.ManagedDataAccess.Client"/>
    /// </summary>
    public static class ConexionOracleManagedDataAccess {
        
        /// <summary>
        /// Intenta conectar con la base de datos utilizando los datos suministrados
        /// <para>
        /// Utiliza una cadena de conexión genérica</para>
        /// </summary>
        /// <param name="p_usuario">Usuario de la BD de oracle</param>
        /// <param name="p_password">Contraseña del usuario de la BD de oracle</param>
        /// <param name="p_bd">Nombre de la BD a la que conectar</param>
        /// <param name="p_error">Código a ejecutar si se produce un error.</param>
        /// <returns>
        /// <c>null</c> si la conexión fue incorrecta
        /// </returns>
        public static IDbConnection Conectar(string p_usuario, string p_password, string p_bd, Action<string> p_error = null) {
            if (p_error == null)
                p_error = Console.WriteLine;
            Trace.WriteLine("[ConexionOracleManagedDataAccess] Conectando a la base de datos");
            
            // Only the database name is checked; a null or empty user or password reaches the
            // driver and fails there.
            if (string.IsNullOrEmpty(p_bd)) {
                Trace.WriteLine("No se indicó base de datos");
                p_error("No se indicó base de datos");
                return null;
            }
            // The builder escapes the values, unlike the formatted-string overload, where any text
            // in the arguments goes directly into the connection string.
            Oracle.ManagedDataAccess.Client.OracleConnectionStringBuilder sb = new Oracle.ManagedDataAccess.Client.OracleConnectionStringBuilder();
            sb.UserID = p_usuario;
            sb.Password = p_password;
            sb.DataSource = p_bd;
            return Conectar(sb.ConnectionString, p_error);
        }
        
        /// <summary>
        /// Intenta conectar con la base de datos utilizando los datos suministrados
        /// </summary>
        /// <param name="p_cadenaConexion">Cadena de conexión a utilizar para conectar con la base de datos. Admite marcadores {0}, {1} y {2} para los parámetros <paramref name="p_usuario"/>, <paramref name="p_password"/> y <paramref name="p_bd"/>, respectivamente</param>
        /// <param name="p_usuario">Usuario de la BD de oracle</param>
        /// <param name="p_password">Contraseña del usuario de la BD de oracle</param>
        /// <param name="p_bd">Nombre de la BD a la que conectar</param>
        /// <param name="p_error">Código a ejecutar si se produce un error.</param>
        /// <returns>
        /// <c>null</c> si la conexión fue incorrecta
        /// </returns>
        public static IDbConnection Conectar(string p_cadenaConexion, string p_usuario, string p_password, string p_bd, Action<string> p_error = null) {
            if (p_error == null)
                p_error = Console.WriteLine;
            Trace.WriteLine("[ConexionOracleManagedDataAccess] Conectando a la base de datos");

            // Braces in p_cadenaConexion other than the {0}-{2} markers make string.Format throw
            // FormatException, which is not caught here.
            string cadenaConexion = string.Format(p_cadenaConexion, p_usuario, p_password, p_bd);
            return Conectar(cadenaConexion, p_error);
        }
        
        /// <summary>
        /// Intenta conectar con la base de datos utilizando los datos suministrados
        /// <para>
        /// Si no es posible conectar con la base de datos, termina la ejecución de la aplicación actual</para>
        /// <para>
        /// Utiliza una cadena de conexión genérica</para>
        /// </summary>
        /// <param name="p_usuario">Usuario de la BD de oracle</param>
        /// <param name="p_password">Contraseña del usuario de la BD de oracle</param>
        /// <param name="p_bd">Nombre de la BD a la que conectar</param>
        /// <param name="p_error">Código a ejecutar si se produce un error de conexión.</param>
        public static IDbConnection ConectarOSalir(string p_usuario, string p_password, string p_bd, Action<string> p_error = null) {
            // Error callback defaults to the console, so failure text is still shown before the
            // process exits.
            if (p_error == null)
                p_error = Console.WriteLine;

            IDbConnection conexion = Conectar(p_usuario, p_password, p_bd, p_error);
            if (conexion == null) {
                Trace.WriteLine("Imposible conectar con la base de datos.");
                // Environment.Exit does not return; the null return is never reached.
                Environment.Exit((int)ExitCodes.BdNotAvailable); 
                return null;
            }
            return conexion;
        }
        
        /// <summary>
        /// Intenta conectar con la base de datos utilizando los datos suministrados
        /// <para>
        /// Si no es posible conectar con la base de datos, termina la ejecución de la aplicación actual</para>
        /// </summary>
        /// <param name="p_cadenaConexion">Cadena de conexión a utilizar para conectar con la base de datos. Admite marcadores {0}, {1} y {2} para los parámetros <paramref name="p_usuario"/>, <paramref name="p_password"/> y <paramref name="p_bd"/>, respectivamente</param>
        /// <param name="p_usuario">Usuario de la BD de oracle</param>
        /// <param name="p_password">Contraseña del usuario de la BD de oracle</param>
        /// <param name="p_bd">Nombre de la BD a la que conectar</param>
        /// <param name="p_error">Código a ejecutar si se produce un error de conexión.</param>
        public static IDbConnection ConectarOSalir(string p_cadenaConexion, string p_usuario, string p_password, string p_bd, Action<string> p_error = null) {
            if (p_error == null)
                p_error = Console.WriteLine;

            IDbConnection conexion = Conectar(p_cadenaConexion, p_usuario, p_password, p_bd, p_error);
            if (conexion == null) {
                Trace.WriteLine("Imposible conectar con la base de datos.");
                Environment.Exit((int)ExitCodes.BdNotAvailable); 
                return null;
            }
            return conexion;
        }
        
        /// <summary>
        /// Opening checks that the credentials work; the connection is closed again and returned
        /// closed, so callers must call Open before using it.
        /// </summary>
        private static IDbConnection Conectar(string p_cadenaConexion, Action<string> p_error) {
            Oracle.ManagedDataAccess.Client.OracleConnection conexion = new Oracle.ManagedDataAccess.Client.OracleConnection(p_cadenaConexion);
            try {
                conexion.Open();
            }
            catch (Exception ex) {
                Trace.WriteLine($"[{ex.GetType().Name}] {ex.Message}\n{ex.StackTrace}");
                // Disposed on failure only; on success the caller owns the returned connection and
                // must dispose it.
                conexion.Dispose();
                // Only the message reaches the callback; the type and stack trace go to the trace
                // output.
                p_error(ex.Message);
                return null;
            }
            conexion.Close();
            return conexion;
        }
    }
}
