using System;
using System.Collections.Generic;
using System.Data;
using Zeion.Entities;

namespace Evlatia.Entities
{
    public class TipoOrigenSaldoAFavorHelper
    {
        public static string ToString(TipoOrigenSaldoAFavor value)
        {
            switch (value)
            {
                case TipoOrigenSaldoAFavor.APARTADO:
                    return "A";

                case TipoOrigenSaldoAFavor.CANCELACION:
                    return "V";

                case TipoOrigenSaldoAFavor.NOTA_CREDITO:
                    return "C";

                case TipoOrigenSaldoAFavor.EVLATIA_CANCELACION:
                    return "VN";

                case TipoOrigenSaldoAFavor.EVLATIA_FLETE:
                    return "FN";

                case TipoOrigenSaldoAFavor.EVLATIA_PAGO:
                    return "PN";

                case TipoOrigenSaldoAFavor.EVLATIA_NOTA_CREDITO:
                    return "CN";

                case TipoOrigenSaldoAFavor.EVLATIA_APARTADO:
                    return "AN";

                default:
                    return "0";
            }
        }

        public static TipoOrigenSaldoAFavor FromString(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                value = value.ToUpper();

                if (Enum.IsDefined(typeof(TipoOrigenSaldoAFavor), value))
                    return (TipoOrigenSaldoAFavor)Enum.Parse(typeof(TipoOrigenSaldoAFavor), value);

                switch (value)
                {
                    case "A":
                        return TipoOrigenSaldoAFavor.APARTADO;

                    case "V":
                        return TipoOrigenSaldoAFavor.CANCELACION;

                    case "C":
                        return TipoOrigenSaldoAFavor.NOTA_CREDITO;

                    case "VN":
                        return TipoOrigenSaldoAFavor.EVLATIA_CANCELACION;

                    case "FN":
                        return TipoOrigenSaldoAFavor.EVLATIA_FLETE;

                    case "PN":
                        return TipoOrigenSaldoAFavor.EVLATIA_PAGO;

                    case "CN":
                        return TipoOrigenSaldoAFavor.EVLATIA_NOTA_CREDITO;

                    case "AN":
                        return TipoOrigenSaldoAFavor.EVLATIA_APARTADO;
                }
            }

            return TipoOrigenSaldoAFavor.CANCELACION;
        }

        public static TipoOrigenSaldoAFavor FromString(object value)
        {
            return FromString(value as string);
        }

