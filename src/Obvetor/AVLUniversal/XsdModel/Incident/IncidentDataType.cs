namespace Obvetor.AVLUniversal.XsdModel.Incident {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/xsd/swd/avlu/devices/Incident.xsd", TypeName="IncidentType")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.example/xsd/swd/avlu/devices/Incident.xsd", IsNullable=true, ElementName="IncidentType")]
    public class IncidentDataType
    {
        
        private string incidentNoField;
        
        private string handlingOUField;
        
        private string areaOUField;
        
        private string incidentTypeField;
        
        private string incidentSubtypeField;
        
        private System.Nullable<System.DateTime> plannedField;
        
        private System.Nullable<System.DateTime> inceptionField;
        
        private System.Nullable<System.DateTime> localizedField;
        
        private System.Nullable<System.DateTime> finishedField;
        
        private string descriptionField;
        
        private string objectNameField;
        
        private Obvetor.AVLUniversal.XsdModel.Navi.LocationType locationField;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="incidentNo")]
        public string IncidentNo
        {
            get
            {
                return this.incidentNoField;
            }
            set
            {
                this.incidentNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="handlingOU")]
        public string HandlingOU
        {
            get
            {
                return this.handlingOUField;
            }
            set
            {
                this.handlingOUField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, ElementName="areaOU")]
        public string AreaOU
        {
            get
            {
                return this.areaOUField;
            }
            set
            {
                this.areaOUField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="incidentType")]
        public string IncidentType
        {
            get
            {
                return this.incidentTypeField;
            }
            set
            {
                this.incidentTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="incidentSubtype")]
        public string IncidentSubtype
        {
            get
            {
                return this.incidentSubtypeField;
            }
            set
            {
                this.incidentSubtypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, ElementName="planned")]
        public System.Nullable<System.DateTime> Planned
        {
            get
            {
                return this.plannedField;
            }
            set
            {
                this.plannedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, ElementName="inception")]
        public System.Nullable<System.DateTime> Inception
        {
            get
            {
                return this.inceptionField;
            }
            set
            {
                this.inceptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, ElementName="localized")]
        public System.Nullable<System.DateTime> Localized
        {
            get
            {
                return this.localizedField;
            }
            set
            {
                this.localizedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, ElementName="finished")]
        public System.Nullable<System.DateTime> Finished
        {
            get
            {
                return this.finishedField;
            }
            set
            {
                this.finishedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="description")]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="objectName")]
        public string ObjectName
        {
            get
            {
                return this.objectNameField;
            }
            set
            {
                this.objectNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="location")]
        public Obvetor.AVLUniversal.XsdModel.Navi.LocationType Location
        {
            get
            {
                return this.locationField;
            }
            set
            {
                this.locationField = value;
            }
        }
    }
}
