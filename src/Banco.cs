using System;
using System.Data;
using System.Diagnostics;
using System.Collections.Generic;
using Zeion.Entities;

namespace Evlatia.Entities
{
	/// <summary>
	/// Entidad para manejar los bancos en entidades.
	/// </summary>
	public class Banco : Auditoria
	{
		private string _nombre;
		private Status _status;
		private TipoBanco _tipo;

		/// <summary>
		/// Constructor por defecto.
		/// </summary>
		public Banco() {
			// These defaults match the ones Extract falls back to: Activo status and "D" for the
			// DESTINO type.
			this._nombre = string.Empty;
			this._status = Status.ACTIVO;
			this._tipo = TipoBanco.DESTINO;
		}

		/// <summary>
		/// Constructor para generar la entidad a partir de la lectura de un band de datos.
		/// </summary>
		public Banco(IDataReader reader) { this.Extract(reader); }

		/// <summary>
		/// Nombre del banco.
		/// </summary>
		public string Nombre {
			get { return _nombre; }
			set { _nombre = value; }
		}

		/// <summary>
		/// Estado del banco.
		/// </summary>
		public Status Status {
			get { return _status; }
			set { _status = value; }
		}

		/// <summary>
		/// Tipo del banco
		/// </summary>
		public TipoBanco Tipo {
			get { return _tipo; }
			set { _tipo = value; }
		}

		/// <summary>
		/// Carga los datos de la entidad a partir de la lectura de un data reader.
		/// </summary>
		/// <param name="reader">Data reader con los datos a leer.</param>
		public override void Extract(IDataReader reader)
		{
			// The base Auditoria fields are loaded first, so this class only adds its own columns.
			base.Extract(reader);
			this._nombre =		Entity.GetString(reader, "Nombre");
			// Status is read from the lowercase "cvestatus" column and defaults to Activo when the
			// column is missing.
			this._status =		Entidad.GetStatus(reader, "cvestatus", Status.ACTIVO);
			// Type is read from CveTipo. Any code other than "O" or "D" ends up as DESTINO.
			this._tipo =		TipoBancoHelper.FromReader(reader, "CveTipo", "D");
		}
	}

	/// <summary>
	/// Bancos del sistema.
	/// </summary>
	public class Bancos : List<Banco>, IEntityList
	{
		/// <summary>
		/// Constructor por defecto.
		/// </summary>
		public Bancos() { }

		/// <summary>
		/// Constructor con la capacidad inicializada.
		/// </summary>
		/// <param name="capacity">Número máximo de registros despues de inicializar.</param>
		public Bancos(int capacity) : base(capacity) { }

		/// <summary>
		/// Constructor con un enumerable de categoria para inicializar.
		/// </summary>
		/// <param name="list">Enumerable de categoría.</param>
		public Bancos(IEnumerable<Banco> list) : base(list) { }

		/// <summary>
		/// Constructor para generar la propiedad a partir de la lectura de un data reader.
		/// </summary>
		/// <param name="reader">Data reader con los datos a leer.</param>
		public Bancos(IDataReader reader) { this.Extract(reader); }

		/// <summary>
		/// Carga los datos de con la lectura de un rata reader.
		/// </summary>
		/// <param name="reader">Data reader con los datos a leer.</param>
		public void Extract(IDataReader reader)
		{
			// Debug.Assert only runs in debug builds. In release builds a null or closed reader
			// fails at the first Read call instead.
			Debug.Assert(reader != null, "El data reader especificado debe ser diferente de nulo.");
			Debug.Assert(!reader.IsClosed, "No es posible leer datos a partir de ldata reader especificado.");

			while(reader.Read()) this.Add(new Banco(reader));
		}
	}


	/// <summary>
	/// Entidad para representar la carga de los pagos o creditos
	/// </summary>
	public class CargaPagoCredito: Entidad
	{
		/// <summary>
		/// None of these properties is filled by Extract, so they keep whatever the caller assigns,
		/// and null or 0 otherwise.
		/// </summary>
		public PagoCredito Credito { get; set; }
		public string ReferenciaCredito { get; set; }
		public string Referencia { get; set; }
		public string Serie { get; set; }
		public uint Folio { get; set; }

		public CargaPagoCredito() { }

		public CargaPagoCredito(IDataReader reader) { this.Extract(reader); }

		/// <summary>
		/// Only the base Auditoria columns are read from the row. Credito, Serie, Folio and the
		/// references must be set separately.
		/// </summary>
		public override void Extract(IDataReader reader)
		{
			base.Extract(reader);
		}
	}

	public class CargaPagosCreditos : List<CargaPagoCredito>, IEntityList
	{
		/// <summary>
		/// Constructor por defecto.
		/// </summary>
		public CargaPagosCreditos() { }

		/// <summary>
		/// Constructor con la capacidad inicializada.
		/// </summary>
		/// <param name="capacity">Número máximo de registros despues de inicializar.</param>
		public CargaPagosCreditos(int capacity) : base(capacity) { }

		/// <summary>
		/// Constructor con un enumerable de categoria para inicializar.
		/// </summary>
		/// <param name="list">Enumerable de categoría.</param>
		public CargaPagosCreditos(IEnumerable<CargaPagoCredito> list) : base(list) { }

		/// <summary>
		/// Constructor para generar la propiedad a partir de la lectura de un data reader.
		/// </summary>
		/// <param name="reader">Data reader con los datos a leer.</param>
		public CargaPagosCreditos(IDataReader reader) { this.Extract(reader); }

