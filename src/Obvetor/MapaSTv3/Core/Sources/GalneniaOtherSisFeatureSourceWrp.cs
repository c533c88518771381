/*
 * Loads OtherSis features from the maps service. Before handing them on, it fills each feature's
 * cryptonym and OU fields from its GPS metadata text. The base is given an OtherSisFilter, which
 * offers only the general section.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obvetor.MapaSTv3.Core.Features;
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Sources.Filters;
using static Obvetor.ObraTix.Framework;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Sources
{
    public class GalneniaOtherSisFeatureSourceWrp : SisFeatureSourceWrp
    {
        public GalneniaOtherSisFeatureSourceWrp(InMemoryFeatureSource featureSource, GalneniaOtherSisFeatureLayerWrp featureLayer)
            : base(featureSource, featureLayer, new OtherSisFilter())
        {
        }

        protected override List<ISwdFeature> GetSwdFeaturesCore(SwdFilter filter)
        {
            var resultList = ServicesFactory.GetMapsService().GetOtherSisFeatures(filter as SisFilter);
            // Runs before the cast so that the enriched feature objects are the ones returned.
            ExtractGpsMetadata(resultList);
            return resultList.Cast<ISwdFeature>().ToList();
        }

        private void ExtractGpsMetadata(IEnumerable<GalneniaSisFeature> sisFeatures)
        {
            foreach(var f in sisFeatures)
            {
                if(string.IsNullOrEmpty(f.GpsSisMetadata.Value))
                    continue;

                // Metadata is CRLF-separated lines of key,value. A line without exactly one comma
                // is skipped, so values containing commas are ignored.
                string[] values = f.GpsSisMetadata.Value.Split(new string[]{"\r\n"}, StringSplitOptions.RemoveEmptyEntries)
                    .Where(item => !string.IsNullOrEmpty(item)).ToArray();
                foreach(string value in values)
                {
                    string[] splittedValue = value.Split(',');
                    if(splittedValue.Length != 2)
                        continue;

                    string key = string.IsNullOrEmpty(splittedValue[0]) ? null : splittedValue[0].Trim();
                    string val = string.IsNullOrEmpty(splittedValue[1]) ? null : splittedValue[1].Trim();

                    if(string.IsNullOrEmpty(key))
                        continue;

                    // Keys are trimmed and upper-cased, so " ou_id " matches OU_ID. Unknown keys
                    // are ignored, and a later line with the same key overwrites an earlier one.
                    switch(key.ToUpper())
                    {
                        case "CRYPTONYM":
                        case "CRYPTONIM":
                            f.Cryptonym.Value = val;
                            break;
                        case "OU_ID":
                            f.OuId.Value = val;

                            // OuId keeps the raw text even when it is not a number. For example,
                            // "OU_ID, 42" stores "42" and, if the dictionary knows OU 42, also
                            // copies its name and number.
                            if(!string.IsNullOrEmpty(val) && long.TryParse(val, out  long ouId))
                            {
                                var ou = OUDictionaryFramework.GetOUById(ouId);
                                if (ou != null)
                                {
                                    f.OuName.Value = ou.Name;
                                    f.OuNumber.Value = ou.Number;
                                }
                            }
                            break;
                    }
                }
            }
        }
    }
}
