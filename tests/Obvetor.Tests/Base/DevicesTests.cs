/*
 * Tests the device model through two small subclasses: StatusCapability over AbstractStatus, and
 * Device, a leaf DTGTerm over AbstractDevice whose overrides do nothing. The tests cover how a
 * child's configured state follows its parent, round trips of capability config through XML, how
 * long status data is kept when the linked entity changes, and the DeviceKind-to-group mapping.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Obvetor.Devices.Abstract;
using Obvetor.Devices.Enums;
using Obvetor.Devices.Extensions;
using Obvetor.Devices.Facade;
using Obvetor.Devices.Implementation;
using Xunit;

namespace Obvetor.Tests.Base
{
    public class DevicesTests
    {
        class StatusCapability : AbstractStatus
        {
            public override object Clone()
            {
                // CloneDeviceCapability copies the base state into the fresh instance. The
                // StatusData test relies on this to carry status data into the copy.
                StatusCapability copy = new StatusCapability();
                CloneDeviceCapability(copy);
                return copy;
            }
        }

        /// <summary>
        /// This subclass has no members of its own. It checks that config written by
        /// StatusCapability is not loaded into a different type.
        /// </summary>
        class OtherStatusCapability : StatusCapability
        {
        }

        class Device : AbstractDevice
        {
            public override object Clone() => new Device();
            public override bool IsLeaf => true;
            public override bool IsVirtual => false;
            public override DeviceKind Kind => DeviceKind.DTGTerm;
            public override bool MakeConfig(List<IDevice> otherDevices) => true;
            public override void LoadExtraConfig(XmlDocument publicXmlConfig, XmlDocument privateXmlConfig) { }
            protected override void ReadCapabilitiesTemplates() { }
            protected override void ReadChildDevicesTemplates() { }
            protected override void FillDeviceExtraPublicConfig(XmlDocument configXML, XmlElement rootElement) { }
            protected override void FillDeviceExtraPrivateConfig(XmlDocument configXML, XmlElement rootElement) { }
        }

        [Fact]
        public void ChildDevice_EnabledWhileItsParentIsUnconfigured_IsConfiguredOnceTheParentIs()
        {
            Device parent = new Device();
            Device child = new Device { ParentDevice = parent };
            // The order matters: the parent is made unconfigured first, then the child is switched
            // off and on. The parent becoming configured afterwards must carry the child along.
            parent.IsConfigured = false;
            child.IsEnabled = false;
            child.IsEnabled = true;

            parent.IsConfigured = true;
            Assert.True(child.IsConfigured);
            Assert.True(child.IsEnabled);
        }

        [Fact]
        public void CapabilityConfig_RoundTripsAndIsSkippedForAnotherType()
        {
            StatusCapability cap = new StatusCapability { Id = 5, Description = "opis", IsAdHoc = true };
            cap.LinkedEntity = new LinkedEntity(11, 3, "GBA 2.5", "extra", LinkedEntityKind.SisPerson);
            XmlDocument doc = new XmlDocument();
            XmlElement config = cap.GetConfig(doc);

            StatusCapability loaded = new StatusCapability();
            loaded.LoadConfig(config);
            Assert.Equal(5, loaded.Id);
            // IOPortId is never set, so it comes back null.
            Assert.Null(loaded.IOPortId);
            // The test never sets Name; it is the capability type's own name.
            Assert.Equal("Funkcjonalność statusów", loaded.Name);
            Assert.Equal("opis", loaded.Description);
            Assert.True(loaded.IsAdHoc);
            Assert.Equal(11, loaded.LinkedEntity.Id);
            Assert.Equal(3, loaded.LinkedEntity.ExtraId);
            Assert.Equal("GBA 2.5", loaded.LinkedEntity.Name);
            Assert.Equal(LinkedEntityKind.SisPerson, loaded.LinkedEntity.Kind);

            OtherStatusCapability other = new OtherStatusCapability();
            other.LoadConfig(config);
            // Config of another type is skipped as a whole, so Id and LinkedEntity stay null.
            Assert.Null(other.Id);
            Assert.Null(other.LinkedEntity);
        }

        [Fact]
        public void CapabilityConfig_SavedBeforeAnIdWasSet_LoadsWithoutAnId()
        {
            // No Id is set before saving, so the loaded capability has none.
            XmlElement config = new StatusCapability { Description = "nowa" }.GetConfig(new XmlDocument());

            StatusCapability loaded = new StatusCapability();
            loaded.LoadConfig(config);
            Assert.Null(loaded.Id);
            Assert.Equal("nowa", loaded.Description);
        }

        [Fact]
        public void StatusData_IsKeptOnlyWhileLinkedToTheSameEntity()
        {
            StatusCapability cap = new StatusCapability();
            cap.LinkedEntity = new LinkedEntity(1, null, "a", "", LinkedEntityKind.SisVehicle);
            cap.RefreshStatusData(new StatusData(DateTime.Now, DateTime.Now, StatusValues.Event20, "wolny"));

            // The new entity keeps Id 1 and the same kind but has a different name. The status
            // data survives this, yet is cleared for the entity with Id 2.
            cap.LinkedEntity = new LinkedEntity(1, null, "a again", "", LinkedEntityKind.SisVehicle);
            Assert.NotNull(cap.StatusData);
            // The clone carries the status data too.
            Assert.NotNull(((StatusCapability)cap.Clone()).StatusData);
            cap.LinkedEntity = new LinkedEntity(2, null, "b", "", LinkedEntityKind.SisVehicle);
            Assert.Null(cap.StatusData);
        }

        [Fact]
        public void DeviceKindGroup_ComesFromTheAttributeAndDefaultsToServices()
        {
            Assert.Equal(DevicesGroup.Terminals, DeviceKind.DTGTerm.GetDeviceKindGroup());
            Assert.Equal(DevicesGroup.Services, DeviceKind.DTGService.GetDeviceKindGroup());
            // The arbitrary value 99 maps to Services, the same as DTGService.
            Assert.Equal(DevicesGroup.Services, ((DeviceKind)99).GetDeviceKindGroup());
        }
    }
}
