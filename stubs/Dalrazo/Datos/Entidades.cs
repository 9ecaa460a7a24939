// Stand-in for the maker's data library (Dalrazo.Datos.Entidades), which is not to be had:
// the entities the module uses, with the members it calls.
namespace Dalrazo.Datos.Entidades {
    using System;
    using System.Globalization;
    
    
    public class Grupo {
        
        public Grupo(string p_codigo) {
            this.Codigo = p_codigo;
        }
        
        public string Codigo { get; private set; }
    }
    
    public interface IEmpresa {
        
        string Codigo { get; }
        
        Grupo Grupo { get; }
    }
    
    public class Empresa : IEmpresa {
        
        public Empresa(string p_codigo, Grupo p_grupo) {
            this.Codigo = p_codigo;
            this.Grupo = p_grupo;
        }
        
        public string Codigo { get; private set; }
        
        public Grupo Grupo { get; private set; }
    }
    
    public class Articulo {
        
        public string Codigo { get; set; }
        
        public string Descripcion { get; set; }
        
        public bool TieneControlLotes { get; set; }
        
        public bool TieneControlUbicaciones { get; set; }
        
        public string PrimeraUnidad { get; set; }
        
        public string SegundaUnidad { get; set; }
        
        public bool TieneSegundaUnidad {
            get { return !string.IsNullOrEmpty(this.SegundaUnidad); }
        }
    }
    
    public class Almacen {
        
        public string Codigo { get; set; }
        
        public string Descripcion { get; set; }
    }
    
    public class TipoMovimiento {
        
        public string Codigo { get; set; }
        
        public string Descripcion { get; set; }
    }
    
    public class Ubicacion {
        
        public static readonly Ubicacion Asterisco = Crear("*");
        
        public static Ubicacion Crear(string p_codigo) {
            return new Ubicacion { Codigo = p_codigo };
        }
        
        public string Codigo { get; private set; }
    }
    
    public class Lote {
        
        public static readonly Lote Asterisco = Crear("*");
        
        public static Lote Crear(string p_codigo) {
            return new Lote { Codigo = p_codigo };
        }
        
        public string Codigo { get; private set; }
    }
    
    /// <summary>
    /// Cantidad de un movimiento; el texto sigue la cultura actual en los dos sentidos.
    /// </summary>
    public struct Cantidad {
        
        private readonly decimal valor;
        
        private Cantidad(decimal p_valor) {
            this.valor = p_valor;
        }
        
        public static implicit operator Cantidad(decimal p_valor) {
            return new Cantidad(p_valor);
        }
        
        public static implicit operator decimal(Cantidad p_cantidad) {
            return p_cantidad.valor;
        }
        
        public static Cantidad Parse(string p_texto) {
            return decimal.Parse(p_texto, NumberStyles.Number, CultureInfo.CurrentCulture);
        }
        
        public static bool TryParse(string p_texto, out Cantidad p_cantidad) {
            decimal v_valor;
            bool v_valido = decimal.TryParse(p_texto, NumberStyles.Number, CultureInfo.CurrentCulture, out v_valor);
            p_cantidad = v_valor;
            return v_valido;
        }
        
        public override string ToString() {
            return this.valor.ToString(CultureInfo.CurrentCulture);
        }
    }
}
