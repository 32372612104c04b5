/*
 * One xUnit fact per list type. Each builds rows with Filas.Leer, loads them through that list's
 * constructor and compares the loaded properties with tuples. The rows mix numeric types,
 * lower-case codes and DBNull, so that conversion, code lookup and the values kept for missing
 * data are checked for each list. Payment rows are shared between three lists and extended column
 * by column with Fila. Codigos runs a round trip between codes and members for every helper that
 * has ToString.
 */
#region [ " Referencias " ]

using System;
using Xunit;
using Zeion.Entities;

#endregion

namespace Evlatia.Entities.Tests
{
  /// <summary>
  /// Una prueba por cada trabajo de la biblioteca: filas de una consulta cargadas por su lista.
  /// </summary>
  public class TrabajosTests
  {
    /// <summary>
    /// Three fixed dates, one with a time of day, so the tests can show that a loaded date keeps
    /// its time part.
    /// </summary>
    private static readonly DateTime D1 = new DateTime(2026, 1, 15);
    private static readonly DateTime D2 = new DateTime(2026, 2, 20, 13, 30, 0);
    private static readonly DateTime D3 = new DateTime(2026, 3, 5);

    /// <summary>
    /// Column list shared by Pagos, PagosEx and ChequesPagarDesaplicarr; tests append extra columns
    /// to it, and Fila appends the matching values.
    /// </summary>
    private const string ColumnasPago = "Id,IdVenta,IdMetodoPago,IdSaldoAFavor,IdSucursal,IdComprobante,FechaProgramada,"
      + "FechaPago,FechaCancelacion,Importe,CveTipo,CveStatus,UAplicado,FAplicado,NombreAplica";
    /// <summary>
    /// Every field filled with a uint, date or code. At 300.25 it is the larger amount, so it sorts
    /// last.
    /// </summary>
    private static readonly object[] PagoCaro = { 1u, 10u, 2u, 3u, 4u, 5u, D1, D2, D3, 300.25m, "E", "P", 7u, D2, "Ana" };
    /// <summary>
    /// Ids given as int, long or DBNull, lower-case "tr" and code "q". The tests expect them as
    /// uints or 0, TRASLADO, PAGQUEBRANTO, DateTime.MinValue for null dates and "" for a null name.
    /// </summary>
    private static readonly object[] PagoBarato = { 2u, 11, 0, 0, 4L, DBNull.Value, D1, DBNull.Value, DBNull.Value, 99m, "tr", "q", DBNull.Value, DBNull.Value, DBNull.Value };

    [Fact]
    public void Catalogo_de_bancos()
    {
      // The column name "cvestatus" differs in case on purpose. "d" is lower case but is still
      // expected to map to DESTINO.
      Bancos bancos = new Bancos(Filas.Leer("Id,Nombre,cvestatus,CveTipo",
        new object[] { 1u, "Banco Uno", "I", "O" },
        new object[] { 2u, "Banco Dos", "A", "d" }));

      Assert.Equal(2, bancos.Count);
      Assert.Equal((1u, "Banco Uno", Status.INACTIVO, TipoBanco.ORIGEN), (bancos[0].Id, bancos[0].Nombre, bancos[0].Status, bancos[0].Tipo));
      Assert.Equal((2u, "Banco Dos", Status.ACTIVO, TipoBanco.DESTINO), (bancos[1].Id, bancos[1].Nombre, bancos[1].Status, bancos[1].Tipo));
    }

    [Fact]
    public void Cajas()
    {
      // The second caja has a null cvestatus and is expected to load as INACTIVO.
      // StatusHelper.FromReader would default to "A" (ACTIVO), so this list keeps its own default
      // for a null status.
      Cajas cajas = new Cajas(Filas.Leer("Id,IdSucursal,Sucursal,SerieFactura,cvestatus",
        new object[] { 1u, 3u, "Centro", "FA", "A" },
        new object[] { 2u, 4u, "Norte", "FB", DBNull.Value }));

      // The value comes from the SerieFactura column but is read through the Serie property.
      Assert.Equal((1u, 3u, "Centro", "FA", Status.ACTIVO), (cajas[0].Id, cajas[0].IdSucursal, cajas[0].Sucursal, cajas[0].Serie, cajas[0].Status));
      Assert.Equal((2u, 4u, "Norte", "FB", Status.INACTIVO), (cajas[1].Id, cajas[1].IdSucursal, cajas[1].Sucursal, cajas[1].Serie, cajas[1].Status));
    }

