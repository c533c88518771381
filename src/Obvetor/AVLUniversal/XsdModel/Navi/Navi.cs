using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System;
using Obvetor.AVLUniversal.XsdModel.Base;

namespace Obvetor.AVLUniversal.XsdModel.Navi
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://miderio.net.pl/xsd/swd/avlu/devices/NaviData.xsd", TypeName = "NaviDataAckResponse")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://miderio.net.pl/xsd/swd/avlu/devices/NaviData.xsd", IsNullable = false, ElementName = "NaviDataAckResponse")]
    public partial class NaviDataAckResponse : NaviDataAckResponseType
    {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://miderio.net.pl/xsd/swd/avlu/devices/NaviData.xsd", TypeName = "NaviDataAckResponseType")]
    [System.Xml.Serialization.XmlRootAttribute("NaviDataAckResponseType", Namespace = "http://miderio.net.pl/xsd/swd/avlu/devices/NaviData.xsd", IsNullable = false)]
    public partial class NaviDataAckResponseType
    {

        private string requestIDField;

        private NaviStatusType naviStatusField;

        private AddressFullType addressFullField;

        private AddressFreeTextType addressFreeTextField;

        private WGS84GeoPosType navigatingToField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("requestID", DataType = "positiveInteger")]
        public string RequestID
        {
            get
            {
                return this.requestIDField;
            }
            set
            {
                this.requestIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("naviStatus")]
        public NaviStatusType NaviStatus
        {
            get
            {
                return this.naviStatusField;
            }
            set
            {
                this.naviStatusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("addressFull")]
        public AddressFullType AddressFull {
            get {
                return this.addressFullField;
            }
            set {
                this.addressFullField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("addressFreeText")]
        public AddressFreeTextType AddressFreeText {
            get {
                return this.addressFreeTextField;
            }
            set {
                this.addressFreeTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("navigatingTo")]
        public WGS84GeoPosType NavigatingTo {
            get {
                return this.navigatingToField;
            }
            set {
                this.navigatingToField = value;
            }
        }
    }


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://miderio.net.pl/xsd/swd/avlu/base.xsd", TypeName = "AddressFullType")]
    public partial class AddressFullType {

        private string countryField;

        private string countryCodeField;

        private string stateField;

        private string stateTerytField;

        private string districtField;

        private string districtTerytField;

        private string communeField;

        private string communeTerytField;

        private string cityField;

        private string cityTerytField;

        private string streetShortField;

        private string streetLongField;

        private string streetTerytField;

        private string addrPointField;

        private string apartmentField;

        private string floorField;

        private System.Nullable<short> floorLevelField;

        private string locRoadNumberField;

        private System.Nullable<double> locRoadChainageField;

        private WGS84GeoPosType wgs84GeoPosField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("country")]
        public string Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("countryCode")]
        public string CountryCode {
            get {
                return this.countryCodeField;
            }
            set {
                this.countryCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("state")]
        public string State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("stateTeryt")]
        public string StateTeryt {
            get {
                return this.stateTerytField;
            }
            set {
                this.stateTerytField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("district")]
        public string District {
            get {
                return this.districtField;
            }
            set {
                this.districtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("districtTeryt")]
        public string DistrictTeryt {
            get {
                return this.districtTerytField;
            }
            set {
                this.districtTerytField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("commune")]
        public string Commune {
            get {
                return this.communeField;
            }
            set {
                this.communeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("communeTeryt")]
        public string CommuneTeryt {
            get {
                return this.communeTerytField;
            }
            set {
                this.communeTerytField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("city")]
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cityTeryt")]
        public string CityTeryt {
            get {
                return this.cityTerytField;
            }
            set {
                this.cityTerytField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("streetShort")]
        public string StreetShort {
            get {
                return this.streetShortField;
            }
            set {
                this.streetShortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("streetLong")]
        public string StreetLong {
            get {
                return this.streetLongField;
            }
            set {
                this.streetLongField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("streetTeryt")]
        public string StreetTeryt {
            get {
                return this.streetTerytField;
            }
            set {
                this.streetTerytField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("addrPoint")]
        public string AddrPoint {
            get {
                return this.addrPointField;
            }
            set {
                this.addrPointField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("apartment")]
        public string Apartment {
            get {
                return this.apartmentField;
            }
            set {
                this.apartmentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("floor")]
        public string Floor {
            get {
                return this.floorField;
            }
            set {
                this.floorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("floorLevel", IsNullable=true)]
        public System.Nullable<short> FloorLevel {
            get {
                return this.floorLevelField;
            }
            set {
                this.floorLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("locRoadNumber")]
        public string LocRoadNumber {
            get {
                return this.locRoadNumberField;
            }
            set {
                this.locRoadNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("locRoadChainage", IsNullable=true)]
        public System.Nullable<double> LocRoadChainage {
            get {
                return this.locRoadChainageField;
            }
            set {
                this.locRoadChainageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("wgs84GeoPos")]
        public WGS84GeoPosType WGS84GeoPos {
            get {
                return this.wgs84GeoPosField;
            }
            set {
                this.wgs84GeoPosField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://miderio.net.pl/xsd/swd/avlu/base.xsd", TypeName = "WGS84GeoPosType")]
    public partial class WGS84GeoPosType {

        private decimal latitudeField;

        private decimal longitudeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("latitude")]
        public decimal Latitude
        {
            get
            {
                return this.latitudeField;
            }
            set
            {
                this.latitudeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("longitude")]
        public decimal Longitude
        {
            get
            {
                return this.longitudeField;
            }
            set
            {
                this.longitudeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://miderio.net.pl/xsd/swd/avlu/base.xsd", TypeName = "AddressFreeTextType")]
    public partial class AddressFreeTextType {

        private string addressField;

        private WGS84GeoPosType wgs84GeoPosField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("address")]
        public string Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("wgs84GeoPos")]
        public WGS84GeoPosType WGS84GeoPos {
            get {
                return this.wgs84GeoPosField;
            }
            set {
                this.wgs84GeoPosField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://miderio.net.pl/xsd/swd/avlu/devices/NaviData.xsd", TypeName = "NaviDataDenyResponse")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://miderio.net.pl/xsd/swd/avlu/devices/NaviData.xsd", IsNullable = false, ElementName = "NaviDataDenyResponse")]
    public partial class NaviDataDenyResponse : NaviDataDenyResponseType
    {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://miderio.net.pl/xsd/swd/avlu/devices/NaviData.xsd", TypeName = "NaviDataDenyResponseType")]
    [System.Xml.Serialization.XmlRootAttribute("NaviDataDenyResponseType", Namespace = "http://miderio.net.pl/xsd/swd/avlu/devices/NaviData.xsd", IsNullable = false)]
    public partial class NaviDataDenyResponseType {

        private AddressFullType[] addressFullField;

        private AddressFreeTextType[] addressFreeTextField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("addressFull")]
        public AddressFullType[] AddressFull {
            get {
                return this.addressFullField;
            }
            set {
                this.addressFullField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("addressFreeText")]
        public AddressFreeTextType[] AddressFreeText {
            get {
                return this.addressFreeTextField;
            }
            set {
                this.addressFreeTextField = value;
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://miderio.net.pl/xsd/swd/avlu/base.xsd", TypeName = "LocationType")]
    public partial class LocationType {

        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("addressFreeText", typeof(AddressFreeTextType))]
        [System.Xml.Serialization.XmlElementAttribute("addressFull", typeof(AddressFullType))]
        [System.Xml.Serialization.XmlElementAttribute("wgs84GeoPos", typeof(WGS84GeoPosType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}
