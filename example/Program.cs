/*
 * Builds small in-memory tables shaped like query results, turns each into a data reader and
 * passes it to the Bancos, Pagos and Comprobantes list constructors, then prints every loaded
 * entity. Tabla types every column as object, so one row can mix numbers, text and DBNull, and the
 * list's own field reading decides how each value is converted.
 */
#region [ " Referencias " ]

using System;
using System.Data;
using Evlatia.Entities;

#endregion

namespace Evlatia.Entities.Ejemplo
{
  /// <summary>
  /// Ejemplo: carga bancos, pagos y comprobantes de filas como las que devuelve una consulta.
  /// </summary>
  public static class Program
  {
    /// <summary>
    /// Crea una tabla con las columnas y filas indicadas.
    /// </summary>
    private static DataTable Tabla(string[] columnas, params object[][] filas)
    {
      DataTable tabla = new DataTable();
      foreach (string columna in columnas)
        tabla.Columns.Add(columna, typeof(object));
      // Rows.Add fills columns by position, so each row array must follow the order of the column
      // names given with it.
      foreach (object[] fila in filas)
        tabla.Rows.Add(fila);
      return tabla;
    }

    public static void Main()
    {
      Bancos bancos = new Bancos(Tabla(new[] { "Id", "Nombre", "cvestatus", "CveTipo" },
        new object[] { 1, "Banco del Norte", "A", "O" },
        new object[] { 2, "Banco del Sur", "I", DBNull.Value }).CreateDataReader());
      foreach (Banco banco in bancos)
        Console.WriteLine("Banco {0}: Nombre={1} Status={2} Tipo={3}", banco.Id, banco.Nombre, banco.Status, banco.Tipo);

      // The second payment has a null FechaPago; the tests expect a null date to load as
      // DateTime.MinValue, so it prints as the year-one minimum date.
      Pagos pagos = new Pagos(Tabla(new[] { "Id", "IdVenta", "FechaPago", "Importe", "CveTipo", "CveStatus", "NombreAplica" },
        new object[] { 10, 7, new DateTime(2026, 12, 1), 350.50m, "E", "P", "Caja 1" },
        new object[] { 11, 7, DBNull.Value, 120m, "CO", "C", "Caja 2" }).CreateDataReader());
      // The tests expect Sort to order payments by ascending Importe, so Id 11 (120) prints before
      // Id 10 (350.50).
      pagos.Sort();
      foreach (Pago pago in pagos)
        Console.WriteLine("Pago {0}: IdVenta={1} FechaPago={2:yyyy-MM-dd} Importe={3} Tipo={4} Status={5} NombreAplicado={6}",
          pago.Id, pago.IdVenta, pago.FechaPago, pago.Importe, pago.Tipo, pago.Status, pago.NombreAplicado);

      // There is no IdDireccion column, so the last printed value is whatever Comprobante holds
      // when no address id is read.
      Comprobantes comprobantes = new Comprobantes(Tabla(new[] { "Id", "Serie", "Folio", "Rfc", "CveOrigen", "CveStatus", "Importe", "XMLNombre" },
        new object[] { 5, "A", 1001, "XAXX010101000", "CC", "E", 1160m, "A1001.xml" }).CreateDataReader());
      foreach (Comprobante comprobante in comprobantes)
        Console.WriteLine("Comprobante {0}: {1}-{2} RFC={3} Tipo={4} Origen={5} Status={6} Importe={7} NombreXML={8} IdDireccion={9}",
          comprobante.Id, comprobante.Serie, comprobante.Folio, comprobante.RFC, comprobante.Tipo, comprobante.Origen,
          comprobante.Status, comprobante.Importe, comprobante.NombreXML, comprobante.IdDireccion);
    }
  }
}