    [Fact]
    public void Sesiones_de_caja_y_sus_movimientos()
    {
      // SesionesCaja and MovimientosCaja get identical rows and are expected to load the same
      // values.
      string columnas = "Id,IdCaja,IdSucursal,SerieFactura,Fecha,CveMovimientos,StatusMovimiento,UCerrado,FCerrado";
      // "S" gives Logical.SI and "C" gives StatusCaja.CERRADA; closer 8 and D2 fill CerradoPor and
      // Cerrado.
      object[] cerrada = { 1u, 5u, 3u, "FA", D1, "S", "C", 8u, D2 };
      // A null closer and a null closing date must load as 0 and DateTime.MinValue.
      object[] abierta = { 2u, 6u, 3u, "FA", D2, "N", "A", DBNull.Value, DBNull.Value };

      SesionesCaja sesiones = new SesionesCaja(Filas.Leer(columnas, cerrada, abierta));
      MovimientosCaja movimientos = new MovimientosCaja(Filas.Leer(columnas, cerrada, abierta));
      // The IdMovimiento column is expected to appear as the IdTurno property.
      DetalleMovimientosCaja detalle = new DetalleMovimientosCaja(Filas.Leer("Id,IdMovimiento,IdPago,cvestatus",
        new object[] { 9u, 1u, 40u, "I" }, new object[] { 10u, 2u, 41u, "A" }));

      Assert.Equal((1u, 5u, 3u, D1, Logical.SI, StatusCaja.CERRADA, 8u, D2), (sesiones[0].Id, sesiones[0].IdCaja, sesiones[0].IdSucursal,
        sesiones[0].Fecha, sesiones[0].TieneMovimientos, sesiones[0].Status, sesiones[0].CerradoPor, sesiones[0].Cerrado));
      Assert.Equal((2u, 6u, D2, Logical.NO, StatusCaja.ABIERTA, 0u, DateTime.MinValue), (sesiones[1].Id, sesiones[1].IdCaja,
        sesiones[1].Fecha, sesiones[1].TieneMovimientos, sesiones[1].Status, sesiones[1].CerradoPor, sesiones[1].Cerrado));
      Assert.Equal((1u, 5u, 3u, D1, Logical.SI, StatusCaja.CERRADA, 8u, D2), (movimientos[0].Id, movimientos[0].IdCaja, movimientos[0].IdSucursal,
        movimientos[0].Fecha, movimientos[0].TieneMovimientos, movimientos[0].Status, movimientos[0].CerradoPor, movimientos[0].Cerrado));
      Assert.Equal((Logical.NO, StatusCaja.ABIERTA, 0u, DateTime.MinValue), (movimientos[1].TieneMovimientos, movimientos[1].Status,
        movimientos[1].CerradoPor, movimientos[1].Cerrado));
      Assert.Equal((9u, 1u, 40u, Status.INACTIVO), (detalle[0].Id, detalle[0].IdTurno, detalle[0].IdPago, detalle[0].Status));
      Assert.Equal((10u, 2u, 41u, Status.ACTIVO), (detalle[1].Id, detalle[1].IdTurno, detalle[1].IdPago, detalle[1].Status));
    }

    [Fact]
    public void Cheques_y_transferencias()
    {
      // Seventeen columns; Spei is a bool in the first row and DBNull in the second.
      Cheques cheques = new Cheques(Filas.Leer("Id,IdPago,IdBanco,IdBancoDestino,Fecha,Folio,Banco,BancoDestino,Cuenta,CuentaDestino,"
        + "RFCOrigen,RFCDestino,Spei,Sello,NumeroCertificado,CadenaCDA,cvestatus",
        new object[] { 1u, 20u, 3u, 4u, D1, "000123", "Banco Uno", "Banco Dos", "111", "222", "AAA010101AAA", "BBB020202BBB", true, "sello", "300010", "||cda||", "A" },
        new object[] { 2u, 21u, 5u, DBNull.Value, D2, "000124", "Banco Tres", DBNull.Value, "333", DBNull.Value, "CCC030303CCC", DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, "I" }));

      Cheque c = cheques[0];
      Assert.Equal((1u, 20u, 3u, 4u, D1, "000123", "Banco Uno", "Banco Dos"), (c.Id, c.IdPago, c.IdBanco, c.IdBancoDestino, c.Fecha, c.Folio, c.Banco, c.BancoDestino));
      Assert.Equal(("111", "222", "AAA010101AAA", "BBB020202BBB", true, "sello", "300010", "||cda||", Status.ACTIVO),
        (c.Cuenta, c.CuentaDestino, c.RFCOrigen, c.RFCDestino, c.Spei, c.Sello, c.NumeroCertificado, c.CadenaCDA, c.Status));
      c = cheques[1];
      // A null bank, account, RFC or seal is expected as "", a null id as 0 and a null Spei as
      // false.
      Assert.Equal((2u, 21u, 5u, 0u, D2, "Banco Tres", "", "333", "", "CCC030303CCC", "", false, "", Status.INACTIVO),
        (c.Id, c.IdPago, c.IdBanco, c.IdBancoDestino, c.Fecha, c.Banco, c.BancoDestino, c.Cuenta, c.CuentaDestino, c.RFCOrigen, c.RFCDestino, c.Spei, c.Sello, c.Status));
    }

