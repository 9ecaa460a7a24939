/*
 * Runs a handheld form that moves stock of one article from an origin warehouse, location and lot
 * to a destination. For the entry and exit options the destination frame is hidden. The
 * constructor reads company parameters through the connector and picks a proposal delegate for
 * each field. Validating the article then cascades through SeleccionarAlmacenOrigen,
 * SeleccionarUbicacionOrigen, SeleccionarLoteOrigen and SeleccionarCantidad; each fills a private
 * field and its text box, then proposes the next value. When Guardar is pressed, CambiarUbicacion
 * prefers those fields over the raw text. It checks the destination location, runs the
 * AccionOpcion delegate and, on success, clears everything for the next article.
 */
using Dalrazo.Datos;
using Dalrazo.Datos.Entidades;
using Dalrazo.Rf.Componentes;
using Dalrazo.Rf.Lov;
using Dalrazo.Windows.Forms;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;


namespace Dalrazo.Rf.CambioUbicacion
{
	/// <summary>
	/// Formulario para cambiar una ubicación de un articulo por otra.
	/// </summary>
	[ParametrosNecesarios("PDA_GAMOVTIP_CAMBIO_UBICACION", "PDA_GAMOVTIP_ENTRADAS", "PDA_GAMOVTIP_SALIDAS", "PDA_CODIF_EQUIV_ART", "PDA_UNIDAD2_SN", "GS0990_GAUBIC_PERMITIR_SNP")]
	public partial class FormularioCambioUbicacion : FormularioBase
	{
		#region ... Variables ...

		/// <summary>
		/// Conector de acceso a datos.
		/// </summary>
		private IConector conector;

		/// <summary>
		/// Indica si el movimiento viene de picking. Si la propiedad es true
		/// el cuadro de texto de origen se queda desactivado. EN otro caso
		/// se activa y se permite introducir la ubicacion.
		/// </summary>
		private bool picking;

		#region ... Datos que se mantienen ...

		/// <summary>
		/// Empresa del movimiento.
		/// </summary>
		private IEmpresa empresa;

		/// <summary>
		/// Articulo del movimiento.
		/// </summary>
		private Articulo articulo;

		/// <summary>
		/// Almacen origen del movimiento.
		/// </summary>
		private Almacen almacenOrigen;

		/// <summary>
		/// Ubicación origen del movimiento.
		/// </summary>
		private Ubicacion ubicacionOrigen;

		/// <summary>
		/// Lote origen del movimiento.
		/// </summary>
		private Lote loteOrigen;

		/// <summary>
		/// Almacen destino del movimiento.
		/// </summary>
		private Almacen almacenDestino;

		/// <summary>
		/// Ubicacion destino del movimiento.
		/// </summary>
		private Ubicacion ubicacionDestino;

		/// <summary>
		/// Lote destino del movimiento.
		/// </summary>
		private Lote loteDestino;

		/// <summary>
		/// Cantidad del movimiento.
		/// </summary>
		private Cantidad cantidad;

		/// <summary>
		/// Cantidad del movimiento.
		/// </summary>
		private Cantidad? cantidad2;

		/// <summary>
		/// Tipo de movimiento.
		/// </summary>
		private string tipoMovimiento;

		/// <summary>
		/// Tipos de movimiento de cambio de ubicación disponibles par la empresa.
		/// </summary>
		private TipoMovimiento[] tiposMovimiento;

		#endregion

		/// <summary>
		/// Opcion del movimiento.
		/// </summary>
		private Opcion opcion;

		/// <summary>
		/// Acción del movimiento.
		/// </summary>
		private AccionOpcion accion;

		#region ... Parámetros RF ...

		/// <summary>
		/// PDA_CODIF_EQUIV_ART
		/// </summary>
		private string paramPDA_CODIF_EQUIV_ART;

		/// <summary>
		/// PDA_UNIDAD2_SN
		/// </summary>
		private bool mostrarSegundaUnidad;
		/// <summary>
		/// Holds the GS0990_GAUBIC_PERMITIR_SNP value: "N" blocks saving to a destination location
		/// that does not exist, "P" asks first, and any other value lets the save go ahead.
		/// </summary>
		private string paramGS0990_GAUBIC_PERMITIR_SNP; 
		#endregion

		/// <summary>
		/// Keeps what UtilidadesForms.EstablecerFoco returned for this form and the article box; it
		/// is stored at the end of the constructor.
		/// </summary>
		private FocoInicial focoInicial;

		#region ... Proponer ...

		/// <summary>
		/// Each proposal delegate is chosen once in the constructor from a company parameter. A
		/// parameter value not listed in its switch leaves the delegate unassigned.
		/// </summary>
		private Func<IContexto, Articulo, Almacen> proponerAlmacenOrigen;

		/// <summary>
		/// Receives the article and origin warehouse and returns the location to preselect, or null
		/// to leave the box empty.
		/// </summary>
		private Func<IContexto, Articulo, Almacen, Ubicacion> proponerUbicacionOrigen;

		/// <summary>
		/// Only invoked once article, warehouse and location are all known; null leaves the lot box
		/// empty.
		/// </summary>
		private Func<IContexto, Articulo, Almacen, Ubicacion, Lote> proponerLoteOrigen;

		private Func<IContexto, Articulo, Almacen, Ubicacion> proponerUbicacionDestino;

		/// <summary>
		/// Only invoked once a lot has been chosen, so its lot argument is never null.
		/// </summary>
		private Func<IContexto, Articulo, Almacen, Ubicacion, Lote, Cantidad> proponerCantidad;

		#endregion

		/// <summary>
		/// Lee control EAN128?
		/// </summary>
		private bool paramPDA_LEER_AECOC;

		/// <summary>
		/// The controls below are created and laid out by InitializeComponent; the protected text
		/// boxes let subclasses read or adjust the entered values.
		/// </summary>
		private FlowLayoutPanel flowLayoutPanel1;

		private System.Windows.Forms.BindingSource almacenOrigenBindingSource;

		private System.Windows.Forms.BindingSource almacenDestinoBindingSource;

		private Boton botonGuardar;

		private BotonSeleccion botonTipoMovimiento;

		private EtiquetaTexto txtTipoMovimiento;

		private Label etiquetaTipoMovimiento;

		private Marco marcoOrigen;

		private BotonSeleccion botonAlmacenesOrigen;

		private EtiquetaTexto textoAlmacenOrigen;

		private Label etiquetaAlmacenOrigen;

		private Marco marcoDestino;

		private Panel panelLoteDestino;

		private Label etiquetaLoteDestino;

		private Panel panelUbicacionDestino;

		private Label etiquetaUbicacionDestino;

		private BotonSeleccion botonAlmacenesDestino;

