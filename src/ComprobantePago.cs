/*
 * ComprobantePago links a receipt id to a payment id and keeps the original series, folio and
 * receipt status; ComprobantePagos lists them. Unlike the Auditoria-based entities it derives from
 * Basico, whose Extract runs before this class reads its own columns from the current IDataReader
 * row. The list's Extract creates one link per reader row.
 */
#region [ " Referencias " ]

using System.Data;
using Zeion.Entities;

#endregion

namespace Evlatia.Entities
{
  /// <summary>
  /// Clase que modela la relación entre un comprobante y un pago.
  /// </summary>
  public class ComprobantePago : Basico
  {

    #region [ " Atributos " ]

    private uint _idComprobante;
    private uint _idPago;
    private string _serie;
    private uint _folio;
    private StatusComprobante _status;

    #endregion

    #region [ " Propiedades " ]

    /// <summary>
    /// A new link starts with both ids at 0, an empty series and status NO_EMITIDO.
    /// </summary>
    public ComprobantePago()
    {
      _idComprobante = 0;
      _idPago = 0;
      _serie = string.Empty;
      _folio = 0;
      _status = StatusComprobante.NO_EMITIDO;
    }

    public ComprobantePago(IDataReader reader)
    {
      Extract(reader);
    }

    public uint IdComprobante
    {
      get { return _idComprobante; }
      set { _idComprobante = value; }
    }

    public uint IdPago
    {
      get { return _idPago; }
      set { _idPago = value; }
    }
    
    /// <summary>
    /// SerieOriginal and FolioOriginal expose _serie and _folio, which Extract reads from the
    /// SerieOriginal and FolioOriginal columns.
    /// </summary>
    public string SerieOriginal
    {
      get { return _serie; }
      set { _serie = value; }
    }

    public uint FolioOriginal
    {
      get { return _folio; }
      set { _folio = value; }
    }

    public StatusComprobante Status
    {
      get { return _status; }
      set { _status = value; }
    }

    #endregion

        #region [ " Métodos " ]
    public override void Extract(IDataReader reader)
    {
      base.Extract(reader);
      _idComprobante = Entity.GetUInt(reader, "IdComprobante");
      _idPago = Entity.GetUInt(reader, "IdPago");
      _serie = Entity.GetString(reader, "SerieOriginal");
      _folio = Entity.GetUInt(reader, "FolioOriginal");
      _status = StatusComprobanteHelper.FromReader(reader, "CveStatus");
    }
    #endregion
  }

  /// <summary>
  /// Colección que representa la relación entre un comprobante y un pago.
  /// </summary>
  public class ComprobantePagos : System.Collections.Generic.List<ComprobantePago>, IEntityList
  {
    #region [ " Constructores " ]
    public ComprobantePagos()
      : base()
    { }

    public ComprobantePagos(int capacity)
      : base(capacity)
    { }

    public ComprobantePagos(System.Collections.Generic.IEnumerable<ComprobantePago> list) 
      :  base(list)
    { }

    public ComprobantePagos(IDataReader reader)
      : base()
    {
      Extract(reader);
    }
    #endregion
    #region [ " Métodos " ]
    /// <summary>
    /// Adds one link per remaining row in reader order and leaves the reader open; an empty result
    /// adds nothing, and the asserts run only in debug builds.
    /// </summary>
    public void Extract(IDataReader reader)
    {
      System.Diagnostics.Debug.Assert(reader != null, "El data reader especificado debe ser diferente de nulo.");
      System.Diagnostics.Debug.Assert(!reader.IsClosed, "No es posible leer datos a partir de ldata reader especificado.");
      while (reader.Read())
        this.Add(new ComprobantePago(reader));
    }
    #endregion
  }
}