    [Fact]
    public void Cheques_por_desaplicar_ordenados_por_importe()
    {
      // Folio goes last because Fila appends it after the shared payment values.
      ChequesPagarDesaplicarr cheques = new ChequesPagarDesaplicarr(Filas.Leer(ColumnasPago + ",Folio",
        Fila(PagoCaro, "F-1"), Fila(PagoBarato, "F-2")));
      // After sorting by ascending Importe, the 99 row is at index 0 and the 300.25 row at index
      // 1.
      cheques.Sort();

      ChequesPagarDesaplicar c = cheques[1];
      Assert.Equal((1u, "F-1", 10u, 2u, 3u, 4u, 5u, D1, D2, D3), (c.Id, c.Folio, c.IdVenta, c.IdMetodoPago, c.IdSaldoAFavor, c.IdSucursal, c.IdComprobante,
        c.FechaProgramada, c.FechaPago, c.FechaCancelacion));
      // "E" must map to ENGANCHE and "P" to PAGADO; UAplicado and FAplicado load as AplicadoPor
      // and Aplicado.
      Assert.Equal((300.25m, TipoPago.ENGANCHE, StatusPago.PAGADO, 7u, D2, "Ana"), (c.Importe, c.Tipo, c.Status, c.AplicadoPor, c.Aplicado, c.NombreAplicado));
      c = cheques[0];
      // IdVenta given as int 11 is read as 11u, and the null IdComprobante as 0.
      Assert.Equal((2u, "F-2", 11u, 0u, 99m, TipoPago.TRASLADO, StatusPago.PAGQUEBRANTO, 0u, ""), (c.Id, c.Folio, c.IdVenta, c.IdComprobante,
        c.Importe, c.Tipo, c.Status, c.AplicadoPor, c.NombreAplicado));
    }

