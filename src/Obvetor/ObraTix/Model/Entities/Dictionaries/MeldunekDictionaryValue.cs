/*
 * Report dictionary entry with a short code in Attribute0 and a bit set of supported data versions
 * in Attribute1, where version n occupies bit 2^n.
 */
using System;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.EWID;
namespace Obvetor.ObraTix.Model.Entities.Dictionaries
{
    public class MeldunekDictionaryValue : AbstractSimpleDictionaryValue
    {
        public MeldunekDictionaryValue()
            : base()
        {
            // New entries default to supporting only VERSION_2.
            this.SupportedVersion = (MeldunekDataVersionFlags)Convert.ToInt64(Math.Pow(2, Convert.ToDouble(MeldunekDataVersion.VERSION_2)));
        }

        public Int16 Code
        {
            get
            {
                Int16 retVal = 0;
                Int16.TryParse(this.Attribute0, out retVal);
                return retVal;
            }
            set
            {
                Attribute0 = value.ToString();
            }
        }

        public MeldunekDataVersionFlags SupportedVersion
        {
            get
            {
                // TryParse resets val on failure, so the default is assigned again afterwards;
                // missing or unparseable text means VERSION_2 only.
                long val = Convert.ToInt64(Math.Pow(2, Convert.ToDouble(MeldunekDataVersion.VERSION_2)));
                if (!Int64.TryParse(this.Attribute1, out val))
                    val = Convert.ToInt64(Math.Pow(2, Convert.ToDouble(MeldunekDataVersion.VERSION_2)));
                return (MeldunekDataVersionFlags)val;
            }
            set
            {
                Attribute1 = ((long)value).ToString();
            }
        }

        public string NameWithCode
        {
            get
            {
                return this.Code.ToString() + ". " + this.Name;
            }
        }
        
        /// <summary>
        /// Builds the single-bit mask 2^version and checks that the bit is set. For example, a
        /// version value of 3 gives mask 8, which counts as supported only when the stored flags
        /// include 8.
        /// </summary>
        public bool IsVersionSupported(MeldunekDataVersion version)
        {
            MeldunekDataVersionFlags toCompare = (MeldunekDataVersionFlags)Convert.ToInt64(Math.Pow(2, Convert.ToDouble(version)));
            return ((SupportedVersion & toCompare) == toCompare);
        }

        protected override object InternalClone(bool readOnly)
        {
            MeldunekDictionaryValue dictVal = new MeldunekDictionaryValue();
            base.CloneDictionaryValue(dictVal, readOnly);
            return dictVal;

        }
    }
}
