// Stand-in for the maker's handheld controls (Dalrazo.Windows.Forms), which are not to be had: the
// component that gives each control of a screen its text from the data (table PROMPTS, by format
// and key).
namespace Dalrazo.Windows.Forms {
    using Dalrazo.Datos;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    
    
    public class Prompts : Component {
        
        private readonly Dictionary<Control, string> claves = new Dictionary<Control, string>();
        
        public string Formato { get; set; }
        
        public void SetItem(Control p_control, string p_clave) {
            this.claves[p_control] = p_clave;
        }
        
        /// <summary>
        /// Sets the text of each control whose key has a text for Formato; the others keep theirs.
        /// </summary>
        public void ActualizarPrompts(IContexto p_contexto) {
            foreach (KeyValuePair<Control, string> v_clave in this.claves) {
                string v_texto = p_contexto.ObtenerCampoTexto("PROMPTS", "TEXTO", this.Formato, v_clave.Value);
                if (v_texto != null)
                    v_clave.Key.Text = v_texto;
            }
        }
    }
}
