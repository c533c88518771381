/*
 * Holds display and launch settings: external applications with icons, form shortcuts, flags such
 * as ShowModules, ShowRank and SurnameUpper, a skin name and call-id support. The constructor and
 * LoadDefaults set different subsets of fields, so a new object has no shortcuts until
 * LoadDefaults runs. GetDefaultShortcuts builds shortcuts from fixed form type numbers, sorts them
 * by a description looked up through OpenWindowsManager and numbers them by position. ExternalApp
 * keeps its icon both as a Bitmap and as a Base64 string, and each setter updates the other.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obvetor.ObraTix.GUIFramework.CustomStateObjects
{
    public class SwdConfigCustomStateObject : ICustomStateObject
    {
        /// <summary>
        /// Leaves NameUpper, SurnameUpper, ShowReverse and SupportsCallId false and Shortcuts
        /// empty; LoadDefaults sets those.
        /// </summary>
        public SwdConfigCustomStateObject()
        {
            this.externals = new List<ExternalApp>();
            this.shortcuts = new List<Shortcut>();
            this.showModules = true;
            this.showRank = true;
            this.showTitle = false;
            this.currentSkin = "Caramel";
        }

        List<ExternalApp> externals;

        public List<ExternalApp> Externals
        {
            get { return externals; }
            set { externals = value; }
        }

        List<Shortcut> shortcuts;

        public List<Shortcut> Shortcuts
        {
            get { return shortcuts; }
            set { shortcuts = value; }
        }

        bool showModules;

        public bool ShowModules
        {
            get { return showModules; }
            set { showModules = value; }
        }

        bool showRank;

        public bool ShowRank
        {
            get { return showRank; }
            set { showRank = value; }
        }

        bool showTitle;

        public bool ShowTitle
        {
            get { return showTitle; }
            set { showTitle = value; }
        }

        bool showReverse;

        public bool ShowReverse
        {
            get { return showReverse; }
            set { showReverse = value; }
        }

        bool surnameUpper;

        public bool SurnameUpper
        {
            get { return surnameUpper; }
            set { surnameUpper = value; }
        }

        bool nameUpper;

        public bool NameUpper
        {
            get { return nameUpper; }
            set { nameUpper = value; }
        }

        String currentSkin;

        public String CurrentSkin
        {
            get { return currentSkin; }
            set { currentSkin = value; }
        }

        private bool supportsCallId;

        public bool SupportsCallId
        {
            get { return supportsCallId; }
            set { supportsCallId = value; }
        }

        #region ICustomStateObject Members

        /// <summary>
        /// Sets only the name casing, reverse, call-id, skin and shortcut fields; Externals and the
        /// ShowModules, ShowRank and ShowTitle flags keep what they hold. The shortcut list is
        /// replaced, not merged.
        /// </summary>
        public void LoadDefaults()
        {
            this.nameUpper = false;
            this.surnameUpper = true;
            this.showReverse = false;
            this.supportsCallId = true;
            this.currentSkin = "Caramel";
            this.shortcuts = this.GetDefaultShortcuts();
        }

        public CustomStateObjectType GetCustomStateObjectType()
        {
            return CustomStateObjectType.SWD_CONFIGURATION;
        }

        #endregion

        /// <summary>
        /// Creates 40 shortcuts with Active false and Index 0, sorts them by Description and
        /// renumbers Index 0 to 39 by sorted position. OrderBy is stable, so shortcuts with equal
        /// descriptions, such as several that got the fallback text, keep the order they were added
        /// in.
        /// </summary>
        public List<SwdConfigCustomStateObject.Shortcut> GetDefaultShortcuts()
        {
            List<SwdConfigCustomStateObject.Shortcut> newShortcuts = new List<SwdConfigCustomStateObject.Shortcut>();


            newShortcuts.Add(new Shortcut(1));
            newShortcuts.Add(new Shortcut(3));
            newShortcuts.Add(new Shortcut(10));
            newShortcuts.Add(new Shortcut(15));
            newShortcuts.Add(new Shortcut(16));
            newShortcuts.Add(new Shortcut(18));
            newShortcuts.Add(new Shortcut(20));
            newShortcuts.Add(new Shortcut(22));
            newShortcuts.Add(new Shortcut(42));
            newShortcuts.Add(new Shortcut(51));
            newShortcuts.Add(new Shortcut(57));
            newShortcuts.Add(new Shortcut(61));
            newShortcuts.Add(new Shortcut(68));
            newShortcuts.Add(new Shortcut(69));
            newShortcuts.Add(new Shortcut(70));
            newShortcuts.Add(new Shortcut(74));
            newShortcuts.Add(new Shortcut(78));
            newShortcuts.Add(new Shortcut(90));
            newShortcuts.Add(new Shortcut(-18));
            newShortcuts.Add(new Shortcut(109));
            newShortcuts.Add(new Shortcut(117));
            newShortcuts.Add(new Shortcut(120));
            newShortcuts.Add(new Shortcut(121));
            newShortcuts.Add(new Shortcut(124));
            newShortcuts.Add(new Shortcut(55));
            newShortcuts.Add(new Shortcut(135));
            newShortcuts.Add(new Shortcut(138));
            newShortcuts.Add(new Shortcut(53));
            newShortcuts.Add(new Shortcut(-10));
            newShortcuts.Add(new Shortcut(66));
            newShortcuts.Add(new Shortcut(56));
            newShortcuts.Add(new Shortcut(113));
            newShortcuts.Add(new Shortcut(152));
            newShortcuts.Add(new Shortcut(154));
            newShortcuts.Add(new Shortcut(155));
            newShortcuts.Add(new Shortcut(157));
            newShortcuts.Add(new Shortcut(159));
            newShortcuts.Add(new Shortcut(170));
            newShortcuts.Add(new Shortcut(171));
            newShortcuts.Add(new Shortcut(163));

            // Each Description read calls OpenWindowsManager; OrderBy evaluates the key once per
            // element.
            newShortcuts = newShortcuts.OrderBy(s => s.Description).ToList();

            // Numbering happens after sorting, so Index equals the position in the returned list.
            for (int i = 0; i < newShortcuts.Count; i++)
            {
                newShortcuts[i].Index = i;
            }

            return newShortcuts;
        }

        /// <summary>
        /// A shortcut identified by form type; the one-argument constructor leaves Active false and
        /// Index 0.
        /// </summary>
        public class Shortcut
        {
            public Shortcut()
            {
                
            }

            public Shortcut(Int32 formType)
            {
                this.formType = formType;
            }

            public Shortcut(Int32 formType, Int32 index)
            {
                this.formType = formType;
                this.active = false;
                this.index = index;
            }

            public Shortcut(Int32 formType, Int32 index, Boolean active)
            {
                this.formType = formType;
                this.active = active;
                this.index = index;
            }

            Int32 formType;

            public int FormType
            {
                get { return formType; }
                set { formType = value; }
            }

            Boolean active;

            public Boolean Active
            {
                get { return active; }
                set { active = value; }
            }

            Int32 index;

            public Int32 Index
            {
                get { return index; }
                set { index = value; }
            }


            /// <summary>
            /// Two shortcuts are equal when their form types match, whatever their Active and Index
            /// values, so List.Contains or Remove finds a shortcut by form type alone.
            /// </summary>
            public override bool Equals(object obj)
            {
                return this.formType == ((Shortcut)obj).formType;
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            /// <summary>
            /// Not serialized and looked up on every read. Form type 0 gives an empty string, and
            /// any exception from the lookup is replaced by a fixed fallback text instead of being
            /// passed on.
            /// </summary>
            [System.Xml.Serialization.XmlIgnore]
            public String Description
            {
                get
                {
                    String desc = String.Empty;
                    if (this.formType != 0)
                    {
                        try
                        {
                            desc = Framework.OpenWindowsManager.GetFormDescription(this.formType);
                        }
                        catch
                        {
                            desc = "nieznany formularz";
                        }
                    }

                    return desc;
                }
            }
        }

        /// <summary>
        /// An external program entry. Its icon is kept through serialization only via ImageData,
        /// because the Bitmap field is private and FileIcon is marked XmlIgnore.
        /// </summary>
        public class ExternalApp
        {
            public ExternalApp()
            {
                this.filePath = String.Empty;
                this.imageData = String.Empty;
                
                this.displayName = String.Empty;
                
            }

            System.Drawing.Bitmap fileIcon;

            String displayName;

            public String DisplayName
            {
                get { return displayName; }
                set { displayName = value; }
            }

            String imageData;

            /// <summary>
            /// Setting null or empty clears the bitmap. Any other value is Base64-decoded into a
            /// new bitmap; invalid Base64 makes Convert.FromBase64String throw FormatException.
            /// </summary>
            public String ImageData
            {
                get
                {
                    return imageData;
                }
                set
                {
                    imageData = value;
                    if (String.IsNullOrEmpty(imageData))
                    {
                        this.fileIcon = null;
                        return;
                    }

                    using (System.IO.MemoryStream memStream = new System.IO.MemoryStream(Convert.FromBase64String(imageData)))
                    using (System.Drawing.Bitmap streamBitmap = new System.Drawing.Bitmap(memStream))
                    {
                        // The copy is needed because a Bitmap built from a stream depends on that
                        // stream, which the using blocks dispose; the copy does not depend on it.
                        this.fileIcon = new System.Drawing.Bitmap(streamBitmap);
                    }
                }
            }

            String filePath;

            public String FilePath
            {
                get { return filePath; }
                set { filePath = value; }
            }

            ExternalAppKind appKind;

            public ExternalAppKind AppKind
            {
                get { return appKind; }
                set { appKind = value; }
            }

            /// <summary>
            /// The getter decodes ImageData into a bitmap when none is held yet. The setter stores
            /// the bitmap and writes it back into ImageData as PNG Base64, or clears ImageData when
            /// given null.
            /// </summary>
            [System.Xml.Serialization.XmlIgnore]
            public System.Drawing.Bitmap FileIcon
            {
                get
                {
                    if (this.fileIcon == null)
                    {
                        if (!String.IsNullOrEmpty(imageData))
                        {
                            using (System.IO.MemoryStream memStream = new System.IO.MemoryStream(Convert.FromBase64String(imageData)))
                            {
                                this.fileIcon = new System.Drawing.Bitmap(memStream);
                            }
                        }
                    }
                    return fileIcon;
                }
                set
                {
                    this.fileIcon = value;
                    if (this.fileIcon == null)
                    {
                        this.imageData = String.Empty;
                        return;
                    }

                    using (System.IO.MemoryStream memStream = new System.IO.MemoryStream())
                    {
                        this.fileIcon.Save(memStream, System.Drawing.Imaging.ImageFormat.Png);

                        this.imageData = Convert.ToBase64String(memStream.GetBuffer());
                    }
                }
            }

            /// <summary>
            /// Returns DisplayName, so any control that shows items through ToString displays that
            /// name.
            /// </summary>
            public override String ToString()
            {
                return this.displayName;
            }



            public enum ExternalAppKind
            {
                Normal = 0,
                ZestawieniaST = 1,
                MapaST = 2
            }
        }

    }
}
