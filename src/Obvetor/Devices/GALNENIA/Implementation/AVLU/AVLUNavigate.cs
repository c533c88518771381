/*
 * Turns a navigation target into an AVLU NaviDataRequest, serializes it to XML and hands it to the
 * parent AVLU device for sending. CreateLocation picks one of three location forms in a fixed
 * order of preference: full address, free-text address, then bare coordinates. SendNavigate wraps
 * that location with the parent's id, the DeviceExtId set on this capability and the business
 * time. Clone copies the base capability state and the external id, so a clone sends with the same
 * identifiers.
 */
using System;

using Obvetor.Devices.Facade;
using Obvetor.Devices.GALNENIA.Abstract;
using Obvetor.Devices.GALNENIA.Abstract.AVLU;
using Obvetor.ObraTix;
using Obvetor.AVLUniversal.XsdModel.Navi;
using Obvetor.ObraTix.Model.Entities.Devices;
using Obvetor.AVLUniversal.XsdModel.Requests;
using Obvetor.XACCv3.Frames;

namespace Obvetor.Devices.GALNENIA.Implementation.AVLU
{
	public class AVLUNavigate : AbstractNavigateGALNENIA
	{
		#region Constructors and Destructor

		public AVLUNavigate(IDevice parentDevice)
		{
			this.ParentDevice = parentDevice;
		}

		#endregion

		#region Private Fields

		/// <summary>
		/// Sent as Dev_ext_id. It stays null until DeviceExtId is set, and Clone carries it over.
		/// </summary>
		private String deviceExtId;

		#endregion

		#region Public Properties

		public String DeviceExtId
		{
			get { return deviceExtId; }
			set { deviceExtId = value; }
		}

		#endregion

		#region Method to override

		/// <summary>
		/// Returns null when navigateData is null or has none of the three forms. Otherwise the
		/// first non-null form wins, so a full address hides any free text or coordinates that are
		/// also present.
		/// </summary>
		public static LocationType CreateLocation(INavigateData navigateData)
		{
			if (navigateData != null && (navigateData.NavigateAddressFull != null || navigateData.NavigateAddressFreeText != null || navigateData.NavigateCoordinates != null))
			{
				var location = new LocationType();

				if (navigateData.NavigateAddressFull != null)
				{
					// A position is attached only when both latitude and longitude are present and
					// non-zero. For example, latitude 52.2 with longitude 0 gives no WGS84GeoPos
					// at all, so zero is treated as unknown.
					WGS84GeoPosType geoPoint =
						navigateData.NavigateAddressFull.Latitude.HasValue &&
						navigateData.NavigateAddressFull.Latitude.Value != 0M &&
						navigateData.NavigateAddressFull.Longitude.HasValue &&
						navigateData.NavigateAddressFull.Longitude.Value != 0M
							? new WGS84GeoPosType
							{ 
								Latitude = navigateData.NavigateAddressFull.Latitude.Value, 
								Longitude = navigateData.NavigateAddressFull.Longitude.Value 
							}
							: null;

					// Copies every address field one to one, including the TERYT code fields,
					// without checking any of them.
					var addressFull = new AddressFullType
					{
						Country = navigateData.NavigateAddressFull.Country,
						CountryCode = navigateData.NavigateAddressFull.CountryCode,
						State = navigateData.NavigateAddressFull.State,
						StateTeryt = navigateData.NavigateAddressFull.StateTeryt,
						District = navigateData.NavigateAddressFull.District,
						DistrictTeryt = navigateData.NavigateAddressFull.DistrictTeryt,
						Commune = navigateData.NavigateAddressFull.Commune,
						CommuneTeryt = navigateData.NavigateAddressFull.CommuneTeryt,
						City = navigateData.NavigateAddressFull.City,
						CityTeryt = navigateData.NavigateAddressFull.CityTeryt,
						StreetShort = navigateData.NavigateAddressFull.StreetShort,
						StreetLong = navigateData.NavigateAddressFull.StreetLong,
						StreetTeryt = navigateData.NavigateAddressFull.StreetTeryt,
						AddrPoint = navigateData.NavigateAddressFull.AddrPoint,
						Apartment = navigateData.NavigateAddressFull.Apartment,
						Floor = navigateData.NavigateAddressFull.Floor,
						FloorLevel = navigateData.NavigateAddressFull.FloorLevel,
						LocRoadNumber = navigateData.NavigateAddressFull.LocRoadNumber,
						LocRoadChainage = navigateData.NavigateAddressFull.LocRoadChainage,
						WGS84GeoPos = geoPoint
					};

					location.Item = addressFull;
				}
				else if (navigateData.NavigateAddressFreeText != null)
				{
					WGS84GeoPosType geoPoint =
						navigateData.NavigateAddressFreeText.Latitude.HasValue &&
						navigateData.NavigateAddressFreeText.Latitude.Value != 0M &&
						navigateData.NavigateAddressFreeText.Longitude.HasValue &&
						navigateData.NavigateAddressFreeText.Longitude.Value != 0M
							? new WGS84GeoPosType
							{ 
								Latitude = navigateData.NavigateAddressFreeText.Latitude.Value, 
								Longitude = navigateData.NavigateAddressFreeText.Longitude.Value 
							}
							: null;

					var addressFreeText = new AddressFreeTextType
					{
						Address = navigateData.NavigateAddressFreeText.Address,
						WGS84GeoPos = geoPoint
					};

					location.Item = addressFreeText;
				}
				else if (navigateData.NavigateCoordinates != null)
				{
					// Unlike the two address forms, bare coordinates are copied as they are, so
					// zero values are sent.
					var geoPoint = new WGS84GeoPosType
					{
						Latitude = navigateData.NavigateCoordinates.Latitude,
						Longitude = navigateData.NavigateCoordinates.Longitude
					};

					location.Item = geoPoint;
				}

				return location;
			}

			return null;
		}

		/// <summary>
		/// Returns -1 when navigateData, the parent device or the parent's Id is missing, or when
		/// no location form is set. Otherwise it returns whatever the parent's MakeRequest returns.
		/// </summary>
		public override long SendNavigate(INavigateData navigateData)
		{
			if (navigateData != null && ParentDevice != null && ParentDevice.Id.HasValue)
			{
				// Repeats the CreateLocation check so that NaviLocation is never null in a request
				// that is sent.
				if (navigateData.NavigateAddressFull != null || navigateData.NavigateAddressFreeText != null || navigateData.NavigateCoordinates != null)
				{
					var request = new NaviDataRequest
					{
						Dev_swd_id = ParentDevice.Id.Value.ToString(),
						Dev_ext_id = deviceExtId,
						RequestTime = DataFramework.GetBusinessTime(),
						NaviLocation = CreateLocation(navigateData)
					};
					var serializedRequest = XMLSerializationUtility.SerializeObject<NaviDataRequest>(request);

					// The parent must be an AbstractAVLUDevice for this call. The label tells
					// MakeRequest which request type the XML holds.
					return (ParentDevice as AbstractAVLUDevice).MakeRequest(serializedRequest, "NaviDataRequest");
				}
			}

			return -1L;
		}

		public override Object Clone()
		{
			// The constructor only takes the parent, so CloneDeviceCapability copies the base
			// state and deviceExtId is set directly.
			var obj = new AVLUNavigate(ParentDevice);
			CloneDeviceCapability(obj);
			obj.deviceExtId = deviceExtId;

			return obj;
		}

		#endregion
	}
}
