/*
 * Holds one vehicle record of the BSIS register. Scalar properties store plain fields and report
 * each assignment to the inherited SetChanged. The dictionary-backed properties turn stored ids
 * into values through GenericDictionaryFramework on every read. Child lists load lazily through
 * the inherited DAO, cast to IBSISVehicleDAO or IBSISBaseDAO. InternalClone copies fields and
 * every list that is already loaded into a new BSISVehicle. ResetClonedId then turns such a copy
 * into a new record, re-pointing crew rows and blanking identifying data.
 */
using System;
using System.Collections.Generic;
using Obvetor.ObraTix.DAO.Facade.BSIS;
using static Obvetor.ObraTix.DataFramework;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;

namespace Obvetor.ObraTix.Model.Entities.BSIS
{
    /// <summary>
    /// Vehicle record in the BSIS register. Scalar fields report changes through SetChanged before
    /// the assignment, and the child lists load lazily through the DAO the first time they are
    /// read.
    /// </summary>
    public class BSISVehicle : BSISElement
    {
        #region Pola

        /// <summary>
        /// The three attribute strings are stored and cloned as text only; nothing in this class
        /// resolves them, unlike their Id counterparts below.
        /// </summary>
        private string pnEnName;
        private string pnEnAttribute3;
        private string pnEnAttribute2;
        private string pnEnAttribute1;
        /// <summary>
        /// These Id fields feed Attribute3Type, Attribute2Type and Attribute1Type; null makes the
        /// matching property return null without a dictionary lookup.
        /// </summary>
        private long? pnEnAttribute3Id;
        private long? pnEnAttribute2Id;
        private long? pnEnAttribute1Id;
        /// <summary>
        /// pnEnCategoryId backs CategoryType and pnEnClassId backs ClassType, both resolved on
        /// every read through GenericDictionaryFramework.
        /// </summary>
        private long? pnEnCategoryId;
        private long? pnEnClassId;
        /// <summary>
        /// Every setter calls SetChanged with the old and new value before storing, so the change
        /// tracking sees both. Writing the field directly, as InternalClone does, skips that
        /// tracking.
        /// </summary>
        public string PnEnName { get { return pnEnName; } set { SetChanged(pnEnName, value); pnEnName = value; } }
        public string PnEnAttribute3 { get { return pnEnAttribute3; } set { SetChanged(pnEnAttribute3, value); pnEnAttribute3 = value; } }
        public string PnEnAttribute2 { get { return pnEnAttribute2; } set { SetChanged(pnEnAttribute2, value); pnEnAttribute2 = value; } }
        public string PnEnAttribute1 { get { return pnEnAttribute1; } set { SetChanged(pnEnAttribute1, value); pnEnAttribute1 = value; } }
        public long? PnEnAttribute3Id { get { return pnEnAttribute3Id; } set { SetChanged(pnEnAttribute3Id, value); pnEnAttribute3Id = value; } }
        public long? PnEnAttribute2Id { get { return pnEnAttribute2Id; } set { SetChanged(pnEnAttribute2Id, value); pnEnAttribute2Id = value; } }
        public long? PnEnAttribute1Id { get { return pnEnAttribute1Id; } set { SetChanged(pnEnAttribute1Id, value); pnEnAttribute1Id = value; } }
        public long? PnEnCategoryId { get { return pnEnCategoryId; } set { SetChanged(pnEnCategoryId, value); pnEnCategoryId = value; } }
        public long? PnEnClassId { get { return pnEnClassId; } set { SetChanged(pnEnClassId, value); pnEnClassId = value; } }

        /// <summary>
        /// Nullable so an unknown date is null rather than DateTime.MinValue; ResetClonedId sets it
        /// back to null when the clone is not made after a deletion.
        /// </summary>
        private DateTime? insuranceDate;
        public DateTime? InsuranceDate { get { return insuranceDate; } set { SetChanged(insuranceDate, value); insuranceDate = value; } }