    [Fact]
    public void Comprobantes_con_direcciones_y_datos_de_emision()
    {
      // Shared by Comprobantes and EmisionComprobantes, which also reads these columns before its
      // own.
      string columnas = "Id,IdMovimiento,IdVenta,IdRazonSocial,IdDireccion,IdFacturacionDir,CveTipo,CveOrigen,Rfc,RazonSocial,Serie,Folio,Fecha,"
        + "PctImpuesto,PctInteres,Subtotal,PrimerPago,Intereses,Impuesto,Importe,Observaciones,CveStatus,XMLNombre,PDFNombre,Regimenfiscal,Nombreregimen";
      // CveTipo is the member name itself, "CC" is expected as COBRANZA and "E" as EMITIDO. The
      // amounts are taken as given: 1160 equals subtotal 1000 plus tax 160, but nothing here
      // recomputes it.
      object[] factura = { 1u, 2u, 3u, 4u, 5u, 6u, "FACTURA_ELECTRONICA", "CC", "AAA010101AAA", "Cliente SA", "A", 1001u, D1,
        0.16m, 0.02m, 1000m, 100m, 20m, 160m, 1160m, "nota", "E", "A1001.xml", "A1001.pdf", "601", "General" };
      // A null CveTipo still gives FACTURA_ELECTRONICA, the only member, and "ce" in lower case
      // gives CARGOS_EXT.
      object[] otra = { 7u, 0u, 8u, 0u, 0u, 0u, DBNull.Value, "ce", "BBB", "Otro", "B", 7u, D2,
        0m, 0m, 50m, 0m, 0m, 8m, 58m, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value };

      Comprobantes comprobantes = new Comprobantes(Filas.Leer(columnas, factura, otra));
      Comprobante c = comprobantes[0];
      Assert.Equal((1u, 2u, 3u, 4u, 5u, 6u, TipoComprobante.FACTURA_ELECTRONICA, OrigenComprobante.COBRANZA, "AAA010101AAA", "Cliente SA", "A", 1001u, D1),
        (c.Id, c.IdMovimiento, c.IdVenta, c.IdRazonSocial, c.IdDireccion, c.IdFacturacionDir, c.Tipo, c.Origen, c.RFC, c.RazonSocial, c.Serie, c.Folio, c.Fecha));
      Assert.Equal((0.16m, 0.02m, 1000m, 100m, 20m, 160m, 1160m, "nota", StatusComprobante.EMITIDO, "A1001.xml", "A1001.pdf", "601", "General"),
        (c.PorcentajeImpuesto, c.PorcentajeInteres, c.Subtotal, c.PrimerPago, c.Intereses, c.Impuesto, c.Importe, c.Observaciones, c.Status,
        c.NombreXML, c.NombrePDF, c.Regimenfiscal, c.Nombreregimen));
      c = comprobantes[1];
      // A null CveStatus is expected as NO_EMITIDO, although StatusComprobanteHelper falls back to
      // CANCELADO for null text, so the list applies its own default.
      Assert.Equal((7u, OrigenComprobante.CARGOS_EXT, "B", 7u, 58m, "", StatusComprobante.NO_EMITIDO, ""), (c.Id, c.Origen, c.Serie, c.Folio, c.Importe,
        c.Observaciones, c.Status, c.NombreXML));

      // Unlike the null or id-less Lugar in ReglasTests, a Lugar with an id replaces the stored
      // ids.
      c.Direccion = new Lugar { Id = 30 };
      c.FacturacionDir = new Lugar { Id = 31 };
      Assert.Equal((30u, 31u), (c.IdDireccion, c.IdFacturacionDir));

      // The leading comma is needed because this text is appended to columnas.
      string emision = ",Email,CuentaPago,FormaPago,FormaPagoEnum,MetodoPago,MetodoPagoNombre,CondicionPago,NumeroParcialidades,UsoCFDI,NombreUsoCFDI";
      EmisionComprobantes emitidos = new EmisionComprobantes(Filas.Leer(columnas + emision,
        Fila(factura, "a@b.mx", "1234", "03", 3, "PUE", "Pago en una exhibición", "Contado", 6u, 3, "Gastos en general"),
        Fila(otra, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, "PPD", DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value)));
      EmisionComprobante e = emitidos[0];
      // Email loads into Emails and CondicionPago into CondicionesPago; FormaPagoEnum and UsoCFDI
      // are ints, NumeroParcialidades a uint.
      Assert.Equal((1u, 1160m, "a@b.mx", "1234", "03", 3, "PUE", "Pago en una exhibición", "Contado", 6u, 3, "Gastos en general"), (e.Id, e.Importe,
        e.Emails, e.CuentaPago, e.FormaPago, e.FormaPagoEnum, e.MetodoPago, e.MetodoPagoNombre, e.CondicionesPago, e.NumeroParcialidades, e.UsoCFDI, e.NombreUsoCFDI));
      e = emitidos[1];
      // Null emission fields are expected as "" for text and 0 or 0u for numbers, while "PPD" is
      // kept as given.
      Assert.Equal((7u, "", 0, "PPD", 0u, 0), (e.Id, e.Emails, e.FormaPagoEnum, e.MetodoPago, e.NumeroParcialidades, e.UsoCFDI));
    }