		/// <summary>
		/// Carga los datos de con la lectura de un rata reader.
		/// </summary>
		/// <param name="reader">Data reader con los datos a leer.</param>
		public void Extract(IDataReader reader)
		{
			// Extract consumes the reader to its end and appends to any items already in the list.
			// An empty result set leaves the list unchanged.
			Debug.Assert(reader != null, "El data reader especificado debe ser diferente de nulo.");
			Debug.Assert(!reader.IsClosed, "No es posible leer datos a partir de ldata reader especificado.");

			while(reader.Read()) this.Add(new CargaPagoCredito(reader));
		}
	}

	/// <summary>
	/// Entidad para extraer los datos de los pagos o creditos Ex utlizados en un display Ex
	/// </summary>
	public class InfoPagoCredito
	{
		public Pagos Pagos { get; set; }
		public PagosCreditos Creditos { get; set; }
		public Comprobantes Comprobantes { get; set; }
		public Ventas.Ventas Documentos { get; set; }

		public InfoPagoCredito()
		{
		}
	}

	/// <summary>
	/// Unlike the other lists, this one has no reader constructor and does not implement
	/// IEntityList.
	/// </summary>
	public class InfoPagoCreditos : List<InfoPagoCredito>
	{
		/// <summary>
		/// Constructor por defecto.
		/// </summary>
		public InfoPagoCreditos() { }

		/// <summary>
		/// Constructor con la capacidad inicializada.
		/// </summary>
		/// <param name="capacity">Número máximo de registros despues de inicializar.</param>
		public InfoPagoCreditos(int capacity) : base(capacity) { }

		/// <summary>
		/// Constructor con un enumerable de categoria para inicializar.
		/// </summary>
		/// <param name="list">Enumerable de categoría.</param>
		public InfoPagoCreditos(IEnumerable<InfoPagoCredito> list) : base(list) { }
	}

	/// <summary>
	/// Entidad para manejar las diferentes ordenes de nuevo credito
	/// </summary>
	public class Ordennuevocredito : Auditoria
	{
		/// <summary>
		/// Field names mirror the column names read in Extract, except where the column uses
		/// different casing.
		/// </summary>
		private string _solicitud;
		private uint _idventa;
		private uint _vecesdias;
		private uint _alcorriente;
		private DateTime _fecha;
		private string _cvestatus;
		private decimal _importeprestamo;
		private decimal _importeprestamointeres;
		private string _clavepromocion;
		private uint _activacion;
		private uint _idcliente;
		private string _telefono;

		/// <summary>
		/// Constructor por defecto.
		/// </summary>
		public Ordennuevocredito() {
			this._solicitud = string.Empty;
			this._idventa = 0;
			this._vecesdias = 0;
			this._alcorriente = 0;
			this._fecha = DateTime.MinValue;
			// The raw status code is kept as a string with no helper conversion. "N" is the
			// default for new instances only; Extract stores whatever the column holds.
			this._cvestatus = "N";
			this._importeprestamo = decimal.Zero;
			this._importeprestamointeres = decimal.Zero;
			this._clavepromocion = string.Empty;
			this._activacion = 0;
			this._idcliente = 0;
			this._telefono = string.Empty;
		}

		/// <summary>
		/// Constructor para generar la entidad a partir de la lectura de un band de datos.
		/// </summary>
		public Ordennuevocredito(IDataReader reader) { this.Extract(reader); }

		/// <summary>
		/// Folio de la solicitud de crédito.
		/// </summary>
		public string Solicitud {
			get { return _solicitud; }
			set { _solicitud = value; }
		}
		public uint Idventa {
			get { return _idventa; }
			set { _idventa = value; }
		}
		public uint Vecesdias {
			get { return _vecesdias; }
			set { _vecesdias = value; }
		}
		/// <summary>
		/// The property name is lowercase, unlike the others. Renaming it changes the public member
		/// name that callers use.
		/// </summary>
		public uint alcorriente {
			get { return _alcorriente; }
			set { _alcorriente = value; }
		}
		public DateTime Fecha {
			get { return _fecha; }
			set { _fecha = value; }
		}
		public string Cvestatus {
			get { return _cvestatus; }
			set { _cvestatus = value; }
		}
		public decimal Importeprestamo {
			get { return _importeprestamo; }
			set { _importeprestamo = value; }
		}
		public decimal Importeprestamointeres {
			get { return _importeprestamointeres; }
			set { _importeprestamointeres = value; }
		}
		public string Clavepromocion {
			get { return _clavepromocion; }
			set { _clavepromocion = value; }
		}
		public uint Activacion {
			get { return _activacion; }
			set { _activacion = value; }
		}
		public uint Idcliente {
			get { return _idcliente; }
			set { _idcliente = value; }
		}
		public string Telefono {
			get { return _telefono; }
			set { _telefono = value; }
		}

		/// <summary>
		/// Carga los datos de la entidad a partir de la lectura de un data reader.
		/// </summary>
		/// <param name="reader">Data reader con los datos a leer.</param>
		public override void Extract(IDataReader reader)
		{
			base.Extract(reader);
			// Column names are passed to the reader with the casing shown here, and each getter
			// falls back to its own default when a column is missing.
			this._solicitud =		Entity.GetString(reader, "solicitud");
			this._idventa =		Entity.GetUInt(reader, "idventa");
			this._vecesdias =		Entity.GetUInt(reader, "vecesdias");
			this._alcorriente =		Entity.GetUInt(reader, "alcorriente");
			this._fecha =		Entity.GetDateTime(reader, "fecha");
			// This is stored verbatim, so any code, including an empty string, is accepted as is.
			this._cvestatus =		Entity.GetString(reader, "cvestatus");
			this._importeprestamo =		Entity.GetDecimal(reader, "Importeprestamo");
			this._importeprestamointeres =		Entity.GetDecimal(reader, "Importeprestamointeres");
			this._clavepromocion =		Entity.GetString(reader, "Clavepromocion");
			this._activacion =		Entity.GetUInt(reader, "Activacion");
			this._idcliente =		Entity.GetUInt(reader, "idcliente");
			this._telefono =		Entity.GetString(reader, "Telefono");
		}
	}