		private EtiquetaTexto textoAlmacenDestino;

		private Label etiquetaAlmacenDestino;

		private Marco marcoCantidades;

		private Panel panelCantidad1;

		private Label etiquetaCantidad1;

		private Panel panelCantidad2;

		private Label etiquetaCantidad2;

		private Prompts prompts;

		private Label etiquetaArticulo;

		/// <summary>
		/// Reads either a plain article code or, when NormaEANUCC128 is on, a barcode whose
		/// application identifiers textoArticulo_Validating parses.
		/// </summary>
		protected CuadroTextoEANUCC128 textoArticulo;

		private BotonSeleccion botonLoteOrigen;
		private TableLayoutPanel tablaCamposOrigen;
		private Panel panelLoteOrigen;

		/// <summary>
		/// In the designer, Siguiente chains the boxes in this order: origin lot, destination
		/// location, destination lot, quantity, second quantity, then the save button.
		/// </summary>
		protected CuadroTexto textoLoteOrigen;
		private Label etiquetaLoteOrigen;
		private Panel panelUbicacionOrigen;

		protected CuadroTexto textoUbicacionOrigen;
		private Label etiquetaUbicacionOrigen;
		protected CuadroTexto textoLoteDestino;
		protected CuadroTexto textoUbicacionDestino;
		protected CuadroTexto textoCantidad;
		protected CuadroTexto textoCantidad2;

		#endregion ... Variables ...

		#region ... Constructores ...

		/// <summary>
		/// Constructor estándar.
		/// </summary>
		public FormularioCambioUbicacion()
		{
			// Parameterless constructor: builds only the controls and leaves the connector,
			// company and proposal delegates unset.
			InitializeComponent();
		}

