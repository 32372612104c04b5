#region [ " Referencias " ]

using System;
using System.Data;
using Zeion.Entities;

#endregion

namespace Evlatia.Entities
{
  #region [ " Enumeraciones con sus métodos auxiliares en otros archivos " ]

  /// <summary>
  /// Tipos de pago; ver <see cref="TipoPagoHelper" />.
  /// </summary>
  public enum TipoPago
  {
    VENTA,
    FLETE,
    ENGANCHE,
    PRIMER_PAGO,
    ULTRACREDITO,
    COMISION,
    COBRANZA,
    CARGO_ADICIONAL,
    ANTICIPO,
    TRASLADO
  };

  /// <summary>
  /// Estatus de los pagos; ver <see cref="StatusPagoHelper" />.
  /// </summary>
  public enum StatusPago
  {
    NO_PAGADO,
    COBRAR_AL_ENTREGAR,
    PAGADO,
    CANCELADO,
    PAGQUEBRANTO,
    PAGDACION,
    QUEBRANTOPAGADO
  };

  /// <summary>
  /// Estatus de los comprobantes; ver <see cref="StatusComprobanteHelper" />.
  /// </summary>
  public enum StatusComprobante
  {
    PENDIENTE,
    NO_EMITIDO,
    EMITIDO,
    CANCELADO,
    SUSTITUIDO,
    QUEBRANTO
  };

  /// <summary>
  /// Tipos de pago de crédito; ver <see cref="TipoPagoCreditoHelper" />.
  /// </summary>
  public enum TipoPagoCredito
  {
    GASTO_COBRANZA,
    CARGO_PARCIALIDAD,
    INTERESES,
    CANCELACION
  };

  /// <summary>
  /// Origen de los saldos a favor; ver <see cref="TipoOrigenSaldoAFavorHelper" />.
  /// </summary>
  public enum TipoOrigenSaldoAFavor
  {
    APARTADO,
    CANCELACION,
    NOTA_CREDITO,
    EVLATIA_CANCELACION,
    EVLATIA_FLETE,
    EVLATIA_PAGO,
    EVLATIA_NOTA_CREDITO,
    EVLATIA_APARTADO
  };

  /// <summary>
  /// Tipos de contrarecibo; ver <see cref="TipoContrareciboHelper" />.
  /// </summary>
  public enum TipoContrarecibo
  {
    LOGRA,
    TALTAVEL
  };

  #endregion

  #region [ " Estatus de caja " ]

  /// <summary>
  /// Estatus de una sesión de caja.
  /// </summary>
  public enum StatusCaja
  {
    //Cadena=A
    ABIERTA,
    //Cadena=C
    CERRADA
  };

  /// <summary>
  /// Clase de métodos auxiliares para convertir los estatus de caja.
  /// </summary>
  public class StatusCajaHelper
  {
    /// <summary>
    /// Convierte en el valor de la enumeración una cadena con su código o su nombre; cualquier
    /// otro texto da ABIERTA.
    /// </summary>
    public static StatusCaja FromString(string value)
    {
      if (!string.IsNullOrEmpty(value))
      {
        value = value.ToUpper();
        if (Enum.IsDefined(typeof(StatusCaja), value))
          return (StatusCaja)Enum.Parse(typeof(StatusCaja), value);
        switch (value)
        {
          case "A": return StatusCaja.ABIERTA;
          case "C": return StatusCaja.CERRADA;
        }
      }
      return StatusCaja.ABIERTA;
    }

    /// <summary>
    /// Convierte en el valor de la enumeración un campo de un registro del datarecord.
    /// </summary>
    public static StatusCaja FromReader(IDataReader reader, string name, string defaultValue = "A")
    {
      return FromString(Entity.GetString(reader, name, defaultValue));
    }
  }

  #endregion

  #region [ " Tipos de comprobante y de artículo " ]

  /// <summary>
  /// Tipos de comprobante.
  /// </summary>
  public enum TipoComprobante
  {
    FACTURA_ELECTRONICA
  };

  /// <summary>
  /// Clase de métodos auxiliares para convertir los tipos de comprobante.
  /// </summary>
  public class TipoComprobanteHelper
  {
    /// <summary>
    /// Convierte en el valor de la enumeración una cadena con su nombre; cualquier otro texto da
    /// FACTURA_ELECTRONICA.
    /// </summary>
    public static TipoComprobante FromString(string value)
    {
      if (!string.IsNullOrEmpty(value))
      {
        value = value.ToUpper();
        if (Enum.IsDefined(typeof(TipoComprobante), value))
          return (TipoComprobante)Enum.Parse(typeof(TipoComprobante), value);
      }
      return TipoComprobante.FACTURA_ELECTRONICA;
    }

    /// <summary>
    /// Convierte en el valor de la enumeración un campo de un registro del datarecord.
    /// </summary>
    public static TipoComprobante FromReader(IDataReader reader, string name = "CveTipo")
    {
      return FromString(Entity.GetString(reader, name));
    }
  }

  /// <summary>
  /// Tipos de artículo de un concepto.
  /// </summary>
  public enum TipoArticulo
  {
    PIEZA
  };

  /// <summary>
  /// Clase de métodos auxiliares para convertir los tipos de artículo.
  /// </summary>
  public class TipoArticuloHelper
  {
    /// <summary>
    /// Convierte en el valor de la enumeración una cadena con su nombre; cualquier otro texto da
    /// PIEZA.
    /// </summary>
    public static TipoArticulo FromString(string value)
    {
      if (!string.IsNullOrEmpty(value))
      {
        value = value.ToUpper();
        if (Enum.IsDefined(typeof(TipoArticulo), value))
          return (TipoArticulo)Enum.Parse(typeof(TipoArticulo), value);
      }
      return TipoArticulo.PIEZA;
    }

    /// <summary>
    /// Convierte en el valor de la enumeración un campo de un registro del datarecord.
    /// </summary>
    public static TipoArticulo FromReader(IDataReader reader, string name = "CveTipo")
    {
      return FromString(Entity.GetString(reader, name));
    }
  }

  /// <summary>
  /// Origen del precio de un concepto.
  /// </summary>
  public enum OrigenPrecio
  {
    PRECIOS
  };

  /// <summary>
  /// Clase de métodos auxiliares para convertir el origen del precio.
  /// </summary>
  public class OrigenPrecioHelper
  {
    /// <summary>
    /// Convierte en el valor de la enumeración una cadena con su nombre; cualquier otro texto da
    /// PRECIOS.
    /// </summary>
    public static OrigenPrecio FromString(string value)
    {
      if (!string.IsNullOrEmpty(value))
      {
        value = value.ToUpper();
        if (Enum.IsDefined(typeof(OrigenPrecio), value))
          return (OrigenPrecio)Enum.Parse(typeof(OrigenPrecio), value);
      }
      return OrigenPrecio.PRECIOS;
    }

    /// <summary>
    /// Convierte en el valor de la enumeración un campo de un registro del datarecord.
    /// </summary>
    public static OrigenPrecio FromReader(IDataReader reader, string name = "OrigenPrecio")
    {
      return FromString(Entity.GetString(reader, name));
    }
  }

  #endregion

  #region [ " Clases relacionadas con el comprobante " ]

  /// <summary>
  /// Forma de crédito de un comprobante.
  /// </summary>
  public class FormaCredito { }

  /// <summary>
  /// Dirección de un comprobante.
  /// </summary>
  public class Lugar : Basico { }

  #endregion
}

namespace Evlatia.Entities.Ventas
{
  /// <summary>
  /// Documentos de venta de la información de un pago de crédito.
  /// </summary>
  public class Ventas { }
}