        /// <summary>
        /// Also cleared to null by ResetClonedId for a clone made without a deletion.
        /// </summary>
        private DateTime? overhaulDate;
        public DateTime? OverhaulDate { get { return overhaulDate; } set { SetChanged(overhaulDate, value); overhaulDate = value; } }

        /// <summary>
        /// Resolved by the DriveKind property; null here makes DriveKind return null.
        /// </summary>
        private long? driveKindId;
        public long? DriveKindId { get { return driveKindId; } set { SetChanged(driveKindId, value); driveKindId = value; } }

        private string vehiclePumpDescription;
        public string VehiclePumpDescription { get { return vehiclePumpDescription; } set { SetChanged(vehiclePumpDescription, value); vehiclePumpDescription = value; } }
        
        /// <summary>
        /// The nullable doubles keep an unentered quantity (null) apart from an entered zero (0.0).
        /// </summary>
        private double? powderQuantity;
        public double? PowderQuantity { get { return powderQuantity; } set { SetChanged(powderQuantity, value); powderQuantity = value; } }
        
        private double? foamQuantity;
        public double? FoamQuantity { get { return foamQuantity; } set { SetChanged(foamQuantity, value); foamQuantity = value; } }

        private double? waterTankCapacity;
        public double? WaterTankCapacity { get { return waterTankCapacity; } set { SetChanged(waterTankCapacity, value); waterTankCapacity = value; } }

        /// <summary>
        /// Non-nullable, so a new vehicle starts at 0. This class never derives it from CrewList or
        /// BsisVehicleCrewList, or the reverse.
        /// </summary>
        private short crewCount;
        public short CrewCount { get { return crewCount; } set { SetChanged(crewCount, value); crewCount = value; } }

        private double? totalWeight;
        public double? TotalWeight { get { return totalWeight; } set { SetChanged(totalWeight, value); totalWeight = value; } }

        /// <summary>
        /// Blanked to an empty string, not null, by ResetClonedId for a clone made without a
        /// deletion.
        /// </summary>
        private string introducer;
        public string Introducer { get { return introducer; } set { SetChanged(introducer, value); introducer = value; } }

        private string description;
        public string Description { get { return description; } set { SetChanged(description, value); description = value; } }

        /// <summary>
        /// Resolved by the Destination property below.
        /// </summary>
        private long? destinationId;
        public long? DestinationId { get { return destinationId; } set { SetChanged(destinationId, value); destinationId = value; } }
        /// <summary>
        /// The dictionary-backed properties (body type, destination, car kind, drive kind, class,
        /// category, attributes) resolve their id on every read through GenericDictionaryFramework
        /// and return null when no id is set. No resolved value is cached here.
        /// </summary>
        public AbstractSimpleDictionaryValue BodyType
        {
            get
            {
                // bodyTypeId is declared further down the class. Example: with bodyTypeId 5 the
                // getter returns GetValueById(5); with null it returns null and makes no call.
                if (bodyTypeId.HasValue)
                {
                    return GenericDictionaryFramework.GetValueById(bodyTypeId.Value);
                }
                return null;
            }
        }
        /// <summary>
        /// Same pattern as BodyType, keyed by destinationId.
        /// </summary>
        public AbstractSimpleDictionaryValue Destination
        {
            get
            {
                if (destinationId.HasValue)
                {
                    return GenericDictionaryFramework.GetValueById(destinationId.Value);
                }
                return null;
            }
        }
        /// <summary>
        /// Keyed by carKindId; each read calls the framework again, so repeated reads in a loop
        /// repeat the lookup.
        /// </summary>
        public AbstractSimpleDictionaryValue CarKind
        {
            get
            {
                if (carKindId.HasValue)
                {
                    return GenericDictionaryFramework.GetValueById(carKindId.Value);
                }
                return null;
            }
        }
        public AbstractSimpleDictionaryValue DriveKind
        {
            get
            {
                if (driveKindId.HasValue)
                {
                    return GenericDictionaryFramework.GetValueById(driveKindId.Value);
                }
                return null;
            }
        }
        /// <summary>
        /// ClassType and CategoryType read the pnEnClassId and pnEnCategoryId fields, not the text
        /// fields.
        /// </summary>
        public AbstractSimpleDictionaryValue ClassType
        {
            get
            {
                if (pnEnClassId.HasValue)
                {
                    return GenericDictionaryFramework.GetValueById(pnEnClassId.Value);
                }
                return null;
            }
        }
        public AbstractSimpleDictionaryValue CategoryType
        {
            get
            {
                if (pnEnCategoryId.HasValue)
                {
                    return GenericDictionaryFramework.GetValueById(pnEnCategoryId.Value);
                }
                return null;
            }
        }
        /// <summary>
        /// Attribute1Type to Attribute3Type each read the matching pnEnAttributeNId field; the
        /// pnEnAttributeN strings play no part here.
        /// </summary>
        public AbstractSimpleDictionaryValue Attribute1Type
        {
            get
            {
                if (pnEnAttribute1Id.HasValue)
                {
                    return GenericDictionaryFramework.GetValueById(pnEnAttribute1Id.Value);
                }
                return null;
            }
        }
        public AbstractSimpleDictionaryValue Attribute2Type
        {
            get
            {
                if (pnEnAttribute2Id.HasValue)
                {
                    return GenericDictionaryFramework.GetValueById(pnEnAttribute2Id.Value);
                }
                return null;
            }
        }
        public AbstractSimpleDictionaryValue Attribute3Type
        {
            get
            {
                if (pnEnAttribute3Id.HasValue)
                {
                    return GenericDictionaryFramework.GetValueById(pnEnAttribute3Id.Value);
                }
                return null;
            }
        }

