using System;

namespace Obvetor.XACCv3.Frames
{
    /// <summary>
    /// Change of an organisation unit (RecordID): 1 added, 2 modified, 3 removed, 4 updated; the class value itself is the command that drops the unit's cached parameters.
    /// </summary>
    public class XOrganizationUnitFrame : XFrame
    {
        public XOrganizationUnitFrame()
        {
            SetCommandClassInternal(XCommandClass.ORGANIZATION_UNIT);
            FrameData = new XOrganizationUnitFrame.XOrganizationUnitData();
        }

        new public XOrganizationUnitFrame.XOrganizationUnitData FrameData
        {
            get { return (XOrganizationUnitFrame.XOrganizationUnitData)base.FrameData; }
            set { base.FrameData = value; }
        }

        public override void DeserializeFrameData(String xml)
        {
            this.FrameData = XMLSerializationUtility.DeserializeObject<XOrganizationUnitFrame.XOrganizationUnitData>(xml);
        }

        public override String SerializeFrameData()
        {
            return XMLSerializationUtility.SerializeObject<XOrganizationUnitFrame.XOrganizationUnitData>(this.FrameData);
        }

        public class XOrganizationUnitData : XEntityFrameData
        {
            public override XCommandClass CommandClass
            {
                get { return XCommandClass.ORGANIZATION_UNIT; }
            }
        }
    }
}