	/// <summary>
	/// Ordenes de nuevo crédito del sistema.
	/// </summary>
	public class Ordenesnuevocredito : List<Ordennuevocredito>, IEntityList
	{
		/// <summary>
		/// Constructor por defecto.
		/// </summary>
		public Ordenesnuevocredito() { }

		/// <summary>
		/// Constructor con la capacidad inicializada.
		/// </summary>
		/// <param name="capacity">Número máximo de registros despues de inicializar.</param>
		public Ordenesnuevocredito(int capacity) : base(capacity) { }

		/// <summary>
		/// Constructor con un enumerable de categoria para inicializar.
		/// </summary>
		/// <param name="list">Enumerable de categoría.</param>
		public Ordenesnuevocredito(IEnumerable<Ordennuevocredito> list) : base(list) { }

		/// <summary>
		/// Constructor para generar la propiedad a partir de la lectura de un data reader.
		/// </summary>
		/// <param name="reader">Data reader con los datos a leer.</param>
		public Ordenesnuevocredito(IDataReader reader) { this.Extract(reader); }

		/// <summary>
		/// Carga los datos de con la lectura de un rata reader.
		/// </summary>
		/// <param name="reader">Data reader con los datos a leer.</param>
		public void Extract(IDataReader reader)
		{
			// This is the same pattern as the other lists: the reader is read to the end and rows
			// are appended to existing content.
			Debug.Assert(reader != null, "El data reader especificado debe ser diferente de nulo.");
			Debug.Assert(!reader.IsClosed, "No es posible leer datos a partir de ldata reader especificado.");

			while(reader.Read()) this.Add(new Ordennuevocredito(reader));
		}
	}

	/// <summary>
	/// Entidad para manejor los pagos del credito (Parcialidades,Vencidos)
	/// </summary>
	public class PagoCredito : Auditoria
	{
		/// <summary>
		/// _idComprobante, _idVenta and _referenciaCredito are not set by the default constructor.
		/// The ids start at 0 and the reference starts as null rather than empty.
		/// </summary>
		private uint _idCreditoCliente;
		private uint _idComprobante;
		private uint _idVenta;
		private string _referencia;
		private string _referenciaCredito;
		private DateTime _fechaVencimiento;
		private decimal _parcialidad;
		private TipoPagoCredito _tipoCredito;
		private StatusPagoCredito _statusCredito;

		public string Serie { get; set; }
		public uint Folio { get; set; }
		public uint FolioPago { get; set; }
		public decimal Monto { get; set; }
		public DateTime FechaPago { get; set; }
		public Pagos Pagos { get; set; }

		/// <summary>
		/// Anterior, Comprobante and Pagos are never populated by Extract and remain null until
		/// assigned.
		/// </summary>
		public PagoCredito Anterior { get; set; }
		public Comprobante Comprobante { get; set; }

		/// <summary>
		/// Constructor por defecto.
		/// </summary>
		public PagoCredito() {
			this._idCreditoCliente = 0;
			this._referencia = string.Empty;
			this._fechaVencimiento = DateTime.MinValue;
			this._parcialidad = decimal.Zero;
			// These defaults correspond to the "CP" and "R" fallbacks used in Extract.
			this._tipoCredito = TipoPagoCredito.CARGO_PARCIALIDAD;
			this._statusCredito = StatusPagoCredito.RECIBIDO;
		}

		/// <summary>
		/// Constructor para generar la entidad a partir de la lectura de un band de datos.
		/// </summary>
		public PagoCredito(IDataReader reader) { this.Extract(reader); }

		public uint IdCreditoCliente {
			get { return _idCreditoCliente; }
			set { _idCreditoCliente = value; }
		}
		public uint IdComprobante {
			get { return _idComprobante; }
			set { _idComprobante = value; }
		}
		public uint IdVenta {
			get { return _idVenta; }
			set { _idVenta = value; }
		}
		public string Referencia {
			get { return _referencia; }
			set { _referencia = value; }
		}
		public string ReferenciaCredito {
			get { return _referenciaCredito; }
			set { _referenciaCredito = value; }
		}
		public DateTime FechaVencimiento {
			get { return _fechaVencimiento; }
			set { _fechaVencimiento = value; }
		}
		public decimal Parcialidad {
			get { return _parcialidad; }
			set { _parcialidad = value; }
		}
		public TipoPagoCredito TipoCredito {
			get { return _tipoCredito; }
			set { _tipoCredito = value; }
		}
		public StatusPagoCredito Status {
			get { return _statusCredito; }
			set { _statusCredito = value; }
		}