    [Fact]
    public void Conceptos_de_comprobante()
    {
      // The second concept has Cantidad -1, a negative quantity that must load unchanged, and null
      // CveTipo and OrigenPrecio.
      Conceptos conceptos = new Conceptos(Filas.Leer("Id,IdComprobante,IdArticulo,CveProdServ,CveUnidad,Descripcion,DescripcionCorta,Cantidad,Iva,Importe,CveTipo,OrigenPrecio",
        new object[] { 1u, 5u, 70u, "52141500", "H87", "Refrigerador de dos puertas", "Refri", 2, 320m, 4320m, "pieza", "PRECIOS" },
        new object[] { 2u, 5u, 71u, "01010101", "E48", "Flete", "Flete", -1, 16m, 116m, DBNull.Value, DBNull.Value }));

      Concepto c = conceptos[0];
      Assert.Equal((1u, 5u, 70u, "52141500", "H87", "Refrigerador de dos puertas", "Refri", 2, 320m, 4320m, TipoArticulo.PIEZA, OrigenPrecio.PRECIOS),
        (c.Id, c.IdComprobante, c.IdArticulo, c.CveProdServ, c.CveUnidad, c.Descripcion, c.DescripcionCorta, c.Cantidad, c.IVA, c.ImporteTotal, c.Tipo, c.OrigenPrecio));
      c = conceptos[1];
      // The null CveTipo falls back to PIEZA, the only TipoArticulo member.
      Assert.Equal((2u, 71u, "Flete", -1, 16m, 116m, TipoArticulo.PIEZA), (c.Id, c.IdArticulo, c.Descripcion, c.Cantidad, c.IVA, c.ImporteTotal, c.Tipo));
    }

    [Fact]
    public void Timbres_y_relacion_comprobante_pago()
    {
      // A null FechaCancelacion must load as DateTime.MinValue; "I" gives INACTIVO.
      Timbres timbres = new Timbres(Filas.Leer("Id,IdComprobante,UUID,Fecha,FechaCancelacion,cvestatus",
        new object[] { 1u, 5u, "6F9619FF-8B86-D011-B42D-00C04FC964FF", D1, DBNull.Value, "A" },
        new object[] { 2u, 6u, "7A9619FF-8B86-D011-B42D-00C04FC964FF", D1, D3, "I" }));
      // CveStatus is read as StatusComprobante: "C" is expected as CANCELADO and "S" as
      // SUSTITUIDO.
      ComprobantePagos relaciones = new ComprobantePagos(Filas.Leer("Id,IdComprobante,IdPago,SerieOriginal,FolioOriginal,CveStatus",
        new object[] { 1u, 5u, 40u, "A", 1001u, "C" },
        new object[] { 2u, 6u, 41u, "B", 7u, "S" }));

      Assert.Equal((1u, 5u, "6F9619FF-8B86-D011-B42D-00C04FC964FF", D1, DateTime.MinValue, Status.ACTIVO),
        (timbres[0].Id, timbres[0].IdComprobante, timbres[0].UUID, timbres[0].Fecha, timbres[0].FechaCancelacion, timbres[0].Status));
      Assert.Equal((2u, 6u, D3, Status.INACTIVO), (timbres[1].Id, timbres[1].IdComprobante, timbres[1].FechaCancelacion, timbres[1].Status));
      Assert.Equal((1u, 5u, 40u, "A", 1001u, StatusComprobante.CANCELADO), (relaciones[0].Id, relaciones[0].IdComprobante, relaciones[0].IdPago,
        relaciones[0].SerieOriginal, relaciones[0].FolioOriginal, relaciones[0].Status));
      Assert.Equal((2u, "B", 7u, StatusComprobante.SUSTITUIDO), (relaciones[1].Id, relaciones[1].SerieOriginal, relaciones[1].FolioOriginal, relaciones[1].Status));
    }

    [Fact]
    public void Pagos_ordenados_por_importe()
    {
      Pagos pagos = new Pagos(Filas.Leer(ColumnasPago, PagoCaro, PagoBarato));
      // PagosEx uses the same payment rows plus MetodoPago and Sucursal, and is expected to sort
      // the same way as Pagos.
      PagosEx extendidos = new PagosEx(Filas.Leer(ColumnasPago + ",MetodoPago,Sucursal", Fila(PagoCaro, "Efectivo", "Centro"), Fila(PagoBarato, "Cheque", "Norte")));
      pagos.Sort();
      extendidos.Sort();

      Pago p = pagos[1];
      Assert.Equal((1u, 10u, 2u, 3u, 4u, 5u, D1, D2, D3), (p.Id, p.IdVenta, p.IdMetodoPago, p.IdSaldoAFavor, p.IdSucursal, p.IdComprobante,
        p.FechaProgramada, p.FechaPago, p.FechaCancelacion));
      Assert.Equal((300.25m, TipoPago.ENGANCHE, StatusPago.PAGADO, 7u, D2, "Ana"), (p.Importe, p.Tipo, p.Status, p.AplicadoPor, p.Aplicado, p.NombreAplicado));
      p = pagos[0];
      // IdSucursal given as the long 4 must load as 4u, and the null FechaPago as
      // DateTime.MinValue.
      Assert.Equal((2u, 11u, 4u, DateTime.MinValue, 99m, TipoPago.TRASLADO, StatusPago.PAGQUEBRANTO, ""), (p.Id, p.IdVenta, p.IdSucursal, p.FechaPago,
        p.Importe, p.Tipo, p.Status, p.NombreAplicado));
      Assert.Equal((2u, 99m, "Cheque", "Norte"), (extendidos[0].Id, extendidos[0].Importe, extendidos[0].MetodoPago, extendidos[0].Sucursal));
      Assert.Equal((1u, StatusPago.PAGADO, "Efectivo", "Centro"), (extendidos[1].Id, extendidos[1].Status, extendidos[1].MetodoPago, extendidos[1].Sucursal));
    }

