/*
 * Dictionary entry carrying one flag in Attribute0 that marks the function as a person function.
 */
using System;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;

namespace Obvetor.ObraTix.Model.Entities.Dictionaries
{
    public class FunctionInOOValue : AbstractSimpleDictionaryValue
	{
		public bool IsPersonFunction
		{
			get
			{
				// Only an exact "Y" reads true; the setter writes "Y" or "N".
				return "Y".Equals(this.Attribute0);
			}
			set 
			{
				if (value)
				{
					this.Attribute0 = "Y";
				}
				else
				{
					this.Attribute0 = "N";
				}
			}
		}

        protected override object InternalClone(bool readOnly)
        {
            FunctionInOOValue retVal = new FunctionInOOValue();
            base.CloneDictionaryValue(retVal, readOnly);
            return retVal;
        }
	}
}