		/// <summary>
		/// Carga los datos a partir de un data reader
		/// </summary>
		/// <param name="reader">Data reader con los datos a leer.</param>
		public override void Extract(IDataReader reader)
		{
			// Unlike the other entities, this one assigns through the property setters. Any logic
			// added to those setters will also run during loading.
			base.Extract(reader);
			this.IdCreditoCliente =						Entity.GetUInt(reader, "IdCreditoCliente");
			this.IdComprobante =						Entity.GetUInt(reader, "IdComprobante");
			this.IdVenta =								Entity.GetUInt(reader, "IdVenta");
			this.Referencia =							Entity.GetString(reader, "Referencia");
			// ReferenciaCredito is loaded from the "Solicitud" column, not from a column named
			// ReferenciaCredito.
			this.ReferenciaCredito =					Entity.GetString(reader, "Solicitud");
			this.FechaVencimiento =						Entity.GetDateTime(reader, "FechaVencimiento");
			this.Parcialidad =							Entity.GetDecimal(reader, "Parcialidad");
			// An unknown or missing CveTipo resolves through the "CP" default.
			this.TipoCredito =							TipoPagoCreditoHelper.FromReader(reader, "CveTipo", "CP");
			// An unknown CveStatus resolves to RECIBIDO, because "R" is the default and also the
			// fallback in FromString.
			this.Status =								StatusPagoCreditoHelper.FromReader(reader, "CveStatus", "R");

		}
	}

	/// <summary>
	/// Pagos de credito del sistema.
	/// </summary>
	public class PagosCreditos : List<PagoCredito>, IEntityList
	{
		/// <summary>
		/// Constructor por defecto.
		/// </summary>
		public PagosCreditos() { }

		/// <summary>
		/// Constructor con la capacidad inicializada.
		/// </summary>
		/// <param name="capacity">Número máximo de registros despues de inicializar.</param>
		public PagosCreditos(int capacity) : base(capacity) { }

		/// <summary>
		/// Constructor con un enumerable de categoria para inicializar.
		/// </summary>
		/// <param name="list">Enumerable de categoría.</param>
		public PagosCreditos(IEnumerable<PagoCredito> list) : base(list) { }

		/// <summary>
		/// Constructor para generar la propiedad a partir de la lectura de un data reader.
		/// </summary>
		/// <param name="reader">Data reader con los datos a leer.</param>
		public PagosCreditos(IDataReader reader) { this.Extract(reader); }

		/// <summary>
		/// Carga los datos de con la lectura de un rata reader.
		/// </summary>
		/// <param name="reader">Data reader con los datos a leer.</param>
		public void Extract(IDataReader reader)
		{
			// The reader is consumed until Read returns false, and each row becomes one
			// PagoCredito.
			Debug.Assert(reader != null, "El data reader especificado debe ser diferente de nulo.");
			Debug.Assert(!reader.IsClosed, "No es posible leer datos a partir de ldata reader especificado.");
            
			while(reader.Read()) this.Add(new PagoCredito(reader));
		}
	}

	/// <summary>
	/// Entidad para manejar los pagos Extendidos por Caja
	/// </summary>
	public class PagoEx : Pago
	{ 
		private string _metodoPago;
		private string _sucursal;

		/// <summary>
		/// Constructor por defecto.
		/// </summary>
		public PagoEx() { 
			this._metodoPago = string.Empty;
			this._sucursal = string.Empty;
		}

		/// <summary>
		/// Constructor para generar la entidad a partir de la lectura de un band de datos.
		/// </summary>
		public PagoEx(IDataReader reader) { this.Extract(reader); }

		public string MetodoPago {
			get { return _metodoPago; }
			set { _metodoPago = value; }
		}
		public string Sucursal {
			get { return _sucursal; }
			set { _sucursal = value; }
		}

		/// <summary>
		/// Carga los datos a partir de un data reader
		/// </summary>
		/// <param name="reader">Data reader con los datos a leer.</param>
		public override void Extract(IDataReader reader)
		{
			// The Pago base loads its columns first. Only MetodoPago and Sucursal are added here.
			base.Extract(reader);
			this._metodoPago =							Entity.GetString(reader, "MetodoPago");
			this._sucursal =							Entity.GetString(reader, "Sucursal");
		}
	}

	/// <summary>
	/// Pagos Extendidos del sistema.
	/// </summary>
	public class PagosEx : List<PagoEx>, IEntityList
	{
		/// <summary>
		/// Constructor por defecto.
		/// </summary>
		public PagosEx() { }

		/// <summary>
		/// Constructor con la capacidad inicializada.
		/// </summary>
		/// <param name="capacity">Número máximo de registros despues de inicializar.</param>
		public PagosEx(int capacity) : base(capacity) { }

		/// <summary>
		/// Constructor con un enumerable de categoria para inicializar.
		/// </summary>
		/// <param name="list">Enumerable de categoría.</param>
		public PagosEx(IEnumerable<PagoEx> list) : base(list) { }

		/// <summary>
		/// Constructor para generar la propiedad a partir de la lectura de un data reader.
		/// </summary>
		/// <param name="reader">Data reader con los datos a leer.</param>
		public PagosEx(IDataReader reader) { this.Extract(reader); }

		/// <summary>
		/// Carga los datos de con la lectura de un rata reader.
		/// </summary>
		/// <param name="reader">Data reader con los datos a leer.</param>
		public void Extract(IDataReader reader)
		{
			Debug.Assert(reader != null, "El data reader especificado debe ser diferente de nulo.");
			Debug.Assert(!reader.IsClosed, "No es posible leer datos a partir de ldata reader especificado.");
            
			while(reader.Read()) this.Add(new PagoEx(reader));
		}
	}