    [Fact]
    public void Pagos_de_credito_y_ordenes_de_nuevo_credito()
    {
      // Codes in mixed case: "GC"/"E", "in"/"c" and "ca" with a null status. The null status is
      // expected as RECIBIDO, which is also StatusPagoCreditoHelper's fallback.
      PagosCreditos creditos = new PagosCreditos(Filas.Leer("Id,IdCreditoCliente,IdComprobante,IdVenta,Referencia,Solicitud,FechaVencimiento,Parcialidad,CveTipo,CveStatus",
        new object[] { 1u, 8u, 5u, 10u, "REF-1", "SOL-9", D1, 250.5m, "GC", "E" },
        new object[] { 2u, 8u, 6u, 11u, "REF-2", "SOL-9", D2, 10m, "in", "c" },
        new object[] { 3u, 9u, 7u, 12u, "REF-3", "SOL-7", D3, 5m, "ca", DBNull.Value }));
      // Only the Id column, so this test checks just the row count.
      CargaPagosCreditos cargas = new CargaPagosCreditos(Filas.Leer("Id", new object[] { 1u }, new object[] { 2u }));
      // Column names are lower case. Cvestatus is kept as raw text ("A" and "") and not converted
      // to Status, and a null Clavepromocion or Telefono loads as "".
      Ordenesnuevocredito ordenes = new Ordenesnuevocredito(Filas.Leer("Id,solicitud,idventa,vecesdias,alcorriente,fecha,cvestatus,"
        + "Importeprestamo,Importeprestamointeres,Clavepromocion,Activacion,idcliente,Telefono",
        new object[] { 1u, "SOL-9", 10u, 15u, 1u, D1, "A", 5000m, 5750m, "PROMO", 1u, 33u, "5551234567" },
        new object[] { 2u, "SOL-7", 12u, 30u, 0u, D2, "", 800m, 880m, DBNull.Value, 0u, 34u, DBNull.Value }));

      PagoCredito c = creditos[0];
      Assert.Equal((1u, 8u, 5u, 10u, "REF-1", "SOL-9", D1, 250.5m, TipoPagoCredito.GASTO_COBRANZA, StatusPagoCredito.ENVIADO), (c.Id, c.IdCreditoCliente,
        c.IdComprobante, c.IdVenta, c.Referencia, c.ReferenciaCredito, c.FechaVencimiento, c.Parcialidad, c.TipoCredito, c.Status));
      Assert.Equal((TipoPagoCredito.INTERESES, StatusPagoCredito.CANCELADO), (creditos[1].TipoCredito, creditos[1].Status));
      Assert.Equal((TipoPagoCredito.CANCELACION, StatusPagoCredito.RECIBIDO), (creditos[2].TipoCredito, creditos[2].Status));
      Assert.Equal(2, cargas.Count);
      Ordennuevocredito o = ordenes[0];
      Assert.Equal((1u, "SOL-9", 10u, 15u, 1u, D1, "A", 5000m, 5750m, "PROMO", 1u, 33u, "5551234567"), (o.Id, o.Solicitud, o.Idventa, o.Vecesdias,
        o.alcorriente, o.Fecha, o.Cvestatus, o.Importeprestamo, o.Importeprestamointeres, o.Clavepromocion, o.Activacion, o.Idcliente, o.Telefono));
      o = ordenes[1];
      Assert.Equal((2u, "SOL-7", 30u, "", "", 34u, ""), (o.Id, o.Solicitud, o.Vecesdias, o.Cvestatus, o.Clavepromocion, o.Idcliente, o.Telefono));
    }

