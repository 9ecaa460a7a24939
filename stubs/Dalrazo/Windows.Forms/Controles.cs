// Stand-in for the maker's handheld controls (Dalrazo.Windows.Forms), which are not to be had: the
// frame, buttons, label and text box of the handheld screens, on the standard WinForms controls.
namespace Dalrazo.Windows.Forms {
    using System.Drawing;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// A frame that shows its Text as its title.
    /// </summary>
    public class Marco : Panel {
        
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            TextRenderer.DrawText(e.Graphics, this.Text, new Font(this.Font, FontStyle.Bold), new Point(6, 6), this.ForeColor);
        }
    }
    
    public class Boton : Button {
    }
    
    /// <summary>
    /// The small button beside a field that opens a list; Enter does not stop on it.
    /// </summary>
    public class BotonSeleccion : Button {
        
        public BotonSeleccion() {
            this.TabStop = false;
        }
    }
    
    public class EtiquetaTexto : Label {
    }
    
    /// <summary>
    /// Enter, as a scanner sends it after each read, moves the focus to Siguiente (or, without
    /// it, to the next field), so the field is validated.
    /// </summary>
    public class CuadroTexto : TextBox {
        
        public Control Siguiente { get; set; }
        
        protected override void OnKeyDown(KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                e.Handled = e.SuppressKeyPress = true;
                if (this.Siguiente != null && this.Siguiente.CanSelect)
                    this.Siguiente.Select();
                else
                    this.FindForm().SelectNextControl(this, true, true, true, true);
            }
            base.OnKeyDown(e);
        }
    }
}
