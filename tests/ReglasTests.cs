/*
 * Checks the rules behind the change-of-location module one at a time: how the login picks its
 * driver, what an unknown context opens, how a missing destination location is handled, how a save
 * error is shown, and which warehouse, location, lot and quantity are proposed under each
 * parameter. Each test builds a Terminal and sets its parameters with Parametro. It runs the
 * screen through Ejecutar with a context and drives it with Teclear, button clicks and Dialogos.
 * It then reads the controls and private fields back with Control and Campo, and the stock
 * afterwards with Terminal.Existencias.
 */
namespace Dalrazo.Rf.CambioUbicacion.Tests {
    using Dalrazo.Datos.Entidades;
    using System;
    using System.IO;
    using System.Windows.Forms;
    using Xunit;
    using static Terminal;
    
    
    /// <summary>
    /// The rules, branches and error paths that the jobs rest on.
    /// </summary>
    public class ReglasTests {
        
        /// <summary>
        /// The driver comes from the appSettings key "controlador", so each case writes that key
        /// into a temporary config file and runs the login in a new AppDomain that reads it. The
        /// test's own domain keeps its settings. An empty value and "ORACLE.MANAGEDDATAACCESS" both
        /// connect, while "Otro" must return the not-installed message word for word.
        /// </summary>
        [Theory]
        [InlineData("", true)]
        [InlineData("ORACLE.MANAGEDDATAACCESS", true)]
        [InlineData("Otro", false)]
        public void Login_ElControladorSeEligePorElAjuste(string p_controlador, bool p_conecta) {
            string v_configuracion = Path.GetTempFileName();
            File.WriteAllText(v_configuracion, string.Format("<configuration><appSettings><add key=\"controlador\" value=\"{0}\" /></appSettings></configuration>", p_controlador));
            // The new domain shares the test's base directory, so it loads the same assemblies,
            // but it takes its settings from the temporary file only.
            AppDomain v_dominio = AppDomain.CreateDomain(p_controlador, null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = v_configuracion });
            try {
                using (Terminal v_terminal = new Terminal()) {
                    // Conexion derives from MarshalByRefObject, so this gives a proxy and Conectar
                    // runs inside the new domain under its settings. The Terminal's data text,
                    // built in this domain, crosses over as a plain string.
                    Conexion v_conexion = (Conexion)v_dominio.CreateInstanceAndUnwrap(typeof(Conexion).Assembly.FullName, typeof(Conexion).FullName);
                    Assert.Equal(p_conecta ? null : "\"Otro\" no disponible. Comprueba que esté instalado en tu proyecto.", v_conexion.Conectar(v_terminal.Datos));
                }
            }
            finally {
                // These steps run even when the assertion fails, so a failing case leaves no
                // loaded domain and no temporary file behind.
                AppDomain.Unload(v_dominio);
                File.Delete(v_configuracion);
            }
        }
        
        /// <summary>
        /// Logs in within a domain of its own, and so with the settings of that domain.
        /// </summary>
        public class Conexion : MarshalByRefObject {
            
            /// <summary>
            /// The error reported, or null when it connected.
            /// </summary>
            public string Conectar(string p_datos) {
                // Starts as a non-null text, so a failed login that never calls the error callback
                // still reads as an error; only a non-null connection clears it.
                string v_error = "sin conexión";
                if (ConexionBd.Conectar("PDA", "pda", p_datos, p_error => v_error = p_error) != null)
                    v_error = null;
                return v_error;
            }
        }
        
        /// <summary>
        /// With an empty database text Conectar returns null and passes the fixed message below to
        /// the callback.
        /// </summary>
        [Fact]
        public void Login_SinBdNoConecta() {
            string v_error = null;
            Assert.Null(ConexionBd.Conectar("PDA", "pda", "", p_error => v_error = p_error));
            Assert.Equal("No se indicó base de datos", v_error);
        }
        
        /// <summary>
        /// The array is wrapped in an object[] so that xUnit passes it as the single string[]
        /// argument; given bare, it would be spread into the one string "X". The unknown value
        /// {"X"}, and "ENTRADAS" given as a plain string rather than inside an array as the entry
        /// tests give it, both open the default screen. That screen has the destination frame
        /// visible, the movement type selectable and an arrow on the origin location label.
        /// </summary>
        [Theory]
        [InlineData(new object[] { new[] { "X" } })]
        [InlineData("ENTRADAS")]
        public void Modulo_UnContextoDesconocidoAbreElCambioDeUbicacion(object p_contexto) {
            using (Terminal v_terminal = new Terminal()) {
                v_terminal.Ejecutar(p_contexto, f => {
                    Assert.True(Control<Control>(f, "marcoDestino").Visible);
                    Assert.True(Control<Button>(f, "botonTipoMovimiento").Enabled);
                    Assert.Equal("⇛", Control<Label>(f, "etiquetaUbicacionOrigen").Text);
                });
            }
        }
        
