using System;
using System.Data;

namespace Evlatia.Entities
{
	/// <summary>
	/// Entidad utilizada como enumerador para los comprobantes membretados.
	/// </summary>
	public enum OrigenComprobante
	{
		//Cadena=V
		VENTAS,					// Venta de contado
		//Cadena=F
		FLETES,					// Cobro de flete en ventas contado
		//Cadena=B
		BONIFICACION,			// Integracion a balance de caja de bonificaciones
		//Cadena=C
		COMISIONES,				// Integración a balance de caja de las comisiones
		//Cadena=CA
		CARGOS,					// Integración a balance de cajas de los cargos generados en remisiones y analisi de cortes.
		//Cadena=CC
		COBRANZA,				// Integración a balance de caja de la cobranza diaria.
		//Cadena=CO
		COMPRA,					// Integración a balance de caja de las compras de gallinaza.
		//Cadena=AN
		ANTICIPO,				// Integración a balance de caja de los anticipos a proveedores.
		//Cadena=R
		TRASLADO,				// Integración a balance de caja de las traslados de una sesion de caja a otra.
		//Cadena=Q
		QUEBRANTO,				// Integración a balance de caja de los quebrantos al cerrar una caja.
		//Cadena=CE
		CARGOS_EXT					// Integración a balance de cajas de los cargos generados externamente.
	};

	/// <summary>
	/// Converts between OrigenComprobante values and the letter codes stored in the CveOrigen
	/// column. Codes are one or two letters, so "C" and "CA" or "CC" must stay distinct.
	/// </summary>
	public class OrigenComprobanteHelper
	{
		/// <summary>
		/// Any value outside the listed members yields "0". FromString has no case for "0" and maps
		/// it to VENTAS, so such a value does not round-trip.
		/// </summary>
		public static string ToString(OrigenComprobante value)
		{
			switch (value)
			{
			case OrigenComprobante.VENTAS: return "V";
			case OrigenComprobante.FLETES: return "F";
			case OrigenComprobante.BONIFICACION: return "B";
			case OrigenComprobante.COMISIONES: return "C";
			case OrigenComprobante.CARGOS: return "CA";
			case OrigenComprobante.COBRANZA: return "CC";
			case OrigenComprobante.COMPRA: return "CO";
			case OrigenComprobante.ANTICIPO: return "AN";
			case OrigenComprobante.TRASLADO: return "R";
			case OrigenComprobante.QUEBRANTO: return "Q";
			case OrigenComprobante.CARGOS_EXT: return "CE";
			}
			return "0";
		}

		/// <summary>
		/// Matching is case-insensitive. Besides the letter codes, the uppercased text is first
		/// tried as a member name, so "ventas" also resolves to VENTAS.
		/// </summary>
		public static OrigenComprobante FromString(string value)
		{
			if(!string.IsNullOrEmpty(value))
			{
				// Uppercasing must happen before both the name check and the switch, because the
				// member names and codes are all uppercase.
				value = value.ToUpper();
				// Se invoca al metodo de la clase de enumerador.
				if(Enum.IsDefined(typeof(OrigenComprobante), value))
					return (OrigenComprobante)Enum.Parse(typeof(OrigenComprobante), value);
				// Si no se encuentran los valores por defecto se realiza la conversión manual.
				switch(value)
				{
				case "V":			return OrigenComprobante.VENTAS;
				case "F":			return OrigenComprobante.FLETES;
				case "B":			return OrigenComprobante.BONIFICACION;
				case "C":			return OrigenComprobante.COMISIONES;
				case "CA":			return OrigenComprobante.CARGOS;
				case "CC":			return OrigenComprobante.COBRANZA;
				case "CO":			return OrigenComprobante.COMPRA;
				case "AN":			return OrigenComprobante.ANTICIPO;
				case "R":			return OrigenComprobante.TRASLADO;
				case "Q":			return OrigenComprobante.QUEBRANTO;
				case "CE":			return OrigenComprobante.CARGOS_EXT;
				}
			}
			// Null, empty or unrecognised text falls back to VENTAS, the same member the "V"
			// default of FromReader selects.
			return OrigenComprobante.VENTAS;
		}

		/// <summary>
		/// Any non-string input, such as a boxed number or DBNull, becomes null through "as" and
		/// therefore resolves to VENTAS.
		/// </summary>
		public static OrigenComprobante FromString(object value) { return FromString(value as string); }

		/// <summary>
		/// When the column is absent or cannot be read, the "V" default is passed through
		/// FromString and resolves to VENTAS.
		/// </summary>
		public static OrigenComprobante FromReader(IDataReader reader, string name = "CveOrigen", string defaultValue = "V")
		{
			return FromString(Zeion.Entities.Entity.GetString(reader, name, defaultValue));
		}
	}
}