	/// <summary>
	/// Entidad para manejar los saldos a favor de los clientes.
	/// </summary>
	public class SaldoAFavor : Auditoria {
		private uint _idOrigen;
		private uint _idCliente;
		private decimal _importe;
		private decimal _saldo;
		private TipoOrigenSaldoAFavor _origen;
		private Logical _devolver;
		private Status _status;

		/// <summary>
		/// Constructor por defecto.
		/// </summary>
		public SaldoAFavor() {
			this._idOrigen = 0;
			this._idCliente = 0;
			this._importe = decimal.Zero;
			this._saldo = decimal.Zero;
			// These defaults do not all match the Extract fallbacks. A new instance uses
			// CANCELACION as its origin, while a missing CveOrigen column goes through the "V"
			// default.
			this._origen = TipoOrigenSaldoAFavor.CANCELACION;
			this._devolver = Logical.NO;
			this._status = Status.ACTIVO;
		}

		/// <summary>
		/// Constructor para generar la entidad a partir de la lectura de un band de datos.
		/// </summary>
		public SaldoAFavor(IDataReader reader) { this.Extract(reader); }

		public uint IdOrigen {
			get { return _idOrigen; }
			set { _idOrigen = value; }
		}
		public uint IdCliente {
			get { return _idCliente; }
			set { _idCliente = value; }
		}
		public decimal Importe {
			get { return _importe; }
			set { _importe = value; }
		}
		public decimal Saldo {
			get { return _saldo; }
			set { _saldo = value; }
		}
		public TipoOrigenSaldoAFavor Origen {
			get { return _origen; }
			set { _origen = value; }
		}
		public Logical Devolver {
			get { return _devolver; }
			set { _devolver = value; }
		}
		public Status Status {
			get { return _status; }
			set { _status = value; }
		}

		/// <summary>
		/// Carga los datos de la entidad a partir de la lectura de un data reader.
		/// </summary>
		/// <param name="reader">Data reader con los datos a leer.</param>
		public override void Extract(IDataReader reader)
		{
			// Importe and Saldo are loaded independently. Nothing here enforces that Saldo stays
			// at or below Importe.
			base.Extract(reader);
			this._idOrigen = Entity.GetUInt(reader, "IdOrigen");
			this._idCliente = Entity.GetUInt(reader, "IdCliente");
			this._importe = Entity.GetDecimal(reader, "Importe");
			this._saldo = Entity.GetDecimal(reader, "Saldo");
			this._origen = TipoOrigenSaldoAFavorHelper.FromReader(reader, "CveOrigen", "V");
			// CveDevolucion uses the Logical letter code, and a missing column means No.
			this._devolver = LogicalHelper.FromReader(reader, "CveDevolucion", "N");
			this._status = StatusHelper.FromReader(reader, "CveStatus", "A");
		}
	}

	/// <summary>
	/// Saldos a favor de las ventas (CFDI).
	/// </summary>
	public class SaldosAFavor : List<SaldoAFavor>, IEntityList
	{
		/// <summary>
		/// Constructor por defecto.
		/// </summary>
		public SaldosAFavor() { }

		/// <summary>
		/// Constructor con la capacidad inicializada.
		/// </summary>
		/// <param name="capacity">Número máximo de registros despues de inicializar.</param>
		public SaldosAFavor(int capacity) : base(capacity) { }

		/// <summary>
		/// Constructor con un enumerable de categoria para inicializar.
		/// </summary>
		/// <param name="list">Enumerable de categoría.</param>
		public SaldosAFavor(IEnumerable<SaldoAFavor> list) : base(list) { }

		/// <summary>
		/// Constructor para generar la propiedad a partir de la lectura de un data reader.
		/// </summary>
		/// <param name="reader">Data reader con los datos a leer.</param>
		public SaldosAFavor(IDataReader reader) { this.Extract(reader); }

		/// <summary>
		/// Carga los datos de con la lectura de un rata reader.
		/// </summary>
		/// <param name="reader">Data reader con los datos a leer.</param>
		public void Extract(IDataReader reader)
		{
			// Rows are appended until the reader ends. Calling Extract twice on the same list
			// accumulates results.
			Debug.Assert(reader != null, "El data reader especificado debe ser diferente de nulo.");
			Debug.Assert(!reader.IsClosed, "No es posible leer datos a partir de ldata reader especificado.");
                
			while(reader.Read()) this.Add(new SaldoAFavor(reader));
		}
	}

	/// <summary>
	/// Entidad para manejar las polizas de seguro
	/// </summary>
	public class PolizaSeguro : Auditoria
	{
		private uint _idVenta;
		private uint _idFactura;
		private DateTime _fechaInicial;
		private DateTime _fechaFinal;
		private string _beneficiario;
		private string _asegurado;
		private string _nombre;
		private string _segundoNombre;
		private string _paterno;
		private string _materno;
		private string _serie;
		private uint _folio;
		private DateTime _fechaFactura;
		private Status _status;

		/// <summary>
		/// Constructor por defecto.
		/// </summary>
		public PolizaSeguro() {
			// Dates start at DateTime.MinValue, and callers can compare against that value to
			// detect an unset date.
			this._idVenta = 0;
			this._idFactura = 0;
			this._fechaInicial = DateTime.MinValue;
			this._fechaFinal = DateTime.MinValue;
			this._fechaFactura = DateTime.MinValue;
			this._beneficiario = string.Empty;
			this._nombre = string.Empty;
			this._segundoNombre = string.Empty;
			this._paterno = string.Empty;
			this._materno = string.Empty;
			this._asegurado = string.Empty;
			this._serie = string.Empty;
			this._folio = 0;
			this._status = Status.ACTIVO;
		}