        public static TipoOrigenSaldoAFavor FromReader
        (
            IDataReader reader,
            string name = "CveOrigen",
            string defaultValue = "V"
        )
        {
            return FromString(Entity.GetString(reader, name, defaultValue));
        }
    }

    public class TipoContrareciboHelper
    {
        public static string ToString(TipoContrarecibo value)
        {
            switch (value)
            {
                case TipoContrarecibo.LOGRA:
                    return "L";

                case TipoContrarecibo.TALTAVEL:
                    return "U";

                default:
                    return "0";
            }
        }

        public static TipoContrarecibo FromString(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                switch (value.ToUpper())
                {
                    case "L":
                        return TipoContrarecibo.LOGRA;

                    case "U":
                        return TipoContrarecibo.TALTAVEL;
                }
            }

            return TipoContrarecibo.TALTAVEL;
        }

        public static TipoContrarecibo FromString(object value)
        {
            return FromString(value as string);
        }

        public static TipoContrarecibo FromReader
        (
            IDataReader reader,
            string name = "CveTipo",
            string defaultValue = "L"
        )
        {
            return FromString(Entity.GetString(reader, name, defaultValue));
        }
    }

    public class TipoPagoCreditoHelper
    {
        public static string ToString(TipoPagoCredito value)
        {
            switch (value)
            {
                case TipoPagoCredito.GASTO_COBRANZA:
                    return "GC";

                case TipoPagoCredito.CARGO_PARCIALIDAD:
                    return "CP";

                case TipoPagoCredito.INTERESES:
                    return "IN";

                case TipoPagoCredito.CANCELACION:
                    return "CA";

                default:
                    return "0";
            }
        }

        public static TipoPagoCredito FromString(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                switch (value.ToUpper())
                {
                    case "GC":
                        return TipoPagoCredito.GASTO_COBRANZA;

                    case "CP":
                        return TipoPagoCredito.CARGO_PARCIALIDAD;

                    case "IN":
                        return TipoPagoCredito.INTERESES;

                    case "CA":
                        return TipoPagoCredito.CANCELACION;
                }
            }

            return TipoPagoCredito.CARGO_PARCIALIDAD;
        }

        public static TipoPagoCredito FromString(object value)
        {
            return FromString(value as string);
        }

        public static TipoPagoCredito FromReader
        (
            IDataReader reader,
            string name = "CveTipo",
            string defaultValue = "CP"
        )
        {
            return FromString(Entity.GetString(reader, name, defaultValue));
        }
    }

    public class TipoPagoHelper
    {
        public static string ToString(TipoPago value)
        {
            switch (value)
            {
                case TipoPago.VENTA:
                    return "V";

                case TipoPago.FLETE:
                    return "F";

                case TipoPago.ENGANCHE:
                    return "E";

                case TipoPago.PRIMER_PAGO:
                    return "P";

                case TipoPago.ULTRACREDITO:
                    return "U";

                case TipoPago.COMISION:
                    return "C";

                case TipoPago.COBRANZA:
                    return "CO";

                case TipoPago.CARGO_ADICIONAL:
                    return "CA";

                case TipoPago.ANTICIPO:
                    return "AN";

                case TipoPago.TRASLADO:
                    return "TR";

                default:
                    return "0";
            }
        }

        public static TipoPago FromString(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                switch (value.ToUpper())
                {
                    case "V":
                        return TipoPago.VENTA;

                    case "F":
                        return TipoPago.FLETE;

                    case "E":
                        return TipoPago.ENGANCHE;

                    case "P":
                        return TipoPago.PRIMER_PAGO;

                    case "U":
                        return TipoPago.ULTRACREDITO;

                    case "C":
                        return TipoPago.COMISION;

                    case "CO":
                        return TipoPago.COBRANZA;

                    case "CA":
                        return TipoPago.CARGO_ADICIONAL;

                    case "AN":
                        return TipoPago.ANTICIPO;

                    case "TR":
                        return TipoPago.TRASLADO;
                }
            }

            return TipoPago.VENTA;
        }

        public static TipoPago FromString(object value)
        {
            return FromString(value as string);
        }

        public static TipoPago FromReader
        (
            IDataReader reader,
            string name = "CveTipo",
            string defaultValue = "V"
        )
        {
            return FromString(Entity.GetString(reader, name, defaultValue));
        }
    }
    public class EmisionComprobante : Comprobante
    {
        public EmisionComprobante() : base()
        {
            _emails = string.Empty;
            _formaPago = string.Empty;
            _formaPagoEnum = 0;
            _condicionesPago = string.Empty;
            _metodoPago = string.Empty;
            _metodoPagoNombre = string.Empty;
            _cuentaPago = string.Empty;
            _parcialidades = 0;
            _esUltracredito = false;
            _usoCfdi = 0;
            _nombreUsoCfdi = string.Empty;
            _tipoRelacion = 0;
            _idCaja = 0;
        }

        public EmisionComprobante( IDataReader reader ) : this()
        {
            Extract( reader );
        }

        #region Atributos y Propiedades

        private string _emails;
        public string Emails
        {
            get => _emails;
            set => _emails = value;
        }

        private string _formaPago;
        public string FormaPago
        {
            get => _formaPago;
            set => _formaPago = value;
        }

        private int _formaPagoEnum;
        public int FormaPagoEnum
        {
            get => _formaPagoEnum;
            set => _formaPagoEnum = value;
        }

        private string _condicionesPago;
        public string CondicionesPago
        {
            get => _condicionesPago;
            set => _condicionesPago = value;
        }

        private string _metodoPago;
        public string MetodoPago
        {
            get => _metodoPago;
            set => _metodoPago = value;
        }

        private string _metodoPagoNombre;
        public string MetodoPagoNombre
        {
            get => _metodoPagoNombre;
            set => _metodoPagoNombre = value;
        }

        private string _cuentaPago;
        public string CuentaPago
        {
            get => _cuentaPago;
            set => _cuentaPago = value;
        }

        private uint _parcialidades;
        public uint NumeroParcialidades
        {
            get => _parcialidades;
            set => _parcialidades = value;
        }


        private bool _esUltracredito;
        public bool EsUltracredito
        {
            get => _esUltracredito;
            set => _esUltracredito = value;
        }

        private int _usoCfdi;
        public int UsoCFDI
        {
            get => _usoCfdi;
            set => _usoCfdi = value;
        }

        private string _nombreUsoCfdi;
        public string NombreUsoCFDI
        {
            get => _nombreUsoCfdi;
            set => _nombreUsoCfdi = value;
        }

        private EmisionComprobantes _relacionado;
        public EmisionComprobantes Relacionado
        {
            get => _relacionado;
            set => _relacionado = value;
        }

        private Pagos _pagos;
        public Pagos Pagos
        {
            get => _pagos;
            set => _pagos = value;
        }

        private int _tipoRelacion;
        public int TipoRelacion
        {
            get => _tipoRelacion;
            set => _tipoRelacion = value;
        }

        private int _idCaja;
        public int IdCaja
        {
            get => _idCaja;
            set => _idCaja = value;
        }

        #endregion

        public override void Extract( IDataReader reader)
        {
            base.Extract(reader);

            _emails = GetString( reader, "Email", "" );
            _cuentaPago = GetString( reader, "CuentaPago", "" );
            _formaPago = GetString( reader, "FormaPago", "" );
            _formaPagoEnum = GetInt( reader, "FormaPagoEnum", 0 );
            _metodoPago = GetString( reader, "MetodoPago", "" );
            _metodoPagoNombre = GetString( reader, "MetodoPagoNombre", "" );
            _condicionesPago = GetString( reader, "CondicionPago", "" );
            _parcialidades = GetUInt( reader, "NumeroParcialidades", 0 );
            _usoCfdi = GetInt( reader, "UsoCFDI", 0 );
            _nombreUsoCfdi = GetString( reader, "NombreUsoCFDI", "" );
        }
    }

    public class EmisionComprobantes : List<EmisionComprobante>, IEntityList
    {
        public EmisionComprobantes() : base() { }

        public EmisionComprobantes(int capacity) : base(capacity) { }

        public EmisionComprobantes(IEnumerable<EmisionComprobante> list) : base(list) { }

        public EmisionComprobantes(IDataReader reader) : this()
        {
            Extract(reader);
        }

        public void Extract(IDataReader reader)
        {
#if DEBUG
            System.Diagnostics.Debug.Assert(reader != null, "El data reader especificado debe ser diferente de nulo.");
            System.Diagnostics.Debug.Assert(!reader.IsClosed, "No es posible leer datos a partir de ldata reader especificado.");
#endif

            while (reader.Read())
                Add(new EmisionComprobante(reader));
        }
    }

