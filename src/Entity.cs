#region [ " Referencias " ]

using System;
using System.Data;
using System.Globalization;

#endregion

namespace Zeion.Entities
{
  /// <summary>
  /// Clase base con los métodos para leer los campos del registro actual de un data reader.
  /// </summary>
  public abstract class Entity
  {
    #region [ " Métodos " ]

    /// <summary>
    /// Obtiene el valor de un campo buscado por su nombre sin importar mayúsculas y minúsculas.
    /// </summary>
    /// <returns>Valor del campo, o nulo si el registro no tiene el campo o su valor es nulo.</returns>
    private static object GetValue(IDataReader reader, string name)
    {
      for (int i = 0; i < reader.FieldCount; i++)
        if (string.Equals(reader.GetName(i), name, StringComparison.OrdinalIgnoreCase))
          return reader.IsDBNull(i) ? null : reader.GetValue(i);
      return null;
    }

    /// <summary>
    /// Convierte el valor de un campo con la función indicada.
    /// </summary>
    /// <returns>Valor convertido, o el valor por defecto si el campo no existe, es nulo o no se
    /// puede convertir.</returns>
    private static T GetValue<T>(IDataReader reader, string name, T defaultValue, Func<object, T> convert)
    {
      object value = GetValue(reader, name);
      if (value == null)
        return defaultValue;
      try
      {
        return convert(value);
      }
      catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
      {
        return defaultValue;
      }
    }

    /// <summary>
    /// Obtiene un campo como cadena.
    /// </summary>
    /// <param name="reader">Registro del datarecord a leer</param>
    /// <param name="name">Nombre de la columna a leer.</param>
    /// <param name="defaultValue">Valor por defecto en caso de no existir el campo
    /// o de producirse un error al convertir.</param>
    public static string GetString(IDataReader reader, string name, string defaultValue = "")
    {
      return GetValue(reader, name, defaultValue, value => Convert.ToString(value, CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// Obtiene un campo como entero.
    /// </summary>
    public static int GetInt(IDataReader reader, string name, int defaultValue = 0)
    {
      return GetValue(reader, name, defaultValue, value => Convert.ToInt32(value, CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// Obtiene un campo como entero sin signo.
    /// </summary>
    public static uint GetUInt(IDataReader reader, string name, uint defaultValue = 0)
    {
      return GetValue(reader, name, defaultValue, value => Convert.ToUInt32(value, CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// Obtiene un campo como decimal.
    /// </summary>
    public static decimal GetDecimal(IDataReader reader, string name, decimal defaultValue = 0)
    {
      return GetValue(reader, name, defaultValue, value => Convert.ToDecimal(value, CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// Obtiene un campo como fecha; <see cref="DateTime.MinValue" /> si no existe o no se puede convertir.
    /// </summary>
    public static DateTime GetDateTime(IDataReader reader, string name)
    {
      return GetValue(reader, name, DateTime.MinValue, value => Convert.ToDateTime(value, CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// Obtiene un campo con el código de un estatus, convertido como lo hace <see cref="StatusHelper" />.
    /// </summary>
    /// <param name="defaultValue">Valor por defecto en caso de no existir el campo o de ser nulo.</param>
    public static Status GetStatus(IDataReader reader, string name, Status defaultValue)
    {
      string value = GetString(reader, name, null);
      return value == null ? defaultValue : StatusHelper.FromString(value);
    }

    #endregion
  }

  /// <summary>
  /// Clase raíz de las entidades que se cargan a partir de un data reader.
  /// </summary>
  public abstract class Entidad : Entity
  {
    /// <summary>
    /// Carga los datos de la entidad a partir del registro actual de un data reader.
    /// </summary>
    /// <param name="reader">Data reader con los datos a leer.</param>
    public virtual void Extract(IDataReader reader) { }
  }

  /// <summary>
  /// Entidad con un identificador.
  /// </summary>
  public abstract class Basico : Entidad
  {
    private uint _id;

    /// <summary>
    /// Identificador de la entidad.
    /// </summary>
    public uint Id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Carga el identificador de la columna Id.
    /// </summary>
    public override void Extract(IDataReader reader)
    {
      base.Extract(reader);
      _id = GetUInt(reader, "Id");
    }
  }

  /// <summary>
  /// Entidad con datos de auditoría.
  /// </summary>
  public abstract class Auditoria : Basico { }

  /// <summary>
  /// Lista de entidades que se carga a partir de un data reader.
  /// </summary>
  public interface IEntityList
  {
    /// <summary>
    /// Carga una entidad por cada registro restante del data reader.
    /// </summary>
    void Extract(IDataReader reader);
  }

  /// <summary>
  /// Estatus general de las entidades.
  /// </summary>
  public enum Status
  {
    //Cadena=A
    ACTIVO,
    //Cadena=I
    INACTIVO
  };

  /// <summary>
  /// Clase de métodos auxiliares para convertir los estatus.
  /// </summary>
  public class StatusHelper
  {
    /// <summary>
    /// Convierte en el valor de la enumeración una cadena con su código o su nombre; cualquier
    /// otro texto da ACTIVO.
    /// </summary>
    public static Status FromString(string value)
    {
      if (!string.IsNullOrEmpty(value))
      {
        value = value.ToUpper();
        if (Enum.IsDefined(typeof(Status), value))
          return (Status)Enum.Parse(typeof(Status), value);
        switch (value)
        {
          case "A": return Status.ACTIVO;
          case "I": return Status.INACTIVO;
        }
      }
      return Status.ACTIVO;
    }

    /// <summary>
    /// Convierte en el valor de la enumeración un campo de un registro del datarecord.
    /// </summary>
    public static Status FromReader(IDataReader reader, string name = "CveStatus", string defaultValue = "A")
    {
      return FromString(Entity.GetString(reader, name, defaultValue));
    }
  }

  /// <summary>
  /// Valor lógico guardado como código S/N.
  /// </summary>
  public enum Logical
  {
    //Cadena=N
    NO,
    //Cadena=S
    SI
  };

  /// <summary>
  /// Clase de métodos auxiliares para convertir los valores lógicos.
  /// </summary>
  public class LogicalHelper
  {
    /// <summary>
    /// Convierte en el valor de la enumeración una cadena con su código o su nombre; cualquier
    /// otro texto da NO.
    /// </summary>
    public static Logical FromString(string value)
    {
      if (!string.IsNullOrEmpty(value))
      {
        value = value.ToUpper();
        if (Enum.IsDefined(typeof(Logical), value))
          return (Logical)Enum.Parse(typeof(Logical), value);
        switch (value)
        {
          case "N": return Logical.NO;
          case "S": return Logical.SI;
        }
      }
      return Logical.NO;
    }

    /// <summary>
    /// Convierte en el valor de la enumeración un campo de un registro del datarecord.
    /// </summary>
    public static Logical FromReader(IDataReader reader, string name, string defaultValue = "N")
    {
      return FromString(Entity.GetString(reader, name, defaultValue));
    }
  }
}