		/// <summary>
		/// Constructor para generar la entidad a partir de la lectura de un band de datos.
		/// </summary>
		public PolizaSeguro(IDataReader reader) { this.Extract(reader); }

		public uint IdVenta {
			get { return _idVenta; }
			set { _idVenta = value; }
		}
		public uint IdFactura {
			get { return _idFactura; }
			set { _idFactura = value; }
		}
		public DateTime FechaInicial {
			get { return _fechaInicial; }
			set { _fechaInicial = value; }
		}
		public DateTime FechaFinal {
			get { return _fechaFinal; }
			set { _fechaFinal = value; }
		}
		public string Beneficiario {
			get { return _beneficiario; }
			set { _beneficiario = value; }
		}
		public string Nombre {
			get { return _nombre; }
			set { _nombre = value; }
		}
		public string SegundoNombre {
			get { return _segundoNombre; }
			set { _segundoNombre = value; }
		}
		public string Paterno {
			get { return _paterno; }
			set { _paterno = value; }
		}
		public string Materno {
			get { return _materno; }
			set { _materno = value; }
		}
		public string Asegurado {
			get { return _asegurado; }
			set { _asegurado = value; }
		}
		public string Serie {
			get { return _serie; }
			set { _serie = value; }
		}
		public uint Folio {
			get { return _folio; }
			set { _folio = value; }
		}
		public DateTime FechaFactura {
			get { return _fechaFactura; }
			set { _fechaFactura = value; }
		}
		public Status Status {
			get { return _status; }
			set { _status = value; }
		}

		/// <summary>
		/// Carga los datos a partir de un data reader
		/// </summary>
		/// <param name="reader">Data reader con los datos a leer.</param>
		public override void Extract(IDataReader reader)
		{
			// Properties are assigned through their setters, in the same order as the columns
			// listed here.
			base.Extract(reader);
			this.IdVenta =							Entity.GetUInt(reader, "IdVenta");
			this.IdFactura =						Entity.GetUInt(reader, "IdFactura");
			this.Asegurado =						Entity.GetString(reader, "Asegurado");
			this.Beneficiario =						Entity.GetString(reader, "Beneficiario");
			this.Nombre =							Entity.GetString(reader, "Nombre");
			this.SegundoNombre =					Entity.GetString(reader, "SegundoNombre");
			this.Paterno =							Entity.GetString(reader, "Paterno");
			this.Materno =							Entity.GetString(reader, "Materno");
			this.Serie =							Entity.GetString(reader, "Serie");
			this.Folio =							Entity.GetUInt(reader, "Folio");
			this.FechaInicial =						Entity.GetDateTime(reader, "FechaInicial");
			this.FechaFinal =						Entity.GetDateTime(reader, "FechaFinal");
			this.FechaFactura =						Entity.GetDateTime(reader, "FechaFactura");
			// Policy status uses the general Status codes, with "A" as the fallback.
			this.Status =							StatusHelper.FromReader(reader, "CveStatus", "A");
		}
	}

	/// <summary>
	/// Polizas de seguro del sistema.
	/// </summary>
	public class PolizasSeguro : List<PolizaSeguro>, IEntityList
	{
		/// <summary>
		/// Constructor por defecto.
		/// </summary>
		public PolizasSeguro() { }

		/// <summary>
		/// Constructor con la capacidad inicializada.
		/// </summary>
		/// <param name="capacity">Número máximo de registros despues de inicializar.</param>
		public PolizasSeguro(int capacity) : base(capacity) { }

		/// <summary>
		/// Constructor con un enumerable de categoria para inicializar.
		/// </summary>
		/// <param name="list">Enumerable de categoría.</param>
		public PolizasSeguro(IEnumerable<PolizaSeguro> list) : base(list) { }

		/// <summary>
		/// Constructor para generar la propiedad a partir de la lectura de un data reader.
		/// </summary>
		/// <param name="reader">Data reader con los datos a leer.</param>
		public PolizasSeguro(IDataReader reader) { this.Extract(reader); }

		/// <summary>
		/// Carga los datos de con la lectura de un rata reader.
		/// </summary>
		/// <param name="reader">Data reader con los datos a leer.</param>
		public void Extract(IDataReader reader)
		{
			// Debug-only checks. Release builds rely on the reader being open and non-null.
			Debug.Assert(reader != null, "El data reader especificado debe ser diferente de nulo.");
			Debug.Assert(!reader.IsClosed, "No es posible leer datos a partir de ldata reader especificado.");
            
			while(reader.Read()) this.Add(new PolizaSeguro(reader));
		}
	}

	/// <summary>
	/// Session de una caja
	/// </summary>
	public class SesionCaja : Auditoria {
		private uint _idCaja;
		private uint _idSucursal;
		private string _serie;
		private DateTime _fecha;
		private Logical _tieneMovimientos;
		private StatusCaja _status;
		private uint _ucerrado;
		private DateTime _fcerrado;
		private SesionesCaja _movimientos;

		/// <summary>
		/// Constructor por defecto
		/// </summary>
		public SesionCaja()
		{
			this._idCaja = 0;
			this._fecha = DateTime.MinValue;
			this._tieneMovimientos = Logical.NO;
			// A new instance starts as CERRADA, but Extract falls back to "A" when
			// StatusMovimiento is missing. The in-memory default and the loaded default differ.
			this._status = StatusCaja.CERRADA;
			this._ucerrado = 0;
			this._fcerrado = DateTime.MinValue;
		}

