/*
 * Course dictionary entry holding the validity unit code and its description in Attribute0 and
 * Attribute1 and the validity length in Attribute2. Attribute3 and Attribute4 are Y/N flags for
 * one-time-only and never-expiring courses.
 */
using System;

using Obvetor.ObraTix.Extensions;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;

namespace Obvetor.ObraTix.Model.Entities.Dictionaries
{
	public class PersonCourseDictionaryValue : AbstractSimpleDictionaryValue
	{
		public CourseLengthKind? CourseLengthKind
		{
			get
			{
				short val = 1;
				if (Int16.TryParse(this.Attribute0, out val))
				{
					return (CourseLengthKind)val;
				}
				// Unparseable text yields null rather than a default unit.
				return null;
			}
			set
			{
				if (value != null)
				{
					Attribute0 = value.ToValue().ToString();
					Attribute1 = value.ToDescription();
				}
				else
				{
					// Clearing the unit clears both its code and its description.
					Attribute0 = null;
					Attribute1 = null;
				}
			}
		}

        public int? CourseLength
        {
            get
            {
                int val = 1;
                if (Int32.TryParse(this.Attribute2, out val))
                {
                    return val;
                }
                return null;
            }
            set
            {
                if (value != null)
                {
                    this.Attribute2 = ((int)value).ToString();
                }
                else
                {
                    // A null length is written as a fixed non-numeric text, which the getter reads
                    // back as null because it fails to parse.
                    this.Attribute2 = "Ważne bezterminowo";
                }
            }
        }

		public bool OneTimeOnly
		{
			get
			{
				return ("Y".Equals(this.Attribute3));
			}
			set
			{
                this.Attribute3 = (value ? "Y" : "N");
			}
		}

		public bool NeverExpires
		{
			get
			{
                return ("Y".Equals(this.Attribute4));
			}
			set
			{
                this.Attribute4 = (value ? "Y" : "N");
			}
		}

        protected override object InternalClone(bool readOnly)
        {
            PersonCourseDictionaryValue retVal = new PersonCourseDictionaryValue();
            base.CloneDictionaryValue(retVal, readOnly);
            return retVal;
        }
	}
}
