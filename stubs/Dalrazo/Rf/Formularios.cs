// Stand-in for the maker's handheld library (Dalrazo.Rf and Dalrazo.Rf.Objetos), which is not to
// be had: the base form of the handheld screens, the module contract, the parameters a screen needs,
// the two list dialogs, the initial focus and the wait cursor of long tasks.
namespace Dalrazo.Rf.Objetos {
    using Dalrazo.Datos;
    using Dalrazo.Datos.Entidades;
    using System.Drawing;
    
    
    public interface IModulo {
        
        void Ejecutar(IConector p_conector, string p_nombre, Image p_icono, IEmpresa p_empresa, object p_contexto);
    }
}

namespace Dalrazo.Rf {
    using Dalrazo.Datos.Entidades;
    using Dalrazo.Rf.Lov;
    using Dalrazo.Windows.Forms;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// The parameters that the host checks for the company before it opens the module.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = false)]
    public class ParametrosNecesariosAttribute : Attribute {
        
        public ParametrosNecesariosAttribute(params string[] p_parametros) {
            this.Parametros = p_parametros;
        }
        
        public string[] Parametros { get; private set; }
    }
    
    /// <summary>
    /// A screen of the 240x320 handheld: marco1 holds the fields under the screen's title.
    /// </summary>
    public class FormularioBase : Form {
        
        protected Marco marco1;
        
        public FormularioBase() {
            this.marco1 = new Marco();
            this.marco1.Name = "marco1";
            this.marco1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.marco1.SetBounds(3, 0, 234, 290);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(240, 320);
            this.Controls.Add(this.marco1);
        }
        
        public FormularioBase(string p_nombre, Image p_icono) : this() {
            this.Text = p_nombre;
        }
        
        /// <summary>
        /// A field that does not validate does not keep the screen from closing.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e) {
            e.Cancel = false;
            base.OnFormClosing(e);
        }
    }
    
    public static class FormularioTiposMovimiento {
        
        public static DialogResult Abrir(TipoMovimiento[] p_tipos, out TipoMovimiento p_tipo) {
            p_tipo = ListaCodigos.Elegir(p_tipos, "Tipo", p_opcion => p_opcion.Codigo, p_opcion => p_opcion.Descripcion);
            return p_tipo == null ? DialogResult.Cancel : DialogResult.OK;
        }
    }
    
    public static class FormularioAlmacenes {
        
        public static DialogResult Abrir(Almacen[] p_almacenes, out Almacen p_almacen) {
            p_almacen = ListaCodigos.Elegir(p_almacenes, "Almacén", p_opcion => p_opcion.Codigo, p_opcion => p_opcion.Descripcion);
            return p_almacen == null ? DialogResult.Cancel : DialogResult.OK;
        }
    }
    
    /// <summary>
    /// The list of code and description that the screens open to choose one item.
    /// </summary>
    internal static class ListaCodigos {
        
        public static T Elegir<T>(T[] p_elementos, string p_titulo, Func<T, object> p_codigo, Func<T, object> p_descripcion) {
            return UtilidadesListaDeValores.Mostrar(
                UtilidadesListaDeValores.Columna(
                    UtilidadesListaDeValores.Columna(
                        UtilidadesListaDeValores.ListaDeValores(p_elementos),
                        x => x.Selector(p_codigo).Titulo(p_titulo).Estilo(EstiloColumna.Codigo)),
                    x => x.Selector(p_descripcion).Titulo("Descripción")),
                null);
        }
    }
    
    /// <summary>
    /// Puts the focus on a control when its form is first shown.
    /// </summary>
    public class FocoInicial {
        
        private readonly Control control;
        
        public FocoInicial(Form p_formulario, Control p_control) {
            this.control = p_control;
            p_formulario.Shown += delegate { this.control.Select(); };
        }
    }
    
    public static class UtilidadesForms {
        
        public static FocoInicial EstablecerFoco(Form p_formulario, Control p_control) {
            return new FocoInicial(p_formulario, p_control);
        }
    }
    
    /// <summary>
    /// Runs a task of the screen under the wait cursor.
    /// </summary>
    public class ProgresoTarea {
        
        private ProgresoTarea() {
        }
        
        public static T Ejecutar<T>(string p_texto, Func<ProgresoTarea, T> p_tarea) {
            Cursor v_cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try {
                return p_tarea(new ProgresoTarea());
            }
            finally {
                Cursor.Current = v_cursor;
            }
        }
    }
}