		/// <summary>
		/// Construye el formulario para un picking.
		/// </summary>
		/// <param name="p_conector">Conector de acceso a datos.</param>
		/// <param name="p_nombre">Etiqueta del formulario.</param>
		/// <param name="p_icono">Icono del formulario.</param>
		/// <param name="p_empresa">Empresa del movimiento.</param>
		/// <param name="p_ubicacion">Ubicación del pedido en PAQUET.</param>
		/// <param name="p_mostrarSegundaUnidad">Mostrar cantidad en segunda unidad de medida.</param>
		public FormularioCambioUbicacion(IConector p_conector, string p_nombre, System.Drawing.Image p_icono, IEmpresa p_empresa, Ubicacion p_ubicacion, bool p_mostrarSegundaUnidad, Opcion p_opcion, AccionOpcion p_accion ) :
			base(p_nombre, p_icono)
		{
			// Controls must exist before the connector block runs, because that block writes to
			// txtTipoMovimiento, botonTipoMovimiento and the warehouse binding sources.
			InitializeComponent();

			Text = p_nombre;

			conector = p_conector;
			// A given location means the form was opened from picking. That location stays as the
			// origin after each save and its panel starts hidden.
			picking = p_ubicacion != null;
			empresa = p_empresa;
			ubicacionOrigen = p_ubicacion;
			opcion		    = p_opcion;
			accion = p_accion;

			p_conector.Ejecutar(
				delegate(IContexto p_contexto)
				{
					// Any option other than Entradas or Salidas, including unlisted values, takes
					// this first branch, which reads the proposal parameters. The entry and exit
					// branches always propose nothing.
					switch (p_opcion)
					{
						case Opcion.CambioUbicacion:
						case Opcion.Reubicacion:
						default:
							tiposMovimiento = UtilidadesTipoMovimiento.ObtenerTiposMovimientoCambioUbicacion(p_contexto, p_empresa);

							switch (UtilidadesParametroDalrazo.ObtenerParametroDalrazo(p_contexto, "PDA_GAALMNOM_ORI_CAMBIO_UBIC", p_empresa, "N").Valor)
							{
								// "N", the default when the parameter is absent, proposes nothing;
								// "D" uses the article's default warehouse.
								case "N" :
									proponerAlmacenOrigen = (IContexto p_contexto2, Articulo p_articulo) => ProponerVacio<Almacen>();
									break;
								case "D" :
									proponerAlmacenOrigen = ProponerAlmacenPredeterminado;
									break;
							}

							switch (UtilidadesParametroDalrazo.ObtenerParametroDalrazo(p_contexto, "PDA_GAUBIC_ORI_CAMBIO_UBIC", p_empresa, "N").Valor)
							{
								// "D" proposes the article's default location in the warehouse,
								// falling back to the asterisk location; "U" proposes a location
								// only when the article is stored in exactly one.
								case "N" :
									proponerUbicacionOrigen = (IContexto p_contexto2, Articulo p_articulo, Almacen p_almacen) => ProponerVacio<Ubicacion>();
									break;
								case "D" :
									proponerUbicacionOrigen = ProponerUbicacionPredeterminada;
									break;
								case "U" :
									proponerUbicacionOrigen = ProponerUbicacionUnica;
									break;
							}

							switch (UtilidadesParametroDalrazo.ObtenerParametroDalrazo(p_contexto, "PDA_GALOTE_ORI_CAMBIO_UBIC", p_empresa, "N").Valor)
							{
								// "U" proposes the lot only when the chosen location holds exactly
								// one lot record for the article.
								case "N" :
									proponerLoteOrigen = (IContexto p_contexto2, Articulo p_articulo, Almacen p_almacen, Ubicacion p_ubicacion2) => ProponerVacio<Lote>();
									break;
								case "U" :
									proponerLoteOrigen = ProponerLoteUnico;
									break;
							}

							switch (UtilidadesParametroDalrazo.ObtenerParametroDalrazo(p_contexto, "PDA_GAUBIC_DES_CAMBIO_UBIC", p_empresa, "N").Valor)
							{
								case "N" :
									proponerUbicacionDestino = (IContexto p_contexto2, Articulo p_articulo, Almacen p_almacen) => ProponerVacio<Ubicacion>();
									break;
								case "D" :
									proponerUbicacionDestino = ProponerUbicacionPredeterminada;
									break;
							}

							// "U" proposes the stock quantity of the chosen lot; "N" proposes
							// nothing.
							switch (UtilidadesParametroDalrazo.ObtenerParametroDalrazo(p_contexto, "PDA_CANTIDAD_CAMBIO_UBICACION", p_empresa, "N").Valor)
							{
								case "N" :
									proponerCantidad = (IContexto p_contexto2, Articulo p_articulo, Almacen p_almacen, Ubicacion p_ubicacion2, Lote p_lote) => ProponerVacio<Cantidad>();
									break;
								case "U" :
									proponerCantidad = ProponerCantidadLote;
									break;
							}

							break;
						case Opcion.Entradas:
							tiposMovimiento					 = UtilidadesTipoMovimiento.ObtenerTiposMovimientoEntrada(p_contexto, p_empresa);
							proponerAlmacenOrigen			 = (IContexto p_contexto2, Articulo p_articulo) => ProponerVacio<Almacen>();
							proponerUbicacionOrigen			 = (IContexto p_contexto2, Articulo p_articulo, Almacen p_almacen) => ProponerVacio<Ubicacion>();
							proponerLoteOrigen				 = (IContexto p_contexto2, Articulo p_articulo, Almacen p_almacen, Ubicacion p_ubicacion2) => ProponerVacio<Lote>();
							proponerUbicacionDestino		 = (IContexto p_contexto2, Articulo p_articulo, Almacen p_almacen) => ProponerVacio<Ubicacion>();
							proponerCantidad				 = (IContexto p_contexto2, Articulo p_articulo, Almacen p_almacen, Ubicacion p_ubicacion2, Lote p_lote) => ProponerVacio<Cantidad>();
							break;
						case Opcion.Salidas:
							tiposMovimiento					 = UtilidadesTipoMovimiento.ObtenerTiposMovimientoSalida(p_contexto, p_empresa);
							proponerAlmacenOrigen			 = (IContexto p_contexto2, Articulo p_articulo) => ProponerVacio<Almacen>();
							proponerUbicacionOrigen			 = (IContexto p_contexto2, Articulo p_articulo, Almacen p_almacen) => ProponerVacio<Ubicacion>();
							proponerLoteOrigen				 = (IContexto p_contexto2, Articulo p_articulo, Almacen p_almacen, Ubicacion p_ubicacion2) => ProponerVacio<Lote>();
							proponerUbicacionDestino		 = (IContexto p_contexto2, Articulo p_articulo, Almacen p_almacen) => ProponerVacio<Ubicacion>();
							proponerCantidad				 = (IContexto p_contexto2, Articulo p_articulo, Almacen p_almacen, Ubicacion p_ubicacion2, Lote p_lote) => ProponerVacio<Cantidad>();
							break;
					}

					// With exactly one movement type there is no choice to make, so it is
					// preselected and its selection button is disabled. An empty array leaves
					// tipoMovimiento null.
					if (tiposMovimiento.Length == 1)
					{
						txtTipoMovimiento.Text	  = tipoMovimiento = tiposMovimiento[0].Codigo;
						botonTipoMovimiento.Enabled = false;
					}

					paramPDA_CODIF_EQUIV_ART = UtilidadesParametroDalrazo.ObtenerParametroDalrazo(p_contexto, "PDA_CODIF_EQUIV_ART", p_empresa).Valor;
					paramPDA_LEER_AECOC		 = UtilidadesParametroDalrazo.ObtenerParametroDalrazo(p_contexto, "PDA_LEER_AECOC", empresa).Valor == "S";
					// The second unit is shown only when the caller asks for it and the
					// PDA_UNIDAD2_SN parameter is "S".
					mostrarSegundaUnidad	 = p_mostrarSegundaUnidad && UtilidadesParametroDalrazo.ObtenerParametroDalrazo(p_contexto, "PDA_UNIDAD2_SN", p_empresa).Valor == "S";

					if (p_opcion != Opcion.Reubicacion)
					{
						// The terminal's own warehouse is preset here; no article is known yet, so
						// only the warehouse is filled and no locations are proposed. Entries use
						// it as destination, other options as origin, and Reubicacion skips this.
						Almacen v_almacen = UtilidadesAlmacen.ObtenerAlmacenPistola(p_contexto);

						if (v_almacen != null)
                        {
							if (p_opcion == Opcion.Entradas)
								SeleccionarAlmacenDestino(p_contexto, v_almacen, null);
                            else
								SeleccionarAlmacenOrigen(p_contexto, v_almacen, null);
						}

					}
					paramGS0990_GAUBIC_PERMITIR_SNP = UtilidadesParametroDalrazo.ObtenerParametroDalrazo(p_contexto, "GS0990_GAUBIC_PERMITIR_SNP", p_empresa).Valor;
				}
			);
            // Relocation options label the first frame as origin; entries and exits use plain
            // labels because only that frame is shown.
            if (p_opcion == Opcion.CambioUbicacion || p_opcion == Opcion.Reubicacion)
			{
				etiquetaAlmacenOrigen.Text	 = IU.PromptAlmacenOrigen;
				etiquetaUbicacionOrigen.Text = IU.PromptUbicacionOrigen;
				etiquetaLoteOrigen.Text = IU.PromptLoteOrigen;
			}
			else
			{
				etiquetaAlmacenOrigen.Text	 = IU.PromptAlmacen;
				etiquetaUbicacionOrigen.Text = IU.PromptUbicacion;
				etiquetaLoteOrigen.Text = IU.PromptLote;
			}

			panelUbicacionOrigen.Visible = (p_ubicacion == null);
			marcoDestino.Visible		 = (p_opcion == Opcion.CambioUbicacion || p_opcion == Opcion.Reubicacion);
			panelCantidad2.Visible		 = p_mostrarSegundaUnidad;

			// The prompt texts are refreshed in a second connector call, after the label texts
			// above have been set.
			p_conector.Ejecutar(contexto => prompts.ActualizarPrompts(contexto));

			focoInicial				   = UtilidadesForms.EstablecerFoco(this, textoArticulo);
			// Enables barcode identifier parsing in the article box only when PDA_LEER_AECOC is
			// "S".
			textoArticulo.NormaEANUCC128 = paramPDA_LEER_AECOC;
		}

		#endregion ... Constructores ...

		#region ... Métodos de proponer ...

		/// <summary>
		/// Used by the "N" parameter choices: returns null for reference types and the default
		/// value for a struct such as Cantidad.
		/// </summary>
		private T ProponerVacio<T>()
		{
			return default(T);
		}

		/// <summary>
		/// Reads the article's default warehouse code from GAART; a missing article or an empty
		/// code proposes no warehouse.
		/// </summary>
		private Almacen ProponerAlmacenPredeterminado(IContexto p_contexto, Articulo p_articulo)
		{
			if (p_articulo == null)
				return null;
			string v_gaalmnom = p_contexto.ObtenerCampoTexto("GAART", "GAALMNOM_DEF", empresa.Grupo.Codigo, p_articulo.Codigo);

			if (string.IsNullOrEmpty(v_gaalmnom))
				return null;

			Almacen v_almacen = UtilidadesAlmacen.ObtenerAlmacen(p_contexto, empresa.Grupo, v_gaalmnom);

			return v_almacen;
		}