        /// <summary>
        /// Cleared to null by ResetClonedId together with Introducer when the clone is not made
        /// after a deletion.
        /// </summary>
        private DateTime? introductionDate;
        public DateTime? IntroductionDate { get { return introductionDate; } set { SetChanged(introductionDate, value); introductionDate = value; } }

        /// <summary>
        /// Years are held as nullable short, so null means no year entered.
        /// </summary>
        private short? bodyProduceYear;
        public short? BodyProduceYear { get { return bodyProduceYear; } set { SetChanged(bodyProduceYear, value); bodyProduceYear = value; } }

        private short? chassisProduceYear;
        public short? ChassisProduceYear { get { return chassisProduceYear; } set { SetChanged(chassisProduceYear, value); chassisProduceYear = value; } }

        /// <summary>
        /// Stored as free text, so no unit or numeric range is enforced here.
        /// </summary>
        private string enginePower;
        public string EnginePower { get { return enginePower; } set { SetChanged(enginePower, value); enginePower = value; } }

        private string engineType;
        public string EngineType { get { return engineType; } set { SetChanged(engineType, value); engineType = value; } }

        /// <summary>
        /// EngineNo and ChassisNo are among the values ResetClonedId blanks to empty strings for a
        /// clone made without a deletion.
        /// </summary>
        private string engineNo;
        public string EngineNo { get { return engineNo; } set { SetChanged(engineNo, value); engineNo = value; } }

        private string chassisNo;
        public string ChassisNo { get { return chassisNo; } set { SetChanged(chassisNo, value); chassisNo = value; } }

        private string parameters;
        public string Parameters { get { return parameters; } set { SetChanged(parameters, value); parameters = value; } }
        
        private string varietySymbol;
        public string VarietySymbol { get { return varietySymbol; } set { SetChanged(varietySymbol, value); varietySymbol = value; } }

        /// <summary>
        /// Backs the CarKind property.
        /// </summary>
        private long? carKindId;
        public long? CarKindId { get { return carKindId; } set { SetChanged(carKindId, value); carKindId = value; } }

        /// <summary>
        /// Backs the BodyType property declared above.
        /// </summary>
        private long? bodyTypeId;
        public long? BodyTypeId { get { return bodyTypeId; } set { SetChanged(bodyTypeId, value); bodyTypeId = value; } }

        private string carSign;
        public string CarSign { get { return carSign; } set { SetChanged(carSign, value); carSign = value; } }

