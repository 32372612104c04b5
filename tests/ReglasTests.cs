/*
 * Checks the shared rules that the per-list tests rely on. It covers how Entity reads and converts
 * fields, and what each code helper returns for unknown, empty or null text. It also checks which
 * helpers also accept member names, that an empty address keeps the stored id, and that a list's
 * Extract appends rows. Rows come from Filas.Leer. Respaldo and Nombres repeat one check across
 * many enums.
 */
#region [ " Referencias " ]

using System;
using System.Collections;
using System.Data;
using Xunit;
using Zeion.Entities;

#endregion

namespace Evlatia.Entities.Tests
{
  /// <summary>
  /// Reglas en las que descansan los trabajos: lectura de campos, estatus, códigos por defecto,
  /// direcciones y listas.
  /// </summary>
  public class ReglasTests
  {
    [Fact]
    public void Los_campos_se_leen_por_nombre_con_su_valor_por_defecto()
    {
      // Each value exercises a different path of Entity.GetValue<T>: an int under a text column,
      // numeric text, a long, a double, date text, DBNull, unparsable text and a negative number.
      IDataReader reader = Filas.Leer("Texto,Numero,Largo,Real,Fecha,Nulo,Malo,Negativo",
        new object[] { 42, "17", 9L, 2.5d, "2026-03-04", DBNull.Value, "abc", -1 });
      // The getters read the current record, so the reader must first be moved onto its only row.
      reader.Read();

      // Otro tipo numérico o de texto que el del campo se convierte; el nombre no distingue mayúsculas.
      Assert.Equal("42", Entity.GetString(reader, "TEXTO"));
      // Convert.ToUInt32 parses the string "17" under the invariant culture; the lower-case name
      // still matches because GetValue compares names with OrdinalIgnoreCase.
      Assert.Equal(17u, Entity.GetUInt(reader, "numero"));
      Assert.Equal(17, Entity.GetInt(reader, "Numero"));
      // The long 9 and the double 2.5 both convert through Convert.ToDecimal without loss.
      Assert.Equal(9m, Entity.GetDecimal(reader, "Largo"));
      Assert.Equal(2.5m, Entity.GetDecimal(reader, "Real"));
      // The ISO-style date text is parsed by Convert.ToDateTime under the invariant culture.
      Assert.Equal(new DateTime(2026, 3, 4), Entity.GetDateTime(reader, "Fecha"));
      // Un campo que falta o es nulo da el valor por defecto.
      Assert.Equal("", Entity.GetString(reader, "Falta"));
      // DBNull makes the untyped GetValue return null, so the caller's default "x" comes back
      // without calling the converter.
      Assert.Equal("x", Entity.GetString(reader, "Nulo", "x"));
      // A missing column ends the name loop with null, giving the supplied default 3.
      Assert.Equal(3u, Entity.GetUInt(reader, "Falta", 3));
      Assert.Equal(0, Entity.GetInt(reader, "Nulo"));
      Assert.Equal(DateTime.MinValue, Entity.GetDateTime(reader, "Nulo"));
      // Un valor que no se convierte también.
      Assert.Equal(5, Entity.GetInt(reader, "Malo", 5));
      // "abc" makes Convert.ToDecimal throw FormatException, which GetValue<T> catches and turns
      // into the default 0.
      Assert.Equal(0m, Entity.GetDecimal(reader, "Malo"));
      // Converting a double to DateTime throws InvalidCastException, so the result falls back to
      // DateTime.MinValue.
      Assert.Equal(DateTime.MinValue, Entity.GetDateTime(reader, "Real"));
      // -1 overflows UInt32; the OverflowException is caught and the default 0 is returned.
      Assert.Equal(0u, Entity.GetUInt(reader, "Negativo"));
    }

