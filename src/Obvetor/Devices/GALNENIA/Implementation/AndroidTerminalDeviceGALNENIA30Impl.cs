/*
 * Represents an Android terminal as a leaf, non-virtual device with six capabilities and no
 * children, attached to a PSP30 parent device. The manager, XACC link, database access and parent
 * come in through the constructor and are shared by all members and clones. When configuration
 * loads, each capability gets this device's ExtId, and ProcessFrame is then subscribed to
 * device-link frames. Editing happens in a modal form, and saved XML gets no extra public or
 * private settings.
 */
using System.Collections.Generic;
using Obvetor.Devices.Attributes;
using Obvetor.Devices.Enums;
using Obvetor.Devices.Facade;
using Obvetor.XACCv3;
using Obvetor.DBAccess.Facade;
using System.Windows.Forms;
using Obvetor.Devices.Abstract;
using System.Xml;
using Obvetor.Devices.Implementation;
using Obvetor.XACCv3.Frames;
using Obvetor.Devices.GALNENIA.Abstract.AVLU;
using Obvetor.Devices.GALNENIA.Implementation.AVLU;

namespace Obvetor.Devices.GALNENIA.Implementation
{
  /// <summary>
  /// Android Terminal GALNENIA 30
  /// </summary>
  [DeviceNeedsXACC]
  [DeviceNeedsDBAccess]
  [DeviceNeedsParent]
  public class AndroidTerminalDeviceGALNENIA30Impl : AbstractAVLUDevice
  {
    public AndroidTerminalDeviceGALNENIA30Impl( IDeviceManager manager, IXACC xacc, IGenericDBAccess dbAccess, AndroidDevicePSP30Impl parentDevice )
    {
      // Fixes the reported device info, then stores the collaborators that the class attributes
      // declare as required.
      this.InfoData = new DeviceInfoData( "Miderio", "Terminal-ST", "1.0" );

      Manager = manager;

      XACC = xacc;
      DbAccess = dbAccess;
      this.ParentDevice = parentDevice;
    }

    public override DeviceAvailabilityState AvaibilityState
    {
      get
      {
        // Passes the raw availability state through without deriving anything from it.
        return this.RawAvaibilityState;
      }
    }

    public override bool IsLeaf
    {
      get
      {
        // Matches ReadChildDevicesTemplates, which supplies no child templates.
        return true;
      }
    }

    public override bool IsVirtual
    {
      get { return false; }
    }

    public override DeviceKind Kind
    {
      get
      {
        return DeviceKind.AndroidTerm;
      }
    }

    public override bool MakeConfig( List<IDevice> otherDevices )
    {
      AndroidTerminalDeviceGALNENIA30ConfigForm configForm = new AndroidTerminalDeviceGALNENIA30ConfigForm( this, otherDevices );

      // Returns true only when the dialog closes with OK, after UpdateDevice applies the form's
      // values; any other result returns false without calling UpdateDevice.
      if ( configForm.ShowDialog() == DialogResult.OK )
      {
        configForm.UpdateDevice();
        return true;
      }

      return false;
    }

    public override void LoadExtraConfig( System.Xml.XmlDocument publicXmlConfig, System.Xml.XmlDocument privateXmlConfig )
    {
      // Stamps ExtId onto capabilities of the five listed kinds; a Status capability, or any other
      // kind, is passed over.
      foreach ( IDeviceCapability cap in CapabilityList )
      {
        switch ( cap.Kind )
        {
          case DeviceCapabilityKind.GPS:
            ( cap as AVLUGPS ).DeviceExtId = ExtId;
            break;
          case DeviceCapabilityKind.Text:
            ( cap as AVLUText ).DeviceExtId = ExtId;
            break;
          case DeviceCapabilityKind.IncidentCard:
            ( cap as AVLUIncidentCard ).DeviceExtId = this.ExtId;
            break;
          case DeviceCapabilityKind.Navigate:
            ( cap as AVLUNavigate ).DeviceExtId = ExtId;
            break;
          case DeviceCapabilityKind.IOPort:
            ( cap as AVLUIOPort ).DeviceExtId = ExtId;
            break;
        }
      }
      // Runs after the capability loop, so ExtId is already set on the capabilities when
      // ProcessFrame is registered for device-link frames.
      XACC.AddSubscription( XCommandClass.XCC_DEVICE_LINK, new ACCNewFrameEventHandler( ProcessFrame ), false );
    }

    public override object Clone()
    {
      // Builds a new instance over the same collaborators and parent, then CloneDevice copies this
      // device's state into it.
      AndroidTerminalDeviceGALNENIA30Impl clone = new AndroidTerminalDeviceGALNENIA30Impl( Manager, XACC, DbAccess, ( ParentDevice as AndroidDevicePSP30Impl ) );
      CloneDevice( clone );
      return clone;
    }

    protected override void FillDeviceExtraPublicConfig( XmlDocument configXML, XmlElement rootElement )
    {
    }

    protected override void FillDeviceExtraPrivateConfig( XmlDocument configXML, XmlElement rootElement )
    {
    }

    protected override void ReadCapabilitiesTemplates()
    {
      // Six templates, one per capability kind; only the GPS template receives database access.
      CapabilityTemplateList = new List<IDeviceCapability>();
      CapabilityTemplateList.Add( new AVLUGPS( this, DbAccess ) );
      CapabilityTemplateList.Add( new AVLUText( this ) );
      CapabilityTemplateList.Add( new AVLUStatus( this ) );
      CapabilityTemplateList.Add( new AVLUNavigate( this ) );
      CapabilityTemplateList.Add( new AVLUIncidentCard( this ) );
      CapabilityTemplateList.Add( new AVLUIOPort( this ) );
    }

    protected override void ReadChildDevicesTemplates()
    {
      ChildDevicesTemplates = new List<IDevice>();
    }
  }
}
