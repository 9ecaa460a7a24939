namespace Dalrazo.Rf.CambioUbicacion {
    using System;
    
    
    /// <summary>
    /// Especifica el nombre bajo el que se ha declarado el procedimiento en la BD
    /// </summary>
    [AttributeUsage(AttributeTargets.Delegate, Inherited=false, AllowMultiple=false)]
    public sealed class NombreAttribute : Attribute {
        
        /// <summary>
        /// Nombre bajo el que se ha declarado el procedimiento en la BD
        /// </summary>
        public string Nombre {
            // Set only by the constructor, so each delegate carries one fixed procedure name.
            get;
            private set;
        }
        
        /// <summary>
        /// Especifica el nombre bajo el que se ha declarado el procedimiento en la BD
        /// </summary>
        /// <param name="p_nombre">Nombre bajo el que se ha declarado el procedimiento</param>
        public NombreAttribute(string p_nombre) {
            this.Nombre = p_nombre;
        }
    }
    
    /// <summary>
    /// Especifica el tamaño máximo del parámetro.
    /// </summary>
    [AttributeUsage((AttributeTargets.Parameter | AttributeTargets.ReturnValue), Inherited=false, AllowMultiple=false)]
    public class SizeAttribute : Attribute {
        
        /// <summary>
        /// Tamaño máximo si el parámetro es un string
        /// </summary>
        public int StringLength {
            // Remains 0 when the numeric constructor is used, and the numeric properties remain 0
            // with the string constructor, so a zero tells which form was used.
            get;
            private set;
        }
        
        /// <summary>
        /// Precisión del número si el parámetro es NUMBER
        /// </summary>
        public byte NumericPrecision {
            get;
            private set;
        }
        
        /// <summary>
        /// Especifica el número de decimales si el parámetro es NUMBER
        /// </summary>
        public byte NumericScale {
            get;
            private set;
        }
        
        /// <summary>
        /// Tamaño máximo si el parámetro es un string
        /// </summary>
        /// <param name="stringLength">Tamaño máximo si el parámetro es un string</param>
        public SizeAttribute(int stringLength) {
            // No range check; zero or a negative length is stored as given.
            this.StringLength = stringLength;
        }
        
        /// <param name="numericPrecision">Precisión si el parámetro es un NUMBER</param>
        /// <param name="numericScale">Número de decimales si el parámetro es un NUMBER</param>
        public SizeAttribute(byte numericPrecision, byte numericScale) {
            // Precision and scale are bytes, so values above 255 cannot be expressed;
            // NUMBERAttribute with no arguments gives 38 and 0.
            this.NumericPrecision = numericPrecision;
            this.NumericScale = numericScale;
        }
    }
    
    /// <summary>
    /// Especifica el tamaño máximo del parámetro.
    /// </summary>
    [AttributeUsage((AttributeTargets.Parameter | AttributeTargets.ReturnValue), Inherited=false, AllowMultiple=false)]
    public sealed class VARCHAR2Attribute : SizeAttribute {
        
        /// <summary>
        /// Tamaño máximo del parámetro
        /// </summary>
        public VARCHAR2Attribute() : 
                base(32768) {
        }
        
        /// <summary>
        /// Explicit length for parameters narrower than the default of 32768.
        /// </summary>
        public VARCHAR2Attribute(int p_longitud) : base(p_longitud) { } 
    }
    
    /// <summary>
    /// Especifica el tamaño máximo del parámetro.
    /// </summary>
    [AttributeUsage((AttributeTargets.Parameter | AttributeTargets.ReturnValue), Inherited=false, AllowMultiple=false)]
    public sealed class ROWIDAttribute : SizeAttribute {
        
        /// <summary>
        /// Especifica el tamaño máximo del parámetro.
        /// </summary>
        public ROWIDAttribute() : 
                base(18) {
        }
    }
    
    [AttributeUsage((AttributeTargets.Parameter | AttributeTargets.ReturnValue), Inherited=false, AllowMultiple=false)]
    public sealed class NUMBERAttribute : SizeAttribute {
        /// <summary>
        /// Precision 38 with scale 0: an integer of up to 38 digits.
        /// </summary>
        public NUMBERAttribute() : base(38,0) { }
        
        /// <summary>
        /// Scale defaults to 0, so NUMBER(10) declares an integer of up to 10 digits.
        /// </summary>
        public NUMBERAttribute(byte p_precision) : base(p_precision, 0) { }
        
        /// <summary>
        /// Example: precision 10, scale 2 allows 8 digits before the decimal point and 2 after it.
        /// </summary>
        public NUMBERAttribute(byte p_precision, byte p_escala) : base(p_precision, p_escala) { }
    }
    
    /// <summary>
    /// Carries no size, so it derives from Attribute rather than SizeAttribute.
    /// </summary>
    [AttributeUsage((AttributeTargets.Parameter | AttributeTargets.ReturnValue), Inherited=false, AllowMultiple=false)]
    public sealed class DATEAttribute : Attribute { }
    
    [AttributeUsage((AttributeTargets.Parameter | AttributeTargets.ReturnValue), Inherited=false, AllowMultiple=false)]
    public sealed class BOOLEANAttribute : Attribute { }
}
