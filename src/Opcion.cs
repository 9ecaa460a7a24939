namespace Dalrazo.Rf.CambioUbicacion {
    
    
    /// <summary>
    /// Opción con la que se lanza el módulo.
    /// </summary>
    public enum Opcion {
        
        CambioUbicacion,
        
        Reubicacion,
        
        Entradas,
        
        Salidas,
    }
}