		/// <summary>
		/// Never returns null. If there is no article, warehouse or default location code, it falls
		/// back to the asterisk location code.
		/// </summary>
		private Ubicacion ProponerUbicacionPredeterminada(IContexto p_contexto, Articulo p_articulo, Almacen p_almacen)
		{
			string v_gaubic_cod;

			if (p_articulo == null || p_almacen == null)
				v_gaubic_cod = null;
			else
				v_gaubic_cod = p_contexto.ObtenerCampoTexto("GAALM", "GAUBIC_DEF", empresa.Grupo.Codigo, p_articulo.Codigo, p_almacen.Codigo);

			if (string.IsNullOrEmpty(v_gaubic_cod))
				v_gaubic_cod = Ubicacion.Asterisco.Codigo;

			return Ubicacion.Crear(v_gaubic_cod);
		}

		/// <summary>
		/// This counts distinct location codes, so one location holding two lots is still proposed.
		/// </summary>
		private Ubicacion ProponerUbicacionUnica(IContexto p_contexto, Articulo p_articulo, Almacen p_almacen)
		{
			if (p_articulo == null || p_almacen == null)
				return null;

			string[] ubicaciones = p_contexto.Cs_accspy_pkg.DAME_GALOTES(empresa.Grupo.Codigo, p_almacen.Codigo, p_articulo.Codigo, null, null).Select(p_registro => p_registro.GAUBIC_COD).Distinct().ToArray();

			if (ubicaciones.Length == 1)
				return Ubicacion.Crear(ubicaciones[0]);

			return null;
		}

		/// <summary>
		/// Lot codes are not made distinct. For example, two records for lot L1 give a length of 2,
		/// so no lot is proposed.
		/// </summary>
		private Lote ProponerLoteUnico(IContexto p_contexto, Articulo p_articulo, Almacen p_almacen, Ubicacion p_ubicacion)
		{
			if (p_articulo == null || p_almacen == null || p_ubicacion == null)
				return null;

			string[] lotes = p_contexto.Cs_accspy_pkg.DAME_GALOTES(empresa.Grupo.Codigo, p_almacen.Codigo, p_articulo.Codigo, p_ubicacion.Codigo, null).Select(p_registro => p_registro.LOTE).ToArray();

			if (lotes.Length == 1)
				return Lote.Crear(lotes[0]);

			return null;
		}

		/// <summary>
		/// Sums nothing: it takes the single record's C_UNID1. No record yields 0, and more than
		/// one record makes SingleOrDefault throw.
		/// </summary>
		private Cantidad ProponerCantidadLote(IContexto p_contexto, Articulo p_articulo, Almacen p_almacen, Ubicacion p_ubicacion, Lote p_lote)
		{
			if (p_articulo == null || p_almacen == null || p_ubicacion == null)
				return 0;

			return p_contexto.Cs_accspy_pkg.DAME_GALOTES(empresa.Grupo.Codigo, p_almacen.Codigo, p_articulo.Codigo, p_ubicacion.Codigo, p_lote.Codigo).Select(p_registro => p_registro.C_UNID1).SingleOrDefault() ?? 0;
		}

		#endregion

		/// <summary>
		/// The setter stores the value and then calls the hook. Code that writes the articulo field
		/// directly, as the Validating handler does, does not fire AlCambiarArticulo.
		/// </summary>
		protected Articulo Articulo
		{
			get { return articulo; }
			private set
			{ 
				articulo = value;
				AlCambiarArticulo(value);
			}
		}

		/// <summary>
		/// Assigned by SeleccionarAlmacenOrigen, by the reset after a save and by the Load handler,
		/// so the hook also sees null values.
		/// </summary>
		protected Almacen AlmacenOrigen
		{
			get { return almacenOrigen; }
			private set
			{ 
				almacenOrigen = value;
				AlCambiarAlmacenOrigen(value);
			}
		}

		protected Almacen AlmacenDestino
		{
			get { return almacenDestino; }
			private set
			{
				almacenDestino = value;
				AlCambiarAlmacenDestino(value);
			}
		}

		#region ... Métodos virutales protegidos ...

		/// <summary>
		/// Empty hooks that subclasses can override to react when the article or a warehouse
		/// changes.
		/// </summary>
		protected virtual void AlCambiarArticulo(Articulo p_articulo)
		{}

		protected virtual void AlCambiarAlmacenOrigen(Almacen p_almacen)
		{}

		protected virtual void AlCambiarAlmacenDestino(Almacen p_almacen)
		{}

		#endregion

		#region ... Eventos ...

