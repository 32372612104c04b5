/*
 * Comprobante holds a receipt header: ids of the movement, sale, business name and two addresses,
 * the RFC and business name, series and numeric folio, date, tax and interest percentages, the
 * money totals, observations, type, origin, status, XML and PDF file names and a tax-regime code
 * and name. It also references related objects, its concepts, discounts, stamp, credit form, the
 * receipt it replaces and two Lugar addresses, which neither constructor nor Extract fills.
 * Extract reads the scalar columns from the current IDataReader row after the base class, and
 * Comprobantes.Extract builds one Comprobante per row. The address setters keep the id fields in
 * step with an assigned Lugar.
 */
using System;
using System.Data;
using Zeion.Entities;

namespace Evlatia.Entities
{
  /// <summary>
  /// Clase que modela el comportamiento y el estado de un comprobante.
  /// </summary>
  public class Comprobante : Auditoria
  {

    #region [ " Atributos " ]

    private uint _idMovimiento;
    private uint _idVenta;
    private uint _idRazonSocial;
    private uint _idDireccion;
    private uint _idFacturacionDir;
    private string _rfc;
    private string _razonSocial;
    private string _serie;
    private uint _folio;
    private DateTime _fecha;
    private decimal _porcentajeImpuesto;
    private decimal _porcentajeInteres;
    private decimal _subtotal;
    private decimal _primerPago;
    private decimal _intereses;
    private decimal _impuesto;
    private decimal _importe;
    private string _observaciones;
    private TipoComprobante _tipo;
    private OrigenComprobante _origen;
    private StatusComprobante _status;
    /// <summary>
    /// _formaCredito, _conceptos, _descuentos, _timbre and _sustituye are set by neither
    /// constructor nor Extract, so they stay null until assigned through their properties.
    /// </summary>
    private FormaCredito _formaCredito;
    private Conceptos _conceptos;
    private Pagos _descuentos;
    private Timbre _timbre;
    private Comprobante _sustituye;
    private string _nombreXML;
    private string _nombrePDF;
    private string _regimenfiscal;
    private string _nombreregimen;
    

    #endregion

    #region [ " Propiedades " ]

    /// <summary>
    /// Amounts and percentages start at zero, strings empty, type FACTURA_ELECTRONICA, origin
    /// VENTAS and status NO_EMITIDO; the related objects are not created.
    /// </summary>
    public Comprobante()
    {
      _idMovimiento = 0;
      _idVenta = 0;
      _idRazonSocial = 0;
      _idDireccion = 0;
      _idFacturacionDir = 0;
      _rfc = string.Empty;
      _razonSocial = string.Empty;
      _serie = string.Empty;
      _folio = 0;
      _fecha = DateTime.MinValue;
      _porcentajeImpuesto = 0;
      _porcentajeInteres = 0;
      _subtotal = 0;
      _primerPago = 0;
      _intereses = 0;
      _impuesto = 0;
      _importe = 0;
      _observaciones = string.Empty;
      _tipo = TipoComprobante.FACTURA_ELECTRONICA;
      _origen = OrigenComprobante.VENTAS;
      _status = StatusComprobante.NO_EMITIDO;
      _nombreXML = string.Empty;
      _nombrePDF = string.Empty;
      _regimenfiscal = string.Empty;
      _nombreregimen = string.Empty;
    }

    /// <summary>
    /// Every scalar field comes from the reader's current row; the related objects and the two
    /// Lugar fields stay null.
    /// </summary>
    public Comprobante(IDataReader reader)
    {
      Extract(reader);
    }

    public uint IdMovimiento
    {
      get { return _idMovimiento; }
      set { _idMovimiento = value; }
    }

    public uint IdVenta
    {
      get { return _idVenta; }
      set { _idVenta = value; }
    }

    public uint IdRazonSocial
    {
      get { return _idRazonSocial; }
      set { _idRazonSocial = value; }
    }

