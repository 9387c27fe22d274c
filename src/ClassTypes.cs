using System;
using System.Drawing;

namespace easyinvert
{
    /// <summary>
    /// A decoded key or a stored trial/licence record; ClassKey fills every field.
    /// </summary>
    public struct KeyStruct
    {
        public int keyGeneration;
        public int remainingDays;
        public int softwareNumber;
        public int keyMaxDays;
        public string keyString;
        public DateTime expiryDate;
        public bool ok;
    }

    /// <summary>
    /// One line of backPanelAppearanceData: colour, image number (0 = none, 1..7 = back1..back7)
    /// and whether the image is the inverted one.
    /// </summary>
    public struct BackPanelStruct
    {
        public Color Color;
        public int ImageNumber;
        public bool ImageInvert;
    }

    /// <summary>
    /// The field order of a backPanelAppearanceData line "R,G,B,image,invert".
    /// </summary>
    public enum BackPanelIndexEnum
    {
        colorR,
        colorG,
        colorB,
        imageNumber,
        imageInvert
    }

    public enum ListTypeEnum
    {
        Software,
        Window
    }

    public enum AboutEnum
    {
        About,
        Activation
    }

    public enum HeaderNameEnum
    {
        Equal,
        Contains,
        StartWith,
        EndWith
    }

    /// <summary>
    /// The filter delay choices; the value indexes Form1.delayArray.
    /// </summary>
    public enum DelayEnum
    {
        Disabled,
        Ms10,
        Ms20,
        Ms50,
        Ms100,
        Ms200
    }

    public enum MatrixEnum
    {
        Red,
        Green,
        Blue,
        Alpha,
        White
    }

    /// <summary>
    /// The filters in the order of selectWinToolsMenu; custom slot n (0..3) is CustomMenu + n.
    /// </summary>
    public enum WinToolsFilterTypeEnum
    {
        Greyscale,
        Inverted,
        GreyscaleInverted,
        Sepia,
        SepiaInverted,
        WinTools1,
        WinTools2,
        WinTools3,
        WinTools4,
        CustomMenu,
        Custom2,
        Custom3,
        Custom4
    }

    /// <summary>
    /// Indexes FormSettings.keyNames {Alt, Ctrl, Shift, Win} for the tray icon's modifier keys.
    /// </summary>
    public enum GlobalHotkeyEnum
    {
        wintoolfilter,
        calvodexdark,
        almightyswitch,
        magnifier
    }
}
