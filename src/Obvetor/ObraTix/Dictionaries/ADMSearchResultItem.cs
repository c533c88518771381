/*
 * Wraps one ADM search result with its row number and builds a numbered display label for it on
 * first read.
 */
using Obvetor.ObraTix.Model.Entities.Dictionaries;

namespace Obvetor.ObraTix.Dictionaries {

    /// <summary>
    /// Jedan stavku za prikaz rezultata ADM pretrage. Koristi se u delegaciji za prikaz formiranog rezultata pretrage
    /// </summary>
    public class ADMSearchResultItem {
        
        private ADM adm;
        /// <summary>
        /// Filled on the first DisplayText read and never reset, so later changes to the ADM are
        /// not shown.
        /// </summary>
        private string localizationPath;
        private int rowNum;

        
        public ADMSearchResultItem(ADM adm, int rowNum) {
            this.adm = adm;
            this.rowNum = rowNum;
        }

        public ADM AdmObject {
            get { return adm; }
        }

        public long Id {
            get { return adm.Id; }
        }
       
        public string DisplayText {
            get {
                if (string.IsNullOrEmpty(localizationPath)) {
                    // The full street name takes precedence over the plain name when present.
                    string admName = string.IsNullOrEmpty(adm.FullStreetName) ? adm.Name : adm.FullStreetName;
                    if (adm.AdmLevel > ADMLevel.Country) {
                        string mainType = string.Empty;
                        // A subtype name wins over a type name, and City items without a subtype
                        // get empty parentheses, e.g. "3. Name () - ".
                        if (adm.AdmSubTypeNameId.HasValue) {
                            mainType = adm.AdmSubTypeName.Name; 
                        } else if (adm.AdmTypeNameId.HasValue && adm.AdmLevel != ADMLevel.City) {
                            mainType = adm.AdmTypeName.Name;
                        } 
                        localizationPath = string.Format("{0}. {1} ({2}) - ", rowNum.ToString(), admName, mainType);

                        // When a country is found, it comes before the location path, followed by
                        // " / ".
                        ADM countryObjForLocalization = adm.GetCountry();
                        if (countryObjForLocalization != null)
                            localizationPath += string.Format("{0} / ", countryObjForLocalization.ToString());

                        localizationPath += adm.GetLocationPath();
                    } else {
                        // Items at Country level or lower show only the number and name, e.g. "3.
                        // Name".
                        localizationPath = string.Format("{0}. {1}", rowNum.ToString(), admName);
                    }
                }
                return localizationPath;
            }
        }
    }
}
