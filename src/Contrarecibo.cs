/*
 * Contrarecibo records a date, a payment date, an amount, a type and a status, plus a Pagos list;
 * Contrarecibos collects them. Extract fills the scalar fields from the current IDataReader row
 * after the base class, and the list's Extract creates one Contrarecibo per row.
 */
#region [ " Referencias " ]

using System;
using System.Data;
using Zeion.Entities;

#endregion

namespace Evlatia.Entities
{
  public class Contrarecibo : Auditoria
  {

    #region [ " Atributos " ]

    private DateTime _fecha;
    private DateTime _fechaPago;
    private decimal _importe;
    private TipoContrarecibo _tipo;
    private Status _status;

    #endregion

    #region [ " Propiedades " ]
    /// <summary>
    /// Pagos is set by neither constructor nor Extract, so it is null until the caller assigns a
    /// list.
    /// </summary>
    public Pagos Pagos { get; set; }

    /// <summary>
    /// Dates start at DateTime.MinValue, the amount at 0, the type at LOGRA and the status at
    /// INACTIVO.
    /// </summary>
    public Contrarecibo()
    {
      _fecha = DateTime.MinValue;
      _fechaPago = DateTime.MinValue;
      _importe = 0;
      _tipo = TipoContrarecibo.LOGRA;
      _status = Status.INACTIVO;
    }

    public Contrarecibo(IDataReader reader)
    {
      Extract(reader);
    }

    public DateTime Fecha
    {
      get { return _fecha; }
      set { _fecha = value; }
    }

    public DateTime FechaPago
    {
      get { return _fechaPago; }
      set { _fechaPago = value; }
    }

    public decimal Importe
    {
      get { return _importe; }
      set { _importe = value; }
    }

    public TipoContrarecibo Tipo
    {
      get { return _tipo; }
      set { _tipo = value; }
    }

    public Status Status
    {
      get { return _status; }
      set { _status = value; }
    }

    #endregion

    #region [ "Métodos " ]
    public override void Extract(IDataReader reader)
    {
      base.Extract(reader);
      _fecha = Entity.GetDateTime(reader, "Fecha");
      _fechaPago = Entity.GetDateTime(reader, "FechaPago");
      _importe = Entity.GetDecimal(reader, "Importe");
      // The type comes from CveTipo through its helper; the status is read with INACTIVO passed
      // in, as in the other entities.
      _tipo = TipoContrareciboHelper.FromReader(reader, "CveTipo");
      _status = GetStatus(reader, "cvestatus", Status.INACTIVO);
    }
    #endregion
  }

  public class Contrarecibos : System.Collections.Generic.List<Contrarecibo>, IEntityList
  {
    #region [ " Constructores " ]
    public Contrarecibos()
      : base()
    { }

    public Contrarecibos(int capacity)
      : base(capacity)
    { }

    public Contrarecibos(System.Collections.Generic.IEnumerable<Contrarecibo> list)
      :  base(list)
    { }

    public Contrarecibos(IDataReader reader)
      : base()
    {
      Extract(reader);
    }
    #endregion
    #region [ " Métodos " ]
    /// <summary>
    /// Adds one Contrarecibo per remaining row, each with Pagos still null; the reader is not
    /// closed here.
    /// </summary>
    public void Extract(IDataReader reader)
    {
      System.Diagnostics.Debug.Assert(reader != null, "El data reader especificado debe ser diferente de nulo.");
      System.Diagnostics.Debug.Assert(!reader.IsClosed, "No es posible leer datos a partir de ldata reader especificado.");
      while (reader.Read())
        this.Add(new Contrarecibo(reader));
    }
    #endregion
  }
}
