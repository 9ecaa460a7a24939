namespace Dalrazo.Rf.CambioUbicacion {
    using Dalrazo.Datos;
    using Dalrazo.Datos.Entidades;
    
    
    /// <summary>
    /// Movimiento que hace el formulario al guardar, según la opción del módulo.
    /// </summary>
    public delegate void AccionOpcion(IContexto contexto, IEmpresa empresa, Articulo articulo, Almacen almacenOrigen, Ubicacion ubicacionOrigen, Lote loteOrigen, Almacen almacenDestino, Ubicacion ubicacionDestino, Lote loteDestino, Cantidad cantidad, Cantidad? cantidad2, string tipoMovimiento);
}