    [Fact]
    public void Contrarecibos()
    {
      // "L" gives LOGRA and the lower-case "u" gives TALTAVEL; a null FechaPago loads as
      // DateTime.MinValue.
      Contrarecibos recibos = new Contrarecibos(Filas.Leer("Id,Fecha,FechaPago,Importe,CveTipo,cvestatus",
        new object[] { 1u, D1, D2, 1500m, "L", "A" },
        new object[] { 2u, D2, DBNull.Value, 80.75m, "u", "I" }));

      Assert.Equal((1u, D1, D2, 1500m, TipoContrarecibo.LOGRA, Status.ACTIVO), (recibos[0].Id, recibos[0].Fecha, recibos[0].FechaPago, recibos[0].Importe,
        recibos[0].Tipo, recibos[0].Status));
      Assert.Equal((2u, D2, DateTime.MinValue, 80.75m, TipoContrarecibo.TALTAVEL, Status.INACTIVO), (recibos[1].Id, recibos[1].Fecha, recibos[1].FechaPago,
        recibos[1].Importe, recibos[1].Tipo, recibos[1].Status));
    }

    [Fact]
    public void Saldos_a_favor()
    {
      // "CN" is expected as EVLATIA_NOTA_CREDITO and "a" as APARTADO. Here a null status gives
      // ACTIVO and a null CveDevolucion gives Logical.NO, unlike the INACTIVO expected for a null
      // status in Cajas.
      SaldosAFavor saldos = new SaldosAFavor(Filas.Leer("Id,IdOrigen,IdCliente,Importe,Saldo,CveOrigen,CveDevolucion,CveStatus",
        new object[] { 1u, 40u, 33u, 500m, 120m, "CN", "S", "I" },
        new object[] { 2u, 41u, 34u, 90m, 90m, "a", DBNull.Value, DBNull.Value }));

      Assert.Equal((1u, 40u, 33u, 500m, 120m, TipoOrigenSaldoAFavor.EVLATIA_NOTA_CREDITO, Logical.SI, Status.INACTIVO), (saldos[0].Id, saldos[0].IdOrigen,
        saldos[0].IdCliente, saldos[0].Importe, saldos[0].Saldo, saldos[0].Origen, saldos[0].Devolver, saldos[0].Status));
      Assert.Equal((2u, 34u, TipoOrigenSaldoAFavor.APARTADO, Logical.NO, Status.ACTIVO), (saldos[1].Id, saldos[1].IdCliente, saldos[1].Origen,
        saldos[1].Devolver, saldos[1].Status));
    }

    [Fact]
    public void Polizas_de_seguro()
    {
      // The second policy has a null Beneficiario, SegundoNombre and FechaFinal, expected as "",
      // "" and DateTime.MinValue.
      PolizasSeguro polizas = new PolizasSeguro(Filas.Leer("Id,IdVenta,IdFactura,Asegurado,Beneficiario,Nombre,SegundoNombre,Paterno,Materno,Serie,Folio,"
        + "FechaInicial,FechaFinal,FechaFactura,CveStatus",
        new object[] { 1u, 10u, 5u, "Juan Pérez", "María López", "Juan", "Carlos", "Pérez", "Gómez", "A", 1001u, D1, D3, D2, "A" },
        new object[] { 2u, 11u, 6u, "Ana Ruiz", DBNull.Value, "Ana", DBNull.Value, "Ruiz", "Soto", "B", 7u, D2, DBNull.Value, D2, "I" }));

      PolizaSeguro p = polizas[0];
      Assert.Equal((1u, 10u, 5u, "Juan Pérez", "María López", "Juan", "Carlos", "Pérez", "Gómez", "A", 1001u, D1, D3, D2, Status.ACTIVO), (p.Id, p.IdVenta,
        p.IdFactura, p.Asegurado, p.Beneficiario, p.Nombre, p.SegundoNombre, p.Paterno, p.Materno, p.Serie, p.Folio, p.FechaInicial, p.FechaFinal, p.FechaFactura, p.Status));
      p = polizas[1];
      Assert.Equal((2u, "", "", DateTime.MinValue, Status.INACTIVO), (p.Id, p.Beneficiario, p.SegundoNombre, p.FechaFinal, p.Status));
    }