		/// <summary>
		/// Constructor para generar la entidad a partir de la lectura de un data reader.
		/// </summary>
		public SesionCaja(IDataReader reader) { this.Extract(reader); }
		
		/// <summary>
		/// Obtiene o establece el identificador de la caja.
		/// </summary>
		public uint IdCaja
		{
			get { return this._idCaja; }
			set { this._idCaja = value; }
		}

		/// <summary>
		/// Obtiene o establece el identificador de la sucursal.
		/// </summary>
		public uint IdSucursal {
			get { return _idSucursal; }
			set { _idSucursal = value; }
		}

		/// <summary>
		/// Obtiene o establece la fecha de la caja.
		/// </summary>
		public DateTime Fecha
		{
			get { return this._fecha; }
			set { this._fecha = value; }
		}

		/// <summary>
		/// Establece o obtiene si la caja tiene asignados movimientos.
		/// </summary>
		public Logical TieneMovimientos
		{
			get { return this._tieneMovimientos; }
			set { this._tieneMovimientos = value; }
		}

		/// <summary>
		/// Establece o obtiene el estatus de la sesión de caja.
		/// </summary>
		public StatusCaja Status
		{
			get { return this._status; }
			set { this._status = value; }
		}

		/// <summary>
		/// Obtiene o establece el usuario que realizo el cierre de caja.
		/// </summary>
		public uint CerradoPor
		{
			get { return this._ucerrado; }
			set { this._ucerrado = value; }
		}

		/// <summary>
		/// Obtiene o establece la fecha de cierre de caja.
		/// </summary>
		public DateTime Cerrado
		{
			get { return this._fcerrado; }
			set { this._fcerrado = value; }
		}

		/// <summary>
		/// Obtiene o establece la lista de movimientos de una caja.
		/// </summary>
		public SesionesCaja Movimientos {
			get { return _movimientos; }
			set { _movimientos = value; }
		}

		/// <summary>
		/// Carga los datos de la entidad a partir de la lectura de un data reader.
		/// </summary>
		/// <param name="reader">Data reader con los datos a leer.</param>
		public override void Extract(IDataReader reader)
		{
			base.Extract(reader);
			this._idCaja =						Entity.GetUInt(reader, "IdCaja");
			this._idSucursal =					Entity.GetUInt(reader, "IdSucursal");
			// The series is read from the "SerieFactura" column.
			this._serie =						Entity.GetString(reader, "SerieFactura");
			this._fecha =						Entity.GetDateTime(reader, "Fecha");
			this._tieneMovimientos =			LogicalHelper.FromReader(reader, "CveMovimientos", "N");
			// The session status is taken from the "StatusMovimiento" column, not from CveStatus.
			this._status =						StatusCajaHelper.FromReader(reader, "StatusMovimiento", "A");
			// CerradoPor and Cerrado keep 0 and MinValue respectively when the session has no
			// close recorded.
			this._ucerrado =					Entity.GetUInt(reader, "UCerrado");
			this._fcerrado =					Entity.GetDateTime(reader, "FCerrado");
		}
	}

	/// <summary>
	/// Sesiones de caja del sistema.
	/// </summary>
	public class SesionesCaja : List<SesionCaja>, IEntityList
	{
		/// <summary>
		/// Constructor por defecto.
		/// </summary>
		public SesionesCaja() { }

		/// <summary>
		/// Constructor con la capacidad inicializada.
		/// </summary>
		/// <param name="capacity">Número máximo de registros despues de inicializar.</param>
		public SesionesCaja(int capacity) : base(capacity) { }

		/// <summary>
		/// Constructor con un enumerable de categoria para inicializar.
		/// </summary>
		/// <param name="list">Enumerable de categoría.</param>
		public SesionesCaja(IEnumerable<SesionCaja> list) : base(list) { }

		/// <summary>
		/// Constructor para generar la propiedad a partir de la lectura de un data reader.
		/// </summary>
		/// <param name="reader">Data reader con los datos a leer.</param>
		public SesionesCaja(IDataReader reader) { this.Extract(reader); }

		/// <summary>
		/// Carga los datos de con la lectura de un rata reader.
		/// </summary>
		/// <param name="reader">Data reader con los datos a leer.</param>
		public void Extract(IDataReader reader)
		{
			// The reader is consumed to the end, and rows are appended to any sessions already
			// present.
			Debug.Assert(reader != null, "El data reader especificado debe ser diferente de nulo.");
			Debug.Assert(!reader.IsClosed, "No es posible leer datos a partir de ldata reader especificado.");
                
			while(reader.Read()) this.Add(new SesionCaja(reader));
		}
	}

	/// <summary>
	/// Entidad para manejar los diferentes estados de los pagos a creditos
	/// </summary>
	public enum StatusPagoCredito
	{
		//cveestatus <R=Recibido, E=Enviado, C=Cancelado>
		RECIBIDO,
		/// <summary>
		/// The declaration order fixes the underlying integer values, 0 to 2. Reordering the
		/// members changes any value persisted numerically.
		/// </summary>
		ENVIADO,
		CANCELADO
	};

	/// <summary>
	/// Clase de métodos auxiliares para convertir los estatus de los pagos a créditos
	/// </summary>
	public class StatusPagoCreditoHelper
	{
		/// <summary>
		/// Convierte en una cadena un valor de la enumeración de estatus
		/// </summary>
		/// <param name="value">Valor de la enumeración a convertir</param>
		/// <returns>Código de la enumeración</returns>
		public static string ToString(StatusPagoCredito value)
		{
			switch (value)
			{
			case StatusPagoCredito.RECIBIDO: return "R";
			case StatusPagoCredito.ENVIADO: return "E";
			case StatusPagoCredito.CANCELADO: return "C";
			}
			// Undefined values yield "0". FromString cannot parse that code and returns RECIBIDO.
			return "0";
		}