        private string bodyProducer;
        public string BodyProducer { get { return bodyProducer; } set { SetChanged(bodyProducer, value); bodyProducer = value; } }

        private string chassisModel;
        public string ChassisModel { get { return chassisModel; } set { SetChanged(chassisModel, value); chassisModel = value; } }

        private string chassisType;
        public string ChassisType { get { return chassisType; } set { SetChanged(chassisType, value); chassisType = value; } }

        private string chassisBrand;
        public string ChassisBrand { get { return chassisBrand; } set { SetChanged(chassisBrand, value); chassisBrand = value; } }

        private string chassisProducer;
        public string ChassisProducer { get { return chassisProducer; } set { SetChanged(chassisProducer, value); chassisProducer = value; } }

        private string operationCode;
        public string OperationCode { get { return operationCode; } set { SetChanged(operationCode, value); operationCode = value; } }

        /// <summary>
        /// CarRegistrationNo and InternalNo are also blanked by ResetClonedId for a clone made
        /// without a deletion.
        /// </summary>
        private string carRegistrationNo;
        public string CarRegistrationNo { get { return carRegistrationNo; } set { SetChanged(carRegistrationNo, value); carRegistrationNo = value; } }

        private string internalNo;
        public string InternalNo { get { return internalNo; } set { SetChanged(internalNo, value); internalNo = value; } }

        /// <summary>
        /// Kept only for old callers; the setter skips SetChanged, so a change here does not mark
        /// the entity as changed. InternalClone still copies this field.
        /// </summary>
        [Obsolete("The property Parameters should be used instead")]
        private int noCrew;
        [Obsolete("The property Parameters should be used instead")]
        public int NoCrew { get { return noCrew; } set { noCrew = value; } }
        #endregion
        #region Modelowe metody Get - wytworzone przez model

        #endregion

        #region Modelowe metody Set - wytworzone przez model

        #endregion
        #region Podrzędne listy - wytworzone przez model

        /// <summary>
        /// For each list, null means not loaded yet and an empty list means loaded with no items.
        /// The IsXxxSet methods and the lazy getters depend on that difference.
        /// </summary>
        List<BSISVehicleCrew> bsisVehicleCrewList;
        List<BSISVehicleCrewTemplate> bsisVehicleCrewTemplateList;
        List<BSISPerson> crewList;
        List<BSISEquipment> linkedEqipmentList;
        List<BSISChemicals> linkedChemicalsList;

        #region Properties

        /// <summary>
        /// On first read, a null field triggers a DAO query whose result is cached. Assigning null
        /// through the setter forces a reload on the next read.
        /// </summary>
        public List<BSISVehicleCrew> BsisVehicleCrewList
        {
            get
            {
                if (bsisVehicleCrewList == null)
                {
                    // The vehicle passes itself to the DAO query. A DAO that is not an
                    // IBSISVehicleDAO makes the cast throw InvalidCastException. If the query
                    // returns null, the next read queries again.
                    bsisVehicleCrewList = ((IBSISVehicleDAO)DAO).GetBsisVehicleCrewList(this);
                }
                return bsisVehicleCrewList;
            }
            set { this.bsisVehicleCrewList = value; }
        }

        public List<BSISVehicleCrewTemplate> BsisVehicleCrewTemplateList
        {
            get
            {
                if (bsisVehicleCrewTemplateList == null)
                {
                    // Same lazy load as the crew list, through the template query of the vehicle
                    // DAO.
                    bsisVehicleCrewTemplateList = ((IBSISVehicleDAO)DAO).GetBsisVehicleCrewTemplateList(this);
                }
                return bsisVehicleCrewTemplateList;
            }
            set { this.bsisVehicleCrewTemplateList = value; }
        }

        public List<BSISPerson> CrewList
        {
            get
            {
                if (crewList == null)
                {
                    // Crew persons come from their own DAO query, separate from
                    // BsisVehicleCrewList, and are cached the same way.
                    crewList = ((IBSISVehicleDAO)DAO).GetCrewList(this);
                }
                return crewList;
            }
            set { this.crewList = value; }
        }

