/*
 * Turns an Incident into incident card data for display or printing on a device.
 * CreateIncidentCardData builds an address from the incident's administrative unit, filling the
 * gaps from the incident's own location text. Each overload chain fills in defaults and hands the
 * finished card to the base class's send method, returning that method's long result. A null
 * incident yields null card data.
 */
using System;

using Obvetor.Devices.Abstract;
using Obvetor.Devices.Implementation;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Incidents;

namespace Obvetor.Devices.GALNENIA.Abstract
{
	/// <summary>
	/// A GALNENIA specific implementation of the abstract incident card capability.
	/// </summary>
	public abstract class AbstractIncidentCardGALNENIA : AbstractIncidentCard
	{
		/// <summary>
		/// Names of missing organisation units, types and subtypes become empty strings rather than
		/// nulls.
		/// </summary>
		public static Obvetor.Devices.Facade.IIncidentCardData CreateIncidentCardData( Incident incident, bool navigateTo, bool sendCoordinates, bool isDispatched )
		{
			if ( incident != null )
			{
				// Dereferenced without a check, so the incident must carry a LocAdm.
				ADM admSpot = incident.LocAdm;
				string locCountry = ( admSpot.GetCountry() != null ? admSpot.GetCountry().Name : string.Empty );
				string locCountryCode = admSpot.CountryCode;
				string locRegion = ( admSpot.GetRegion() != null ? admSpot.GetRegion().Name : string.Empty );
				string locRegionCode = admSpot.Region;
				string locDistrict = ( admSpot.GetDistrict() != null ? admSpot.GetDistrict().Name : string.Empty );
				// Codes are concatenated from the higher levels. For example, region "A" and
				// district "B" give district code "AB". The municipality code adds the
				// municipality and, when known, its type code.
				string locDistrictCode = admSpot.Region + admSpot.District;
				string locMunicipality = ( admSpot.GetMunicipality() != null ? admSpot.GetMunicipality().Name : string.Empty );
				string locMunicipalityCode = admSpot.Region + admSpot.District + admSpot.Municipality + ( ( admSpot.GetMunicipality() != null && admSpot.GetMunicipality().AdmTypeName != null ) ? admSpot.GetMunicipality().AdmTypeName.TypeCode : string.Empty );
				// Falls back to the incident's free-text locality when the unit has no city.
				string locCity = ( admSpot.GetCity() != null ? admSpot.GetCity().Name : incident.LocLocality );
				string locCityCode = admSpot.CityCode;
				// Street name and code come only from a street-level unit. The full street name
				// falls back to the incident's own street text.
				string locStreet = ( admSpot.AdmLevel == ADMLevel.Street ? admSpot.Name : string.Empty );
				string locStreetFullName = ( admSpot.AdmLevel == ADMLevel.Street ? admSpot.FullStreetName : incident.LocStreet );
				string locStreetCode = ( admSpot.AdmLevel == ADMLevel.Street ? admSpot.StreetCode : string.Empty );
				string locAddrPoint = incident.LocAddrPoint;
				string locApartment = incident.LocApartment;
				string locFloor = incident.LocFloor;
				short? locFloorLevel = incident.LocFloorLevel;
				string locRoadNumber = incident.LocRoadNumber;
				double? locRoadChainage = incident.LocRoadChainage;
				decimal? locLatitude = null;
				// Coordinates are sent only on request and when present, converted from double to
				// decimal.
				if ( sendCoordinates && incident.LocLatitude != null )
					locLatitude = (decimal)incident.LocLatitude.Value;
				decimal? locLongitude = null;
				if ( sendCoordinates && incident.LocLongitude != null )
					locLongitude = (decimal)incident.LocLongitude.Value;
				NavigateAddressFull fullNavigateAddress = new NavigateAddressFull( locCountry, locCountryCode, locRegion, locRegionCode, locDistrict, locDistrictCode, locMunicipality, locMunicipalityCode,
					locCity, locCityCode, locStreet, locStreetFullName, locStreetCode, locAddrPoint, locApartment, locFloor, locFloorLevel, locRoadNumber, locRoadChainage,
					locLatitude, locLongitude );
				// The object name prefers the linked object's name over the free-text
				// LocObjectName.
				return new IncidentCardData( incident.IncidentNo, ( incident.HandlingOU != null ? incident.HandlingOU.Name : string.Empty ), ( incident.AreaOU != null ? incident.AreaOU.Name : string.Empty ),
					( incident.IncidentType != null ? incident.IncidentType.Name : string.Empty ), ( incident.IncidentSubtype != null ? incident.IncidentSubtype.Name : string.Empty ), incident.Planned,
					incident.Inception, incident.Localized, incident.Finished, incident.Description, ( incident.LocObject != null ? incident.LocObject.ObjectName : incident.LocObjectName ), navigateTo,
					isDispatched, new NavigateData( fullNavigateAddress ) );
			}
			return null;
		}

		public long SendIncidentCardDisplay( Incident incident, bool navigateTo )
		{
			// Sends coordinates and marks the card as dispatched by default.
			return SendIncidentCardDisplay( incident, navigateTo, true );
		}

		public long SendIncidentCardDisplay( Incident incident, bool navigateTo, bool sendCoordinates )
		{
			return SendIncidentCardDisplay( incident, navigateTo, sendCoordinates, true );
		}

		public long SendIncidentCardDisplay( Incident incident, bool navigateTo, bool sendCoordinates, bool isDispatched )
		{
			return SendIncidentCardDisplay( CreateIncidentCardData( incident, navigateTo, sendCoordinates, isDispatched ) );
		}

		/// <summary>
		/// Same defaults as the display overloads: coordinates sent, card dispatched.
		/// </summary>
		public long SendIncidentCardPrint( Incident incident, bool navigateTo )
		{
			return SendIncidentCardPrint( incident, navigateTo, true );
		}

		public long SendIncidentCardPrint( Incident incident, bool navigateTo, bool sendCoordinates )
		{
			return SendIncidentCardPrint( incident, navigateTo, sendCoordinates, true );
		}

		public long SendIncidentCardPrint( Incident incident, bool navigateTo, bool sendCoordinates, bool isDispatched )
		{
			return SendIncidentCardPrint( CreateIncidentCardData( incident, navigateTo, sendCoordinates, isDispatched ) );
		}
	}
}
