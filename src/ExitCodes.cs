namespace Dalrazo.Rf.CambioUbicacion {
    
    
    /// <summary>
    /// Códigos con los que termina el proceso.
    /// </summary>
    public enum ExitCodes {
        
        /// <summary>
        /// No se pudo conectar con la base de datos.
        /// </summary>
        BdNotAvailable = 1,
    }
}