    [Fact]
    public void El_estatus_da_su_valor_por_defecto_si_falta_o_es_nulo()
    {
      // Each column feeds one GetStatus path: a lower-case code, a full member name, DBNull, and
      // unknown text.
      IDataReader reader = Filas.Leer("Activo,Inactivo,Nulo,Otro", new object[] { "a", "INACTIVO", DBNull.Value, "Z" });
      reader.Read();

      // The column is found ignoring case. "a" becomes "A", which is not a member name, so the
      // switch maps it to ACTIVO and the default INACTIVO is not used.
      Assert.Equal(Status.ACTIVO, Entity.GetStatus(reader, "ACTIVO", Status.INACTIVO));
      // "INACTIVO" is a defined name, so Enum.Parse returns it directly.
      Assert.Equal(Status.INACTIVO, Entity.GetStatus(reader, "Inactivo", Status.ACTIVO));
      // With a null default, GetString returns null for DBNull, and GetStatus then returns its own
      // default instead of StatusHelper's ACTIVO.
      Assert.Equal(Status.INACTIVO, Entity.GetStatus(reader, "Nulo", Status.INACTIVO));
      Assert.Equal(Status.INACTIVO, Entity.GetStatus(reader, "Falta", Status.INACTIVO));
      // Unknown text is not null, so it goes through StatusHelper.FromString and gives ACTIVO; the
      // default only covers missing or null fields.
      Assert.Equal(Status.ACTIVO, Entity.GetStatus(reader, "Otro", Status.INACTIVO));
    }

    [Fact]
    public void Cada_conversion_tiene_su_valor_para_texto_desconocido_vacio_o_nulo()
    {
      // Helpers with both a string and an object overload get both passed; the method group binds
      // to the overload that matches each Func parameter type.
      Respaldo(TipoBanco.DESTINO, TipoBancoHelper.FromString, TipoBancoHelper.FromString);
      Respaldo(StatusPagoCredito.RECIBIDO, StatusPagoCreditoHelper.FromString, StatusPagoCreditoHelper.FromString);
      Respaldo(OrigenComprobante.VENTAS, OrigenComprobanteHelper.FromString, OrigenComprobanteHelper.FromString);
      Respaldo(TipoOrigenSaldoAFavor.CANCELACION, TipoOrigenSaldoAFavorHelper.FromString, TipoOrigenSaldoAFavorHelper.FromString);
      Respaldo(TipoContrarecibo.TALTAVEL, TipoContrareciboHelper.FromString, TipoContrareciboHelper.FromString);
      Respaldo(TipoPagoCredito.CARGO_PARCIALIDAD, TipoPagoCreditoHelper.FromString, TipoPagoCreditoHelper.FromString);
      Respaldo(TipoPago.VENTA, TipoPagoHelper.FromString, TipoPagoHelper.FromString);
      Respaldo(StatusPago.NO_PAGADO, StatusPagoHelper.FromString, StatusPagoHelper.FromString);
      Respaldo(StatusComprobante.CANCELADO, StatusComprobanteHelper.FromString, StatusComprobanteHelper.FromString);
      // These helpers have only a string overload, so the DBNull check in Respaldo is skipped.
      Respaldo(Status.ACTIVO, StatusHelper.FromString);
      Respaldo(Logical.NO, LogicalHelper.FromString);
      Respaldo(StatusCaja.ABIERTA, StatusCajaHelper.FromString);
      Respaldo(TipoComprobante.FACTURA_ELECTRONICA, TipoComprobanteHelper.FromString);
      Respaldo(TipoArticulo.PIEZA, TipoArticuloHelper.FromString);
      Respaldo(OrigenPrecio.PRECIOS, OrigenPrecioHelper.FromString);
      // Estatus de pago "O" no tiene miembro propio.
      Assert.Equal(StatusPago.NO_PAGADO, StatusPagoHelper.FromString("O"));
    }

