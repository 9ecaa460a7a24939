using Dalrazo.Windows.Forms;
using System.Windows.Forms;


namespace Dalrazo.Rf.CambioUbicacion
{
	public partial class FormularioCambioUbicacion
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.botonTipoMovimiento = new Dalrazo.Windows.Forms.BotonSeleccion();
            this.txtTipoMovimiento = new Dalrazo.Windows.Forms.EtiquetaTexto();
            this.etiquetaTipoMovimiento = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.marcoOrigen = new Dalrazo.Windows.Forms.Marco();
            this.tablaCamposOrigen = new System.Windows.Forms.TableLayoutPanel();
            this.panelLoteOrigen = new System.Windows.Forms.Panel();
            this.botonLoteOrigen = new Dalrazo.Windows.Forms.BotonSeleccion();
            this.textoLoteOrigen = new Dalrazo.Windows.Forms.CuadroTexto();
            this.textoUbicacionDestino = new Dalrazo.Windows.Forms.CuadroTexto();
            this.textoLoteDestino = new Dalrazo.Windows.Forms.CuadroTexto();
            this.textoCantidad = new Dalrazo.Windows.Forms.CuadroTexto();
            this.textoCantidad2 = new Dalrazo.Windows.Forms.CuadroTexto();
            this.botonGuardar = new Dalrazo.Windows.Forms.Boton();
            this.etiquetaLoteOrigen = new System.Windows.Forms.Label();
            this.panelUbicacionOrigen = new System.Windows.Forms.Panel();
            this.textoUbicacionOrigen = new Dalrazo.Windows.Forms.CuadroTexto();
            this.etiquetaUbicacionOrigen = new System.Windows.Forms.Label();
            this.botonAlmacenesOrigen = new Dalrazo.Windows.Forms.BotonSeleccion();
            this.textoAlmacenOrigen = new Dalrazo.Windows.Forms.EtiquetaTexto();
            this.almacenOrigenBindingSource = new System.Windows.Forms.BindingSource();
            this.etiquetaAlmacenOrigen = new System.Windows.Forms.Label();
            this.marcoDestino = new Dalrazo.Windows.Forms.Marco();
            this.panelLoteDestino = new System.Windows.Forms.Panel();
            this.etiquetaLoteDestino = new System.Windows.Forms.Label();
            this.panelUbicacionDestino = new System.Windows.Forms.Panel();
            this.etiquetaUbicacionDestino = new System.Windows.Forms.Label();
            this.botonAlmacenesDestino = new Dalrazo.Windows.Forms.BotonSeleccion();
            this.textoAlmacenDestino = new Dalrazo.Windows.Forms.EtiquetaTexto();
            this.almacenDestinoBindingSource = new System.Windows.Forms.BindingSource();
            this.etiquetaAlmacenDestino = new System.Windows.Forms.Label();
            this.marcoCantidades = new Dalrazo.Windows.Forms.Marco();
            this.panelCantidad2 = new System.Windows.Forms.Panel();
            this.etiquetaCantidad2 = new System.Windows.Forms.Label();
            this.panelCantidad1 = new System.Windows.Forms.Panel();
            this.etiquetaCantidad1 = new System.Windows.Forms.Label();
            this.textoArticulo = new Dalrazo.Rf.Componentes.CuadroTextoEANUCC128();
            this.etiquetaArticulo = new System.Windows.Forms.Label();
            this.prompts = new Dalrazo.Windows.Forms.Prompts();
            this.marco1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.marcoOrigen.SuspendLayout();
            this.tablaCamposOrigen.SuspendLayout();
            this.panelLoteOrigen.SuspendLayout();
            this.panelUbicacionOrigen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.almacenOrigenBindingSource)).BeginInit();
            this.marcoDestino.SuspendLayout();
            this.panelLoteDestino.SuspendLayout();
            this.panelUbicacionDestino.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.almacenDestinoBindingSource)).BeginInit();
            this.marcoCantidades.SuspendLayout();
            this.panelCantidad2.SuspendLayout();
            this.panelCantidad1.SuspendLayout();
            this.SuspendLayout();
            // 
            // marco1
            // 
            this.marco1.Controls.Add(this.etiquetaTipoMovimiento);
            this.marco1.Controls.Add(this.txtTipoMovimiento);
            this.marco1.Controls.Add(this.botonTipoMovimiento);
            this.marco1.Controls.Add(this.etiquetaArticulo);
            this.marco1.Controls.Add(this.textoArticulo);
            this.marco1.Controls.Add(this.flowLayoutPanel1);
            this.marco1.TabIndex = 0;
            this.marco1.Text = "Cambio de ubicación";
            this.marco1.Controls.SetChildIndex(this.flowLayoutPanel1, 0);
            this.marco1.Controls.SetChildIndex(this.textoArticulo, 0);
            this.marco1.Controls.SetChildIndex(this.etiquetaArticulo, 0);
            this.marco1.Controls.SetChildIndex(this.botonTipoMovimiento, 0);
            this.marco1.Controls.SetChildIndex(this.txtTipoMovimiento, 0);
            this.marco1.Controls.SetChildIndex(this.etiquetaTipoMovimiento, 0);
            // 
            // botonTipoMovimiento
            // 
            this.botonTipoMovimiento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botonTipoMovimiento.Location = new System.Drawing.Point(164, 27);
            this.botonTipoMovimiento.Name = "botonTipoMovimiento";
            this.botonTipoMovimiento.Size = new System.Drawing.Size(19, 18);
            this.botonTipoMovimiento.TabIndex = 3;
            this.botonTipoMovimiento.Text = "button1";
            this.botonTipoMovimiento.Click += new System.EventHandler(this.botonTipoMovimiento_Click);
            // 
            // txtTipoMovimiento
            // 
            this.txtTipoMovimiento.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTipoMovimiento.AutoEllipsis = true;
            this.txtTipoMovimiento.Location = new System.Drawing.Point(106, 27);
            this.txtTipoMovimiento.Name = "txtTipoMovimiento";
            this.txtTipoMovimiento.Size = new System.Drawing.Size(55, 18);
            this.txtTipoMovimiento.TabIndex = 1;
            this.txtTipoMovimiento.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // etiquetaTipoMovimiento
            // 
            this.etiquetaTipoMovimiento.AutoSize = true;
            this.etiquetaTipoMovimiento.BackColor = System.Drawing.Color.Transparent;
            this.prompts.SetItem(this.etiquetaTipoMovimiento, "prompt1");
            this.etiquetaTipoMovimiento.Location = new System.Drawing.Point(10, 30);
            this.etiquetaTipoMovimiento.Name = "etiquetaTipoMovimiento";
            this.etiquetaTipoMovimiento.Size = new System.Drawing.Size(87, 13);
            this.etiquetaTipoMovimiento.TabIndex = 2;
            this.etiquetaTipoMovimiento.Text = "Tipo movimiento:";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.marcoOrigen);
            this.flowLayoutPanel1.Controls.Add(this.marcoDestino);
            this.flowLayoutPanel1.Controls.Add(this.marcoCantidades);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 77);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(218, 206);
            this.flowLayoutPanel1.TabIndex = 6;
            // 
            // marcoOrigen
            // 
            this.marcoOrigen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.marcoOrigen.AutoSize = true;
            this.marcoOrigen.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.marcoOrigen.Controls.Add(this.tablaCamposOrigen);
            this.marcoOrigen.Controls.Add(this.botonAlmacenesOrigen);
            this.marcoOrigen.Controls.Add(this.textoAlmacenOrigen);
            this.marcoOrigen.Controls.Add(this.etiquetaAlmacenOrigen);
            this.marcoOrigen.Location = new System.Drawing.Point(3, 0);
            this.marcoOrigen.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.marcoOrigen.Name = "marcoOrigen";
            this.marcoOrigen.Padding = new System.Windows.Forms.Padding(2);
            this.marcoOrigen.Size = new System.Drawing.Size(214, 76);
            this.marcoOrigen.TabIndex = 7;
            // 
            // tablaCamposOrigen
            // 
            this.tablaCamposOrigen.AutoSize = true;
            this.tablaCamposOrigen.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tablaCamposOrigen.ColumnCount = 1;
            this.tablaCamposOrigen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tablaCamposOrigen.Controls.Add(this.panelLoteOrigen, 0, 1);
            this.tablaCamposOrigen.Controls.Add(this.panelUbicacionOrigen, 0, 0);
            this.tablaCamposOrigen.Location = new System.Drawing.Point(3, 25);
            this.tablaCamposOrigen.Name = "tablaCamposOrigen";
            this.tablaCamposOrigen.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.tablaCamposOrigen.RowCount = 2;
            this.tablaCamposOrigen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablaCamposOrigen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tablaCamposOrigen.Size = new System.Drawing.Size(205, 46);
            this.tablaCamposOrigen.TabIndex = 37;
            // 
            // panelLoteOrigen
            // 
            this.panelLoteOrigen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLoteOrigen.Controls.Add(this.botonLoteOrigen);
            this.panelLoteOrigen.Controls.Add(this.textoLoteOrigen);
            this.panelLoteOrigen.Controls.Add(this.etiquetaLoteOrigen);
            this.panelLoteOrigen.Location = new System.Drawing.Point(3, 23);
            this.panelLoteOrigen.Margin = new System.Windows.Forms.Padding(0);
            this.panelLoteOrigen.MinimumSize = new System.Drawing.Size(202, 23);
            this.panelLoteOrigen.Name = "panelLoteOrigen";
            this.panelLoteOrigen.Size = new System.Drawing.Size(202, 23);
            this.panelLoteOrigen.TabIndex = 15;
            // 
            // botonLoteOrigen
            // 
            this.botonLoteOrigen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botonLoteOrigen.Location = new System.Drawing.Point(183, 1);
            this.botonLoteOrigen.Name = "botonLoteOrigen";
            this.botonLoteOrigen.Size = new System.Drawing.Size(19, 18);
            this.botonLoteOrigen.TabIndex = 17;
            this.botonLoteOrigen.Text = "button1";
            this.botonLoteOrigen.Click += new System.EventHandler(this.botonLoteOrigen_Click);
            // 
            // textoLoteOrigen
            // 
            this.textoLoteOrigen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textoLoteOrigen.Location = new System.Drawing.Point(94, 0);
            this.textoLoteOrigen.Name = "textoLoteOrigen";
            this.textoLoteOrigen.Siguiente = this.textoUbicacionDestino;
            this.textoLoteOrigen.Size = new System.Drawing.Size(87, 20);
            this.textoLoteOrigen.TabIndex = 16;
            this.textoLoteOrigen.Validating += new System.ComponentModel.CancelEventHandler(this.textoLoteOrigen_Validating);
            this.textoLoteOrigen.Validated += new System.EventHandler(this.textoLoteOrigen_Validated);
            // 
            // textoUbicacionDestino
            // 
            this.textoUbicacionDestino.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textoUbicacionDestino.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textoUbicacionDestino.Location = new System.Drawing.Point(94, 0);
            this.textoUbicacionDestino.Name = "textoUbicacionDestino";
            this.textoUbicacionDestino.Siguiente = this.textoLoteDestino;
            this.textoUbicacionDestino.Size = new System.Drawing.Size(109, 20);
            this.textoUbicacionDestino.TabIndex = 24;
            this.textoUbicacionDestino.Validated += new System.EventHandler(this.textoUbicacionDestino_Validated);
            // 
            // textoLoteDestino
            // 
            this.textoLoteDestino.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textoLoteDestino.Location = new System.Drawing.Point(94, 0);
            this.textoLoteDestino.Name = "textoLoteDestino";
            this.textoLoteDestino.Siguiente = this.textoCantidad;
            this.textoLoteDestino.Size = new System.Drawing.Size(109, 20);
            this.textoLoteDestino.TabIndex = 27;
            this.textoLoteDestino.Validating += new System.ComponentModel.CancelEventHandler(this.textoLoteDestino_Validating);
            this.textoLoteDestino.Validated += new System.EventHandler(this.textoLoteDestino_Validated);
            // 
            // textoCantidad
            // 
            this.textoCantidad.Location = new System.Drawing.Point(94, 0);
            this.textoCantidad.Name = "textoCantidad";
            this.textoCantidad.Siguiente = this.textoCantidad2;
            this.textoCantidad.Size = new System.Drawing.Size(49, 20);
            this.textoCantidad.TabIndex = 31;
            this.textoCantidad.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textoCantidad.Validating += new System.ComponentModel.CancelEventHandler(this.textoCantidad_Validating);
            this.textoCantidad.Validated += new System.EventHandler(this.textoCantidad_Validated);
            // 
            // textoCantidad2
            // 
            this.textoCantidad2.Location = new System.Drawing.Point(94, 0);
            this.textoCantidad2.Name = "textoCantidad2";
            this.textoCantidad2.Siguiente = this.botonGuardar;
            this.textoCantidad2.Size = new System.Drawing.Size(49, 20);
            this.textoCantidad2.TabIndex = 34;
            this.textoCantidad2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textoCantidad2.Validating += new System.ComponentModel.CancelEventHandler(this.textoCantidad2_Validating);
            this.textoCantidad2.Validated += new System.EventHandler(this.textoCantidad2_Validated);
            // 
            // botonGuardar
            // 
            this.botonGuardar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.prompts.SetItem(this.botonGuardar, "boton1");
            this.botonGuardar.Location = new System.Drawing.Point(160, 293);
            this.botonGuardar.Name = "botonGuardar";
            this.botonGuardar.Size = new System.Drawing.Size(75, 23);
            this.botonGuardar.TabIndex = 35;
            this.botonGuardar.Text = "&Guardar";
            this.botonGuardar.Click += new System.EventHandler(this.botonGuardar_Click);
            // 
            // etiquetaLoteOrigen
            // 
            this.etiquetaLoteOrigen.AutoSize = true;
            this.prompts.SetItem(this.etiquetaLoteOrigen, "prompt5");
            this.etiquetaLoteOrigen.Location = new System.Drawing.Point(0, 3);
            this.etiquetaLoteOrigen.Name = "etiquetaLoteOrigen";
            this.etiquetaLoteOrigen.Size = new System.Drawing.Size(65, 13);
            this.etiquetaLoteOrigen.TabIndex = 15;
            this.etiquetaLoteOrigen.Text = "Lote Origen:";
            // 
            // panelUbicacionOrigen
            // 
            this.panelUbicacionOrigen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelUbicacionOrigen.Controls.Add(this.textoUbicacionOrigen);
            this.panelUbicacionOrigen.Controls.Add(this.etiquetaUbicacionOrigen);
            this.panelUbicacionOrigen.Location = new System.Drawing.Point(3, 0);
            this.panelUbicacionOrigen.Margin = new System.Windows.Forms.Padding(0);
            this.panelUbicacionOrigen.MinimumSize = new System.Drawing.Size(202, 23);
            this.panelUbicacionOrigen.Name = "panelUbicacionOrigen";
            this.panelUbicacionOrigen.Size = new System.Drawing.Size(202, 23);
            this.panelUbicacionOrigen.TabIndex = 12;
            // 
            // textoUbicacionOrigen
            // 
            this.textoUbicacionOrigen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textoUbicacionOrigen.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textoUbicacionOrigen.Location = new System.Drawing.Point(94, 0);
            this.textoUbicacionOrigen.Name = "textoUbicacionOrigen";
            this.textoUbicacionOrigen.Siguiente = null;
            this.textoUbicacionOrigen.Size = new System.Drawing.Size(108, 20);
            this.textoUbicacionOrigen.TabIndex = 13;
            this.textoUbicacionOrigen.Validated += new System.EventHandler(this.textoUbicacionOrigen_Validated);
            // 
            // etiquetaUbicacionOrigen
            // 
            this.etiquetaUbicacionOrigen.AutoSize = true;
            this.prompts.SetItem(this.etiquetaUbicacionOrigen, "prompt4");
            this.etiquetaUbicacionOrigen.Location = new System.Drawing.Point(0, 3);
            this.etiquetaUbicacionOrigen.Name = "etiquetaUbicacionOrigen";
            this.etiquetaUbicacionOrigen.Size = new System.Drawing.Size(92, 13);
            this.etiquetaUbicacionOrigen.TabIndex = 12;
            this.etiquetaUbicacionOrigen.Text = "Ubicación Origen:";
            // 
            // botonAlmacenesOrigen
            // 
            this.botonAlmacenesOrigen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botonAlmacenesOrigen.Location = new System.Drawing.Point(189, 5);
            this.botonAlmacenesOrigen.Name = "botonAlmacenesOrigen";
            this.botonAlmacenesOrigen.Size = new System.Drawing.Size(19, 18);
            this.botonAlmacenesOrigen.TabIndex = 10;
            this.botonAlmacenesOrigen.Text = "button1";
            this.botonAlmacenesOrigen.Click += new System.EventHandler(this.botonAlmacenesOrigen_Click);
            // 
            // textoAlmacenOrigen
            // 
            this.textoAlmacenOrigen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textoAlmacenOrigen.AutoEllipsis = true;
            this.textoAlmacenOrigen.BackColor = System.Drawing.Color.White;
            this.textoAlmacenOrigen.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.almacenOrigenBindingSource, "Descripcion", true));
            this.textoAlmacenOrigen.Location = new System.Drawing.Point(100, 5);
            this.textoAlmacenOrigen.Name = "textoAlmacenOrigen";
            this.textoAlmacenOrigen.Size = new System.Drawing.Size(87, 18);
            this.textoAlmacenOrigen.TabIndex = 8;
            // 
            // almacenOrigenBindingSource
            // 
            this.almacenOrigenBindingSource.DataSource = typeof(Dalrazo.Datos.Entidades.Almacen);
            // 
            // etiquetaAlmacenOrigen
            // 
            this.etiquetaAlmacenOrigen.AutoSize = true;
            this.etiquetaAlmacenOrigen.BackColor = System.Drawing.Color.Transparent;
            this.prompts.SetItem(this.etiquetaAlmacenOrigen, "prompt3");
            this.etiquetaAlmacenOrigen.Location = new System.Drawing.Point(6, 5);
            this.etiquetaAlmacenOrigen.Name = "etiquetaAlmacenOrigen";
            this.etiquetaAlmacenOrigen.Size = new System.Drawing.Size(85, 13);
            this.etiquetaAlmacenOrigen.TabIndex = 9;
            this.etiquetaAlmacenOrigen.Text = "Almacén Origen:";
            // 
            // marcoDestino
            // 
            this.marcoDestino.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.marcoDestino.AutoSize = true;
            this.marcoDestino.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.marcoDestino.Controls.Add(this.panelLoteDestino);
            this.marcoDestino.Controls.Add(this.panelUbicacionDestino);
            this.marcoDestino.Controls.Add(this.botonAlmacenesDestino);
            this.marcoDestino.Controls.Add(this.textoAlmacenDestino);
            this.marcoDestino.Controls.Add(this.etiquetaAlmacenDestino);
            this.marcoDestino.Location = new System.Drawing.Point(3, 79);
            this.marcoDestino.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.marcoDestino.Name = "marcoDestino";
            this.marcoDestino.Padding = new System.Windows.Forms.Padding(2);
            this.marcoDestino.Size = new System.Drawing.Size(214, 72);
            this.marcoDestino.TabIndex = 18;
            // 
            // panelLoteDestino
            // 
            this.panelLoteDestino.Controls.Add(this.textoLoteDestino);
            this.panelLoteDestino.Controls.Add(this.etiquetaLoteDestino);
            this.panelLoteDestino.Location = new System.Drawing.Point(6, 47);
            this.panelLoteDestino.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.panelLoteDestino.Name = "panelLoteDestino";
            this.panelLoteDestino.Size = new System.Drawing.Size(203, 23);
            this.panelLoteDestino.TabIndex = 25;
            // 
            // etiquetaLoteDestino
            // 
            this.etiquetaLoteDestino.AutoSize = true;
            this.prompts.SetItem(this.etiquetaLoteDestino, "prompt8");
            this.etiquetaLoteDestino.Location = new System.Drawing.Point(0, 3);
            this.etiquetaLoteDestino.Name = "etiquetaLoteDestino";
            this.etiquetaLoteDestino.Size = new System.Drawing.Size(70, 13);
            this.etiquetaLoteDestino.TabIndex = 26;
            this.etiquetaLoteDestino.Text = "Lote Destino:";
            // 
            // panelUbicacionDestino
            // 
            this.panelUbicacionDestino.Controls.Add(this.textoUbicacionDestino);
            this.panelUbicacionDestino.Controls.Add(this.etiquetaUbicacionDestino);
            this.panelUbicacionDestino.Location = new System.Drawing.Point(6, 25);
            this.panelUbicacionDestino.Name = "panelUbicacionDestino";
            this.panelUbicacionDestino.Size = new System.Drawing.Size(203, 23);
            this.panelUbicacionDestino.TabIndex = 22;
            // 
            // etiquetaUbicacionDestino
            // 
            this.etiquetaUbicacionDestino.AutoSize = true;
            this.prompts.SetItem(this.etiquetaUbicacionDestino, "prompt7");
            this.etiquetaUbicacionDestino.Location = new System.Drawing.Point(0, 3);
            this.etiquetaUbicacionDestino.Name = "etiquetaUbicacionDestino";
            this.etiquetaUbicacionDestino.Size = new System.Drawing.Size(97, 13);
            this.etiquetaUbicacionDestino.TabIndex = 23;
            this.etiquetaUbicacionDestino.Text = "Ubicación Destino:";
            // 
            // botonAlmacenesDestino
            // 
            this.botonAlmacenesDestino.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botonAlmacenesDestino.Location = new System.Drawing.Point(189, 5);
            this.botonAlmacenesDestino.Name = "botonAlmacenesDestino";
            this.botonAlmacenesDestino.Size = new System.Drawing.Size(19, 18);
            this.botonAlmacenesDestino.TabIndex = 21;
            this.botonAlmacenesDestino.Text = "button2";
            this.botonAlmacenesDestino.Click += new System.EventHandler(this.botonAlmacenesDestino_Click);
            // 
            // textoAlmacenDestino
            // 
            this.textoAlmacenDestino.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textoAlmacenDestino.AutoEllipsis = true;
            this.textoAlmacenDestino.BackColor = System.Drawing.Color.White;
            this.textoAlmacenDestino.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.almacenDestinoBindingSource, "Descripcion", true));
            this.textoAlmacenDestino.Location = new System.Drawing.Point(100, 5);
            this.textoAlmacenDestino.Name = "textoAlmacenDestino";
            this.textoAlmacenDestino.Size = new System.Drawing.Size(87, 18);
            this.textoAlmacenDestino.TabIndex = 20;
            // 
            // almacenDestinoBindingSource
            // 
            this.almacenDestinoBindingSource.DataSource = typeof(Dalrazo.Datos.Entidades.Almacen);
            // 
            // etiquetaAlmacenDestino
            // 
            this.etiquetaAlmacenDestino.AutoSize = true;
            this.prompts.SetItem(this.etiquetaAlmacenDestino, "prompt6");
            this.etiquetaAlmacenDestino.Location = new System.Drawing.Point(6, 5);
            this.etiquetaAlmacenDestino.Name = "etiquetaAlmacenDestino";
            this.etiquetaAlmacenDestino.Size = new System.Drawing.Size(90, 13);
            this.etiquetaAlmacenDestino.TabIndex = 19;
            this.etiquetaAlmacenDestino.Text = "Almacén Destino:";
            // 
            // marcoCantidades
            // 
            this.marcoCantidades.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.marcoCantidades.AutoSize = true;
            this.marcoCantidades.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.marcoCantidades.Controls.Add(this.panelCantidad2);
            this.marcoCantidades.Controls.Add(this.panelCantidad1);
            this.marcoCantidades.Location = new System.Drawing.Point(3, 154);
            this.marcoCantidades.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.marcoCantidades.Name = "marcoCantidades";
            this.marcoCantidades.Size = new System.Drawing.Size(214, 48);
            this.marcoCantidades.TabIndex = 28;
            // 
            // panelCantidad2
            // 
            this.panelCantidad2.Controls.Add(this.textoCantidad2);
            this.panelCantidad2.Controls.Add(this.etiquetaCantidad2);
            this.panelCantidad2.Enabled = false;
            this.panelCantidad2.Location = new System.Drawing.Point(7, 25);
            this.panelCantidad2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.panelCantidad2.Name = "panelCantidad2";
            this.panelCantidad2.Size = new System.Drawing.Size(204, 23);
            this.panelCantidad2.TabIndex = 32;
            // 
            // etiquetaCantidad2
            // 
            this.etiquetaCantidad2.AutoSize = true;
            this.prompts.SetItem(this.etiquetaCantidad2, "prompt10");
            this.etiquetaCantidad2.Location = new System.Drawing.Point(-3, 3);
            this.etiquetaCantidad2.Name = "etiquetaCantidad2";
            this.etiquetaCantidad2.Size = new System.Drawing.Size(61, 13);
            this.etiquetaCantidad2.TabIndex = 33;
            this.etiquetaCantidad2.Text = "Cantidad 2:";
            // 
            // panelCantidad1
            // 
            this.panelCantidad1.Controls.Add(this.textoCantidad);
            this.panelCantidad1.Controls.Add(this.etiquetaCantidad1);
            this.panelCantidad1.Location = new System.Drawing.Point(7, 3);
            this.panelCantidad1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.panelCantidad1.Name = "panelCantidad1";
            this.panelCantidad1.Size = new System.Drawing.Size(204, 23);
            this.panelCantidad1.TabIndex = 29;
            // 
            // etiquetaCantidad1
            // 
            this.etiquetaCantidad1.AutoSize = true;
            this.prompts.SetItem(this.etiquetaCantidad1, "prompt9");
            this.etiquetaCantidad1.Location = new System.Drawing.Point(-3, 3);
            this.etiquetaCantidad1.Name = "etiquetaCantidad1";
            this.etiquetaCantidad1.Size = new System.Drawing.Size(61, 13);
            this.etiquetaCantidad1.TabIndex = 30;
            this.etiquetaCantidad1.Text = "Cantidad 1:";
            // 
            // textoArticulo
            // 
            this.textoArticulo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textoArticulo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textoArticulo.Location = new System.Drawing.Point(106, 52);
            this.textoArticulo.Name = "textoArticulo";
            this.textoArticulo.Siguiente = null;
            this.textoArticulo.Size = new System.Drawing.Size(109, 20);
            this.textoArticulo.TabIndex = 5;
            this.textoArticulo.Validating += new System.ComponentModel.CancelEventHandler(this.textoArticulo_Validating);
            this.textoArticulo.Validated += new System.EventHandler(this.textoArticulo_Validated);
            // 
            // etiquetaArticulo
            // 
            this.etiquetaArticulo.AutoSize = true;
            this.etiquetaArticulo.BackColor = System.Drawing.Color.Transparent;
            this.prompts.SetItem(this.etiquetaArticulo, "prompt2");
            this.etiquetaArticulo.Location = new System.Drawing.Point(10, 55);
            this.etiquetaArticulo.Name = "etiquetaArticulo";
            this.etiquetaArticulo.Size = new System.Drawing.Size(47, 13);
            this.etiquetaArticulo.TabIndex = 4;
            this.etiquetaArticulo.Text = "Artículo:";
            // 
            // prompts
            // 
            this.prompts.Formato = "PDA_CAMB_UBIC";
            // 
            // FormularioCambioUbicacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.Controls.Add(this.botonGuardar);
            this.prompts.SetItem(this, "prompt90");
            this.Name = "FormularioCambioUbicacion";
            this.Text = "Cambio de ubicación";
            this.Load += new System.EventHandler(this.FormularioCambioUbicacion_Load);
            this.Controls.SetChildIndex(this.botonGuardar, 0);
            this.Controls.SetChildIndex(this.marco1, 0);
            this.marco1.ResumeLayout(false);
            this.marco1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.marcoOrigen.ResumeLayout(false);
            this.marcoOrigen.PerformLayout();
            this.tablaCamposOrigen.ResumeLayout(false);
            this.panelLoteOrigen.ResumeLayout(false);
            this.panelLoteOrigen.PerformLayout();
            this.panelUbicacionOrigen.ResumeLayout(false);
            this.panelUbicacionOrigen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.almacenOrigenBindingSource)).EndInit();
            this.marcoDestino.ResumeLayout(false);
            this.marcoDestino.PerformLayout();
            this.panelLoteDestino.ResumeLayout(false);
            this.panelLoteDestino.PerformLayout();
            this.panelUbicacionDestino.ResumeLayout(false);
            this.panelUbicacionDestino.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.almacenDestinoBindingSource)).EndInit();
            this.marcoCantidades.ResumeLayout(false);
            this.panelCantidad2.ResumeLayout(false);
            this.panelCantidad2.PerformLayout();
            this.panelCantidad1.ResumeLayout(false);
            this.panelCantidad1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
