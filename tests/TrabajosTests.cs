/*
 * Runs each job of the module end to end, as a user would at the handheld: logging in, moving
 * stock between locations, relocating from a picking location, entries and exits, and choosing
 * movement types, warehouses, lots, articles and second-unit quantities. Each test opens a
 * Terminal and runs the screen with Ejecutar for a context: null for the default move, or an array
 * naming a job such as ENTRADAS, SALIDAS or C. It types through Teclear, clicks with PerformClick
 * and answers list and question dialogs through Dialogos with Fila or Boton. Stock is then read
 * back with Existencias and movements with Leer, so each expected number follows from the starting
 * stock and the quantities typed.
 */
namespace Dalrazo.Rf.CambioUbicacion.Tests {
    using Dalrazo.Datos.Entidades;
    using System.Data;
    using System.Diagnostics;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Xunit;
    using static Terminal;
    
    
    /// <summary>
    /// One test for each job of the module, run as the handheld user runs it.
    /// </summary>
    public class TrabajosTests {
        
        /// <summary>
        /// Login works with the user written in lower case and through the managed-driver
        /// connection called directly. A wrong password returns null and passes an ORA-01017 text
        /// to the callback.
        /// </summary>
        [Fact]
        public void Login_ConectaPorElControladorYSaleSinBd() {
            using (Terminal v_terminal = new Terminal()) {
                string v_error = null;
                Assert.NotNull(ConexionBd.Conectar("pda", "pda", v_terminal.Datos, p_error => v_error = p_error));
                Assert.NotNull(ConexionOracleManagedDataAccess.Conectar("User Id={0};Password={1};Data Source={2}", "PDA", "pda", v_terminal.Datos));
                Assert.Null(ConexionBd.Conectar("PDA", "mala", v_terminal.Datos, p_error => v_error = p_error));
                Assert.StartsWith("ORA-01017", v_error);
                
                // The launcher also runs as a process of its own under mono with the wrong
                // password, to check the exit code it ends with when the database is not
                // available.
                ProcessStartInfo v_inicio = new ProcessStartInfo("mono", string.Format("\"{0}\" PDA mala \"{1}\"", typeof(Lanzador.Program).Assembly.Location, v_terminal.Datos)) { UseShellExecute = false, RedirectStandardOutput = true };
                using (Process v_proceso = Process.Start(v_inicio)) {
                    // Standard output is read to the end before waiting, because a redirected pipe
                    // that fills up while nobody reads it can keep the child from exiting.
                    v_proceso.StandardOutput.ReadToEnd();
                    v_proceso.WaitForExit();
                    Assert.Equal((int)ExitCodes.BdNotAvailable, v_proceso.ExitCode);
                }
            }
        }
        
        [Fact]
        public void CambioUbicacion_MueveLasExistenciasDeOrigenADestino() {
            using (Terminal v_terminal = new Terminal()) {
                v_terminal.Ejecutar(null, f => {
                    Teclear(f, "textoArticulo", "ART1");
                    Teclear(f, "textoUbicacionOrigen", "A-01-01");
                    Teclear(f, "textoLoteOrigen", "L1");
                    Teclear(f, "textoUbicacionDestino", "B-02-01");
                    Teclear(f, "textoLoteDestino", "L1");
                    Teclear(f, "textoCantidad", "3");
                    // Once the quantity is typed, the focus has moved on to the save button, so
                    // the user can save at once.
                    Assert.Same(Control<Control>(f, "botonGuardar"), f.ActiveControl);
                    // Fila(0) takes the first movement type, TR1, which is the type both movement
                    // rows show at the end.
                    Dialogos(Control<Button>(f, "botonTipoMovimiento").PerformClick, Fila(0));
                    // A successful save shows no message and clears the screen, including the
                    // origin location and both lots.
                    Assert.Empty(Dialogos(Control<Button>(f, "botonGuardar").PerformClick));
                    Assert.Equal("", Control<TextBox>(f, "textoArticulo").Text);
                    Assert.Null(Campo(f, "ubicacionOrigen"));
                    Assert.Null(Campo(f, "loteOrigen"));
                    Assert.Null(Campo(f, "loteDestino"));
                    // A second move, of ART4 with the origin location left empty, is refused for
                    // lack of stock, so it adds no movement and leaves PICK-01 at 30.
                    Teclear(f, "textoArticulo", "ART4");
                    Teclear(f, "textoUbicacionOrigen", "");
                    Teclear(f, "textoUbicacionDestino", "B-02-01");
                    Teclear(f, "textoCantidad", "1");
                    Assert.Equal(new[] { "Existencias insuficientes en almacen origen" }, Dialogos(Control<Button>(f, "botonGuardar").PerformClick));
                });
                // Lot L1 of ART1 at A-01-01 held 10, as the lots list shows "L1 10"; moving 3
                // leaves 7. B-02-01 had no row for that lot and now holds 3.
                Assert.Equal(7m, v_terminal.Existencias("01", "ART1", "A-01-01", "L1"));
                Assert.Equal(3m, v_terminal.Existencias("01", "ART1", "B-02-01", "L1"));
                Assert.Equal(30m, v_terminal.Existencias("01", "ART4", "PICK-01", "*"));
                // One move writes two movement rows with the chosen type, one taking the quantity
                // out at the origin and one adding it at the destination; the refused move writes
                // none.
                Assert.Equal(new[] { "TR1", "TR1" }, v_terminal.Leer().Tables["MOVIMIENTOS"].Rows.Cast<DataRow>().Select(p_fila => (string)p_fila["GAMOVTIP_COD"]));
            }
        }
        
