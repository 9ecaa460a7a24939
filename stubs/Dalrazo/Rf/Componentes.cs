// Stand-in for the maker's handheld controls (Dalrazo.Rf.Componentes), which are not to be had: the
// text box that reads GS1-128 (EAN/UCC-128) labels into their application identifiers.
namespace Dalrazo.Rf.Componentes {
    using Dalrazo.Windows.Forms;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    
    
    public class IdentificadorAplicacion {
        
        public string Clave { get; set; }
        
        public string Valor { get; set; }
    }
    
    public class CuadroTextoEANUCC128 : CuadroTexto {
        
        /// <summary>
        /// The GS1 separator (FNC1) that ends a field of variable length.
        /// </summary>
        private const char GS = '\u001D';
        
        public bool NormaEANUCC128 { get; set; }
        
        /// <summary>
        /// The identifiers of the text, written "(01)...(10)..." or raw with GS separators; null
        /// when the text is not GS1.
        /// </summary>
        public IdentificadorAplicacion[] ObtenerIdentificadores() {
            string v_texto = this.Text ?? "";
            if (v_texto.StartsWith("]C1"))
                v_texto = v_texto.Substring(3);
            
            List<IdentificadorAplicacion> v_identificadores = new List<IdentificadorAplicacion>();
            if (v_texto.StartsWith("(")) {
                Match v_partes = Regex.Match(v_texto, @"^(?:\((\d{2,4})\)([^()]+))+$");
                if (!v_partes.Success)
                    return null;
                for (int i = 0; i < v_partes.Groups[1].Captures.Count; i++)
                    v_identificadores.Add(new IdentificadorAplicacion { Clave = v_partes.Groups[1].Captures[i].Value, Valor = v_partes.Groups[2].Captures[i].Value });
                return v_identificadores.ToArray();
            }
            
            int v_posicion = 0;
            while (v_posicion < v_texto.Length) {
                if (v_texto[v_posicion] == GS) {
                    v_posicion++;
                    continue;
                }
                if (v_posicion + 2 > v_texto.Length || !char.IsDigit(v_texto[v_posicion]) || !char.IsDigit(v_texto[v_posicion + 1]))
                    return null;
                int v_prefijo = int.Parse(v_texto.Substring(v_posicion, 2));
                int v_longitudClave = LongitudClave(v_prefijo);
                if (v_longitudClave == 0 || v_posicion + v_longitudClave > v_texto.Length)
                    return null;
                string v_clave = v_texto.Substring(v_posicion, v_longitudClave);
                v_posicion += v_longitudClave;
                
                int v_longitudValor = LongitudFija(v_prefijo);
                if (v_longitudValor == 0) {
                    int v_fin = v_texto.IndexOf(GS, v_posicion);
                    v_longitudValor = (v_fin < 0 ? v_texto.Length : v_fin) - v_posicion;
                }
                if (v_longitudValor == 0 || v_posicion + v_longitudValor > v_texto.Length)
                    return null;
                v_identificadores.Add(new IdentificadorAplicacion { Clave = v_clave, Valor = v_texto.Substring(v_posicion, v_longitudValor) });
                v_posicion += v_longitudValor;
            }
            return v_identificadores.Count == 0 ? null : v_identificadores.ToArray();
        }
        
        /// <summary>
        /// The digits of the identifiers that start with these two; 0 when GS1 has none.
        /// </summary>
        private static int LongitudClave(int p_prefijo) {
            if (p_prefijo <= 22 || p_prefijo == 30 || p_prefijo == 37 || p_prefijo >= 90)
                return 2;
            if ((p_prefijo >= 23 && p_prefijo <= 25) || (p_prefijo >= 40 && p_prefijo <= 43))
                return 3;
            if ((p_prefijo >= 31 && p_prefijo <= 36) || p_prefijo == 39 || (p_prefijo >= 70 && p_prefijo <= 72) || (p_prefijo >= 80 && p_prefijo <= 82))
                return 4;
            return 0;
        }
        
        /// <summary>
        /// The fixed length of the data of the identifiers that start with these two digits, which
        /// need no separator; 0 for a variable length.
        /// </summary>
        private static int LongitudFija(int p_prefijo) {
            if (p_prefijo == 0)
                return 18;
            if (p_prefijo >= 1 && p_prefijo <= 3)
                return 14;
            if (p_prefijo == 4)
                return 16;
            if (p_prefijo >= 11 && p_prefijo <= 19)
                return 6;
            if (p_prefijo == 20)
                return 2;
            if (p_prefijo >= 31 && p_prefijo <= 36)
                return 6;
            if (p_prefijo == 41)
                return 13;
            return 0;
        }
    }
}