        /// <summary>
        /// With GS0990_GAUBIC_PERMITIR_SNP at "N", a destination location that does not exist is
        /// refused outright with one message. No Z-99 stock row is created and the 30 units at
        /// PICK-01 stay where they were.
        /// </summary>
        [Fact]
        public void UbicacionDestino_ConPermisoNSeRechaza() {
            using (Terminal v_terminal = new Terminal().Parametro("GS0990_GAUBIC_PERMITIR_SNP", "N")) {
                v_terminal.Ejecutar(null, f => {
                    Teclear(f, "textoArticulo", "ART4");
                    Teclear(f, "textoUbicacionDestino", "Z-99");
                    Teclear(f, "textoCantidad", "1");
                    Dialogos(Control<Button>(f, "botonTipoMovimiento").PerformClick, Fila(0));
                    Assert.Equal(new[] { "Ubicación incorrecta. No existe en el almacén destino." }, Dialogos(Control<Button>(f, "botonGuardar").PerformClick));
                });
                Assert.Null(v_terminal.Existencias("01", "ART4", "Z-99", "*"));
                Assert.Equal(30m, v_terminal.Existencias("01", "ART4", "PICK-01", "*"));
            }
        }
        
        /// <summary>
        /// No movement type is chosen before saving, so the ORA-20001 text ends right after
        /// "movimiento " with an empty type code. The screen shows that text unchanged, keeps the
        /// typed article and leaves the stock at PICK-01 at 30.
        /// </summary>
        [Fact]
        public void Guardar_OtroErrorSeMuestraTalCualYConservaLosDatos() {
            using (Terminal v_terminal = new Terminal()) {
                v_terminal.Ejecutar(null, f => {
                    Teclear(f, "textoArticulo", "ART4");
                    Teclear(f, "textoUbicacionDestino", "B-02-01");
                    Teclear(f, "textoCantidad", "1");
                    Assert.Equal(new[] { "ORA-20001: No existe el tipo de movimiento " }, Dialogos(Control<Button>(f, "botonGuardar").PerformClick));
                    Assert.Equal("ART4", Control<TextBox>(f, "textoArticulo").Text);
                });
                Assert.Equal(30m, v_terminal.Existencias("01", "ART4", "PICK-01", "*"));
            }
        }
        
        /// <summary>
        /// Each case sets one proposal parameter and checks one field after ART1 is typed. Origin
        /// location "N" proposes nothing, origin location "U" proposes A-01-01, and destination "D"
        /// also proposes A-01-01.
        /// </summary>
        [Theory]
        [InlineData("PDA_GAUBIC_ORI_CAMBIO_UBIC", "N", "textoUbicacionOrigen", "")]
        [InlineData("PDA_GAUBIC_ORI_CAMBIO_UBIC", "U", "textoUbicacionOrigen", "A-01-01")]
        [InlineData("PDA_GAUBIC_DES_CAMBIO_UBIC", "D", "textoUbicacionDestino", "A-01-01")]
        public void Propuestas_SegunParametro(string p_parametro, string p_valor, string p_campo, string p_propuesta) {
            using (Terminal v_terminal = new Terminal().Parametro(p_parametro, p_valor)) {
                v_terminal.Ejecutar(null, f => {
                    Teclear(f, "textoArticulo", "ART1");
                    Assert.Equal(p_propuesta, Control<Control>(f, p_campo).Text);
                });
            }
        }
        
        /// <summary>
        /// With the origin warehouse parameter at "N", the warehouse field is already set before
        /// any article is typed. After ART1 it is warehouse 01, and location A-01-01 is proposed.
        /// </summary>
        [Fact]
        public void Propuestas_SinAlmacenPropuestoQuedaElDeLaPistola() {
            using (Terminal v_terminal = new Terminal().Parametro("PDA_GAALMNOM_ORI_CAMBIO_UBIC", "N")) {
                v_terminal.Ejecutar(null, f => {
                    Assert.NotNull(Campo(f, "almacenOrigen"));
                    Teclear(f, "textoArticulo", "ART1");
                    Assert.Equal("01", ((Almacen)Campo(f, "almacenOrigen")).Codigo);
                    Assert.Equal("A-01-01", Control<TextBox>(f, "textoUbicacionOrigen").Text);
                });
            }
        }
        
        /// <summary>
        /// With both lot and quantity at "U", no lot is proposed at first. Choosing the second
        /// warehouse in the list fills in lot L3 and a quantity of 4.
        /// </summary>
        [Fact]
        public void Propuestas_LoteUnicoYSuCantidad() {
            using (Terminal v_terminal = new Terminal().Parametro("PDA_GALOTE_ORI_CAMBIO_UBIC", "U").Parametro("PDA_CANTIDAD_CAMBIO_UBICACION", "U")) {
                v_terminal.Ejecutar(null, f => {
                    Teclear(f, "textoArticulo", "ART1");
                    Assert.Equal("", Control<TextBox>(f, "textoLoteOrigen").Text);
                    Dialogos(Control<Button>(f, "botonAlmacenesOrigen").PerformClick, Fila(1));
                    Assert.Equal("L3", Control<TextBox>(f, "textoLoteOrigen").Text);
                    Assert.Equal("4", Control<TextBox>(f, "textoCantidad").Text);
                });
            }
        }
        
        /// <summary>
        /// ART2 is typed and then the article is cleared, so the second-unit quantity is checked
        /// with no article. The single message this raises must name the second-unit quantity
        /// check.
        /// </summary>
        [Fact]
        public void SegundaUnidad_SuErrorLaNombra() {
            using (Terminal v_terminal = new Terminal()) {
                v_terminal.Ejecutar(null, f => {
                    Teclear(f, "textoArticulo", "ART2");
                    Teclear(f, "textoArticulo", "");
                    Assert.Contains("en la validación de la cantidad en la segunda unidad", Assert.Single(Dialogos(() => Teclear(f, "textoCantidad2", "1"))));
                });
            }
        }
    }
}