        [Fact]
        public void Reubicacion_ParteDeLaUbicacionDePickingYLaConserva() {
            using (Terminal v_terminal = new Terminal()) {
                // Context {"C"} starts with the origin location fixed at PICK-01, the origin
                // location panel hidden and no origin warehouse set.
                v_terminal.Ejecutar(new[] { "C" }, f => {
                    Assert.False(Control<Panel>(f, "panelUbicacionOrigen").Visible);
                    Assert.Null(Campo(f, "almacenOrigen"));
                    Assert.Equal("PICK-01", ((Ubicacion)Campo(f, "ubicacionOrigen")).Codigo);
                    Teclear(f, "textoArticulo", "ART4");
                    Teclear(f, "textoUbicacionDestino", "B-02-01");
                    Teclear(f, "textoCantidad", "5");
                    Dialogos(Control<Button>(f, "botonTipoMovimiento").PerformClick, Fila(1));
                    Assert.Empty(Dialogos(Control<Button>(f, "botonGuardar").PerformClick));
                    // The origin location is kept after the save, so several items can be moved
                    // out of the picking location one after another.
                    Assert.Equal("PICK-01", ((Ubicacion)Campo(f, "ubicacionOrigen")).Codigo);
                });
                // The 30 units at PICK-01 less the 5 moved gives 25, and B-02-01 now holds those
                // 5.
                Assert.Equal(25m, v_terminal.Existencias("01", "ART4", "PICK-01", "*"));
                Assert.Equal(5m, v_terminal.Existencias("01", "ART4", "B-02-01", "*"));
            }
        }
        
        [Fact]
        public void Entradas_SumanExistencias() {
            using (Terminal v_terminal = new Terminal()) {
                v_terminal.Ejecutar(new[] { "ENTRADAS" }, f => {
                    // The entry screen hides the destination frame; the warehouse comes from the
                    // list and the quantity is added to the row whose location and lot are "*".
                    Assert.False(Control<Control>(f, "marcoDestino").Visible);
                    Teclear(f, "textoArticulo", "ART3");
                    Dialogos(Control<Button>(f, "botonAlmacenesOrigen").PerformClick, Fila(0));
                    Teclear(f, "textoCantidad", "6");
                    Assert.Empty(Dialogos(Control<Button>(f, "botonGuardar").PerformClick));
                });
                // ART3 held 20, as the exits test also shows, and adding 6 gives 26.
                Assert.Equal(26m, v_terminal.Existencias("01", "ART3", "*", "*"));
            }
        }
        
