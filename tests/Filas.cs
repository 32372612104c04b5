#region [ " Referencias " ]

using System.Data;

#endregion

namespace Evlatia.Entities.Tests
{
  /// <summary>
  /// Filas de prueba como las devuelve una consulta.
  /// </summary>
  internal static class Filas
  {
    /// <summary>
    /// Crea una tabla con las columnas indicadas (separadas por comas) y las filas dadas, y
    /// devuelve su data reader.
    /// </summary>
    public static IDataReader Leer(string columnas, params object[][] filas)
    {
      DataTable tabla = new DataTable();
      foreach (string columna in columnas.Split(','))
        tabla.Columns.Add(columna, typeof(object));
      foreach (object[] fila in filas)
        tabla.Rows.Add(fila);
      return tabla.CreateDataReader();
    }
  }
}
