/*
 * Builds navigation data from an administrative unit alone and sends it as a navigation target.
 * The address is shaped like the incident card's but with no incident to fall back on, so city and
 * street names stay empty when the unit lacks them. Apartment, floor and road details are always
 * empty.
 */
using Obvetor.Devices.Abstract;
using Obvetor.Devices.Facade;
using Obvetor.Devices.Implementation;
using Obvetor.ObraTix.Model.Entities.Dictionaries;

namespace Obvetor.Devices.GALNENIA.Abstract
{
	/// <summary>
	/// A GALNENIA specific implementation of the abstract Navigation capability.
	/// </summary>
	public abstract class AbstractNavigateGALNENIA : AbstractNavigate
	{
		/// <summary>
		/// A null unit yields null. Country through municipality use the same concatenated codes as
		/// incident cards, for example region "A" plus district "B" giving "AB".
		/// </summary>
		public static INavigateData CreateNavigateData( ADM adm )
		{
			if ( adm != null )
			{
				string country = ( adm.GetCountry() != null ? adm.GetCountry().Name : string.Empty );
				string countryCode = adm.CountryCode;
				string region = ( adm.GetRegion() != null ? adm.GetRegion().Name : string.Empty );
				string regionCode = adm.Region;
				string district = ( adm.GetDistrict() != null ? adm.GetDistrict().Name : string.Empty );
				string districtCode = adm.Region + adm.District;
				string municipality = ( adm.GetMunicipality() != null ? adm.GetMunicipality().Name : string.Empty );
				string municipalityCode = adm.Region + adm.District + adm.Municipality + ( ( adm.GetMunicipality() != null && adm.GetMunicipality().AdmTypeName != null ) ? adm.GetMunicipality().AdmTypeName.TypeCode : string.Empty );
				string city = ( adm.GetCity() != null ? adm.GetCity().Name : string.Empty );
				string cityCode = adm.CityCode;
				// Street fields are filled only for a street-level unit.
				string street = ( adm.AdmLevel == ADMLevel.Street ? adm.Name : string.Empty );
				string streetFullName = ( adm.AdmLevel == ADMLevel.Street ? adm.FullStreetName : string.Empty );
				string streetCode = ( adm.AdmLevel == ADMLevel.Street ? adm.StreetCode : string.Empty );
				string addrPoint = string.Empty;
				string apartment = string.Empty;
				string floor = string.Empty;
				short? floorLevel = null;
				string locRoadNumber = string.Empty;
				double? locRoadChainage = null;
				decimal? latitude = null;
				// Coordinates come from the unit's local coordinates when it has them, converted
				// to decimal. Otherwise both stay null.
				if ( adm.LocalCoordinates != null )
					latitude = (decimal)adm.LocalCoordinates.Latitude;
				decimal? longitude = null;
				if ( adm.LocalCoordinates != null )
					longitude = (decimal)adm.LocalCoordinates.Longitude;
				var navigateAddress = new NavigateAddressFull( country, countryCode, region, regionCode, district, districtCode, municipality, municipalityCode,
					city, cityCode, street, streetFullName, streetCode, addrPoint, apartment, floor, floorLevel, locRoadNumber, locRoadChainage, latitude, longitude );
				return new NavigateData( navigateAddress );
			}
			return null;
		}

		public long SendNavigate( ADM adm )
		{
			// A null unit passes null navigation data to the base send method.
			return SendNavigate( CreateNavigateData( adm ) );
		}
	}
}
