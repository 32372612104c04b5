/*
 * ChequesPagarDesaplicar is a payment line with a folio, ids of a sale, payment method, credit
 * balance, branch and receipt, scheduled, paid and cancelled dates, an amount, a type, a payment
 * status and who applied it and when; ChequesPagarDesaplicarr is its list. Items order by amount
 * through CompareTo. Extract fills the scalar fields from the current IDataReader row after the
 * base class, while the attached Cheque and Comprobante objects are left for the caller to assign.
 * The list's Extract turns each remaining reader row into one item.
 */
using System;
using System.Data;
using Zeion.Entities;

namespace Evlatia.Entities
{
  public class ChequesPagarDesaplicar : Auditoria, System.IComparable<ChequesPagarDesaplicar>
  {
    /// <summary>
    /// Orders by Importe alone, so List.Sort puts smaller amounts first; for 100.00 against 250.50
    /// the result is negative, and equal amounts compare as 0 whatever else differs.
    /// </summary>
    public int CompareTo(ChequesPagarDesaplicar otro)
    {
      return Importe.CompareTo(otro.Importe);
    }
    #region [ " Atributos " ]
    private string _folio;
    private uint _idVenta;
    private uint _idMetodoPago;
    private uint _idSaldoAFavor;
    private uint _idSucursal;
    private uint _idComprobante;
    private DateTime _fechaProgramada;
    private DateTime _fechaPago;
    private DateTime _fechaCancelacion;
    private decimal _importe;
    private TipoPago _tipo;
    private StatusPago _status;
    private DateTime _fAplicado;
    private uint _uAplicado;
    private string _nombreAplicado;
    #endregion
    #region [ " Propiedades " ]
    /// <summary>
    /// Neither constructor nor Extract assigns Cheque or Comprobante, so both are null until the
    /// caller sets them.
    /// </summary>
    public Cheque Cheque { get; set; }
    public Comprobante Comprobante { get; set; }

    /// <summary>
    /// Dates start at DateTime.MinValue, the type at VENTA and the status at NO_PAGADO.
    /// </summary>
    public ChequesPagarDesaplicar()
    {
      _folio = string.Empty;
      _idVenta = 0;
      _idMetodoPago = 0;
      _idSaldoAFavor = 0;
      _idSucursal = 0;
      _idComprobante = 0;
      _fechaProgramada = DateTime.MinValue;
      _fechaPago = DateTime.MinValue;
      _fechaCancelacion = DateTime.MinValue;
      _importe = 0;
      _tipo = TipoPago.VENTA;
      _status = StatusPago.NO_PAGADO;
      _uAplicado = 0;
      _fAplicado = DateTime.MinValue;
      _nombreAplicado = string.Empty;
    }

    public ChequesPagarDesaplicar(IDataReader reader)
    {
      Extract(reader);
    }

    public string Folio
    {
      get { return _folio; }
      set { _folio = value; }
    }

    public uint IdVenta
    {
      get { return _idVenta; }
      set { _idVenta = value; }
    }

    public uint IdMetodoPago
    {
      get { return _idMetodoPago; }
      set { _idMetodoPago = value; }
    }

    public uint IdSaldoAFavor
    {
      get { return _idSaldoAFavor; }
      set { _idSaldoAFavor = value; }
    }

    public uint IdSucursal
    {
      get { return _idSucursal; }
      set { _idSucursal = value; }
    }

    public uint IdComprobante
    {
      get { return _idComprobante; }
      set { _idComprobante = value; }
    }

    public DateTime FechaProgramada
    {
      get { return _fechaProgramada; }
      set { _fechaProgramada = value; }
    }

    public DateTime FechaPago
    {
      get { return _fechaPago; }
      set { _fechaPago = value; }
    }

    public DateTime FechaCancelacion
    {
      get { return _fechaCancelacion; }
      set { _fechaCancelacion = value; }
    }

    public decimal Importe
    {
      get { return _importe; }
      set { _importe = value; }
    }

    public TipoPago Tipo
    {
      get { return _tipo; }
      set { _tipo = value; }
    }

    public StatusPago Status
    {
      get { return _status; }
      set { _status = value; }
    }
    
    /// <summary>
    /// AplicadoPor exposes _uAplicado, the id read from the UAplicado column; Aplicado is the
    /// matching date from FAplicado.
    /// </summary>
    public uint AplicadoPor
    {
      get { return _uAplicado; }
      set { _uAplicado = value; }
    }

    public DateTime Aplicado
    {
      get { return _fAplicado; }
      set { _fAplicado = value; }
    }

    public string NombreAplicado
    {
      get { return _nombreAplicado; }
      set { _nombreAplicado = value; }
    }
    #endregion

    public override void Extract(IDataReader reader)
    {
      base.Extract(reader);
      _folio = Entity.GetString(reader, "Folio");
      _idVenta = Entity.GetUInt(reader, "IdVenta");
      _idMetodoPago = Entity.GetUInt(reader, "IdMetodoPago");
      _idSaldoAFavor = Entity.GetUInt(reader, "IdSaldoAFavor");
      _idSucursal = Entity.GetUInt(reader, "IdSucursal");
      _idComprobante = Entity.GetUInt(reader, "IdComprobante");
      _fechaProgramada = Entity.GetDateTime(reader, "FechaProgramada");
      _fechaPago = Entity.GetDateTime(reader, "FechaPago");
      _fechaCancelacion = Entity.GetDateTime(reader, "FechaCancelacion");
      _importe = Entity.GetDecimal(reader, "Importe");
      // Type and status are converted from the CveTipo and CveStatus columns by their helper
      // classes rather than by Entity getters.
      _tipo = TipoPagoHelper.FromReader(reader, "CveTipo");
      _status = StatusPagoHelper.FromReader(reader, "CveStatus");
      _uAplicado = Entity.GetUInt(reader, "UAplicado");
      _fAplicado = Entity.GetDateTime(reader, "FAplicado");
      // The column is NombreAplica, while the property is NombreAplicado.
      _nombreAplicado = Entity.GetString(reader, "NombreAplica");
    }
  }

  public class ChequesPagarDesaplicarr : System.Collections.Generic.List<ChequesPagarDesaplicar>, IEntityList
  {
    #region [ " Constructores " ]
    public ChequesPagarDesaplicarr()
      : base()
    { }

    public ChequesPagarDesaplicarr(int capacity)
      : base(capacity)
    { }

    public ChequesPagarDesaplicarr(System.Collections.Generic.IEnumerable<ChequesPagarDesaplicar> list) 
      :  base(list)
    { }

    public ChequesPagarDesaplicarr(IDataReader reader)
      : base()
    {
      Extract(reader);
    }
    #endregion
    #region [ " Métodos " ]
    /// <summary>
    /// Appends one item per remaining row in reader order; because CompareTo compares Importe,
    /// calling Sort afterwards arranges the list by amount. An empty reader adds nothing, and the
    /// reader stays open.
    /// </summary>
    public void Extract(IDataReader reader)
    {
      System.Diagnostics.Debug.Assert(reader != null, "El data reader especificado debe ser diferente de nulo.");
      System.Diagnostics.Debug.Assert(!reader.IsClosed, "No es posible leer datos a partir de ldata reader especificado.");
      while (reader.Read())
        this.Add(new ChequesPagarDesaplicar(reader));
    }
    #endregion
  }
}