        public List<BSISEquipment> LinkedEquipmentList
        {
            get
            {
                if (linkedEqipmentList == null)
                {
                    // Equipment and chemicals come from the generic child lookup on IBSISBaseDAO,
                    // filtered by element kind, not from the vehicle DAO.
                    linkedEqipmentList = ((IBSISBaseDAO)DAO).GetChildrenList<BSISEquipment>(this, BSISElementKind.Equipment);
                }
                return linkedEqipmentList;
            }
            set { this.linkedEqipmentList = value; }
        }

        public List<BSISChemicals> LinkedChemicalsList
        {
            get
            {
                if (linkedChemicalsList == null)
                {
                    // Chemicals use the same generic lookup as equipment, with
                    // BSISElementKind.Chemicals as the filter.
                    linkedChemicalsList = ((IBSISBaseDAO)DAO).GetChildrenList<BSISChemicals>(this, BSISElementKind.Chemicals);
                }
                return linkedChemicalsList;
            }
            set { this.linkedChemicalsList = value; }
        }

        #endregion

        #region IsSets

        /// <summary>
        /// The IsXxxSet checks read the fields directly, so they never trigger a DAO load. Cloning
        /// and id reset rely on this to touch only lists that are already in memory.
        /// </summary>
        public bool IsBsisVehicleCrewListSet()
        {
            return bsisVehicleCrewList != null;
        }

        public bool IsBsisVehicleCrewTemplateListSet()
        {
            return bsisVehicleCrewTemplateList != null;
        }

        public bool IsCrewListSet()
        {
            return crewList != null;
        }

        public bool IsLinkedEqipmentListSet()
        {
            return linkedEqipmentList != null;
        }

        public bool IsLinkedChemicalsListSet()
        {
            return linkedChemicalsList != null;
        }

      
        #endregion
        #endregion
        #region Modelowe metody obslugujace podrzedne listy - wytworzone przez model


        #endregion
        #region Metody Abstract

        /// <summary>
        /// Returns a fixed table name; every BSISVehicle instance maps to the same table.
        /// </summary>
        public override string GetDBTableName()
        {
            return "SWD_BSIS_VEHICLES";
        }

       

        #endregion

        #region Protected Methods

        /// <summary>
        /// Turns a clone into a new record. Crew rows become new as well (Id -1, no active
        /// transfer) and are re-pointed at this vehicle's Id, which the base call has already
        /// reset. That is why the base call must run first.
        /// </summary>
        protected override void ResetClonedId(bool afterDeletion)
        {   
           
            base.ResetClonedId(afterDeletion);
            if (IsBsisVehicleCrewListSet())
            {
                // Each crew row gets Id -1 and no active transfer, so it counts as new together
                // with its vehicle.
                foreach (var bsisVehicleCrew in bsisVehicleCrewList)
                {
                    bsisVehicleCrew.Id = -1;
                    bsisVehicleCrew.ActiveTransferId = null;
                    // Id is read after base.ResetClonedId, so the rows receive this vehicle's
                    // reset Id and not the source's.
                    bsisVehicleCrew.BsisVehicleId = Id;
                    bsisVehicleCrew.BsisVehicle = this;
                }
            }
            if (IsBsisVehicleCrewTemplateListSet())
            {
                foreach (var bsisVehicleCrewTemplate in bsisVehicleCrewTemplateList)
                {
                    // Template rows are reset the same way through their Bsis and BsisId members.
                    bsisVehicleCrewTemplate.Id = -1;
                    bsisVehicleCrewTemplate.ActiveTransferId = null;
                    bsisVehicleCrewTemplate.BsisId = Id;
                    bsisVehicleCrewTemplate.Bsis = this;
                }
            }
            // Only lists already loaded are cleared. A list never read stays null and would be
            // lazily loaded from the DAO later, using this object's state at that time.
            if (IsLinkedEqipmentListSet())
            {
                //Powiązane BSIS sprzęty nie są przenoszone do klonu BSIS wozu.
                this.linkedEqipmentList.Clear();
            }
            if (IsLinkedChemicalsListSet())
            {
                //Powiązane BSIS chemikalia nie są przenoszone do klonu BSIS wozu.
                this.linkedChemicalsList.Clear();
            }

            // When the clone is not the result of a deletion, identifying data (numbers,
            // registration, dates, introducer) is blanked so the copy does not duplicate the
            // source vehicle's identity.
            if (!afterDeletion)
            {
                // These assignments go through the property setters, so SetChanged records them,
                // unlike the direct field copies in InternalClone. Cryptonym and OperativeNo
                // belong to the base class.
                Cryptonym = string.Empty;
                OperativeNo = string.Empty;
                InternalNo = string.Empty;
                ChassisNo = string.Empty;
                CarRegistrationNo = string.Empty;
                EngineNo = string.Empty;
                IntroductionDate = null;
                Introducer = string.Empty;
                OverhaulDate = null;
                InsuranceDate = null;
            }
        }