#region Timbre
    public class wsint
    {
        public string uuid { get; set; }
    }
    public class WSresultado3
    {
        public string acuse { get; set; }

        public wsint uuidx { get; set; }
    }

    public class StatusPagoHelper
    {
        public static string ToString( StatusPago value )
        {
            switch ( value )
            {
                case StatusPago.NO_PAGADO:
                    return "N";

                case StatusPago.COBRAR_AL_ENTREGAR:
                    return "E";

                case StatusPago.PAGADO:
                    return "P";

                case StatusPago.CANCELADO:
                    return "C";

                case StatusPago.PAGQUEBRANTO:
                    return "Q";

                case StatusPago.PAGDACION:
                    return "D";

                case StatusPago.QUEBRANTOPAGADO:
                    return "W";

                default:
                    return "0";
            }
        }

        public static StatusPago FromString( string value )
        {
            if ( !string.IsNullOrEmpty( value ) )
            {
                value = value.ToUpper();

                if ( Enum.IsDefined( typeof( StatusPago ), value ) )
                    return ( StatusPago )Enum.Parse( typeof( StatusPago ), value );

                switch ( value )
                {
                    case "O":
                        break;

                    case "N":
                        return StatusPago.NO_PAGADO;

                    case "E":
                        return StatusPago.COBRAR_AL_ENTREGAR;

                    case "P":
                        return StatusPago.PAGADO;

                    case "C":
                        return StatusPago.CANCELADO;


                    case "Q":
                        return StatusPago.PAGQUEBRANTO;


                    case "D":
                        return StatusPago.PAGDACION;

                    case "W":
                        return StatusPago.QUEBRANTOPAGADO;
                }
            }

            return StatusPago.NO_PAGADO;
        }

        public static StatusPago FromString( object value )
        {
            return FromString( value as string );
        }

        public static StatusPago FromReader
        (
                IDataReader reader,
                string name = "CveStatus",
                string defaultValue = "N"
        )
        {
            return FromString( Entity.GetString( reader, name, defaultValue ) );
        }
    }

    public class Timbre : Basico
    {
        public Timbre() : base()
        {
            _idComprobante = 0;
            _uuid = string.Empty;
            _fecha = DateTime.MinValue;
            _fechaCancelacion = DateTime.MinValue;
            _status = Status.ACTIVO;
        }

        public Timbre( IDataReader reader ) : this()
        {
            Extract( reader );
        }

        #region Atributos y Propiedades

        private uint _idComprobante;
        public uint IdComprobante
        {
            get { return _idComprobante; }
            set { _idComprobante = value; }
        }

        private string _uuid;
        public string UUID
        {
            get { return _uuid; }
            set { _uuid = value; }
        }

        private DateTime _fecha;
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        private DateTime _fechaCancelacion;
        public DateTime FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; }
        }

        private Status _status;
        public Status Status
        {
            get { return _status; }
            set { _status = value; }
        }
        #endregion

        public override void Extract( IDataReader reader )
        {
            base.Extract( reader );

            _idComprobante = GetUInt( reader, "IdComprobante", 0 );
            _uuid = GetString( reader, "UUID", "" );
            _fecha = GetDateTime( reader, "Fecha" );
            _fechaCancelacion = GetDateTime( reader, "FechaCancelacion" );
            _status = GetStatus( reader, "cvestatus", Status.ACTIVO );
        }
    }

    public class Timbres : List<Timbre>, IEntityList
    {
        public Timbres() : base() { }

        public Timbres( int capacity ) : base( capacity ) { }

        public Timbres( IEnumerable<Timbre> list ) : base( list ) { }

        public Timbres( IDataReader reader ) : this()
        {
            Extract( reader );
        }

        public void Extract( IDataReader reader )
        {
#if DEBUG
            System.Diagnostics.Debug.Assert( reader != null, "El data reader especificado debe ser diferente de nulo." );
            System.Diagnostics.Debug.Assert( !reader.IsClosed, "No es posible leer datos a partir de ldata reader especificado." );
#endif

            while ( reader.Read() )
                Add( new Timbre( reader ) );
        }
    }
