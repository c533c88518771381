/*
 * Fills a checked-list filter with organization-unit type values read from one dictionary and
 * narrowed by each value's service id and PSPOUType. Every load method re-reads the dictionary,
 * builds a new list and passes it to the base LoadData with "Id" and "Name" as the column names.
 * LoadData filters by the four Show flags, so set them before calling it. LoadFireBrigade,
 * LoadPsp, LoadOsp and LoadAll ignore those flags and use only their own arguments.
 */
using System.Collections.Generic;
using Obvetor.ObraTix.GUIFramework;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.GUIFramework.FilterBlocks {
    public class OUTypeCheckedListFilterBlock : CheckedListFilterBlock {

        /// <summary>
        /// Id of the dictionary from which every load method reads its type values.
        /// </summary>
        private const long OU_TYPE_DICTIONARY_ID = 443100001L;
        /// <summary>
        /// Service id that marks a type value as belonging to the fire service; every filter
        /// compares OUServiceId against it.
        /// </summary>
        private const long FIREBRIGADE_SERVICE_ID = 594100001L;

        /// <summary>
        /// These four flags are read only by LoadData, through GetOUType. With the defaults shown,
        /// GetOUType returns the whole dictionary without filtering.
        /// </summary>
        private bool showKG = true;
        private bool showKW = true;
        private bool showOnlyFireBrigade = false;
        private bool showOnlyOsp = false;

        private System.ComponentModel.IContainer components = null;

        public OUTypeCheckedListFilterBlock() {
            InitializeComponent();
        }

        public bool ShowKG {
            get { return showKG; }
            set { showKG = value; }
        }

        public bool ShowKW {
            get { return showKW; }
            set { showKW = value; }
        }

        public bool ShowOnlyFireBrigade {
            get { return showOnlyFireBrigade; }
            set { showOnlyFireBrigade = value;}
        }

        public bool ShowOnlyOsp {
            get { return showOnlyOsp; }
            set { showOnlyOsp = value; }
        }

        /// <summary>
        /// Reads the flags when it is called, so changing a property afterwards has no effect until
        /// LoadData runs again.
        /// </summary>
        public void LoadData() {
            LoadData(GetOUType(showOnlyFireBrigade, showOnlyOsp, showKG, showKW), "Id", "Name", true);
        }


        /// <summary>
        /// The showKG parameter hides the field of the same name, so the ShowKG property is not
        /// consulted here. Types outside the fire service are always dropped.
        /// </summary>
        public void LoadFireBrigade(bool showKG) {
            List<OUTypeDictionaryValue> oUTypelist = Framework.GenericDictionaryFramework.GetValuesByDictionaryId<OUTypeDictionaryValue>(OU_TYPE_DICTIONARY_ID);
            List<OUTypeDictionaryValue> resultlist = new List<OUTypeDictionaryValue>();
            foreach (OUTypeDictionaryValue item in oUTypelist) {
                if (item.OUServiceId == FIREBRIGADE_SERVICE_ID) {
                    // && binds tighter than ||, so showKG gates only type KG and every
                    // other listed type always passes. This set is LoadPsp's set plus LoadOsp's
                    // set, plus ZSP and Other.
                    if (item.PSPOUType == OrganizationUnitTypes.KG && showKG ||
                        item.PSPOUType == OrganizationUnitTypes.KW ||
                        item.PSPOUType == OrganizationUnitTypes.KM_KP ||
                        item.PSPOUType == OrganizationUnitTypes.JRG ||
                        item.PSPOUType == OrganizationUnitTypes.PJRG ||
                        item.PSPOUType == OrganizationUnitTypes.OSP ||
                        item.PSPOUType == OrganizationUnitTypes.POSP ||
                        item.PSPOUType == OrganizationUnitTypes.OSP_KSRG ||
                        item.PSPOUType == OrganizationUnitTypes.POSP_KSRG ||
                        item.PSPOUType == OrganizationUnitTypes.ZSP ||
                        item.PSPOUType == OrganizationUnitTypes.SiOS ||
                        item.PSPOUType == OrganizationUnitTypes.Other ||
                        item.PSPOUType == OrganizationUnitTypes.Sztab
                        ) {

                        resultlist.Add(item);
                    }
                }
            }
            LoadData(resultlist, "Id", "Name", true);
        }

        /// <summary>
        /// Keeps the fire-service subset KG (only with showKG), KW, KM_KP, JRG, PJRG, SiOS and
        /// Sztab, and no OSP variant. As in LoadFireBrigade, the parameter hides the ShowKG field.
        /// </summary>
        public void LoadPsp(bool showKG) {
            List<OUTypeDictionaryValue> oUTypelist = Framework.GenericDictionaryFramework.GetValuesByDictionaryId<OUTypeDictionaryValue>(OU_TYPE_DICTIONARY_ID);
            List<OUTypeDictionaryValue> resultlist = new List<OUTypeDictionaryValue>();
            foreach (OUTypeDictionaryValue item in oUTypelist) {
                if (item.OUServiceId == FIREBRIGADE_SERVICE_ID) {
                    // The same precedence applies here: showKG gates only KG.
                    if (item.PSPOUType == OrganizationUnitTypes.KG && showKG ||
                        item.PSPOUType == OrganizationUnitTypes.KW ||
                        item.PSPOUType == OrganizationUnitTypes.KM_KP ||
                        item.PSPOUType == OrganizationUnitTypes.JRG ||
                        item.PSPOUType == OrganizationUnitTypes.PJRG ||
                        item.PSPOUType == OrganizationUnitTypes.SiOS ||
                        item.PSPOUType == OrganizationUnitTypes.Sztab
                        ) {

                        resultlist.Add(item);
                    }
                }
            }
            LoadData(resultlist, "Id", "Name", true);
        }

        /// <summary>
        /// Keeps only the four OSP variants of the fire service and reads no flag, so KG and KW
        /// never appear.
        /// </summary>
        public void LoadOsp() {
            List<OUTypeDictionaryValue> oUTypelist = Framework.GenericDictionaryFramework.GetValuesByDictionaryId<OUTypeDictionaryValue>(OU_TYPE_DICTIONARY_ID);
            List<OUTypeDictionaryValue> resultlist = new List<OUTypeDictionaryValue>();
            foreach (OUTypeDictionaryValue item in oUTypelist) {
                if (item.OUServiceId == FIREBRIGADE_SERVICE_ID) {
                    if (item.PSPOUType == OrganizationUnitTypes.OSP ||
                        item.PSPOUType == OrganizationUnitTypes.OSP_KSRG ||
                        item.PSPOUType == OrganizationUnitTypes.POSP ||
                        item.PSPOUType == OrganizationUnitTypes.POSP_KSRG) {

                        resultlist.Add(item);
                    }
                }
            }
            LoadData(resultlist, "Id", "Name", true);
        }

        /// <summary>
        /// Unlike the other load methods, this one also keeps types of other services. For example,
        /// with showKG false, the only value dropped is a fire-service value of type KG.
        /// </summary>
        public void LoadAll(bool showKG) {
            List<OUTypeDictionaryValue> oUTypelist = Framework.GenericDictionaryFramework.GetValuesByDictionaryId<OUTypeDictionaryValue>(OU_TYPE_DICTIONARY_ID);
            List<OUTypeDictionaryValue> resultlist = new List<OUTypeDictionaryValue>();
            foreach (OUTypeDictionaryValue item in oUTypelist) {
                if (item.OUServiceId == FIREBRIGADE_SERVICE_ID) {
                    // Keeps every fire-service type except KG, which needs showKG. Types
                    // of other services are always kept.
                    if (item.PSPOUType != OrganizationUnitTypes.KG || item.PSPOUType == OrganizationUnitTypes.KG && showKG) {
                        resultlist.Add(item);
                    }
                } else {
                    resultlist.Add(item);
                }
            }
            LoadData(resultlist, "Id", "Name", true);
        }


        /// <summary>
        /// Example: with showKG false and the other flags at their defaults, the shortcut is
        /// skipped and every fire-service type except KG is kept. With showOnlyOsp true, only the
        /// four OSP variants survive, whatever KG and KW are set to.
        /// </summary>
        private List<OUTypeDictionaryValue> GetOUType(bool showOnlyFireBrigade, bool showOnlyOsp, bool showKG, bool showKW) {
            List<OUTypeDictionaryValue> oUTypelist = Framework.GenericDictionaryFramework.GetValuesByDictionaryId<OUTypeDictionaryValue>(OU_TYPE_DICTIONARY_ID);
            List<OUTypeDictionaryValue> resultlist = new List<OUTypeDictionaryValue>();

            // This shortcut returns the whole dictionary, including types of other services, when
            // showOnlyOsp is not set. Every other flag combination drops all types outside the
            // fire service.
            if (showOnlyFireBrigade == false && showOnlyOsp == false && showKG == true && showKW == true) {
                return oUTypelist;
            }

            // Each fire-service value must pass three gates in turn: the OSP check, the KG check
            // and the KW check. Values of other services are never added in this loop.
            foreach (OUTypeDictionaryValue item in oUTypelist) {
                if (item.OUServiceId == FIREBRIGADE_SERVICE_ID) {
                    // When showOnlyOsp is false this gate passes every fire-service value. When it
                    // is true only OSP variants pass, so the KG and KW checks below then reject
                    // nothing.
                    if (!showOnlyOsp || item.PSPOUType == OrganizationUnitTypes.OSP || item.PSPOUType == OrganizationUnitTypes.OSP_KSRG || item.PSPOUType == OrganizationUnitTypes.POSP || item.PSPOUType == OrganizationUnitTypes.POSP_KSRG) {
                        // KG and KW are matched on PSPOUType, as in the Load methods.
                        if (showKG || item.PSPOUType != OrganizationUnitTypes.KG) {
                            if (showKW || item.PSPOUType != OrganizationUnitTypes.KW) {
                                resultlist.Add(item);
                            }
                        }
                    }
                }
                
            }

            // Can be empty when no value passes the gates, for instance when the dictionary holds
            // no fire-service values.
            return resultlist;
        }

        /// <summary>
        /// Disposes the components container only during an explicit dispose and only if it exists,
        /// then lets the base class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the control size and font-based autoscaling from a 6 by 13 base. Layout is
        /// suspended while these change so that it is recomputed once, and ResumeLayout(false) does
        /// not force an immediate layout pass.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "OUTypeCheckedListFilterBlock";
            this.Size = new System.Drawing.Size(132, 158);
            this.ResumeLayout(false);
        }
    }
}