		private void textoArticulo_Validating(object sender, CancelEventArgs e)
		{
			// An empty box is accepted here; the Validated handler then clears the article.
			if (string.IsNullOrEmpty(textoArticulo.Text))
				return;

			// Reseto articulo por si se ha validado antes
			articulo = null;

			try
			{
				Articulo v_articulo;
				try
				{
					// The first attempt treats the text as an article code. Any failure falls
					// through to the catch, which retries as a barcode or through the article
					// search.
					v_articulo	 = conector.Ejecutar(p_contexto => UtilidadesArticulo.ObtenerArticulo(p_contexto, empresa.Grupo, textoArticulo.Text));
					textoArticulo.Text = v_articulo.Codigo;
					articulo		 = v_articulo; // Guardo para evitar múltiples búsquedas
				}
				catch
				{
					if (textoArticulo.NormaEANUCC128)
					{
						// Identifier "01" wins over "02". If the same key appears twice,
						// SingleOrDefault throws, and the outer catch shows the message and
						// cancels.
						IdentificadorAplicacion[] v_identificadores = textoArticulo.ObtenerIdentificadores();

						if (v_identificadores != null)
						{
							// Como es posible EAN128 y GS1, hay que ver como busco (dependera del tipo de expresión, no de los parámetros)
							// Como GS1 no puedo saber si lee longitud fija o variable, no debería enviar el valor;
							IdentificadorAplicacion v_ia01 = v_identificadores.SingleOrDefault(i => i.Clave == "01");
							IdentificadorAplicacion v_ia02 = v_identificadores.SingleOrDefault(i => i.Clave == "02");

							string v_gaart_cod;
							if (v_ia01 != null)
								v_gaart_cod = v_ia01.Valor;
                            else if (v_ia02 != null)
								v_gaart_cod = v_ia02.Valor;
                            else
								v_gaart_cod = null;

							// A false result keeps focus in the box, but any article returned is
							// still stored and its code written back.
							if (!ObtenerArticulo(conector, empresa, v_gaart_cod, v_identificadores, out v_articulo))
								e.Cancel = true;

							if (v_articulo != null)
								textoArticulo.Text = v_articulo.Codigo;

							articulo = v_articulo; // Guardo para evitar múltiples búsquedas
						}
						else
						{
							// Barcode mode is on but no identifiers could be read from the text,
							// so the label is rejected and focus stays in the box.
							CuadroMensaje.Abrir(this, "Etiqueta no válida", BotonCuadroMensaje.Aceptar, IconoCuadroMensaje.Error);
							e.Cancel = true;
						}
					}
					else
					{
						if (!ObtenerArticulo(conector, empresa, textoArticulo.Text, null, out v_articulo))
							e.Cancel = true;
					}
				}
			}
			catch (Exception ex)
			{
				// Cancelling keeps focus in the article box until a valid value is entered.
				CuadroMensaje.Abrir(this, ex.Message);
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Default lookup ignores the parsed identifiers and opens the general article search;
		/// subclasses can use them. Returning false cancels validation.
		/// </summary>
		protected virtual bool ObtenerArticulo(IConector p_conector, IEmpresa p_empresa, string p_gaart_cod, IdentificadorAplicacion[] p_identificadores, out Articulo p_articulo)
		{
            return BuscadorArticulos.ObtenerArticuloTodos(p_conector, p_empresa, p_gaart_cod, out p_articulo, this);
		}

		private void textoArticulo_Validated(object sender, EventArgs e)
		{
			try
			{
				if (string.IsNullOrEmpty(textoArticulo.Text))
				{
					// Setting the property rather than the field runs the AlCambiarArticulo hook
					// with null.
					Articulo = null;
					return;
				}
				string v_gaart_cod = textoArticulo.Text;

				// The article found inside the delegate is assigned through the property only
				// after the whole cascade below has finished.
				Articulo = conector.Ejecutar(
					delegate(IContexto p_contexto)
					{
						Articulo v_articulo;
						BuscadorArticulos.ObtenerArticuloTodos(p_contexto, empresa, v_gaart_cod, out v_articulo, this);

						panelLoteOrigen.Visible		= v_articulo.TieneControlLotes;
						panelUbicacionOrigen.Visible	= v_articulo.TieneControlUbicaciones;

						panelLoteDestino.Visible		= v_articulo.TieneControlLotes;
						panelUbicacionDestino.Visible	= v_articulo.TieneControlUbicaciones;

						// An article with neither lot nor location control moves with the asterisk
						// lot and location on both sides, so the hidden panels need no input.
						if (!v_articulo.TieneControlLotes && !v_articulo.TieneControlUbicaciones)
						{
							loteOrigen		  = Lote.Asterisco;
							loteDestino		  = Lote.Asterisco;
							ubicacionOrigen	  = Ubicacion.Asterisco;
							ubicacionDestino	  = Ubicacion.Asterisco;
						}

						// A null proposal keeps the warehouse already chosen, such as the
						// terminal's warehouse set in the constructor.
						Almacen v_almacen = proponerAlmacenOrigen(p_contexto, v_articulo) ?? almacenOrigen;

						SeleccionarAlmacenOrigen(p_contexto, v_almacen, v_articulo);

						panelCantidad2.Visible = mostrarSegundaUnidad;
						// The second-quantity panel accepts input only for articles with a second
						// unit, so its handlers can rely on articulo being set.
						panelCantidad2.Enabled = v_articulo.TieneSegundaUnidad;

						if (v_almacen != null)
						{
							// Proposals are applied again for the chosen warehouse. The
							// destination location is proposed in the origin warehouse, which
							// SeleccionarAlmacenOrigen has also set as the destination.
							Ubicacion v_ubicacion = proponerUbicacionOrigen(p_contexto, v_articulo, v_almacen);

							SeleccionarUbicacionOrigen(p_contexto, v_articulo, v_almacen, v_ubicacion);

							v_ubicacion = proponerUbicacionDestino(p_contexto, v_articulo, v_almacen);

							SeleccionarUbicacionDestino(p_contexto, v_almacen, v_articulo, v_ubicacion);
						}


						return v_articulo;
					}
				);
			}
			catch (Exception ex)
			{
				MostrarError("En la validación del artículo", ex);
			}
		}

		private void SeleccionarUbicacionOrigen(IContexto p_contexto, Articulo p_articulo, Almacen p_almacen, Ubicacion p_ubicacion)
		{
			textoUbicacionOrigen.Text = p_ubicacion == null ? null : p_ubicacion.Codigo;
			ubicacionOrigen		   = p_ubicacion;

			// This test reads the field articulo, which the Validating handler has already filled,
			// rather than the p_articulo parameter.
			if (articulo != null && p_almacen != null && p_ubicacion != null)
			{
				Lote v_lote = proponerLoteOrigen(p_contexto, p_articulo, p_almacen, p_ubicacion);

				SeleccionarLoteOrigen(p_contexto, p_articulo, p_almacen, p_ubicacion, v_lote);
			}
		}

		private void SeleccionarLoteOrigen(IContexto p_contexto, Articulo p_articulo, Almacen p_almacen, Ubicacion p_ubicacion, Lote p_lote)
		{
			loteOrigen = p_lote;
			textoLoteOrigen.Text = p_lote == null ? null : p_lote.Codigo;

			// The destination lot always mirrors the origin lot first; the user can overwrite it
			// afterwards in its own box.
			SeleccionarLoteDestino(p_contexto, p_articulo, p_almacen, p_ubicacion, p_lote);

			if (p_articulo != null && p_almacen != null && p_ubicacion != null && p_lote != null)
			{
				Cantidad v_cantidad = proponerCantidad(p_contexto, p_articulo, p_almacen, p_ubicacion, p_lote);

				SeleccionarCantidad(p_contexto, p_articulo, v_cantidad);
			}
		}

		private void SeleccionarLoteDestino(IContexto p_contexto, Articulo p_articulo, Almacen p_almacen, Ubicacion p_ubicacion, Lote p_lote)
		{
			loteDestino = p_lote;
			textoLoteDestino.Text = (p_lote == null ? "" : p_lote.Codigo);
		}

		private void SeleccionarCantidad(IContexto p_contexto, Articulo p_articulo, Cantidad p_cantidad)
		{
			cantidad = p_cantidad;
			// Setting the first quantity also recomputes the second one through the unit
			// conversion. A null conversion leaves the second box empty.
			textoCantidad.Text = p_cantidad.ToString();

			if (p_articulo != null && p_articulo.TieneSegundaUnidad)
				textoCantidad2.Text = Convert.ToString(cantidad2 = p_contexto.Cs_accspy_pkg.CONVIERTE_A_OTRA_UNIDAD(p_articulo.PrimeraUnidad, p_cantidad, p_articulo.SegundaUnidad));
		}

		private void SeleccionarCantidad2(IContexto p_contexto, Articulo p_articulo, Cantidad p_cantidad2)
		{
			cantidad2 = p_cantidad2;
			textoCantidad2.Text = p_cantidad2.ToString();

			if (p_articulo != null && p_articulo.TieneSegundaUnidad)
			{
				// Value throws when the conversion returns null; textoCantidad2_Validating rejects
				// that case before this runs.
				decimal v_cantidad = p_contexto.Cs_accspy_pkg.CONVIERTE_A_OTRA_UNIDAD(p_articulo.SegundaUnidad, p_cantidad2, p_articulo.PrimeraUnidad).Value;

                cantidad = v_cantidad;
                textoCantidad.Text = Convert.ToString(v_cantidad);
			}
		}

		private void botonTipoMovimiento_Click(object sender, EventArgs e)
		{
			try
			{
				TipoMovimiento v_tipo;
				// Only an OK result changes the movement type; cancelling keeps the previous one.
				if (FormularioTiposMovimiento.Abrir(tiposMovimiento, out v_tipo) == DialogResult.OK)
				{
					txtTipoMovimiento.Text = v_tipo.Codigo;
					tipoMovimiento		= v_tipo.Codigo;
				}
			}
			catch (Exception ex)
			{
				MostrarError("En la selección del tipo de movimiento", ex);
			}
		}

		private void botonAlmacenesOrigen_Click(object sender, EventArgs e)
		{
			try
			{
				Almacen v_almacen = PedirAlmacen();

				if (v_almacen != null)
				{
					// Passing the current article makes the origin location, lot, quantity and
					// destination warehouse proposals run again for the new warehouse.
					conector.Ejecutar(p_contexto => SeleccionarAlmacenOrigen(p_contexto, v_almacen, articulo));

					textoUbicacionOrigen.Select();
				}
			}
			catch (Exception ex)
			{
				MostrarError("En la selección del almacén origen", ex);
			}
		}

		private void botonAlmacenesDestino_Click(object sender, EventArgs e)
		{
			try
			{
				Almacen v_almacen = PedirAlmacen();

				if (v_almacen != null)
				{
					// Changing only the destination warehouse leaves the origin side untouched and
					// re-proposes the destination location.
					conector.Ejecutar(p_contexto => SeleccionarAlmacenDestino(p_contexto, v_almacen, articulo));
					textoUbicacionDestino.Select();
				}
			}
			catch (Exception ex)
			{
				MostrarError("En la selección del almacén destino", ex);
			}
		}

		private Almacen PedirAlmacen()
		{
			Almacen[] v_almacenes = conector.Ejecutar(
				delegate(IContexto p_contexto)
				{
					// Without an article every inventory warehouse is offered; with one, only the
					// warehouses returned for that article.
					if (Articulo == null)
						return AlmacenRf.ObtenerAlmacenesInventario(p_contexto, empresa);
					else
						return AlmacenRf.ObtenerAlmacenesArticulo(p_contexto, empresa, articulo);
				}
			);

			Almacen v_almacenSeleccionado;
			// The selected warehouse is returned whatever the dialog result; callers treat null as
			// no choice.
			FormularioAlmacenes.Abrir(v_almacenes, out v_almacenSeleccionado);
			
			return v_almacenSeleccionado;
		}

		private void SeleccionarAlmacenOrigen(IContexto p_contexto, Almacen p_almacen, Articulo p_articulo)
		{
			// Goes through the property so the hook fires. The binding source either shows the new
			// warehouse's Descripcion or is emptied.
			AlmacenOrigen = p_almacen;
			if (p_almacen == null)
				almacenOrigenBindingSource.Clear();
			else
				almacenOrigenBindingSource.DataSource = p_almacen;

			if (p_almacen != null && p_articulo != null)
			{
				Ubicacion v_ubicacion = proponerUbicacionOrigen(p_contexto, p_articulo, p_almacen);

				SeleccionarUbicacionOrigen(p_contexto, p_articulo, p_almacen, v_ubicacion);

				// Choosing an origin warehouse with an article also sets the destination to the
				// same warehouse, which suits a move inside one warehouse.
				SeleccionarAlmacenDestino(p_contexto, p_almacen, p_articulo);
			}
		}

		private void SeleccionarAlmacenDestino(IContexto p_contexto, Almacen p_almacen, Articulo p_articulo)
		{
			AlmacenDestino = p_almacen;
			if (p_almacen == null)
				almacenDestinoBindingSource.Clear();
			else
				almacenDestinoBindingSource.DataSource = p_almacen;

			if (p_articulo != null && p_almacen != null)
			{
				Ubicacion v_ubicacion = proponerUbicacionDestino(p_contexto, p_articulo, p_almacen);

				SeleccionarUbicacionDestino(p_contexto, p_almacen, p_articulo, v_ubicacion);
			}
		}

		private void SeleccionarUbicacionDestino(IContexto p_contexto, Almacen p_almacen, Articulo p_articulo, Ubicacion p_ubicacion)
		{
			// Only stores the destination location; unlike the origin side, no lot is proposed
			// here.
			ubicacionDestino	  = p_ubicacion;
			textoUbicacionDestino.Text = p_ubicacion == null ? "" : p_ubicacion.Codigo;
		}

        private void textoUbicacionOrigen_Validated(object sender, EventArgs e)
        {
			try
			{
				Ubicacion v_ubicacion;

				// An empty box is taken as the asterisk location, which then reaches the field and
				// box through SeleccionarUbicacionOrigen.
				if (!string.IsNullOrEmpty(textoUbicacionOrigen.Text))
					v_ubicacion = Ubicacion.Crear(textoUbicacionOrigen.Text);
				else
					v_ubicacion = Ubicacion.Asterisco;

				// Without an article and origin warehouse nothing is stored, and CambiarUbicacion
				// later reads the location from the box text.
				if (articulo != null && almacenOrigen != null)
					conector.Ejecutar(p_contexto => SeleccionarUbicacionOrigen(p_contexto, articulo, almacenOrigen, v_ubicacion));
			}
			catch (Exception ex)
			{
				MostrarError("En la validación de la ubicación origen", ex);
			}
		}

		private void MostrarError(string p_lugar, Exception ex)
		{
			string v_mensaje;
			// Lower-cases only the first letter of the place. For example, "En la validación del
			// lote origen" with a FormatException gives "Se ha producido un error
			// 'FormatException' en la validación del lote origen", a blank line and the exception
			// message.
			if (!string.IsNullOrEmpty(p_lugar))
				v_mensaje = string.Format("Se ha producido un error '{2}' {0}{1}\n\n{3}", p_lugar.Substring(0, 1).ToLower(), p_lugar.Substring(1), ex.GetType().Name, ex.Message);
			else
				v_mensaje = string.Format("Se ha producido un error {0}:\n{1}", p_lugar, ex.GetType().Name, ex.Message);

			CuadroMensaje.Abrir(this, v_mensaje);
		}

		private void botonGuardar_Click(object sender, EventArgs e)
		{
			try
			{
				CambiarUbicacion();
			}
			catch (Exception ex)
			{
				MostrarError("al hacer el movimiento", ex);
			}

			// Focus returns to the article box whether the save worked or failed.
			textoArticulo.Select();
		}

		protected virtual bool CambiarUbicacion(IContexto p_contexto, IEmpresa p_empresa, Articulo p_articulo, Almacen p_almacenOrigen, Ubicacion p_ubicacionOrigen, Lote p_loteOrigen, Almacen p_almacenDestino, Ubicacion p_ubicacionDestino, Lote p_loteDestino, Cantidad p_cantidad, Cantidad? p_cantidad2, string p_gamovtip_cod, AccionOpcion p_accion)
		{
			// The caller-supplied action performs the actual movement. Any exception propagates to
			// the private CambiarUbicacion, which reports it and returns false.
			p_accion(p_contexto, p_empresa, p_articulo, p_almacenOrigen, p_ubicacionOrigen, p_loteOrigen, p_almacenDestino, p_ubicacionDestino, p_loteDestino, p_cantidad, p_cantidad2, p_gamovtip_cod);
			
			return true;
		}

		private void CambiarUbicacion()
		{
			Ubicacion v_ubicacionOrigen;
			// A value stored by the cascade takes precedence; otherwise the box text is used, and
			// an empty box means the asterisk location or lot.
			if (ubicacionOrigen == null)
				v_ubicacionOrigen = string.IsNullOrEmpty(textoUbicacionOrigen.Text) ? Ubicacion.Asterisco : Ubicacion.Crear(textoUbicacionOrigen.Text);
			else
				v_ubicacionOrigen = ubicacionOrigen;
			Lote v_loteOrigen;
			if (loteOrigen == null)
				v_loteOrigen = string.IsNullOrEmpty(textoLoteOrigen.Text) ? Lote.Asterisco : Lote.Crear(textoLoteOrigen.Text);
			else
				v_loteOrigen = loteOrigen;

			Ubicacion v_ubicacionDestino;
			if (ubicacionDestino == null)
				v_ubicacionDestino = string.IsNullOrEmpty(textoUbicacionDestino.Text) ? Ubicacion.Asterisco : Ubicacion.Crear(textoUbicacionDestino.Text);
			else
				v_ubicacionDestino = ubicacionDestino;
			Lote v_loteDestino;
			if (loteDestino == null)
				v_loteDestino = string.IsNullOrEmpty(textoLoteDestino.Text) ? Lote.Asterisco : Lote.Crear(textoLoteDestino.Text);
			else
				v_loteDestino = loteDestino;
		
			// Only articles with location control have their destination location checked against
			// the destination warehouse.
			if (articulo.TieneControlUbicaciones)
			{
				bool v_existeUbicacion = conector.Ejecutar(p_contexto => p_contexto.Gaubic_pkg.EXISTE_SN(empresa.Grupo.Codigo, almacenDestino.Codigo, v_ubicacionDestino.Codigo) == "S");
				if (!v_existeUbicacion)
				{
					if (paramGS0990_GAUBIC_PERMITIR_SNP == "N")
					{
						CuadroMensaje.Abrir(this, "Ubicación incorrecta. No existe en el almacén destino.");
						return;
					}
					if (paramGS0990_GAUBIC_PERMITIR_SNP == "P")
					{
						// A result of 2 abandons the save; any other answer continues, and the
						// location is then left to the movement action.
						int pregunta = CuadroMensaje.Abrir(this,"No es una ubicación del almacén. ¿Desea crear la ubicación en el almacén?",
												   new string[] { "Si", "No" });
						if (pregunta == 2)
							return;
					}
				}
			}

			bool v_ejecuta = conector.Ejecutar(
				p_contexto =>
				{
					try
					{
						return CambiarUbicacion(p_contexto, empresa, articulo, almacenOrigen, v_ubicacionOrigen, v_loteOrigen, almacenDestino, v_ubicacionDestino, v_loteDestino, cantidad, cantidad2, tipoMovimiento, accion);
					}
					catch (Exception ex)
					{
                        // Messages containing either of these two database error codes are shown
                        // as insufficient stock in the origin warehouse; other errors show their
                        // own text.
                        if (ex.Message.Contains ("ORA-20657") || ex.Message.Contains("ORA-20022"))
							CuadroMensaje.Abrir(this, "Existencias insuficientes en almacen origen");
						else
							CuadroMensaje.Abrir(this, ex.Message);

						return false;
					}
				}
			);

			// Tiene que terminar ok
			if (!v_ejecuta)
				return;

			Articulo	 = null;

			AlmacenOrigen = null;
			
			// In picking mode the origin location given to the constructor is kept for the next
			// article.
			if (!picking) ubicacionOrigen	  = null;
			loteOrigen	  = null;

			AlmacenDestino  = null;
			ubicacionDestino	  = null;
			loteDestino	  = null;

			cantidad		= 0;
			cantidad2		= null;

			textoArticulo.Clear();

			almacenOrigenBindingSource.Clear();
			textoUbicacionOrigen.Clear();
			textoLoteOrigen.Clear();

			almacenDestinoBindingSource.Clear();
			textoUbicacionDestino.Clear();
			textoLoteDestino.Clear();

			// Re-enables type selection even when the constructor disabled it because only one
			// type existed.
			botonTipoMovimiento.Enabled = true;
			textoCantidad.Clear();
			textoCantidad2.Clear();
		}

		private void textoCantidad_Validating(object sender, CancelEventArgs e)
		{
			// Cleaning happens before parsing, so a subclass can strip formatting from scanned
			// quantities; unparseable text keeps focus in the box.
			textoCantidad.Text = LimpiaCantidad(textoCantidad.Text);

			Cantidad v_cantidad;
			bool v_valido = Cantidad.TryParse(textoCantidad.Text, out v_cantidad);

			e.Cancel = !v_valido;
		}

		/// <summary>
		/// Default is the identity; subclasses can override it to normalize quantity text before
		/// parsing.
		/// </summary>
		protected virtual string LimpiaCantidad(string p_cantidad)
		{
			return p_cantidad;
        }

        private void textoCantidad2_Validating(object sender, CancelEventArgs e)
        {
			textoCantidad2.Text = LimpiaCantidad(textoCantidad2.Text);
			
			try
			{
				Cantidad v_cantidad2;
				bool v_valido = Cantidad.TryParse(textoCantidad2.Text, out v_cantidad2);

				decimal? v_resultado = conector.Ejecutar(p_contexto => p_contexto.Cs_accspy_pkg.CONVIERTE_A_OTRA_UNIDAD(articulo.SegundaUnidad, v_cantidad2, articulo.PrimeraUnidad));

				// A value that parses but cannot be converted back to the first unit is also
				// rejected.
				v_valido &= v_resultado != null;

				e.Cancel = !v_valido;
			}
			catch (Exception ex)
			{
				e.Cancel = true;

				MostrarError("En la validación de la cantidad en la segunda unidad", ex);
			}
		}

		private void textoLoteOrigen_Validated(object sender, EventArgs e)
		{
			try
			{
				Lote v_lote;
				if (!string.IsNullOrEmpty(textoLoteOrigen.Text))
					v_lote = Lote.Crear(textoLoteOrigen.Text);
				else
					v_lote = Lote.Asterisco;

				// The lot is stored only when article, origin warehouse and location are known,
				// which also re-proposes the destination lot and the quantity.
				if (articulo != null && almacenOrigen != null && ubicacionOrigen != null)
					conector.Ejecutar(p_contexto => SeleccionarLoteOrigen(p_contexto, articulo, almacenOrigen, ubicacionOrigen, v_lote));
			}
			catch (Exception ex)
			{
				MostrarError("En la validación del lote origen", ex);
			}
		}

		private void textoLoteDestino_Validated(object sender, EventArgs e)
		{
			try
			{
				Lote v_lote;
				if (!string.IsNullOrEmpty(textoLoteDestino.Text))
					v_lote = Lote.Crear(textoLoteDestino.Text);
				else
					v_lote = Lote.Asterisco;

				// Stores the typed destination lot; an empty box becomes the asterisk lot.
				if (articulo != null && almacenDestino != null && ubicacionDestino != null)
					conector.Ejecutar(p_contexto => SeleccionarLoteDestino(p_contexto, articulo, almacenDestino, ubicacionDestino, v_lote));
			}
			catch (Exception ex)
			{
				MostrarError("En la validación del lote destino", ex);
			}
		}

		private void textoCantidad_Validated(object sender, EventArgs e)
		{
			try
			{
				// Parse can throw only if the text changed after validation; the handler reports
				// it instead of crashing.
				Cantidad v_cantidad = Cantidad.Parse(textoCantidad.Text);

				// Stores the quantity and fills the second-unit box from it.
				if (articulo != null)
					conector.Ejecutar(p_contexto => SeleccionarCantidad(p_contexto, articulo, v_cantidad));
			}
			catch (Exception ex)
			{
				MostrarError("En la validación de la cantidad", ex);
			}
		}

		private void textoCantidad2_Validated(object sender, EventArgs e)
		{
			try
			{
				// Converts back into the first unit through SeleccionarCantidad2, overwriting the
				// first quantity.
				Cantidad v_cantidad2 = Cantidad.Parse(textoCantidad2.Text);

				if (articulo != null)
					conector.Ejecutar(p_contexto => SeleccionarCantidad2(p_contexto, articulo, v_cantidad2));
			}
			catch (Exception ex)
			{
				MostrarError("En la validación de la cantidad en la segunda unidad", ex);
			}
		}

		private void FormularioCambioUbicacion_Load(object sender, EventArgs e)
		{
			// Para que recalcule el tamaño
			Articulo	  = Articulo;
			AlmacenOrigen = AlmacenOrigen;
			AlmacenDestino = AlmacenDestino;
		}

		private void botonLoteOrigen_Click(object sender, EventArgs e)
		{
			try
			{
				// The picked lot is written to the field and box directly, so unlike
				// SeleccionarLoteOrigen this leaves the destination lot and quantity unchanged.
				string v_lote = SeleccionarLote(AlmacenOrigen, articulo, ubicacionOrigen);

				if (string.IsNullOrEmpty(v_lote)) return;

				loteOrigen = Lote.Crear(v_lote);
				textoLoteOrigen.Text = loteOrigen.Codigo;
			}
			catch (Exception ex)
			{
				MostrarError("En la selección del lote origen", ex);
			}
		}

		private string SeleccionarLote(Almacen p_almacen, Articulo p_articulo, Ubicacion p_ubicacion)
		{
			// Shows progress while loading every lot record for the article, warehouse and
			// location; no lot filter is passed.
			Cs_accspy_pkg__DAME_GALOTES_RES[] v_lotes = ProgresoTarea.Ejecutar("Cargando lista de lotes...", t => conector.Ejecutar(p_contexto => p_contexto.Cs_accspy_pkg.DAME_GALOTES(empresa.Grupo.Codigo, p_almacen.Codigo, p_articulo.Codigo, p_ubicacion.Codigo, null).ToArray()));

			// The list shows two columns, the lot code and its first-unit quantity.
			Cs_accspy_pkg__DAME_GALOTES_RES v_loteSeleccionado = UtilidadesListaDeValores.Mostrar(
				UtilidadesListaDeValores.Columna(
					UtilidadesListaDeValores.Columna(
						UtilidadesListaDeValores.ListaDeValores(v_lotes),
						x =>
							x.Selector(p_registro => p_registro.LOTE)
							.Titulo("Código")
							.Estilo(Rf.Lov.EstiloColumna.Codigo)
					),
					x =>
						x.Selector(p_registro => p_registro.C_UNID1)
						.Titulo("Cantidad")
						.Alineacion(AlineacionColumna.Derecha)
				),
				conector
			);

            // Returns null when nothing is selected, and the click handler then leaves the lot
            // unchanged.
            return v_loteSeleccionado?.LOTE;
		}

		private void textoUbicacionDestino_Validated(object sender, EventArgs e)
		{
			try
			{
				// Any text is accepted as a location; existence is checked only when saving.
				if (!string.IsNullOrEmpty(textoUbicacionDestino.Text))
					ubicacionDestino = Ubicacion.Crear(textoUbicacionDestino.Text);
				else
					ubicacionDestino = Ubicacion.Asterisco;
			}
			catch (Exception ex)
			{
				MostrarError("En la validación de la ubicación destino", ex);
			}
		}

		/// <summary>
		/// Default is the identity; subclasses can override it to normalize scanned lot codes.
		/// </summary>
		protected virtual string LimpiaLote(string p_lote)
		{
			return p_lote;
		}

		private void textoLoteOrigen_Validating(object sender, CancelEventArgs e)
		{
			// Empty lot text is left alone and becomes the asterisk lot in the Validated handler.
			if (string.IsNullOrEmpty(textoLoteOrigen.Text)) return;

			textoLoteOrigen.Text = LimpiaLote(textoLoteOrigen.Text);
		}

		private void textoLoteDestino_Validating(object sender, CancelEventArgs e)
		{
			if (string.IsNullOrEmpty(textoLoteDestino.Text)) return;

			textoLoteDestino.Text = LimpiaLote(textoLoteDestino.Text);
		}

		#endregion
	}
}