    public uint IdDireccion
    {
      get { return _idDireccion; }
      set { _idDireccion = value; }
    }

    public uint IdFacturacionDir
    {
      get { return _idFacturacionDir; }
      set { _idFacturacionDir = value; }
    }
    
    public string RFC
    {
      get { return _rfc; }
      set { _rfc = value; }
    }

    public string RazonSocial
    {
      get { return _razonSocial; }
      set { _razonSocial = value; }
    }

    public string Serie
    {
      get { return _serie; }
      set { _serie = value; }
    }

    /// <summary>
    /// Folio is numeric, unlike Serie, which is text.
    /// </summary>
    public uint Folio
    {
      get { return _folio; }
      set { _folio = value; }
    }

    public DateTime Fecha
    {
      get { return _fecha; }
      set { _fecha = value; }
    }

    public decimal PorcentajeImpuesto
    {
      get { return _porcentajeImpuesto; }
      set { _porcentajeImpuesto = value; }
    }

    public decimal PorcentajeInteres
    {
      get { return _porcentajeInteres; }
      set { _porcentajeInteres = value; }
    }

    public decimal Subtotal
    {
      get { return _subtotal; }
      set { _subtotal = value; }
    }

    public decimal PrimerPago
    {
      get { return _primerPago; }
      set { _primerPago = value; }
    }

    public decimal Intereses
    {
      get { return _intereses; }
      set { _intereses = value; }
    }

    public decimal Impuesto
    {
      get { return _impuesto; }
      set { _impuesto = value; }
    }

    public decimal Importe
    {
      get { return _importe; }
      set { _importe = value; }
    }

    public string Observaciones
    {
      get { return _observaciones; }
      set { _observaciones = value; }
    }

    public TipoComprobante Tipo
    {
      get { return _tipo; }
      set { _tipo = value; }
    }

    public OrigenComprobante Origen
    {
      get { return _origen; }
      set { _origen = value; }
    }

    public Pagos Descuentos
    {
      get { return _descuentos; }
      set { _descuentos = value; }
    }

    public Timbre Timbre
    {
      get { return _timbre; }
      set { _timbre = value; }
    }

    public Comprobante Sustituye
    {
      get { return _sustituye; }
      set { _sustituye = value; }
    }
    
    public StatusComprobante Status
    {
      get { return _status; }
      set { _status = value; }
    }

    public Conceptos Conceptos
    {
      get { return _conceptos; }
      set { _conceptos = value; }
    }
    
    public FormaCredito FormaCredito
    {
      get { return _formaCredito; }
      set { _formaCredito = value; }
    }

    private Lugar _direccion;
    /// <summary>
    /// Assigning an address also copies its Id into IdDireccion, but only when the value is
    /// non-null and its Id is not 0; assigning null or a Lugar with Id 0 keeps the previous
    /// IdDireccion. For example, setting a Lugar with Id 7 makes IdDireccion 7, and setting null
    /// afterwards still leaves 7.
    /// </summary>
    public Lugar Direccion
    {
      get { return _direccion; }
      set 
      { 
        _direccion = value;
        if (_direccion != null && _direccion.Id != 0)
          _idDireccion = _direccion.Id;
      }
    }

    private Lugar _facturacionDir;
    /// <summary>
    /// Same rule as Direccion: IdFacturacionDir follows FacturacionDir only for a non-null value
    /// with a non-zero Id.
    /// </summary>
    public Lugar FacturacionDir
    {
      get { return _facturacionDir; }
      set 
      { 
        _facturacionDir = value;
        if (_facturacionDir != null && _facturacionDir.Id != 0)
          _idFacturacionDir = _facturacionDir.Id;
      }
    }

    public String NombreXML
    {
      get { return _nombreXML; }
      set { _nombreXML = value; }
    }

    public string NombrePDF
    {
      get { return _nombrePDF; }
      set { _nombrePDF = value; }
    }

