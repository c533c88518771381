/*
 * Holds a correspondence recorder configuration as plain get/set properties: a flag for using
 * default settings, a user name string and a password string.
 */
using System;

namespace Obvetor.ObraTix.GUIFramework.CustomStateObjects
{
    public class CorrespondenceRecorderCustomStateObject : ICustomStateObject
    {
        private bool useDefaultSettings;
        private String pass;
        private String user;

        /// <summary>
        /// Leaves all fields at their language defaults: UseDefaultSettings is false, and User and
        /// Pass are null.
        /// </summary>
        public CorrespondenceRecorderCustomStateObject()
        { }
        #region ICustomStateObject Members
        /// <summary>
        /// Query Use Default Settings
        /// </summary>
        public bool UseDefaultSettings
        {
            get
            {
                return useDefaultSettings;
            }
            set
            {
                this.useDefaultSettings = value;
            }
        }
        /// <summary>
        /// Creens User Name String
        /// </summary>
        public String User
        {
            get
            {
                return user;
            }
            set
            {
                this.user = value;
            }
        }
        /// <summary>
        /// Password
        /// </summary>
        public String Pass
        {
            get
            {
                return pass;
            }
            set
            {
                this.pass = value;
            }
        }

        /// <summary>
        /// Always returns CORRESPONDENCE_RECORDER_CONFIGURATION, regardless of the field values.
        /// </summary>
        public CustomStateObjectType GetCustomStateObjectType()
        {
            return CustomStateObjectType.CORRESPONDENCE_RECORDER_CONFIGURATION;
        }

        #endregion
    }
}
