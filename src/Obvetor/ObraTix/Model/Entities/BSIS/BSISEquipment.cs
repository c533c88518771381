/*
 * Holds one piece of equipment as a BSIS element: each setter reports the old and new value to
 * SetChanged before storing, and two child lists, linked equipment and linked chemicals, are
 * loaded from the DAO only on first read. Cloning copies the scalar fields straight into the new
 * object and deep-copies a child list only if it was already loaded, reparenting every copied
 * child to the clone. ResetClonedId then empties the copied lists and, unless called after a
 * deletion, blanks the identifying numbers and the overhaul date.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.IO.Compression;

using Obvetor.ObraTix.DAO.Facade.BSIS;
#endregion

namespace Obvetor.ObraTix.Model.Entities.BSIS
{
	public class BSISEquipment : BSISElement
	{
		private DateTime? overhaulDate;
		private double? weigth;
		private short? productionYear;
		private string engineNo;
		private string serialNo;
		private string parameters;
		private string type;
		private string brand;
		private bool canGroup;
		private string producer;
		private string registrationNo;

		/// <summary>
		/// Null means not yet loaded; the getter and IsLinkedEqipmentListSet both rely on this, so
		/// setting the property to null makes the next read query the DAO again.
		/// </summary>
		private List<BSISEquipment> linkedEqipmentList;
		private List<BSISChemicals> linkedChemicalsList;

		public DateTime? OverhaulDate {
			get { return overhaulDate; }
			// SetChanged has to see the old value, so it runs before the field is overwritten;
			// every setter in this class keeps that order.
			set { SetChanged(overhaulDate, value); overhaulDate = value; }
		}
		public double? Weigth {
			get { return weigth; }
			set { SetChanged(weigth, value); weigth = value; }
		}
		public short? ProductionYear {
			get { return productionYear; }
			set { SetChanged(productionYear, value); productionYear = value; }
		}
		public string EngineNo {
			get { return engineNo; }
			set { SetChanged(engineNo, value); engineNo = value; }
		}
		public string SerialNo {
			get { return serialNo; }
			set { SetChanged(serialNo, value); serialNo = value; }
		}
		public string Parameters {
			get { return parameters; }
			set { SetChanged(parameters, value); parameters = value; }
		}
		public string Type
		{
			get { return type; }
			set { SetChanged(type, value); type = value; }
		}
		public string Brand {
			get { return brand; }
			set { SetChanged(brand, value); brand = value; }
		}
		public bool CanGroup {
			get { return canGroup; }
			set { SetChanged(canGroup, value); canGroup = value; }
		}
		public string Producer {
			get { return producer; }
			set { SetChanged(producer, value); producer = value; }
		}
		public string RegistrationNo {
			get { return registrationNo; }
			set { SetChanged(registrationNo, value); registrationNo = value; }
		}

		public List<BSISEquipment> LinkedEquipmentList
		{
			get
			{
				if (linkedEqipmentList == null)
				{
					// Loads this element's children of kind Equipment; DAO is cast to
					// IBSISBaseDAO, so a DAO object of another type throws InvalidCastException
					// here.
					linkedEqipmentList = ((IBSISBaseDAO)DAO).GetChildrenList<BSISEquipment>(
						this, BSISElementKind.Equipment);
				}
				return linkedEqipmentList;
			}
			set { linkedEqipmentList = value; }
		}
		public List<BSISChemicals> LinkedChemicalsList
		{
			get { 
				if (linkedChemicalsList == null)
				{
					linkedChemicalsList = ((IBSISBaseDAO)DAO).GetChildrenList<BSISChemicals>(
						this, BSISElementKind.Chemicals);
				}
				return linkedChemicalsList; }
			set { linkedChemicalsList = value; }
		}

		/// <summary>
		/// Lets callers check for a loaded list without the getter's DAO query.
		/// </summary>
		public bool IsLinkedEqipmentListSet()
		{
			return (linkedEqipmentList != null);
		}
		public bool IsLinkedChemicalsListSet()
		{
			return (linkedChemicalsList != null);
		}

		public override string GetDBTableName()
		{
			return "SWD_BSIS_EQUIPMENTS";
		}

		protected override void ResetClonedId(bool afterDeletion)
		{
			base.ResetClonedId(afterDeletion);
			// Only lists that are already loaded are cleared; testing through the Is...Set methods
			// keeps this step from starting a DAO load.
			if (IsLinkedEqipmentListSet())
				linkedEqipmentList.Clear();
			if (IsLinkedChemicalsListSet())
				linkedChemicalsList.Clear();
			if (!afterDeletion)
			{
				// These assignments go through the setters, so each one is passed to SetChanged.
				Cryptonym = String.Empty;
				OperativeNo = String.Empty;
				RegistrationNo = String.Empty;
				EngineNo = String.Empty;
				SerialNo = String.Empty;
				OverhaulDate = null;
			}
		}

		protected override object InternalClone(bool readOnly)
		{
			BSISEquipment clone = new BSISEquipment();
			InternalCloneBSIS(clone, readOnly);
			// Fields are assigned directly rather than through the setters, so SetChanged is not
			// called for the copied values.
			clone.overhaulDate = overhaulDate;
			clone.weigth = weigth;
			clone.productionYear = productionYear;
			clone.engineNo = engineNo;
			clone.serialNo = serialNo;
			clone.parameters = parameters;
			clone.type = type;
			clone.brand = brand;
			clone.canGroup = canGroup;
			clone.producer = producer;
			clone.registrationNo = registrationNo;
			// An unloaded list stays null on the clone, so the clone's own getter will later query
			// the DAO with the clone as parent.
			if (IsLinkedEqipmentListSet())
			{
				clone.linkedEqipmentList = new List<BSISEquipment>();
				foreach (BSISEquipment e in linkedEqipmentList)
				{
					// The source child is detached from this only while its Clone or CloneReadOnly
					// runs and is reattached afterwards; the copy is pointed at clone, so parent
					// links never cross between the two trees, and a read-only clone gets
					// read-only children.
					e.Parent = null;
					if (readOnly)
					{
						BSISEquipment e2 = (BSISEquipment)e.CloneReadOnly();
						e2.Parent = clone;
						clone.linkedEqipmentList.Add(e2);
					}
					else
					{
						BSISEquipment e2 = (BSISEquipment)e.Clone();
						e2.Parent = clone;
						clone.linkedEqipmentList.Add(e2);
					}
					e.Parent = this;
				}
			}
			if (IsLinkedChemicalsListSet())
			{
				clone.linkedChemicalsList = new List<BSISChemicals>();
				foreach (BSISChemicals e in linkedChemicalsList)
				{
					e.Parent = null;
					if (readOnly)
					{
						BSISChemicals e2 = (BSISChemicals)e.CloneReadOnly();
						e2.Parent = clone;
						clone.linkedChemicalsList.Add(e2);
					}
					else
					{
						BSISChemicals e2 = (BSISChemicals)e.Clone();
						e2.Parent = clone;
						clone.linkedChemicalsList.Add(e2);
					}
					e.Parent = this;
				}
			}
			return clone;
		}
	}
}