        [Fact]
        public void Salidas_RestanExistenciasYRechazanLasQueFaltan() {
            using (Terminal v_terminal = new Terminal()) {
                v_terminal.Ejecutar(new[] { "SALIDAS" }, f => {
                    // The same screen saves twice: 5 units go out, then 50 are refused with one
                    // message, because only 15 remain.
                    foreach (string v_cantidad in new[] { "5", "50" }) {
                        Teclear(f, "textoArticulo", "ART3");
                        Dialogos(Control<Button>(f, "botonAlmacenesOrigen").PerformClick, Fila(0));
                        Teclear(f, "textoCantidad", v_cantidad);
                        Assert.Equal(v_cantidad == "5" ? new string[0] : new[] { "Existencias insuficientes en almacen origen" }, Dialogos(Control<Button>(f, "botonGuardar").PerformClick));
                    }
                });
                // 20 less 5 is 15; the refused 50 changes nothing.
                Assert.Equal(15m, v_terminal.Existencias("01", "ART3", "*", "*"));
            }
        }
        
        [Fact]
        public void TipoMovimiento_UnoQuedaFijoYVariosSeEligen() {
            using (Terminal v_terminal = new Terminal()) {
                v_terminal.Ejecutar(new[] { "ENTRADAS" }, f => {
                    // ENTRADAS has a single type, which is shown as EN1 with the button to change
                    // it disabled.
                    Assert.Equal("EN1", Control<Label>(f, "txtTipoMovimiento").Text);
                    Assert.False(Control<Button>(f, "botonTipoMovimiento").Enabled);
                });
                v_terminal.Ejecutar(null, f => {
                    // The default move starts with no type and lists two; Fila(1) takes the
                    // second, TR2.
                    Assert.Equal("", Control<Label>(f, "txtTipoMovimiento").Text);
                    int v_tipos = 0;
                    Dialogos(Control<Button>(f, "botonTipoMovimiento").PerformClick, d => { v_tipos = Control<ListView>(d, "lista").Items.Count; Fila(1)(d); });
                    Assert.Equal(2, v_tipos);
                    Assert.Equal("TR2", Control<Label>(f, "txtTipoMovimiento").Text);
                });
            }
        }
        
        [Fact]
        public void Almacenes_TodosOLosDelArticulo() {
            using (Terminal v_terminal = new Terminal()) {
                v_terminal.Ejecutar(null, f => {
                    int v_almacenes = 0;
                    // Before any article is typed, the origin list offers both warehouses, and the
                    // second one is named Tienda.
                    Dialogos(Control<Button>(f, "botonAlmacenesOrigen").PerformClick, d => { v_almacenes = Control<ListView>(d, "lista").Items.Count; Fila(1)(d); });
                    Assert.Equal(2, v_almacenes);
                    Assert.Equal("Tienda", Control<Label>(f, "textoAlmacenOrigen").Text);
                    Teclear(f, "textoArticulo", "ART2");
                    // Once ART2 is typed, the destination list offers a single warehouse, Almacén
                    // central.
                    Dialogos(Control<Button>(f, "botonAlmacenesDestino").PerformClick, d => { v_almacenes = Control<ListView>(d, "lista").Items.Count; Fila(0)(d); });
                    Assert.Equal(1, v_almacenes);
                    Assert.Equal("Almacén central", Control<Label>(f, "textoAlmacenDestino").Text);
                });
            }
        }
        
        [Fact]
        public void Lotes_SeEligenConSuCantidad() {
            using (Terminal v_terminal = new Terminal()) {
                v_terminal.Ejecutar(null, f => {
                    Teclear(f, "textoArticulo", "ART1");
                    string[] v_lotes = null;
                    Dialogos(Control<Button>(f, "botonLoteOrigen").PerformClick, d => {
                        // Each row is read as its first column, the lot, and its second, the
                        // quantity, so ART1 shows lot L1 with 10 and lot L2 with 5; Fila(1) then
                        // fills in L2.
                        v_lotes = Control<ListView>(d, "lista").Items.Cast<ListViewItem>().Select(p_fila => p_fila.Text + " " + p_fila.SubItems[1].Text).ToArray();
                        Fila(1)(d);
                    });
                    Assert.Equal(new[] { "L1 10", "L2 5" }, v_lotes);
                    Assert.Equal("L2", Control<TextBox>(f, "textoLoteOrigen").Text);
                });
            }
        }
        
