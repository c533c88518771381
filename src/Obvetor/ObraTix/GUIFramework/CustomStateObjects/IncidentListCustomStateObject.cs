/*
 * Holds the colors of an incident list: a default background color and a list of IncidentColors
 * entries. Each entry gives, for one incident type, the text and background colors of three
 * states, all stored as ARGB ints. SetDefaults rebuilds that list from the incident-type
 * dictionary and groups the types into shared color schemes. GetColorsForType looks up an entry by
 * type id. AllowOutOfDistrictDispatch is a separate flag that SetDefaults also resets.
 */
using System.Collections.Generic;
using System.Drawing;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Incidents;
using System.Linq;

namespace Obvetor.ObraTix.GUIFramework.CustomStateObjects
{
    public class IncidentListCustomStateObject : ICustomStateObject
    {
        private int backgroundColor;
        private List<IncidentColors> colors;

        /// <summary>
        /// Only the list is created here; backgroundColor stays 0 and the flag stays false until
        /// SetDefaults runs.
        /// </summary>
        public IncidentListCustomStateObject()
        {
            colors = new List<IncidentColors>();
        }

        #region ICustomStateObject Members
        /// <summary>
        /// Default Background Color for colid lines
        /// </summary>
        public int BackgroundColor
        {
            get
            {
                return backgroundColor;
            }
            set
            {
                this.backgroundColor = value;
            }
        }

        public List<IncidentColors> Colors
        {
            get
            {
                return colors;
            }
            set
            {
                this.colors = value;
            }
        }

        /// <summary>
        /// Discards all current entries and builds one entry per incident-type dictionary value, in
        /// dictionary order. backgroundColor must be set to white before the loop, because the
        /// default case copies it into the entries.
        /// </summary>
        public void SetDefaults()
        {
            AllowOutOfDistrictDispatch = false;
            colors.Clear();
            int cBlack = Color.Black.ToArgb();
            backgroundColor = Color.White.ToArgb();

            // Types outside the three groups below get black text on the white background for all
            // three states.
            foreach (var v in Framework.GenericDictionaryFramework.GetValuesByDictionaryId(DictionaryConstants.CAT_INCIDENT_TYPE))
            {
                var ic = new IncidentColors();
                ic.IncidentTypeId = v.Id;
                switch (v.Id)
                {
                    case (long)IncidentType.Fire:
                    case (long)IncidentType.LocalThreat:
                    case (long)IncidentType.HelpFire:
                    case (long)IncidentType.HelpLocalThreat:
                        ic.ActionText = Color.Firebrick.ToArgb();
                        ic.FinishedText = Color.Green.ToArgb();
                        ic.LocalizedText = Color.Fuchsia.ToArgb();
                        ic.ActionBackground = Color.Tomato.ToArgb();
                        ic.FinishedBackground = Color.LightGreen.ToArgb();
                        ic.LocalizedBackground = Color.Plum.ToArgb();
                        break;
                    // This group and the Error case leave LocalizedText and LocalizedBackground
                    // unset, so those keep the IncidentColors constructor values: black text on
                    // white.
                    case (long)IncidentType.Excersices:
                    case (long)IncidentType.Supply:
                    case (long)IncidentType.KCKRiOLIncident:
                        ic.ActionText = Color.Blue.ToArgb();
                        ic.FinishedText = Color.Navy.ToArgb();
                        ic.ActionBackground = Color.LightBlue.ToArgb();
                        ic.FinishedBackground = Color.LightSteelBlue.ToArgb();

                        break;
                    case (long)IncidentType.Error:
                        ic.ActionText = cBlack;
                        ic.ActionBackground = Color.Red.ToArgb();
                        ic.FinishedText = Color.Red.ToArgb();
                        ic.FinishedBackground = Color.LightGray.ToArgb();
                        break;
                    default:
                        ic.ActionText = cBlack;
                        ic.FinishedText = cBlack;
                        ic.LocalizedText = cBlack;
                        ic.ActionBackground = backgroundColor;
                        ic.FinishedBackground = backgroundColor;
                        ic.LocalizedBackground = backgroundColor;
                        break;
                }
                colors.Add(ic);
            }
        }

        public CustomStateObjectType GetCustomStateObjectType()
        {
            return CustomStateObjectType.INCIDENT_LIST_CONFIG;
        }

        #endregion

        /// <summary>
        /// Returns the first entry whose IncidentTypeId matches, or null when none matches, as
        /// happens with the empty list before SetDefaults runs. If two entries share an id, the
        /// earlier one wins.
        /// </summary>
        public IncidentColors GetColorsForType(long incTypeId)
        {
            return colors.FirstOrDefault(c=>c.IncidentTypeId == incTypeId);
        }

        /// <summary>
        /// An auto-property outside the ICustomStateObject region; SetDefaults sets it to false.
        /// </summary>
        public bool AllowOutOfDistrictDispatch { get; set; }


        /// <summary>
        /// Colors for one incident type: a text color and a background color for each of the
        /// action, finished and localized states.
        /// </summary>
        public class IncidentColors
        {
            private long incidentTypeId;

            /// <summary>
            /// Starts with type id 0 and black text on a white background for every state, so any
            /// color that SetDefaults does not assign keeps these values.
            /// </summary>
            public IncidentColors()
            {
                incidentTypeId = 0;

                actionText = Color.Black.ToArgb();
                actionBackground = Color.White.ToArgb();
                finishedText = Color.Black.ToArgb();
                finishedBackground = Color.White.ToArgb();
                localizedText = Color.Black.ToArgb();
                localizedBackground = Color.White.ToArgb();
            }



            public long IncidentTypeId
            {
                get
                {
                    return incidentTypeId;
                }
                set
                {
                    this.incidentTypeId = value;
                }
            }
            private int actionText;

            public int ActionText
            {
                get { return actionText; }
                set { actionText = value; }
            }
            private int actionBackground;

            public int ActionBackground
            {
                get { return actionBackground; }
                set { actionBackground = value; }
            }
            private int finishedText;

            public int FinishedText
            {
                get { return finishedText; }
                set { finishedText = value; }
            }
            private int finishedBackground;

            public int FinishedBackground
            {
                get { return finishedBackground; }
                set { finishedBackground = value; }
            }
            private int localizedText;

            public int LocalizedText
            {
                get { return localizedText; }
                set { localizedText = value; }
            }

            private int localizedBackground;

            public int LocalizedBackground
            {
                get { return localizedBackground; }
                set { localizedBackground = value; }
            }
        }
    }
}
