/*
 * Formats ADM values as text. GetFormat returns this instance only when asked for an
 * ICustomFormatter. Format turns a long id or an ADM into the ADM's string and any other value
 * into its own ToString.
 */
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using System;
namespace Obvetor.ObraTix.LookUpManager
{
	public class ADMLookUpFormatter : IFormatProvider, ICustomFormatter
	{
		public object GetFormat(Type formatType)
		{
			object result;
			if (formatType == typeof(ICustomFormatter))
			{
				result = this;
			}
			else
			{
				result = null;
			}
			return result;
		}
		public string Format(string format, object arg, IFormatProvider formatProvider)
		{
			string result;
			if (arg == null)
			{
				result = string.Empty;
			}
			else
			{
				ADM adm = null;
				if (arg is long)
				{
					adm = Framework.ADMDictionaryFramework.GetADM((long)arg);
					// An ADM looked up by id uses its lookup name except at street level, while an
					// ADM passed in directly keeps its own setting.
					adm.UseLookupName = (adm.AdmLevel != ADMLevel.Street);
				}
				else if (arg is ADM)
				{
					adm = (ADM)arg;
				}
				if (adm != null)
				{
					result = adm.ToString();
				}
				else
				{
					result = arg.ToString();
				}
			}
			return result;
		}
	}
}