#endregion
    public class StatusComprobanteHelper
    {
        public static string ToString( StatusComprobante value )
        {
            switch ( value )
            {
                case StatusComprobante.PENDIENTE:
                    return "P";

                case StatusComprobante.NO_EMITIDO:
                    return "N";

                case StatusComprobante.EMITIDO:
                    return "E";

                case StatusComprobante.CANCELADO:
                    return "C";

                case StatusComprobante.SUSTITUIDO:
                    return "S";

                case StatusComprobante.QUEBRANTO:
                    return "Q";

                default:
                    return "0";
            }
        }

        public static StatusComprobante FromString( string value )
        {
            if ( !string.IsNullOrEmpty( value ) )
            {
                value = value.ToUpper();

                if ( Enum.IsDefined( typeof( StatusComprobante ), value ) )
                    return ( StatusComprobante )Enum.Parse( typeof( StatusComprobante ), value );

                switch ( value )
                {
                    case "P":
                        return StatusComprobante.PENDIENTE;

                    case "N":
                        return StatusComprobante.NO_EMITIDO;

                    case "E":
                        return StatusComprobante.EMITIDO;

                    case "C":
                        return StatusComprobante.CANCELADO;

                    case "S":
                        return StatusComprobante.SUSTITUIDO;

                    case "Q":
                        return StatusComprobante.QUEBRANTO;
                }
            }

            return StatusComprobante.CANCELADO;
        }

        public static StatusComprobante FromString( object value )
        {
            return FromString( value as string );
        }

        public static StatusComprobante FromReader
        (
                IDataReader reader,
                string name = "CveStatus",
                string defaultValue = "N"
        )
        {
            return FromString( Entity.GetString( reader, name, defaultValue ) );
        }
    }
    public class DetalleMovimientoCaja : Auditoria
    {
        public DetalleMovimientoCaja() : base()
        {
            _idMovimiento = 0;
            _idPago = 0;
            _status = Status.ACTIVO;
        }

        public DetalleMovimientoCaja ( IDataReader reader ) : this()
        {
            Extract( reader );
        }

        #region Atributos y Propiedades

        private uint _idMovimiento;
        public uint IdTurno
        {
            get { return _idMovimiento; }
            set { _idMovimiento = value; }
        }

        private uint _idPago;
        public uint IdPago
        {
            get { return _idPago; }
            set { _idPago = value; }
        }

        private Status _status;
        public Status Status
        {
            get { return _status; }
            set { _status = value; }
        }
#endregion

        public override void Extract( IDataReader reader )
        {
            base.Extract( reader );

            _idMovimiento = GetUInt( reader, "IdMovimiento", 0 );
            _idPago = GetUInt( reader, "IdPago", 0 );
            _status = GetStatus( reader, "cvestatus", Status.ACTIVO );
        }
    }

    public class DetalleMovimientosCaja : List<DetalleMovimientoCaja>, IEntityList
    {
        public DetalleMovimientosCaja() : base() { }

        public DetalleMovimientosCaja( int capacity ) : base( capacity ) { }

        public DetalleMovimientosCaja( IEnumerable<DetalleMovimientoCaja> list ) : base( list ) { }

        public DetalleMovimientosCaja( IDataReader reader ) : this()
        {
            Extract( reader );
        }

        public void Extract( IDataReader reader )
        {
#if DEBUG
            System.Diagnostics.Debug.Assert( reader != null, "El data reader especificado debe ser diferente de nulo." );
            System.Diagnostics.Debug.Assert( !reader.IsClosed, "No es posible leer datos a partir de ldata reader especificado." );
#endif

            while ( reader.Read() )
                Add( new DetalleMovimientoCaja( reader ) );
        }
    }

    public class MovimientoCaja : Auditoria
    {
        public MovimientoCaja() : base()
        {
            _idCaja = 0;
            _fecha = DateTime.MinValue;
            _tieneMovimientos = Logical.NO;
            _status = StatusCaja.CERRADA;
            _ucerrado = 0;
            _fcerrado = DateTime.MinValue;
        }

        public MovimientoCaja(IDataReader reader) : this()
        {
            Extract(reader);
        }

        #region Atributos y Propiedades

        private uint _idCaja;
        public uint IdCaja
        {
            get { return _idCaja; }
            set { _idCaja = value; }
        }

        private uint _idSucursal;
        public uint IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }

        private string _serie;

        private DateTime _fecha;
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        private Logical _tieneMovimientos;
        public Logical TieneMovimientos
        {
            get { return _tieneMovimientos; }
            set { _tieneMovimientos = value; }
        }

        private StatusCaja _status;
        public StatusCaja Status
        {
            get { return _status; }
            set { _status = value; }
        }

        private uint _ucerrado;
        public uint CerradoPor
        {
            get { return _ucerrado; }
            set { _ucerrado = value; }
        }
        
        private DateTime _fcerrado;
        public DateTime Cerrado
        {
            get { return _fcerrado; }
            set { _fcerrado = value; }
        }

        private MovimientosCaja _movimientos;
        public MovimientosCaja Movimientos
        {
            get { return _movimientos; }
            set { _movimientos = value; }
        }
        #endregion

        public override void Extract(IDataReader reader)
        {
            base.Extract(reader);

            _idCaja = GetUInt(reader, "IdCaja", 0);
            _idSucursal = GetUInt(reader, "IdSucursal", 0);
            _serie = GetString( reader, "SerieFactura", "" );
            _fecha = GetDateTime(reader, "Fecha");
            _tieneMovimientos = LogicalHelper.FromReader(reader, "CveMovimientos", "N");
            _status = StatusCajaHelper.FromReader(reader, "StatusMovimiento", "A");
            _ucerrado = GetUInt(reader, "UCerrado", 0);
            _fcerrado = GetDateTime(reader, "FCerrado");
        }
    }

    public class MovimientosCaja : List<MovimientoCaja>, IEntityList
    {
        public MovimientosCaja() : base() { }

        public MovimientosCaja(int capacity) : base(capacity) { }

        public MovimientosCaja(IEnumerable<MovimientoCaja> list) : base(list) { }

        public MovimientosCaja(IDataReader reader) : this()
        {
            Extract(reader);
        }

        public void Extract(IDataReader reader)
        {
#if DEBUG
            System.Diagnostics.Debug.Assert(reader != null, "El data reader especificado debe ser diferente de nulo.");
            System.Diagnostics.Debug.Assert(!reader.IsClosed, "No es posible leer datos a partir de ldata reader especificado.");
#endif

            while (reader.Read())
                Add(new MovimientoCaja(reader));
        }
    }
    public class Pago : Auditoria, IComparable<Pago>
    {
        public Cheque Cheque { get; set; }

        public Comprobante Comprobante { get; set; }
        public Pago() : base()
        {
            _idVenta = 0;
            _idMetodoPago = 0;
            _idSaldoAFavor = 0;
            _idSucursal = 0;
            _idComprobante = 0;
            _fechaProgramada = DateTime.MinValue;
            _fechaPago = DateTime.MinValue;
            _fechaCancelacion = DateTime.MinValue;
            _importe = 0M;
            _tipo = TipoPago.VENTA;
            _status = StatusPago.NO_PAGADO;
            _uAplicado = 0;
            _fAplicado = DateTime.MinValue;
            _nombreAplicado = string.Empty;
        }

        public Pago(IDataReader reader) : this()
        {
            Extract(reader);
        }

        #region Atributos y Propiedades

        private uint _idVenta;
        public uint IdVenta
        {
            get { return _idVenta; }
            set { _idVenta = value; }
        }

        private uint _idMetodoPago;
        public uint IdMetodoPago
        {
            get { return _idMetodoPago; }
            set { _idMetodoPago = value; }
        }

        private uint _idSaldoAFavor;
        public uint IdSaldoAFavor
        {
            get { return _idSaldoAFavor; }
            set { _idSaldoAFavor = value; }
        }

        private uint _idSucursal;
        public uint IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }

        private uint _idComprobante;
        public uint IdComprobante
        {
            get { return _idComprobante; }
            set { _idComprobante = value; }
        }
        
        private DateTime _fechaProgramada;
        public DateTime FechaProgramada
        {
            get { return _fechaProgramada; }
            set { _fechaProgramada = value; }
        }

        private DateTime _fechaPago;
        public DateTime FechaPago
        {
            get { return _fechaPago; }
            set { _fechaPago = value; }
        }

        private DateTime _fechaCancelacion;
        public DateTime FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; }
        }

        private decimal _importe;
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        private TipoPago _tipo;
        public TipoPago Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        private StatusPago _status;
        public StatusPago Status
        {
            get { return _status; }
            set { _status = value; }
        }

        private uint _uAplicado;
        public uint AplicadoPor
        {
            get { return _uAplicado; }
            set { _uAplicado = value; }
        }

        private DateTime _fAplicado;
        public DateTime Aplicado
        {
            get { return _fAplicado; }
            set { _fAplicado = value; }
        }

        private string _nombreAplicado;
        public string NombreAplicado
        {
            get { return _nombreAplicado; }
            set { _nombreAplicado = value; }
        }
        #endregion
        
        public int CompareTo( Pago otro )
        {
            return this.Importe.CompareTo( otro.Importe );
        }

        public override void Extract(IDataReader reader)
        {
            base.Extract(reader);

            _idVenta = GetUInt(reader, "IdVenta", 0);
            _idMetodoPago = GetUInt(reader, "IdMetodoPago", 0);
            _idSaldoAFavor = GetUInt(reader, "IdSaldoAFavor", 0);
            _idSucursal = GetUInt(reader, "IdSucursal", 0);
            _idComprobante = GetUInt(reader, "IdComprobante", 0);
            _fechaProgramada = GetDateTime(reader, "FechaProgramada");
            _fechaPago = GetDateTime(reader, "FechaPago");
            _fechaCancelacion = GetDateTime(reader, "FechaCancelacion");
            _importe = GetDecimal(reader, "Importe", decimal.Zero);
            _tipo = TipoPagoHelper.FromReader(reader, "CveTipo", "V");
            _status = StatusPagoHelper.FromReader(reader, "CveStatus", "N");
            _uAplicado = GetUInt(reader, "UAplicado", 0);
            _fAplicado = GetDateTime(reader, "FAplicado");
            _nombreAplicado = GetString( reader, "NombreAplica", "" );
        }
    }

    public class Pagos : List<Pago>, IEntityList
    {
        public Pagos() : base() { }

        public Pagos(int capacity) : base(capacity) { }

        public Pagos(IEnumerable<Pago> list) : base(list) { }

        public Pagos(IDataReader reader) : this()
        {
            Extract(reader);
        }

        public void Extract(IDataReader reader)
        {
#if DEBUG
            System.Diagnostics.Debug.Assert(reader != null, "El data reader especificado debe ser diferente de nulo.");
            System.Diagnostics.Debug.Assert(!reader.IsClosed, "No es posible leer datos a partir de ldata reader especificado.");
#endif

            while (reader.Read())
                Add(new Pago(reader));
        }
    }
}
