/*
 * Cheque carries one payment's bank data: origin and destination bank ids, names and accounts,
 * both RFCs, a folio, a date, a SPEI flag, seal, certificate number and CDA string, plus a status;
 * Cheques is a list of them. Each object is either built with empty defaults or loaded from the
 * current IDataReader row by Extract, which lets the base class read first and then assigns every
 * field of its own. Cheques.Extract consumes the reader row by row, creating one Cheque per row.
 */
#region [ " Referencias " ]

using System;
using System.Data;
using Zeion.Entities;

#endregion

namespace Evlatia.Entities
{
  public class Cheque : Auditoria
  {

    #region [ " Atributos " ]

    private uint _idPago;
    private uint _idBanco;
    private DateTime _fecha;
    private string _banco;
    private string _folio;
    private string _cuenta;
    private uint _idBancoDestino;
    private string _bancoDestino;
    private string _cuentaDestino;
    private string _rfcOrigen;
    private string _rfcDestino;
    private bool _spei;
    private string _sello;
    private string _numeroCertificado;
    private string _cadenaCDA;
    private Status _status;
    #endregion

    #region [ " Propiedades " ]


    /// <summary>
    /// _fecha is not set here, so it keeps default(DateTime), which equals DateTime.MinValue; every
    /// string starts empty rather than null.
    /// </summary>
    public Cheque()
    {
      _idPago = 0;
      _idBanco = 0;
      _folio = string.Empty;
      _banco = string.Empty;
      _cuenta = string.Empty;
      _idBancoDestino = 0;
      _bancoDestino = string.Empty;
      _cuentaDestino = string.Empty;
      _spei = false;
      _sello = string.Empty;
      _numeroCertificado = string.Empty;
      _cadenaCDA = string.Empty;
      _rfcOrigen = string.Empty;
      _rfcDestino = string.Empty;
      _status = Status.INACTIVO;
    }

    /// <summary>
    /// Extract assigns each field of this class, so all values come from the row the reader is on;
    /// Read must already have returned true.
    /// </summary>
    public Cheque(IDataReader reader)
    {
      this.Extract(reader);
    }

    public uint IdPago
    {
      get { return _idPago; }
      set { _idPago = value; }
    }

    public uint IdBanco
    {
      get { return _idBanco; }
      set { _idBanco = value; }
    }

    public DateTime Fecha
    {
      get { return _fecha; }
      set { _fecha = value; }
    }

    public string Folio
    {
      get { return _folio; }
      set { _folio = value; }
    }

    public string Banco
    {
      get { return _banco; }
      set { _banco = value; }
    }

    public string Cuenta
    {
      get { return _cuenta; }
      set { _cuenta = value; }
    }

    public uint IdBancoDestino
    {
      get { return _idBancoDestino; }
      set { _idBancoDestino = value; }
    }

    public string BancoDestino
    {
      get { return _bancoDestino; }
      set { _bancoDestino = value; }
    }

    public string CuentaDestino
    {
      get { return _cuentaDestino; }
      set { _cuentaDestino = value; }
    }

    public bool Spei
    {
      get { return _spei; }
      set { _spei = value; }
    }

    public string Sello
    {
      get { return _sello; }
      set { _sello = value; }
    }

    public string NumeroCertificado
    {
      get { return _numeroCertificado; }
      set { _numeroCertificado = value; }
    }

    public string CadenaCDA
    {
      get { return _cadenaCDA; }
      set { _cadenaCDA = value; }
    }

    public string RFCOrigen
    {
      get { return _rfcOrigen; }
      set { _rfcOrigen = value; }
    }

    public string RFCDestino
    {
      get { return _rfcDestino; }
      set { _rfcDestino = value; }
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
      _idPago = Entity.GetUInt(reader, "IdPago");
      _idBanco = Entity.GetUInt(reader, "IdBanco");
      _idBancoDestino = Entity.GetUInt(reader, "IdBancoDestino");
      _fecha = Entity.GetDateTime(reader, "Fecha");
      _folio = Entity.GetString(reader, "Folio");
      _banco = Entity.GetString(reader,"Banco");
      _bancoDestino = Entity.GetString(reader, "BancoDestino");
      _cuenta = Entity.GetString(reader, "Cuenta");
      _cuentaDestino = Entity.GetString(reader, "CuentaDestino");
      _rfcOrigen = Entity.GetString(reader, "RFCOrigen");
      _rfcDestino = Entity.GetString(reader, "RFCDestino");
      // Spei is stored as an integer column and any non-zero value becomes true, so 1 gives true
      // and 0 gives false.
      _spei = Entity.GetInt(reader, "Spei") != 0;
      _sello = Entity.GetString(reader, "Sello");
      _numeroCertificado = Entity.GetString(reader, "NumeroCertificado");
      _cadenaCDA = Entity.GetString(reader, "CadenaCDA");
      // The status column is read with INACTIVO passed in, matching the parameterless default.
      _status = GetStatus(reader, "cvestatus", Status.INACTIVO);
    }
    #endregion
  }

  public class Cheques : System.Collections.Generic.List<Cheque>, IEntityList
  {
    #region [ " Constructores " ]
    public Cheques()
      : base()
    { }

    public Cheques(int capacity)
      : base(capacity)
    { }

    /// <summary>
    /// List&lt;T&gt; copies the sequence into this list, but the Cheque objects themselves are
    /// shared with the source.
    /// </summary>
    public Cheques(System.Collections.Generic.IEnumerable<Cheque> list)
      :  base(list)
    { }

    public Cheques(IDataReader reader)
      : base()
    {
      Extract(reader);
    }
    #endregion
    #region [ " Métodos " ]
    /// <summary>
    /// Reads until Read returns false, adding one Cheque per row in reader order; with no rows the
    /// list stays as it was, and repeated calls append. The asserts are compiled only in debug
    /// builds, and the reader is not closed here.
    /// </summary>
    public void Extract(IDataReader reader)
    {
      System.Diagnostics.Debug.Assert(reader != null, "El data reader especificado debe ser diferente de nulo.");
      System.Diagnostics.Debug.Assert(!reader.IsClosed, "No es posible leer datos a partir de ldata reader especificado.");
      while (reader.Read())
        this.Add(new Cheque(reader));
    }
    #endregion
  }

}
