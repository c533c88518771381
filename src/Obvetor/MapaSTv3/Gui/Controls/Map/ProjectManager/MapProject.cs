/*
 * Represents one named map project with a Guid id, a kind, an optional owner and its XML node, and
 * tracks whether it has changed. Assigning a different Name, Description, ProjectKind or XmlNode
 * switches PersistenceState to Modified, and each actual state change raises
 * PersistenceStateChanged. ReadXml and WriteXml map id, name, description and kind to attributes.
 * ReadXml assigns fields directly, so reading never changes the state. CloneDeep copies the object
 * and gives the copy its own XML node.
 */
using System;
using Obvetor.Geo.Common.Serialization;
using Obvetor.Geo.Common;
using System.Xml.Linq;

namespace Obvetor.MapaSTv3.Gui.Controls.Map.ProjectManager
{
    public class MapProject : ICloneableDeep<MapProject>, IXmlSerializable
    {
        #region Fields

        private Guid id;
        private long? userId;
        private string userName;
        private string name;
        private string description;
        private MapProjectKind projectKind;
        private XElement xmlNode;
        private Core.Data.PersistenceState persistenceState;

        #endregion

        #region Constructors

        /// <summary>
        /// The shorter constructors default to a UserProject with null name and description. Call
        /// ReadXml or set Name and Description before calling WriteXml.
        /// </summary>
        public MapProject(Guid id)
            : this(id, null, null, MapProjectKind.UserProject)
        {
        }

        public MapProject(Guid id, string name)
            : this(id, name, null, MapProjectKind.UserProject)
        {
        }

        public MapProject(Guid id, string name, string description)
            : this(id, name, description, MapProjectKind.UserProject)
        {
        }

        public MapProject(Guid id, string name, string description, MapProjectKind projectKind)
        {
            this.id = id;
            this.name = name;
            this.description = description;
            this.projectKind = projectKind;
            // Assigned to the field directly, so constructing a project raises no
            // PersistenceStateChanged event.
            this.persistenceState = Core.Data.PersistenceState.Normal;
        }

        #endregion

        public event EventHandler PersistenceStateChanged;

        #region Propereties

        public Guid Id => id;

        public long? UserId
        {
            get => userId;
            set => userId = value;
        }

        public string UserName
        {
            get => userName;
            set => userName = value;
        }

        /// <summary>
        /// For example, name "Roads" with userName "admin" gives "Roads (admin)". A null or empty
        /// userName gives just "Roads".
        /// </summary>
        public string NameWithUserName => this.name + (string.IsNullOrEmpty(this.userName) ? string.Empty : " (" + this.userName + ")");

        public string Name
        {
            get => name;
            set
            {
                // Assigning the current value again leaves the state unchanged.
                if (name != value)
                {
                    name = value;
                    PersistenceState = Core.Data.PersistenceState.Modified;
                }
            }
        }

        public string Description
        {
            get => description;
            set
            {
                if (description != value)
                {
                    description = value;
                    PersistenceState = Core.Data.PersistenceState.Modified;
                }
            }
        }

        public MapProjectKind ProjectKind
        {
            get => projectKind;
            set
            {
                if (projectKind != value)
                {
                    projectKind = value;
                    PersistenceState = Core.Data.PersistenceState.Modified;
                }
            }
        }

        public XElement XmlNode
        {
            get => xmlNode;
            set
            {
                // XElement is compared by reference, so assigning a different node with identical
                // content still marks the project Modified.
                if (xmlNode != value)
                {
                    xmlNode = value;
                    PersistenceState = Core.Data.PersistenceState.Modified;
                }
            }
        }

        public Core.Data.PersistenceState PersistenceState
        {
            get => persistenceState;
            set
            {
                // The event fires only on an actual change of state. Setting the same state twice
                // notifies once.
                if (persistenceState != value)
                {
                    persistenceState = value;
                    OnPersistenceStateChanged(EventArgs.Empty);
                }
            }
        }

        #endregion

        #region Methods

        public MapProject CloneDeep()
        {
            // MemberwiseClone also copies the event field, so the clone starts with the same
            // PersistenceStateChanged subscribers.
            var result = MemberwiseClone() as MapProject;
            result.xmlNode = new XElement(xmlNode);
            return result;
        }

        public void WriteXml(XElement xmlElement)
        {
            // Existing attributes are cleared first so repeated writes do not duplicate them.
            // Child nodes of the element are kept.
            xmlElement.RemoveAttributes();
            xmlElement.Add(new XAttribute("id", id.ToString()));
            // XAttribute rejects a null value, so name and description must be non-null when this
            // runs.
            xmlElement.Add(new XAttribute("name", name));
            xmlElement.Add(new XAttribute("description", description));
            // The enum is written by its name, which Enum.Parse in ReadXml reads back.
            xmlElement.Add(new XAttribute("projectKind", projectKind));
        }

        public void ReadXml(XElement xmlElement)
        {
            // All four attributes are required. A missing one makes Attribute return null and the
            // Value access throw, and a malformed id throws from the Guid constructor.
            id = new Guid(xmlElement.Attribute("id").Value);
            name = xmlElement.Attribute("name").Value;
            description = xmlElement.Attribute("description").Value;
            // Enum.Parse accepts the member name or a numeric string, and throws ArgumentException
            // for an unknown name.
            projectKind = (MapProjectKind)Enum.Parse(typeof(MapProjectKind), xmlElement.Attribute("projectKind").Value);
        }

        #region Events

        protected virtual void OnPersistenceStateChanged(EventArgs args)
        {
            PersistenceStateChanged?.Invoke(this, args);
        }
        #endregion

        #endregion
    }
}
