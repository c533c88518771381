/*
 * Checks the kind chosen for a reserve-tree node against where the node sits and against the
 * logged-in user's unit type, as a DevExpress validation rule. Callers set Parent, Kind and
 * Siblings before Validate runs. The checks run in a fixed order and the first one that fails sets
 * ErrorText and returns false. A null Siblings list throws, unless the parentless GS check has
 * already failed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Obvetor.ObraTix.Model;
using Obvetor.ObraTix.Model.Entities;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Obvetor.ObraTix.Model.Entities.Reserves;
using Obvetor.ObraTix.Model.Entities.OU;

namespace Obvetor.ObraTix.GUIFramework.Validators
{
    public class ReserveNodeTypeValidationRule : ValidationRule
    {
        private Reserve parent;
        private List<Reserve> siblings;
        private ReserveKind kind;

        #region ctor
        public ReserveNodeTypeValidationRule()
            : base()
        {

        }

        public ReserveNodeTypeValidationRule(string name)
            : base(name)
        {

        }

        #endregion 

        #region props

        public List<Reserve> Siblings
        {
            get { return siblings; }
            set { siblings = value; }
        }

        public Reserve Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        public ReserveKind Kind
        {
            get { return kind; }
            set { kind = value; }
        }

        #endregion

        public override bool Validate(Control control, object value)
        {
            // A GS node with no parent is rejected before Siblings is looked at, so this case
            // fails even when Siblings is null.
            if (parent == null && kind == ReserveKind.GS)
            {
                this.ErrorText = "Grupa specjalistyczna nie może być wpięta bezpośrednio w strukturę odwodów!";
                return false;
            }

            if (siblings != null)
            {
                // The unit type comes from the framework's logged-in user and is read only once
                // Siblings is known to be set.
                OrganizationUnitTypes ouType = Framework.LoggedUser.OU.Type.PSPOUType;

                if (kind == ReserveKind.COO && ouType != OrganizationUnitTypes.KG)
                {
                    this.ErrorText = "Tylko jednostki KG mogą tworzyć odwody COO!";
                    return false;
                }
                
                // WOO and Other share one rule: both need a KW unit.
                if ( (kind == ReserveKind.WOO 
                   || kind == ReserveKind.Other))
                {
                    if(ouType != OrganizationUnitTypes.KW)
                    {
                        this.ErrorText = "Tylko jednostki KW mogą tworzyć odwody WOO/Inne!";
                        return false;
                    }
                }

                // This KW check applies only to nodes that have a parent, since a parentless GS
                // node already failed above.
                if(kind == ReserveKind.GS && ouType != OrganizationUnitTypes.KW)
                {
                    this.ErrorText = "Tylko jednostki KW mogą tworzyć grupy specjalistyczne!";
                    return false;
                }

                if (siblings.Count > 0)
                {
                    // GS and non-GS nodes may not share one parent node. For example, Kind GS with
                    // siblings [GS, COO] fails on COO, and Kind WOO with siblings [GS] fails on
                    // the first sibling. An empty list skips the loop and passes.
                    foreach (Reserve s in siblings)
                    {
                        if ((kind == ReserveKind.GS && s.ReserveType != ReserveKind.GS)
                            || (kind != ReserveKind.GS && s.ReserveType == ReserveKind.GS))
                        {
                            this.ErrorText = "Grupy specjalistyczne nie mogą występować z innymi elementami w ramach jednego węzła!";
                            return false;
                        }
                    }
                }

                return true;
            }

            // This line is reached only when Siblings is null.
            throw new NullReferenceException("Nie podano rodzeństwa obecnego węzła!");
        }


    }
    
}
