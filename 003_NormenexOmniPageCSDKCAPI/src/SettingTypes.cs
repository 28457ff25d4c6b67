/*
 * The small types that Settings hands out, written from Settings.cs: a Setting wraps a setting's handle
 * with its type, and the structs carry what one engine query fills through out arguments.
 */
using System;
using Normenex.OmniPage.CSDK.ArgTypes;

namespace Normenex.OmniPage.CSDK.CAPI
{
    /// <summary>A setting of the engine: its handle and its type, read once when it is looked up.</summary>
    public class Setting
    {
        public IntPtr Handle { get; private set; }
        public STSTYPES SettingType { get; private set; }

        public Setting(IntPtr handle, STSTYPES settingType)
        {
            Handle = handle;
            SettingType = settingType;
        }

        /// <summary>Wraps a setting just created, whose type is asked of the engine.</summary>
        public Setting(IntPtr handle) : this(handle, Settings.GetSettingType(handle)) { }
    }

    /// <summary>The engine's last error: its code, extended code and description.</summary>
    public struct Error
    {
        public RECERR code;
        public int extendedCode;
        public string description;
    }

    /// <summary>What the engine tells of an error code.</summary>
    public struct ErrorInfo
    {
        public RECERR code;
        public RETCODEINFO info;
        public string symbolic;
    }

    public struct CodePageInfo
    {
        public string description;
        public OUTCODEPAGETYPE type;
    }

    public struct UserDictionaryInfo
    {
        public string fileName;
        public string defaultSection;
    }

    /// <summary>The weights of the red, green and blue components in a dropout.</summary>
    public struct RGBWeights
    {
        public int red, green, blue;

        public RGBWeights(int red, int green, int blue)
        {
            this.red = red;
            this.green = green;
            this.blue = blue;
        }
    }

    /// <summary>An engine call on a setting or collection answered this code instead of OK.</summary>
    public class SettingException : ApplicationException
    {
        public RECERR ErrorCode { get; private set; }

        public SettingException(RECERR errorCode) : base("The engine answered " + errorCode + ".")
        {
            ErrorCode = errorCode;
        }
    }

    /// <summary>A setting was used as another type than its own.</summary>
    public class SettingTypeException : ApplicationException
    {
        public SettingTypeException(string settingType) : base("Settings of type " + settingType + " are not supported here.") { }

        public SettingTypeException(string settingType, string requestedType)
            : base("A setting of type " + settingType + " can't be used as " + requestedType + ".") { }
    }

    public class IncorrectArrayLengthException : ApplicationException { }

    public class NoSettingException : ApplicationException { }

    public class NoMoreSettingCollectionException : ApplicationException { }

    public class ScannerNotAvailable : ApplicationException { }

    /// <summary>The collection behind Settings.Default.</summary>
    public class DefaultValues { }
}
