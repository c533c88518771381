/*
 * Medical examination dictionary entry holding the validity unit code and description in
 * Attribute0 and Attribute1, the validity length in Attribute2, and in Attribute3 a flag allowing
 * that length to be edited.
 */
using System;
using Obvetor.ObraTix.Extensions;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;

namespace Obvetor.ObraTix.Model.Entities.Dictionaries
{
	public class PersonMedicalExaminationDictionaryValue : AbstractSimpleDictionaryValue
	{
		public CourseLengthKind CourseLengthKind
		{
			get
			{
				short val = 1;
				if (Int16.TryParse(this.Attribute0, out val))
				{
					return (CourseLengthKind)val;
				}
				// Unparseable text falls back to Day, so this property always has a value.
				return CourseLengthKind.Day;
			}
			set
			{
				Attribute0 = value.ToValue().ToString();
				Attribute1 = value.ToDescription();
			}
		}

		/// <summary>
		/// Długość ważności badań
		/// </summary>
		public int CourseLength
		{
			get
			{
				int val = 1;
				if (Int32.TryParse(this.Attribute2, out val))
				{
					return val;
				}
				// Missing or non-numeric text gives a length of 1.
				return 1;
			}
			set
			{
				Attribute2 = value.ToString();
			}
		}

		/// <summary>
		/// Określa czy można edytować długość ważności badań
		/// </summary>
		public bool CourseLengthEditable
		{
			get
			{
                // Lower-case "y" also reads true here, unlike the other Y/N flags in these
                // entries.
                return ("Y".Equals(this.Attribute3, StringComparison.OrdinalIgnoreCase));
			}
			set
			{
                this.Attribute3 = (value ? "Y" : "N");
			}
		}

        protected override object InternalClone(bool readOnly)
        {
            PersonMedicalExaminationDictionaryValue retVal = new PersonMedicalExaminationDictionaryValue();
            base.CloneDictionaryValue(retVal, readOnly);
            return retVal;
        }
	}
}
