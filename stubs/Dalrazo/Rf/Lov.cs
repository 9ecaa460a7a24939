// Stand-in for the maker's handheld library (Dalrazo.Rf.Lov), which is not to be had: the list of
// values that the handheld screens open to choose one item, with the columns they define.
namespace Dalrazo.Rf.Lov {
    using Dalrazo.Datos;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    
    
    public enum EstiloColumna {
        Normal,
        Codigo,
    }
    
    public enum AlineacionColumna {
        Izquierda,
        Derecha,
    }
    
    public class ColumnaListaDeValores<T> {
        
        internal Func<T, object> selector;
        internal string titulo;
        internal EstiloColumna estilo;
        internal AlineacionColumna alineacion;
        
        public ColumnaListaDeValores<T> Selector(Func<T, object> p_selector) {
            this.selector = p_selector;
            return this;
        }
        
        public ColumnaListaDeValores<T> Titulo(string p_titulo) {
            this.titulo = p_titulo;
            return this;
        }
        
        public ColumnaListaDeValores<T> Estilo(EstiloColumna p_estilo) {
            this.estilo = p_estilo;
            return this;
        }
        
        public ColumnaListaDeValores<T> Alineacion(AlineacionColumna p_alineacion) {
            this.alineacion = p_alineacion;
            return this;
        }
    }
    
    public class ListaDeValores<T> {
        
        internal readonly T[] elementos;
        internal readonly List<ColumnaListaDeValores<T>> columnas = new List<ColumnaListaDeValores<T>>();
        
        internal ListaDeValores(T[] p_elementos) {
            this.elementos = p_elementos;
        }
    }
    
    public static class UtilidadesListaDeValores {
        
        public static ListaDeValores<T> ListaDeValores<T>(T[] p_elementos) {
            return new ListaDeValores<T>(p_elementos);
        }
        
        public static ListaDeValores<T> Columna<T>(ListaDeValores<T> p_lista, Func<ColumnaListaDeValores<T>, ColumnaListaDeValores<T>> p_definicion) {
            p_lista.columnas.Add(p_definicion(new ColumnaListaDeValores<T>()));
            return p_lista;
        }
        
        /// <summary>
        /// Shows the list; the chosen item, or null (default) when the list is cancelled.
        /// </summary>
        public static T Mostrar<T>(ListaDeValores<T> p_lista, IConector p_conector) {
            using (Form v_formulario = new Form())
            using (ListView v_vista = new ListView())
            using (Button v_aceptar = new Button())
            using (Button v_cancelar = new Button()) {
                v_formulario.Name = "listaDeValores";
                v_formulario.Text = "Seleccione";
                v_formulario.ClientSize = new Size(240, 320);
                v_formulario.StartPosition = FormStartPosition.CenterScreen;
                v_vista.Name = "lista";
                v_vista.View = View.Details;
                v_vista.FullRowSelect = true;
                v_vista.MultiSelect = false;
                v_vista.HideSelection = false;
                v_vista.SetBounds(3, 3, 234, 285);
                foreach (ColumnaListaDeValores<T> v_columna in p_lista.columnas)
                    v_vista.Columns.Add(v_columna.titulo, 110, v_columna.alineacion == AlineacionColumna.Derecha ? HorizontalAlignment.Right : HorizontalAlignment.Left);
                foreach (T v_elemento in p_lista.elementos) {
                    ListViewItem v_fila = new ListViewItem(p_lista.columnas.Select(p_columna => Convert.ToString(p_columna.selector(v_elemento))).ToArray());
                    v_fila.UseItemStyleForSubItems = false;
                    for (int i = 0; i < p_lista.columnas.Count; i++)
                        if (p_lista.columnas[i].estilo == EstiloColumna.Codigo)
                            v_fila.SubItems[i].Font = new Font(v_vista.Font, FontStyle.Bold);
                    v_vista.Items.Add(v_fila);
                }
                if (v_vista.Items.Count > 0)
                    v_vista.Items[0].Selected = true;
                v_vista.ItemActivate += delegate { v_aceptar.PerformClick(); };
                v_aceptar.Name = "aceptar";
                v_aceptar.Text = "Aceptar";
                v_aceptar.DialogResult = DialogResult.OK;
                v_aceptar.SetBounds(80, 293, 75, 23);
                v_cancelar.Name = "cancelar";
                v_cancelar.Text = "Cancelar";
                v_cancelar.DialogResult = DialogResult.Cancel;
                v_cancelar.SetBounds(160, 293, 75, 23);
                v_formulario.Controls.AddRange(new Control[] { v_vista, v_aceptar, v_cancelar });
                v_formulario.AcceptButton = v_aceptar;
                v_formulario.CancelButton = v_cancelar;
                v_formulario.Shown += delegate { v_vista.Select(); };
                
                if (v_formulario.ShowDialog() != DialogResult.OK || v_vista.SelectedIndices.Count == 0)
                    return default(T);
                return p_lista.elementos[v_vista.SelectedIndices[0]];
            }
        }
    }
}