		/// <summary>
		/// Convierte en el valor de la enumeración de una cadena conteniendo su código
		/// </summary>
		/// <param name="value">Código a convertir</param>
		/// <returns>Valor de la enumeración</returns>
		public static StatusPagoCredito FromString(string value)
		{
			// Both member names, such as "ENVIADO", and letter codes are accepted in any case.
			// Name matching is tried first.
			if(!string.IsNullOrEmpty(value))
			{
				value = value.ToUpper();
				// Se invoca al metodo de la clase de enumerador.
				if(Enum.IsDefined(typeof(StatusPagoCredito), value))
					return (StatusPagoCredito)Enum.Parse(typeof(StatusPagoCredito), value);
				// Si no se encuentran los valores por defecto se realiza la conversión manual.
				switch(value)
				{
				case "R":			return StatusPagoCredito.RECIBIDO;
				case "E":			return StatusPagoCredito.ENVIADO;
				case "C":			return StatusPagoCredito.CANCELADO;
				}
			}
			// Null, empty or unknown codes become RECIBIDO.
			return StatusPagoCredito.RECIBIDO;
		}

		/// <summary>
		/// Convierte en el valor de la enumeración de un objeto conteniendo su código
		/// </summary>
		/// <param name="value">Código a convertir</param>
		/// <returns>Valor de la enumeración</returns>
		public static StatusPagoCredito FromString(object value)
		{
			// Non-string objects such as DBNull turn into null and resolve to RECIBIDO.
			return FromString(value as string);
		}

		/// <summary>
		/// Convierte en el valor de la enumeración de un campo de un registro del datarecord
		/// </summary>
		/// <param name="reader">Registro del datarecord a leer</param>
		/// <param name="name">Nombre de la columna a convertir. Por defecto es CveStatus.</param>
		/// <param name="defaultValue">Valor por defecto en caso de no existir el campo 
		/// o de producirse un error al convertir. Por defecto es <see cref="StatusPagoCredito.RECIBIDO" />.</param>
		/// <returns>Valor de la enumeración</returns>
		public static StatusPagoCredito FromReader(IDataReader reader, string name = "CveStatus", 
			string defaultValue = "R")
		{
			// A missing column yields the "R" default, which resolves to RECIBIDO.
			return FromString(Entity.GetString(reader, name, defaultValue));
		}
	}

    // Contiene los tipos de la lista de bancos.
    public enum TipoBanco
    {
		//cvetipo <O=Origen, D=Destino>
		ORIGEN,
        /// <summary>
        /// The declaration order fixes the integer values, ORIGEN=0 and DESTINO=1.
        /// </summary>
        DESTINO
    };

  	/// <summary>
  	/// Converts between TipoBanco and the "O"/"D" codes of the CveTipo column.
  	/// </summary>
  	public class TipoBancoHelper
    {
		/// <summary>
		/// Convierte en una cadena un valor de la enumeración de tipo de banco
		/// </summary>
		/// <param name="value">Valor de la enumeración a convertir</param>
		/// <returns>Código de la enumeración</returns>
		public static string ToString(TipoBanco value)
		{
			switch(value)
			{
			case TipoBanco.ORIGEN:  return "O";
			case TipoBanco.DESTINO: return "D";
			}
			// Undefined values give "0", which FromString reads back as DESTINO.
			return "0";
		}
		
		/// <summary>
		/// Convierte en el valor de la enumeración de una cadena conteniendo su código
		/// </summary>
		/// <param name="value">Código a convertir</param>
		/// <returns>Valor de la enumeración</returns>
		public static TipoBanco FromString(string value)
		{
			// Unlike the other helpers, only the letter codes are matched. Member names such as
			// "ORIGEN" are not recognised and fall back to DESTINO.
			if(!string.IsNullOrEmpty(value))
			{
				switch(value.ToUpper())
				{
				case "O": return TipoBanco.ORIGEN;
				case "D": return TipoBanco.DESTINO;
				}
			}
			// Null, empty or unknown text always resolves to DESTINO.
			return TipoBanco.DESTINO;
		}

		/// <summary>
		/// Convierte en el valor de la enumeración de un objeto conteniendo su código
		/// </summary>
		/// <param name="value">Código a convertir</param>
		/// <returns>Valor de la enumeración</returns>
		public static TipoBanco FromString(object value)
		{
			// Non-string objects become null through "as" and therefore resolve to DESTINO.
			return FromString(value as string);
		}

		// Cadena=CveTipo Default=D
		/// <summary>
		/// Convierte en el valor de la enumeración de un campo de un registro del datarecord
		/// </summary>
		/// <param name="reader">Registro del datarecord a leer</param>
		/// <param name="name">Nombre de la columna a convertir. Por defecto es CveTipo.</param>
		/// <param name="defaultValue">Valor por defecto en caso de no existir el campo 
		/// o de producirse un error al convertir. Por defecto es <see cref="TipoBanco.DESTINO" />.</param>
		/// <returns>Valor de la enumeración</returns>
		public static TipoBanco FromReader(IDataReader reader, string name = "CveTipo", string defaultValue = "D")
		{
			// A missing column supplies "D", giving DESTINO, the same value as the Banco
			// constructor default.
			return FromString(Entity.GetString(reader, name, defaultValue));
		}
    }
}
