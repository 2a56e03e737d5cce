// Stand-in for DevExpress: look and feel and skins, plain property bags that answer Color.Empty or system colours.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.LookAndFeel
{
    public partial class UserLookAndFeel
    {
        private string skinName = "Default";

        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public event EventHandler StyleChanged;
        public event EventHandler<LookAndFeelProgressEventArgs> StyleChangeProgress;

        public string SkinName { get { return skinName; } }
        public Color SkinMaskColor { get; private set; }
        public Color SkinMaskColor2 { get; private set; }

        /// <summary>
        /// Only the stored name changes in this stub, and no skin's colours or images are loaded,
        /// unlike DevExpress, which applies the named skin.
        /// </summary>
        public void SetSkinStyle(string name)
        {
            skinName = name;
            StyleChangeProgress?.Invoke(this, new LookAndFeelProgressEventArgs(0));
            StyleChanged?.Invoke(this, EventArgs.Empty);
        }

        public void SetSkinMaskColors(Color first, Color second)
        {
            SkinMaskColor = first;
            SkinMaskColor2 = second;
            StyleChanged?.Invoke(this, EventArgs.Empty);
        }

        public void ResetSkinMaskColors()
        {
            SetSkinMaskColors(Color.Empty, Color.Empty);
        }
    }

    public partial class LookAndFeelProgressEventArgs : EventArgs
    {
        public LookAndFeelProgressEventArgs(int progress) { Progress = progress; }
        public int Progress { get; }
    }
}

namespace DevExpress.Skins
{
    public enum SkinProductId { Common, Ribbon, Bars, Docking, Editors, Grid, Metro }

    public partial class SkinColor
    {
        /// <summary>
        /// This stub always gives Color.Empty, unlike DevExpress, which gives the element's colour
        /// from the active skin.
        /// </summary>
        public Color GetBackColor() { return Color.Empty; }
    }

    public partial class SkinProperties : Dictionary<string, object>
    {
        public int Indent { get; set; }
        public int Value { get; set; }
        public int Size { get; set; }
    }

    public partial class SkinElement
    {
        public SkinElement(string name) { Name = name; }
        public string Name { get; }
        public SkinColor Color { get; } = new SkinColor();
        public SkinProperties Properties { get; } = new SkinProperties();
    }

    public partial class Skin
    {
        private readonly Dictionary<string, SkinElement> elements = new Dictionary<string, SkinElement>();

        public SkinProperties Properties { get; } = new SkinProperties();

        public SkinElement this[string name]
        {
            get
            {
                // An unknown name yields a new empty element in this stub, unlike DevExpress,
                // which gives null for an element the skin lacks.
                if (!elements.TryGetValue(name, out SkinElement element))
                    elements[name] = element = new SkinElement(name);
                return element;
            }
        }
    }

    public partial class SkinManager
    {
        private readonly Dictionary<string, Skin> skins = new Dictionary<string, Skin>();

        public static SkinManager Default { get; } = new SkinManager();

        public Skin GetSkin(SkinProductId product, LookAndFeel.UserLookAndFeel lookAndFeel)
        {
            string key = product + "/" + lookAndFeel.SkinName;
            if (!skins.TryGetValue(key, out Skin skin))
                skins[key] = skin = new Skin();
            return skin;
        }

        public static SkinElement GetSkinElement(SkinProductId product, LookAndFeel.UserLookAndFeel lookAndFeel, string name)
        {
            return Default.GetSkin(product, lookAndFeel)[name];
        }
    }

    public static partial class CommonSkins
    {
        public static Skin GetSkin(LookAndFeel.UserLookAndFeel lookAndFeel)
        {
            return SkinManager.Default.GetSkin(SkinProductId.Common, lookAndFeel);
        }
    }

    public static partial class MetroUISkins
    {
        public const string SkinActionsBar = "ActionsBar";

        public static Skin GetSkin(LookAndFeel.UserLookAndFeel lookAndFeel)
        {
            return SkinManager.Default.GetSkin(SkinProductId.Metro, lookAndFeel);
        }
    }
}