        [Theory]
        [InlineData("N", "ART1", "A-01-01")]
        [InlineData("N", "8412345000017", "*")]
        [InlineData("S", "(01)08412345000024(10)L1", "A-01-01")]
        [InlineData("N", "XX", null)]
        public void Articulo_PorCodigoEquivalenteOEtiqueta(string p_aecoc, string p_texto, string p_ubicacionPropuesta) {
            using (Terminal v_terminal = new Terminal().Parametro("PDA_LEER_AECOC", p_aecoc)) {
                v_terminal.Ejecutar(null, f => {
                    var v_mensajes = Dialogos(() => Teclear(f, "textoArticulo", p_texto));
                    if (p_ubicacionPropuesta == null) {
                        Assert.Equal(new[] { "No existe el artículo XX" }, v_mensajes);
                        Assert.Same(Control<Control>(f, "textoArticulo"), f.ActiveControl);
                    }
                    else
                        Assert.Equal(p_ubicacionPropuesta, Control<TextBox>(f, "textoUbicacionOrigen").Text);
                });
            }
        }
        
        [Fact]
        public void SegundaUnidad_SeConvierteEnAmbosSentidos() {
            using (Terminal v_terminal = new Terminal()) {
                v_terminal.Ejecutar(null, f => {
                    Teclear(f, "textoArticulo", "ART2");
                    Teclear(f, "textoCantidad", "150");
                    Assert.Equal("1.50", Control<TextBox>(f, "textoCantidad2").Text);
                    Teclear(f, "textoCantidad2", "2");
                    Assert.Equal("200", Control<TextBox>(f, "textoCantidad").Text);
                    v_terminal.Cambiar(p_datos => p_datos.Tables["GAUNICONV"].Clear());
                    Teclear(f, "textoCantidad2", "3");
                    Assert.Same(Control<Control>(f, "textoCantidad2"), f.ActiveControl);
                });
            }
        }
        
        [Fact]
        public void UbicacionDestino_ConPermisoPSePregunta() {
            using (Terminal v_terminal = new Terminal()) {
                v_terminal.Ejecutar(null, f => {
                    Teclear(f, "textoArticulo", "ART4");
                    Teclear(f, "textoUbicacionDestino", "Z-99");
                    Teclear(f, "textoCantidad", "1");
                    Dialogos(Control<Button>(f, "botonTipoMovimiento").PerformClick, Fila(0));
                    Assert.Single(Dialogos(Control<Button>(f, "botonGuardar").PerformClick, Boton(2)));
                    Assert.Null(v_terminal.Existencias("01", "ART4", "Z-99", "*"));
                    Dialogos(Control<Button>(f, "botonGuardar").PerformClick, Boton(1));
                });
                Assert.Equal(1m, v_terminal.Existencias("01", "ART4", "Z-99", "*"));
            }
        }
        
        [Fact]
        public void Propuestas_AlmacenYUbicacionPredeterminados() {
            using (Terminal v_terminal = new Terminal()) {
                v_terminal.Ejecutar(null, f => {
                    Teclear(f, "textoArticulo", "ART2");
                    Assert.Equal("Almacén central", Control<Label>(f, "textoAlmacenOrigen").Text);
                    Assert.Equal("A-01-02", Control<TextBox>(f, "textoUbicacionOrigen").Text);
                    Assert.Equal("", Control<TextBox>(f, "textoUbicacionDestino").Text);
                });
            }
        }
        
        [Fact]
        public void Etiquetas_SegunOpcionYTextosDelFormato() {
            using (Terminal v_terminal = new Terminal()) {
                v_terminal.Ejecutar(null, f => {
                    Assert.Equal("⇛", Control<Label>(f, "etiquetaAlmacenOrigen").Text);
                    Assert.Equal("⇛", Control<Label>(f, "etiquetaLoteOrigen").Text);
                    Assert.Equal("Art.:", Control<Label>(f, "etiquetaArticulo").Text);
                    Assert.Equal("Lote Destino:", Control<Label>(f, "etiquetaLoteDestino").Text);
                });
                v_terminal.Ejecutar(new[] { "ENTRADAS" }, f => {
                    Assert.Equal(new[] { "ALMACÉN", "UBICACIÓN", "LOTE" }, new[] { "etiquetaAlmacenOrigen", "etiquetaUbicacionOrigen", "etiquetaLoteOrigen" }.Select(p_nombre => Control<Label>(f, p_nombre).Text));
                });
            }
        }
    }
}
