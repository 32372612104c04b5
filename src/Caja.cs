/*
 * Caja holds a branch id and name, an invoice series and a status, and Cajas is a list of them. A
 * Caja is either built with fixed starting values or filled from the current IDataReader row by
 * Extract, which lets the base class read its columns first. Cajas.Extract walks a reader row by
 * row and creates one Caja per row.
 */
#region [ " Referencias " ]

using System.Data;
using Zeion.Entities;

#endregion

namespace Evlatia.Entities
{
  /// <summary>
  /// Clase que modela el comportamiento y el estado de las cajas.
  /// </summary>
  public class Caja : Auditoria
  {

    #region [ " Atributos " ]

    private uint _idSucursal;
    private string _sucursal;
    private string _serie;
    private Status _status;

    #endregion

    #region [ " Propiedades " ]


    /// <summary>
    /// Starts every field with a non-null value, so a new Caja has empty strings and INACTIVO
    /// rather than nulls.
    /// </summary>
    public Caja()
    {
      _idSucursal = 0;
      _sucursal = string.Empty;
      _serie = string.Empty;
      _status = Status.INACTIVO;
    }

    /// <summary>
    /// Skips the defaults above, so every field comes from the reader's current row; Read must
    /// already have returned true.
    /// </summary>
    public Caja(IDataReader reader)
    {
      Extract(reader);
    }

    public uint IdSucursal
    {
      get { return _idSucursal; }
      set { _idSucursal = value; }
    }

    public string Sucursal
    {
      get { return _sucursal; }
      set { _sucursal = value; }
    }
    
    public string Serie
    {
      get { return _serie; }
      set { _serie = value; }
    }

    public Status Status
    {
      get { return _status; }
      set { _status = value; }
    }

    #endregion


    #region [ " Métodos " ]
    public override void Extract(IDataReader reader)
    {
      base.Extract(reader);
      _idSucursal = Entity.GetUInt(reader, "IdSucursal");
      _sucursal = Entity.GetString(reader, "Sucursal");
      // The Serie property is filled from the SerieFactura column, not a column named Serie.
      _serie = Entity.GetString(reader, "SerieFactura");
      // INACTIVO is passed with the cvestatus column, the same value the parameterless constructor
      // starts with.
      _status = GetStatus(reader, "cvestatus", Status.INACTIVO);
    }
    #endregion
  }

  /// <summary>
  /// Colección que representa las cajas.
  /// </summary>
  public class Cajas : System.Collections.Generic.List<Caja>, IEntityList
  {
    #region [ " Constructores " ]
    public Cajas()
      : base()
    { }

    public Cajas(int capacity)
      : base(capacity)
    { }

    public Cajas(System.Collections.Generic.IEnumerable<Caja> list)
      :  base(list)
    { }

    public Cajas(IDataReader reader)
      : base()
    {
      Extract(reader);
    }
    #endregion
    #region [ " Métodos " ]
    /// <summary>
    /// Appends one Caja per remaining row and stops when Read returns false, so an empty result
    /// leaves the list unchanged and a second call adds to the items already there. The asserts run
    /// only in debug builds, and the reader stays open for the caller.
    /// </summary>
    public void Extract(IDataReader reader)
    {
      System.Diagnostics.Debug.Assert(reader != null, "El data reader especificado debe ser diferente de nulo.");
      System.Diagnostics.Debug.Assert(!reader.IsClosed, "No es posible leer datos a partir de ldata reader especificado.");
      while (reader.Read())
        this.Add(new Caja(reader));
    }
    #endregion
  }
}
