// Stand-in for the maker's handheld controls (Dalrazo.Windows.Forms), which are not to be had: the
// message box of the handheld screens.
namespace Dalrazo.Windows.Forms {
    using System.Drawing;
    using System.Windows.Forms;
    
    
    public enum BotonCuadroMensaje {
        Aceptar,
    }
    
    public enum IconoCuadroMensaje {
        Ninguno,
        Error,
    }
    
    public static class CuadroMensaje {
        
        public static void Abrir(IWin32Window p_propietario, string p_mensaje) {
            Abrir(p_propietario, p_mensaje, BotonCuadroMensaje.Aceptar, IconoCuadroMensaje.Ninguno);
        }
        
        public static void Abrir(IWin32Window p_propietario, string p_mensaje, BotonCuadroMensaje p_boton, IconoCuadroMensaje p_icono) {
            Mostrar(p_propietario, p_mensaje, new[] { "Aceptar" }, p_icono == IconoCuadroMensaje.Error ? SystemIcons.Error : null);
        }
        
        /// <summary>
        /// The 1-based index of the button pressed; 0 when the box is closed without one.
        /// </summary>
        public static int Abrir(IWin32Window p_propietario, string p_mensaje, string[] p_botones) {
            return Mostrar(p_propietario, p_mensaje, p_botones, SystemIcons.Question);
        }
        
        private static int Mostrar(IWin32Window p_propietario, string p_mensaje, string[] p_botones, Icon p_icono) {
            int v_pulsado = 0;
            using (Form v_formulario = new Form()) {
                v_formulario.Name = "cuadroMensaje";
                v_formulario.Text = "Mensaje";
                v_formulario.ClientSize = new Size(220, 140);
                v_formulario.FormBorderStyle = FormBorderStyle.FixedDialog;
                v_formulario.StartPosition = FormStartPosition.CenterParent;
                if (p_icono != null)
                    v_formulario.Controls.Add(new PictureBox { Image = p_icono.ToBitmap(), Bounds = new Rectangle(6, 6, 32, 32) });
                v_formulario.Controls.Add(new Label { Name = "mensaje", Text = p_mensaje, Bounds = new Rectangle(44, 6, 170, 100) });
                int v_ancho = 210 / p_botones.Length;
                for (int i = 0; i < p_botones.Length; i++) {
                    int v_indice = i + 1;
                    Button v_boton = new Button { Name = "boton" + v_indice, Text = p_botones[i], Bounds = new Rectangle(6 + i * v_ancho, 110, v_ancho - 4, 24) };
                    v_boton.Click += delegate { v_pulsado = v_indice; v_formulario.Close(); };
                    v_formulario.Controls.Add(v_boton);
                }
                v_formulario.ShowDialog(p_propietario);
            }
            return v_pulsado;
        }
    }
}
