// Stand-in for DevExpress.LookAndFeel, DevExpress.Skins and DevExpress.UserSkins (skins of the
// DevExpress WinForms suite), which no registry serves: the skin is a name that is kept; forms are
// drawn by Windows Forms as they are.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle
    {
        Flat,
        UltraFlat,
        Style3D,
        Office2003,
        Skin
    }

    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public string SkinName { get; set; } = "DevExpress Style";
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }

        public void SetSkinStyle(string skinName) { SkinName = skinName; }
    }

    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) { if (container != null) container.Add(this); }

        /// <summary>The application's look and feel (UserLookAndFeel.Default).</summary>
        public UserLookAndFeel LookAndFeel { get { return UserLookAndFeel.Default; } }
    }
}

namespace DevExpress.Skins
{
    public class SkinContainer
    {
        public SkinContainer(string skinName) { SkinName = skinName; }

        public string SkinName { get; private set; }
    }

    public partial class SkinManager
    {
        private static readonly SkinManager defaultManager = new SkinManager();
        private readonly List<SkinContainer> skins = new List<SkinContainer> { new SkinContainer("DevExpress Style") };

        public static SkinManager Default { get { return defaultManager; } }
        public List<SkinContainer> Skins { get { return skins; } }

        public static bool FormSkinsEnabled { get; private set; }

        /// <summary>
        /// In this stub the call only sets the flag, whereas in DevExpress it makes XtraForm-based
        /// forms draw their title bar and borders with the skin.
        /// </summary>
        public static void EnableFormSkins() { FormSkinsEnabled = true; }

        internal void Register(string skinName) { if (!skins.Exists(s => s.SkinName == skinName)) skins.Add(new SkinContainer(skinName)); }
    }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        /// <summary>Adds the bonus skin names to the skin manager's list.</summary>
        public static void Register()
        {
            foreach (string name in new[] { "Caramel", "Coffee", "Money Twins", "Lilian", "The Asphalt World", "iMaginary", "Black", "Blue", "Glass Oceans", "Stardust", "Liquid Sky", "London Liquid Sky", "McSkin", "Summer 2008", "Valentine", "Xmas 2008 Blue", "Springtime", "Darkroom", "Foggy", "High Contrast", "Seven", "Sharp", "Sharp Plus", "Pumpkin", "Dark Side", "Blueprint", "Whiteprint", "DevExpress Dark Style" })
                DevExpress.Skins.SkinManager.Default.Register(name);
        }
    }
}