    [Fact]
    public void Conversion_de_codigos()
    {
      // Codes are listed in the enum's declaration order, so "O" pairs with ORIGEN and "D" with
      // DESTINO.
      Codigos(TipoBancoHelper.ToString, TipoBancoHelper.FromString, TipoBancoHelper.FromReader, "O", "D");
      Codigos(StatusPagoCreditoHelper.ToString, StatusPagoCreditoHelper.FromString, StatusPagoCreditoHelper.FromReader, "R", "E", "C");
      Codigos(OrigenComprobanteHelper.ToString, OrigenComprobanteHelper.FromString, OrigenComprobanteHelper.FromReader,
        "V", "F", "B", "C", "CA", "CC", "CO", "AN", "R", "Q", "CE");
      Codigos(TipoOrigenSaldoAFavorHelper.ToString, TipoOrigenSaldoAFavorHelper.FromString, TipoOrigenSaldoAFavorHelper.FromReader,
        "A", "V", "C", "VN", "FN", "PN", "CN", "AN");
      Codigos(TipoContrareciboHelper.ToString, TipoContrareciboHelper.FromString, TipoContrareciboHelper.FromReader, "L", "U");
      Codigos(TipoPagoCreditoHelper.ToString, TipoPagoCreditoHelper.FromString, TipoPagoCreditoHelper.FromReader, "GC", "CP", "IN", "CA");
      // In order: VENTA=V, FLETE=F, ENGANCHE=E, PRIMER_PAGO=P, ULTRACREDITO=U, COMISION=C,
      // COBRANZA=CO, CARGO_ADICIONAL=CA, ANTICIPO=AN, TRASLADO=TR.
      Codigos(TipoPagoHelper.ToString, TipoPagoHelper.FromString, TipoPagoHelper.FromReader, "V", "F", "E", "P", "U", "C", "CO", "CA", "AN", "TR");
      // NO_PAGADO=N, COBRAR_AL_ENTREGAR=E, PAGADO=P, CANCELADO=C, PAGQUEBRANTO=Q, PAGDACION=D,
      // QUEBRANTOPAGADO=W; so "O" has no member of its own.
      Codigos(StatusPagoHelper.ToString, StatusPagoHelper.FromString, StatusPagoHelper.FromReader, "N", "E", "P", "C", "Q", "D", "W");
      Codigos(StatusComprobanteHelper.ToString, StatusComprobanteHelper.FromString, StatusComprobanteHelper.FromReader, "P", "N", "E", "C", "S", "Q");
    }

    /// <summary>
    /// Cada miembro da su código y lo recupera de él en minúsculas y de una columna; un valor
    /// fuera de la enumeración da "0".
    /// </summary>
    private static void Codigos<T>(Func<T, string> aCodigo, Func<string, T> deCodigo,
      Func<System.Data.IDataReader, string, string, T> deColumna, params string[] codigos) where T : struct, Enum
    {
      // GetValues sorts by underlying value. These enums declare no explicit values, so that is
      // declaration order, and it must match the order of codigos.
      T[] miembros = Enum.GetValues<T>();
      // Equal counts make sure every member has exactly one code in the list.
      Assert.Equal(codigos.Length, miembros.Length);
      for (int i = 0; i < miembros.Length; i++)
      {
        Assert.Equal(codigos[i], aCodigo(miembros[i]));
        // The code is lower-cased to check that FromString also accepts lower case.
        Assert.Equal(miembros[i], deCodigo(codigos[i].ToLower()));
        System.Data.IDataReader reader = Filas.Leer("Cve", new object[] { codigos[i] });
        reader.Read();
        // The column is named "Cve" but read as "cve" to check name matching that ignores case;
        // the default "?" is never used because the value is present.
        Assert.Equal(miembros[i], deColumna(reader, "cve", "?"));
      }
      // A boxed int can be unboxed to an int-based enum, so 99, which matches no member, reaches
      // ToString and must give "0".
      Assert.Equal("0", aCodigo((T)(object)99));
    }

    /// <summary>
    /// Copies the shared row and then the extra values, in the same order as the column names
    /// appended to it.
    /// </summary>
    private static object[] Fila(object[] inicio, params object[] resto)
    {
      object[] fila = new object[inicio.Length + resto.Length];
      inicio.CopyTo(fila, 0);
      resto.CopyTo(fila, inicio.Length);
      return fila;
    }
  }
}