    [Fact]
    public void Las_conversiones_que_lo_prevén_aceptan_el_nombre_del_miembro()
    {
      // Each helper here must turn a lower-cased member name back into that member, which depends
      // on its ToUpper before Enum.IsDefined.
      Nombres<StatusPagoCredito>(StatusPagoCreditoHelper.FromString);
      Nombres<OrigenComprobante>(OrigenComprobanteHelper.FromString);
      Nombres<TipoOrigenSaldoAFavor>(TipoOrigenSaldoAFavorHelper.FromString);
      Nombres<StatusPago>(StatusPagoHelper.FromString);
      Nombres<StatusComprobante>(StatusComprobanteHelper.FromString);
      Nombres<Status>(StatusHelper.FromString);
      Nombres<Logical>(LogicalHelper.FromString);
      Nombres<StatusCaja>(StatusCajaHelper.FromString);
      // Las que sólo conocen códigos tratan el nombre como texto desconocido.
      Assert.Equal(TipoBanco.DESTINO, TipoBancoHelper.FromString("origen"));
      // "logra" is a member name but not a code, so the expected result is the fallback TALTAVEL,
      // not LOGRA.
      Assert.Equal(TipoContrarecibo.TALTAVEL, TipoContrareciboHelper.FromString("logra"));
      Assert.Equal(TipoPagoCredito.CARGO_PARCIALIDAD, TipoPagoCreditoHelper.FromString("intereses"));
      Assert.Equal(TipoPago.VENTA, TipoPagoHelper.FromString("flete"));
    }

    [Fact]
    public void Una_direccion_nula_o_sin_id_conserva_el_id_anterior()
    {
      // Both ids are set directly so the test can see whether the later assignments overwrite
      // them.
      Comprobante comprobante = new Comprobante { IdDireccion = 5, IdFacturacionDir = 6 };

      // A null Direccion and a new Lugar, whose Id is 0, must both leave IdDireccion and
      // IdFacturacionDir at 5 and 6.
      comprobante.Direccion = null;
      comprobante.FacturacionDir = new Lugar();
      Assert.Equal((5u, 6u), (comprobante.IdDireccion, comprobante.IdFacturacionDir));
      comprobante.Direccion = new Lugar();
      comprobante.FacturacionDir = null;
      Assert.Equal((5u, 6u), (comprobante.IdDireccion, comprobante.IdFacturacionDir));
    }

    [Fact]
    public void Extract_de_una_lista_agrega_a_lo_que_ya_tiene()
    {
      // One instance of each list type. Each must also be an ICollection, because the count is
      // read through that cast.
      IEntityList[] listas = { new Bancos(), new Cajas(), new SesionesCaja(), new MovimientosCaja(), new DetalleMovimientosCaja(),
        new Cheques(), new ChequesPagarDesaplicarr(), new Comprobantes(), new EmisionComprobantes(), new Conceptos(), new Timbres(),
        new ComprobantePagos(), new Pagos(), new PagosEx(), new PagosCreditos(), new CargaPagosCreditos(), new Ordenesnuevocredito(),
        new Contrarecibos(), new SaldosAFavor(), new PolizasSeguro() };

      foreach (IEntityList lista in listas)
      {
        // Each Extract gets a fresh reader without a prior Read, so Extract itself must step
        // through the remaining rows.
        lista.Extract(Filas.Leer("Id", new object[] { 1u }));
        lista.Extract(Filas.Leer("Id", new object[] { 2u }, new object[] { 3u }));
        // A reader with only the header adds nothing, so 1 + 2 + 0 rows must give a count of 3 and
        // prove that Extract appends.
        lista.Extract(Filas.Leer("Id"));
        Assert.Equal(3, ((ICollection)lista).Count);
      }
    }

    /// <summary>
    /// Asserts that the fallback member comes back for unknown text "ZZ", for empty text and for
    /// null, and also for DBNull when an object overload is given.
    /// </summary>
    private static void Respaldo<T>(T respaldo, Func<string, T> deTexto, Func<object, T> deObjeto = null)
    {
      Assert.Equal(respaldo, deTexto("ZZ"));
      Assert.Equal(respaldo, deTexto(""));
      Assert.Equal(respaldo, deTexto(null));
      if (deObjeto != null)
        Assert.Equal(respaldo, deObjeto(DBNull.Value));
    }

    /// <summary>
    /// Enum.GetValues&lt;T&gt; lists every member; lower-casing the name makes the helper do the
    /// case folding.
    /// </summary>
    private static void Nombres<T>(Func<string, T> deTexto) where T : struct, Enum
    {
      foreach (T miembro in Enum.GetValues<T>())
        Assert.Equal(miembro, deTexto(miembro.ToString().ToLower()));
    }
  }
}
