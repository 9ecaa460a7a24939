namespace Dalrazo.Rf.CambioUbicacion.Tests {
    using Dalrazo.Datos;
    using Dalrazo.Datos.Entidades;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.ExceptionServices;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// The handheld as a user works it: the module on a temporary copy of the sample data, its form
    /// driven field by field, and its dialogs answered as they open.
    /// </summary>
    internal sealed class Terminal : IDisposable {
        
        public static readonly IEmpresa Empresa = new Empresa("001", new Grupo("01"));
        
        public readonly string Datos = Path.GetTempFileName();
        
        public readonly IConector Conector;
        
        public Terminal() {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "erp.xml"), this.Datos, true);
            this.Conector = new Conector(ConexionBd.Conectar("PDA", "pda", this.Datos));
        }
        
        public void Dispose() {
            File.Delete(this.Datos);
        }
        
        public Terminal Parametro(string p_nombre, string p_valor) {
            this.Cambiar(p_datos => p_datos.Tables["PARAMETROS"].Rows.Find(new object[] { Empresa.Codigo, p_nombre })["VALOR"] = p_valor);
            return this;
        }
        
        public void Cambiar(Action<DataSet> p_cambio) {
            DataSet v_datos = this.Leer();
            p_cambio(v_datos);
            v_datos.WriteXml(this.Datos, XmlWriteMode.WriteSchema);
        }
        
        public DataSet Leer() {
            DataSet v_datos = new DataSet();
            v_datos.ReadXml(this.Datos, XmlReadMode.ReadSchema);
            return v_datos;
        }
        
        /// <summary>
        /// The first-unit stock of a row, or null when there is no row.
        /// </summary>
        public decimal? Existencias(string p_almacen, string p_articulo, string p_ubicacion, string p_lote) {
            DataRow v_fila = this.Leer().Tables["GALOTES"].Rows.Find(new object[] { "01", p_almacen, p_articulo, p_ubicacion, p_lote });
            return v_fila == null ? (decimal?)null : (decimal)v_fila["C_UNID1"];
        }
        
        /// <summary>
        /// Runs the module with the context, as the host does, and the script on its form once it
        /// shows; the form is closed when the script ends.
        /// </summary>
        public void Ejecutar(object p_contexto, Action<FormularioCambioUbicacion> p_guion) {
            Exception v_error = null;
            using (Timer v_reloj = new Timer { Interval = 50 }) {
                v_reloj.Tick += delegate {
                    FormularioCambioUbicacion v_formulario = Application.OpenForms.OfType<FormularioCambioUbicacion>().FirstOrDefault();
                    if (v_formulario == null || !v_formulario.Visible)
                        return;
                    v_reloj.Stop();
                    try {
                        p_guion(v_formulario);
                    }
                    catch (Exception ex) {
                        v_error = ex;
                    }
                    Dialogos(v_formulario.Close);
                };
                v_reloj.Start();
                new ModuloCambioUbicacion().Ejecutar(this.Conector, "Cambio de ubicación", null, Empresa, p_contexto);
            }
            if (v_error != null)
                ExceptionDispatchInfo.Capture(v_error).Throw();
        }
        
        /// <summary>
        /// A value that the form keeps and does not show.
        /// </summary>
        public static object Campo(Form p_formulario, string p_campo) {
            return typeof(FormularioCambioUbicacion).GetField(p_campo, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(p_formulario);
        }
        
        public static T Control<T>(Form p_formulario, string p_nombre) where T : Control {
            return (T)p_formulario.Controls.Find(p_nombre, true).Single();
        }
        
        /// <summary>
        /// Types the text in the field and ends it with Enter, as the scanner does.
        /// </summary>
        public static void Teclear(Form p_formulario, string p_campo, string p_texto) {
            TextBox v_campo = Control<TextBox>(p_formulario, p_campo);
            v_campo.Select();
            v_campo.Text = p_texto;
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(v_campo, new object[] { new KeyEventArgs(Keys.Enter) });
            Application.DoEvents();
        }
        
        /// <summary>
        /// Runs the action, answering each dialog that it opens with the next answer; the texts of
        /// the messages shown.
        /// </summary>
        public static List<string> Dialogos(Action p_accion, params Action<Form>[] p_respuestas) {
            List<string> v_mensajes = new List<string>();
            Queue<Action<Form>> v_respuestas = new Queue<Action<Form>>(p_respuestas);
            HashSet<Form> v_vistos = new HashSet<Form>();
            using (Timer v_reloj = new Timer { Interval = 50 }) {
                v_reloj.Tick += delegate {
                    Form v_dialogo = Application.OpenForms.Cast<Form>().LastOrDefault(p_formulario => (p_formulario.Name == "cuadroMensaje" || p_formulario.Name == "listaDeValores") && p_formulario.Visible);
                    if (v_dialogo == null || !v_vistos.Add(v_dialogo))
                        return;
                    if (v_dialogo.Name == "cuadroMensaje")
                        v_mensajes.Add(Control<Label>(v_dialogo, "mensaje").Text);
                    if (v_respuestas.Count > 0)
                        v_respuestas.Dequeue()(v_dialogo);
                    else
                        v_dialogo.Close();
                };
                v_reloj.Start();
                p_accion();
            }
            return v_mensajes;
        }
        
        public static Action<Form> Boton(int p_boton) {
            return p_dialogo => Control<Button>(p_dialogo, "boton" + p_boton).PerformClick();
        }
        
        public static Action<Form> Fila(int p_fila) {
            return p_dialogo => {
                Control<ListView>(p_dialogo, "lista").Items[p_fila].Selected = true;
                Control<Button>(p_dialogo, "aceptar").PerformClick();
            };
        }
    }
}
