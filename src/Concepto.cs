/*
 * Concepto is one line of a receipt: receipt and article ids, product-or-service and unit keys,
 * long and short descriptions, a quantity, IVA and total amounts, an article type and a price
 * origin; Conceptos collects the lines. Each line is built with empty defaults or read from the
 * current IDataReader row through Extract, after the Auditoria base reads its columns.
 * Conceptos.Extract turns each remaining reader row into one line, and a Comprobante can hold such
 * a list through its Conceptos property.
 */
#region [ " Referencias " ]

using System.Data;
using Zeion.Entities;

#endregion

namespace Evlatia.Entities
{
  /// <summary>
  /// Clase que modela el comportamiento y el estado de un concepto de comprobante.
  /// </summary>
  public class Concepto : Auditoria
  {
    #region [ " Atributos " ]

    private uint _idComprobante;
    private uint _idArticulo;
    private string _cveProdServ;
    private string _cveUnidad;
    private string _descripcion;
    private string _descripcionCorta;
    /// <summary>
    /// Cantidad is a signed int while the ids are uint, so nothing here keeps a quantity from being
    /// negative.
    /// </summary>
    private int _cantidad;
    private decimal _iva;
    private decimal _importe;
    private TipoArticulo _tipo;
    private OrigenPrecio _origenPrecio;

    #endregion

    #region [ " Propiedades " ]


    /// <summary>
    /// Keys and descriptions start empty, amounts at zero, type PIEZA and price origin PRECIOS.
    /// </summary>
    public Concepto()
    {
      _idComprobante = 0;
      _idArticulo = 0;
      _cveProdServ = string.Empty;
      _cveUnidad = string.Empty;
      _descripcion = string.Empty;
      _descripcionCorta = string.Empty;
      _cantidad = 0;
      _iva = 0;
      _importe = 0;
      _tipo = TipoArticulo.PIEZA;
      _origenPrecio = OrigenPrecio.PRECIOS;
    }

    public Concepto(IDataReader reader)
    {
      Extract(reader);
    }

    public uint IdComprobante
    {
      get { return _idComprobante; }
      set { _idComprobante = value; }
    }

    public uint IdArticulo
    {
      get { return _idArticulo; }
      set { _idArticulo = value; }
    }
    
    public string CveProdServ
    {
      get { return _cveProdServ; }
      set { _cveProdServ = value; }
    }

    public string CveUnidad
    {
      get { return _cveUnidad; }
      set { _cveUnidad = value; }
    }

    public string Descripcion
    {
      get { return _descripcion; }
      set { _descripcion = value; }
    }

    public string DescripcionCorta
    {
      get { return _descripcionCorta; }
      set { _descripcionCorta = value; }
    }

    public int Cantidad
    {
      get { return _cantidad; }
      set { _cantidad = value; }
    }

    public decimal IVA
    {
      get { return _iva; }
      set { _iva = value; }
    }

    /// <summary>
    /// ImporteTotal is the property for _importe, which Extract reads from the Importe column; no
    /// total is computed here from Cantidad or IVA.
    /// </summary>
    public decimal ImporteTotal
    {
      get { return _importe; }
      set { _importe = value; }
    }

    public TipoArticulo Tipo
    {
      get { return _tipo; }
      set { _tipo = value; }
    }

    public OrigenPrecio OrigenPrecio
    {
      get { return _origenPrecio; }
      set { _origenPrecio = value; }
    }
    #endregion

    #region [ " Métodos " ]
    public override void Extract(IDataReader reader)
    {
      base.Extract(reader);
      _idComprobante = Entity.GetUInt(reader, "IdComprobante");
      _idArticulo = Entity.GetUInt(reader, "IdArticulo");
      _cveProdServ = Entity.GetString(reader, "CveProdServ");
      _cveUnidad = Entity.GetString(reader, "CveUnidad");
      _descripcion = Entity.GetString(reader, "Descripcion");
      _descripcionCorta = Entity.GetString(reader, "DescripcionCorta");
      _cantidad = Entity.GetInt(reader, "Cantidad");
      _iva = Entity.GetDecimal(reader, "Iva");
      _importe = Entity.GetDecimal(reader, "Importe");
      // Article type comes from the CveTipo column, but price origin from a column named
      // OrigenPrecio, each converted by its helper.
      _tipo = TipoArticuloHelper.FromReader(reader, "CveTipo");
      _origenPrecio = OrigenPrecioHelper.FromReader(reader, "OrigenPrecio");
    }
    #endregion
  }

  /// <summary>
  /// Colección que representa los conceptos de un un comprobante.
  /// </summary>
  public class Conceptos : System.Collections.Generic.List<Concepto>, IEntityList
  {
    #region [ " Constructores " ]
    public Conceptos()
      : base()
    { }

    public Conceptos(int capacity)
      : base(capacity)
    { }

    public Conceptos(System.Collections.Generic.IEnumerable<Concepto> list) 
      :  base(list)
    { }

    public Conceptos(IDataReader reader)
      : base()
    {
      Extract(reader);
    }
    #endregion
    #region [ " Métodos " ]
    /// <summary>
    /// Appends one Concepto per remaining row in reader order; this method does not attach the list
    /// to any Comprobante, so the caller assigns it to Comprobante.Conceptos when needed.
    /// </summary>
    public void Extract(IDataReader reader)
    {
      System.Diagnostics.Debug.Assert(reader != null, "El data reader especificado debe ser diferente de nulo.");
      System.Diagnostics.Debug.Assert(!reader.IsClosed, "No es posible leer datos a partir de ldata reader especificado.");
      while (reader.Read())
        this.Add(new Concepto(reader));
    }
    #endregion
  }
}
