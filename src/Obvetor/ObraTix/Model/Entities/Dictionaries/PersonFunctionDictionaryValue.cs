/*
 * Person function dictionary entry linking an organization-unit type (Attribute0, with its full
 * name copied to Attribute1) to a base function entry (Attribute3, with its name copied to
 * Attribute4), plus a multiplicity in Attribute2. When a base function resolves, it overrides Name
 * and narrows the validity range: DateFrom is never earlier, and DateTo never later, than the
 * function's own dates. Related entries are resolved through the dictionary framework on every
 * access.
 */
using System;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;

namespace Obvetor.ObraTix.Model.Entities.Dictionaries
{
	public class PersonFunctionDictionaryValue : AbstractSimpleDictionaryValue
	{
		public OUTypeDictionaryValue OUType
		{
			get 
			{
				long val = 0L;
				if (Int64.TryParse(this.Attribute0, out val))
				{
					return DataFramework.GenericDictionaryFramework.GetValueById<OUTypeDictionaryValue>(val);
				}
				return null;
			}
		}

		public long OUTypeId
		{
			get
			{
				long val = 0L;
				Int64.TryParse(this.Attribute0, out val);
				return val;
			}
			set
			{
				Attribute0 = value.ToString();
				// OUType re-parses Attribute0, so the name copy must follow the assignment; an
				// unknown id stores an empty string.
				if (this.OUType != null)
				{
					this.Attribute1 = this.OUType.FullName;
				}
				else
				{
					this.Attribute1 = String.Empty;
				}
			}
		}

        public AbstractSimpleDictionaryValue Function
        {
            get
            {
                long val = 0L;
                if (Int64.TryParse(this.Attribute3, out val))
                {
                    return DataFramework.GenericDictionaryFramework.GetValueById<AbstractSimpleDictionaryValue>(val);
                }
                return null;
            }
        }

        public override string Name
        {
            get
            {
                // Reading Name goes through the function lookup. The setter still writes the
                // entry's own name, which reads back only when no function resolves.
                if (this.Function != null)
                {
                    return this.Function.Name;
                }
                return base.Name;
            }
            set
            {
                base.Name = value;
            }
        }

        public long FunctionId
        {
            get
            {
                long val = 0L;
                Int64.TryParse(this.Attribute3, out val);
                return val;
            }
            set
            {
                Attribute3 = value.ToString();
                // Assigned after Attribute3 because Function reads that attribute.
                if (this.Function != null)
                {
                    this.Attribute4 = this.Function.Name;
                }
                else
                {
                    this.Attribute4 = String.Empty;
                }
            }
        }

        public int? Multiplicity
        {
            get
            {
                // Null or empty text means no value is set; any other non-numeric text makes
                // int.Parse throw FormatException.
                return string.IsNullOrEmpty(this.Attribute2) ? null : int.Parse(Attribute2);
            }
            set
            {
                Attribute2 = value == null ? null : value.ToString();
            }
        }

        public override DateTime DateFrom
        {
            get
            {
                // Returns the later of the two start dates: when the entry's own start is earlier
                // than the function's, the function's start is reported.
                if (this.Function != null)
                {
                    if (this.Function.DateFrom > base.DateFrom)
                    {
                        return this.Function.DateFrom;
                    }
                }
                return base.DateFrom;
            }
            set
            {
                if (this.Function != null)
                {
                    // A value earlier than the function's start is raised to that start before
                    // storing, so the stored date already satisfies the getter's rule.
                    if (this.Function.DateFrom > value)
                    {
                        base.DateFrom = this.Function.DateFrom;
                    }
                    else
                    {
                        base.DateFrom = value;
                    }
                }
                else
                {
                    base.DateFrom = value;
                }
            }
        }

        public override DateTime? DateTo
        {
            get
            {
                if (this.Function != null)
                {
                    if (this.Function.DateTo.HasValue)
                    {
                        // Null means open-ended. An open or later own end is replaced by the
                        // function's earlier end; otherwise the own end is kept.
                        if (!base.DateTo.HasValue || (this.Function.DateTo.Value < base.DateTo.Value))
                        {
                            return this.Function.DateTo;
                        }
                    }
                }
                return base.DateTo;
            }
            set
            {
                if (this.Function != null)
                {
                    if (this.Function.DateTo.HasValue)
                    {
                        // Applies the same clamp on write: a null or later value is stored as the
                        // function's end, while a function without an end accepts any value.
                        if (!value.HasValue || (this.Function.DateTo.Value < value.Value))
                        {
                            base.DateTo = this.Function.DateTo;
                        }
                        else
                        {
                            base.DateTo = value;
                        }
                    }
                    else
                    {
                        base.DateTo = value;
                    }
                }
                else
                {
                    base.DateTo = value;
                }
            }
        }
        protected override object InternalClone(bool readOnly)
        {
            PersonFunctionDictionaryValue retVal = new PersonFunctionDictionaryValue();
            base.CloneDictionaryValue(retVal, readOnly);
            return retVal;
        }
	}
}