        /// <summary>
        /// Copies fields without SetChanged, so the result starts without recorded changes. Only
        /// child lists that are already loaded are deep-cloned, each item with the same readOnly
        /// mode.
        /// </summary>
        protected override object InternalClone(bool readOnly)
        {
            // InternalCloneBSIS receives the new object and the readOnly flag before this class
            // copies its own fields.
            var result = new BSISVehicle();
            InternalCloneBSIS(result, readOnly);

            #region Pola
            // Each line writes a field directly. The clone therefore has the same values with no
            // SetChanged calls.
            result.pnEnName = this.pnEnName;
            result.pnEnAttribute3 = this.pnEnAttribute3;
            result.pnEnAttribute2 = this.pnEnAttribute2;
            result.pnEnAttribute1 = this.pnEnAttribute1;
            result.pnEnAttribute3Id = this.pnEnAttribute3Id;
            result.pnEnAttribute2Id = this.pnEnAttribute2Id;
            result.pnEnAttribute1Id = this.pnEnAttribute1Id;
            result.pnEnCategoryId = this.pnEnCategoryId;
            result.pnEnClassId = this.pnEnClassId;
            result.insuranceDate = this.insuranceDate;
            result.overhaulDate = this.overhaulDate;
            result.driveKindId = this.driveKindId;
            result.vehiclePumpDescription = this.vehiclePumpDescription;
            result.powderQuantity = this.powderQuantity;
            result.foamQuantity = this.foamQuantity;
            result.waterTankCapacity = this.waterTankCapacity;
            result.crewCount = this.crewCount;
            result.totalWeight = this.totalWeight;
            result.introducer = this.introducer;
            result.description = this.description;
            result.destinationId = this.destinationId;
            result.introductionDate = this.introductionDate;
            result.bodyProduceYear = this.bodyProduceYear;
            result.chassisProduceYear = this.chassisProduceYear;
            result.enginePower = this.enginePower;
            result.engineType = this.engineType;
            result.engineNo = this.engineNo;
            result.chassisNo = this.chassisNo;
            result.parameters = this.parameters;
            result.varietySymbol = this.varietySymbol;
            result.carKindId = this.carKindId;
            result.bodyTypeId = this.bodyTypeId;
            result.carSign = this.carSign;
            result.bodyProducer = this.bodyProducer;
            result.chassisModel = this.chassisModel;
            result.chassisType = this.chassisType;
            result.chassisBrand = this.chassisBrand;
            result.chassisProducer = this.chassisProducer;
            result.operationCode = this.operationCode;
            result.carRegistrationNo = this.carRegistrationNo;
            result.internalNo = this.internalNo;
            // The obsolete noCrew value is copied as well, so it survives a clone.
            result.noCrew = this.noCrew;

            #endregion



            if (IsBsisVehicleCrewListSet())
            {
                // A new list is built, so the clone and the source never share a list instance,
                // only cloned items.
                result.bsisVehicleCrewList = new List<BSISVehicleCrew>();
                foreach (var item in this.bsisVehicleCrewList)
                {
                    // The back-reference is cut before the item is cloned, so the item's clone
                    // does not follow it back into this vehicle. It is restored after the clone.
                    // An exception thrown inside Clone would leave the source item detached.
                    item.BsisVehicle = null;
                    if (readOnly)
                    {
                        BSISVehicleCrew clone = (BSISVehicleCrew)item.CloneReadOnly();
                        // Each item's clone points back at the new vehicle, not at the source.
                        clone.BsisVehicle = result;
                        result.bsisVehicleCrewList.Add(clone);
                    }
                    else
                    {
                        BSISVehicleCrew clone = (BSISVehicleCrew)item.Clone();
                        clone.BsisVehicle = result;
                        result.bsisVehicleCrewList.Add(clone);
                    }
                    // Restores the source item's link after its clone is made. The source list
                    // then holds the same items with the same back-references as before.
                    item.BsisVehicle = this;
                }
            }
            if (IsBsisVehicleCrewTemplateListSet())
            {
                result.bsisVehicleCrewTemplateList = new List<BSISVehicleCrewTemplate>();
                foreach (var item in this.bsisVehicleCrewTemplateList)
                {
                    // Template rows use the Bsis reference for the same detach, clone, re-attach
                    // pattern.
                    item.Bsis = null;
                    if (readOnly)
                    {
                        BSISVehicleCrewTemplate clone = (BSISVehicleCrewTemplate)item.CloneReadOnly();
                        clone.Bsis = result;
                        result.bsisVehicleCrewTemplateList.Add(clone);
                    }
                    else
                    {
                        BSISVehicleCrewTemplate clone = (BSISVehicleCrewTemplate)item.Clone();
                        clone.Bsis = result;
                        result.bsisVehicleCrewTemplateList.Add(clone);
                    }
                    item.Bsis = this;
                }
            }
            // BSISPerson has no back-reference to the vehicle, so the items are cloned without
            // detaching anything.
            if (IsCrewListSet())
            {
                result.crewList = new List<BSISPerson>();
                foreach (var item in this.crewList)
                {
                    if (readOnly)
                    {
                        // CloneReadOnly or Clone is chosen by the same readOnly flag the vehicle
                        // itself was cloned with.
                        result.crewList.Add((BSISPerson)item.CloneReadOnly());
                    }
                    else
                    {
                        result.crewList.Add((BSISPerson)item.Clone());
                    }
                }
            }
            if (IsLinkedEqipmentListSet())
            {
                result.linkedEqipmentList = new List<BSISEquipment>();
                foreach (var item in this.linkedEqipmentList)
                {
                    // Same detach-and-restore pattern through Parent, for the same reason as the
                    // crew list.
                    item.Parent = null;
                    if (readOnly)
                    {
                        BSISEquipment clone = (BSISEquipment)item.CloneReadOnly();
                        // The equipment clone's Parent is set to the new vehicle.
                        clone.Parent = result;
                        result.linkedEqipmentList.Add(clone);
                    }
                    else
                    {
                        BSISEquipment clone = (BSISEquipment)item.Clone();
                        clone.Parent = result;
                        result.linkedEqipmentList.Add(clone);
                    }
                    item.Parent = this;
                }
            }
            if (IsLinkedChemicalsListSet())
            {
                result.linkedChemicalsList = new List<BSISChemicals>();
                foreach (var item in this.linkedChemicalsList)
                {
                    // Chemicals are detached through Parent in the same way as the equipment
                    // items.
                    item.Parent = null;
                    if (readOnly)
                    {
                        BSISChemicals clone = (BSISChemicals)item.CloneReadOnly();
                        clone.Parent = result;
                        result.linkedChemicalsList.Add(clone);
                    }
                    else
                    {
                        BSISChemicals clone = (BSISChemicals)item.Clone();
                        clone.Parent = result;
                        result.linkedChemicalsList.Add(clone);
                    }
                    // Restores the source item's Parent after its clone is made.
                    item.Parent = this;
                }
            }

            // Returned as object; callers of Clone or CloneReadOnly must cast it to BSISVehicle.
            return result;
        }

        #endregion

        #region Pomocnicze metody - wytworzone przez model


        #endregion



    }
}