    public string Regimenfiscal
    {
      get { return _regimenfiscal; }
      set { _regimenfiscal = value; }
    }

    public string Nombreregimen
    {
      get { return _nombreregimen; }
      set { _nombreregimen = value; }
    }
    #endregion

    #region [ " Métodos " ]
    public override void Extract(IDataReader reader)
    {
      base.Extract(reader);
      _idMovimiento = Entity.GetUInt(reader, "IdMovimiento");
      _idVenta = Entity.GetUInt(reader, "IdVenta");
      _idRazonSocial = Entity.GetUInt(reader, "IdRazonSocial");
      // The address ids are read straight from their columns without touching _direccion or
      // _facturacionDir, so after loading they need not match any assigned Lugar until a setter
      // runs.
      _idDireccion = Entity.GetUInt(reader, "IdDireccion");
      _idFacturacionDir = Entity.GetUInt(reader, "IdFacturacionDir");
      // Type and origin come from the CveTipo and CveOrigen columns through their helper classes.
      _tipo = TipoComprobanteHelper.FromReader(reader, "CveTipo");
      _origen = OrigenComprobanteHelper.FromReader(reader, "CveOrigen");
      _rfc = Entity.GetString(reader, "Rfc");
      _razonSocial = Entity.GetString(reader, "RazonSocial");
      _serie = Entity.GetString(reader, "Serie");
      _folio = Entity.GetUInt(reader, "Folio");
      _fecha = Entity.GetDateTime(reader, "Fecha");
      // PctImpuesto and PctInteres are the source columns for PorcentajeImpuesto and
      // PorcentajeInteres.
      _porcentajeImpuesto = Entity.GetDecimal(reader, "PctImpuesto");
      _porcentajeInteres = Entity.GetDecimal(reader, "PctInteres");
      _subtotal = Entity.GetDecimal(reader, "Subtotal");
      _primerPago = Entity.GetDecimal(reader, "PrimerPago");
      _intereses = Entity.GetDecimal(reader, "Intereses");
      _impuesto = Entity.GetDecimal(reader, "Impuesto");
      _importe = Entity.GetDecimal(reader, "Importe");
      _observaciones = Entity.GetString(reader, "Observaciones");
      _status = StatusComprobanteHelper.FromReader(reader, "CveStatus");
      // XMLNombre and PDFNombre are the source columns for NombreXML and NombrePDF.
      _nombreXML = Entity.GetString(reader, "XMLNombre");
      _nombrePDF = Entity.GetString(reader, "PDFNombre");
      _regimenfiscal = Entity.GetString(reader, "Regimenfiscal");
      _nombreregimen = Entity.GetString(reader, "Nombreregimen");
    }
    #endregion
  }

  /// <summary>
  /// Colección que representa los comprobantes.
  /// </summary>
  public class Comprobantes : System.Collections.Generic.List<Comprobante>, IEntityList
  {
    #region [ " Constructores " ]
    public Comprobantes()
      : base()
    { }

    public Comprobantes(int capacity)
      : base(capacity)
    { }

    public Comprobantes(System.Collections.Generic.IEnumerable<Comprobante> list) 
      :  base(list)
    { }

    public Comprobantes(IDataReader reader)
      : base()
    {
      Extract(reader);
    }
    #endregion
    #region [ " Métodos " ]
    /// <summary>
    /// Appends one Comprobante per remaining reader row, none with its related objects filled.
    /// Nothing is added for an empty result, repeated calls accumulate, and the debug-only asserts
    /// are the only checks on the reader.
    /// </summary>
    public void Extract(IDataReader reader)
    {
      System.Diagnostics.Debug.Assert(reader != null, "El data reader especificado debe ser diferente de nulo.");
      System.Diagnostics.Debug.Assert(!reader.IsClosed, "No es posible leer datos a partir de ldata reader especificado.");
      while (reader.Read())
        this.Add(new Comprobante(reader));
    }
    #endregion
  }
}
