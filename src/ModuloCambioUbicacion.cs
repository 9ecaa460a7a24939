/*
 * Runs a stock-movement screen in one of four modes chosen from the caller's context, and supplies
 * the action that performs the movement. Ejecutar reads the context, picks an option and a
 * matching delegate, and opens the form with both. In the reubicación mode it also passes an
 * initial location. The three Ejecutar* actions share one signature so each fits AccionOpcion.
 * Each checks its required arguments, replaces a null location or lot with the asterisk value, and
 * hands the rest to AlmacenRf.
 */
namespace Dalrazo.Rf.CambioUbicacion {
    using Dalrazo.Datos;
    using Dalrazo.Datos.Entidades;
    using Dalrazo.Rf;
    using Dalrazo.Rf.Objetos;
    using System;
    using System.Drawing;
    
    
    /// <summary>
    /// The attribute declares PDA_UBIC_PICKING as a required parameter; Ejecutar reads that same
    /// parameter when the context code is "C".
    /// </summary>
    [Serializable()]
    [ParametrosNecesariosAttribute(new string[] {
        "PDA_UBIC_PICKING"})]
    public class ModuloCambioUbicacion : MarshalByRefObject, IModulo {
        
        /// <summary>
        /// Punto de entrada de la ejecución del módulo.
        /// </summary>
        public void Ejecutar(Dalrazo.Datos.IConector p_conector, string p_nombre, Image p_icono, IEmpresa p_empresa, object p_contexto) {
            // This is the mode used when the context is not a string array, or when its first
            // element matches none of the codes below.
            Opcion opcion = Opcion.CambioUbicacion;

            Ubicacion ubicacionInicial = null;
            
			if (p_contexto is string[])
			{
                string[] contextos = (string[])p_contexto;
                // Only the first element is read, so an empty array throws here.
                if (contextos[0] == "C")
                {
                    // Reads the parameter for this company through the connector and uses its
                    // value as the location the form starts on.
                    string cuPickingMultiple = p_conector.Ejecutar<string>(delegate(IContexto c) { return UtilidadesParametroDalrazo.ObtenerParametroDalrazo(c, "PDA_UBIC_PICKING", p_empresa).Valor; });
                    ubicacionInicial = Ubicacion.Crear(cuPickingMultiple);
                    opcion = Opcion.Reubicacion;
                }
                else if (contextos[0] == "ENTRADAS")
                    opcion = Opcion.Entradas;
                else if (contextos[0] == "SALIDAS")
                    opcion = Opcion.Salidas;
			}

            AccionOpcion accion;
            switch (opcion)
            {
                case Opcion.CambioUbicacion:
                case Opcion.Reubicacion:
                    // Cambio de ubicación and reubicación share the transfer action; they differ
                    // only in the starting location and in the option passed to the form.
                    accion = this.EjecutarCambioUbicacion;
                    break;
                case Opcion.Entradas:
                    accion = this.EjecutarEntradaAlmacen;
                    break;
                case Opcion.Salidas:
                    accion = this.EjecutarSalidaAlmacen;
                    break;
                default:
                    // Any other option value falls back to the transfer action.
                    accion = this.EjecutarCambioUbicacion;
                    break;
            }

            // Salidas is the only option that does not show the quantity in the second unit.
            bool mostrarSegundaUnidad = opcion != Opcion.Salidas;

            // The form is disposed once the modal dialog closes.
            using (FormularioCambioUbicacion form = new FormularioCambioUbicacion(p_conector, p_nombre, p_icono, p_empresa, ubicacionInicial, mostrarSegundaUnidad, opcion, accion))
            {
				form.ShowDialog();
			}
		}

        private void EjecutarCambioUbicacion(IContexto contexto, IEmpresa empresa, Articulo articulo, Almacen almacenOrigen, Ubicacion ubicacionOrigen, Lote loteOrigen, Almacen almacenDestino, Ubicacion ubicacionDestino, Lote loteDestino, Cantidad cantidad, Cantidad? cantidad2, string tipoMovimientoTraspaso)
        {
            // Article and both warehouses are required. Location and lot are optional and default
            // to the asterisk value.
            if (articulo == null)
                throw new Exception("Debe indicar un artículo.");
            if (almacenOrigen == null)
                throw new Exception("Debe indicar un almacén de origen.");
            if (almacenDestino == null)
                throw new Exception("Debe indicar un almacén de destino.");

            if (ubicacionOrigen == null)
                ubicacionOrigen = Ubicacion.Asterisco;
            if (loteOrigen == null)
                loteOrigen = Lote.Asterisco;
            if (ubicacionDestino == null)
                ubicacionDestino = Ubicacion.Asterisco;
            if (loteDestino == null)
                loteDestino = Lote.Asterisco;

            // The last argument is the transfer movement type supplied by the caller of this
            // delegate.
            AlmacenRf.CambiarUbicacion(contexto, empresa, articulo, almacenOrigen, ubicacionOrigen, loteOrigen, almacenDestino, ubicacionDestino, loteDestino, cantidad, cantidad2, tipoMovimientoTraspaso);
        }

        private void EjecutarEntradaAlmacen(IContexto contexto, IEmpresa empresa, Articulo articulo, Almacen almacenOrigen, Ubicacion ubicacionOrigen, Lote loteOrigen, Almacen almacenDestino, Ubicacion ubicacionDestino, Lote loteDestino, Cantidad cantidad, Cantidad? cantidad2, string tipoMovimientoEntrada)
        {
            if (articulo == null)
                throw new Exception("Debe indicar un artículo.");
            if (almacenOrigen == null)
                throw new Exception("Debe indicar un almacén de origen."); // El de origen aquí representa el almacén al que está entrando

            if (ubicacionOrigen == null)
                ubicacionOrigen = Ubicacion.Asterisco;
            if (loteOrigen == null)
                loteOrigen = Lote.Asterisco;

            // This body is identical to EjecutarSalidaAlmacen, so the movement type passed in is
            // the only thing that separates an entry from an exit. The destination warehouse,
            // location and lot are ignored.
            AlmacenRf.InsertarMovimientoInterno(contexto, empresa, articulo, almacenOrigen, ubicacionOrigen, loteOrigen, cantidad, cantidad2, tipoMovimientoEntrada);
        }

        private void EjecutarSalidaAlmacen(IContexto contexto, IEmpresa empresa, Articulo articulo, Almacen almacenOrigen, Ubicacion ubicacionOrigen, Lote loteOrigen, Almacen almacenDestino, Ubicacion ubicacionDestino, Lote loteDestino, Cantidad cantidad, Cantidad? cantidad2, string tipoMovimientoSalida)
        {
            if (articulo == null)
                throw new Exception("Debe indicar un artículo.");
            if (almacenOrigen == null)
                throw new Exception("Debe indicar un almacén de origen.");

            if (ubicacionOrigen == null)
                ubicacionOrigen = Ubicacion.Asterisco;
            if (loteOrigen == null)
                loteOrigen = Lote.Asterisco;
            
            // Same call as the entry action; the destination arguments are ignored here too.
            AlmacenRf.InsertarMovimientoInterno(contexto, empresa, articulo, almacenOrigen, ubicacionOrigen, loteOrigen, cantidad, cantidad2, tipoMovimientoSalida);
        }
    }
}
