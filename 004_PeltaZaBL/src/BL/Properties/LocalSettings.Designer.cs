namespace PeltaZa.BL.Properties;

[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.14.0.0")]
internal sealed partial class LocalSettings : global::System.Configuration.ApplicationSettingsBase
{
    private static LocalSettings defaultInstance = ((LocalSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new LocalSettings())));

    public static LocalSettings Default
    {
        get
        {
            return defaultInstance;
        }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("")]
    public string LocalLanguage
    {
        get
        {
            return ((string)(this["LocalLanguage"]));
        }
        set
        {
            this["LocalLanguage"] = value;
        }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("")]
    public string LocalCountry
    {
        get
        {
            return ((string)(this["LocalCountry"]));
        }
        set
        {
            this["LocalCountry"] = value;
        }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("")]
    public string LocalTheme
    {
        get
        {
            return ((string)(this["LocalTheme"]));
        }
        set
        {
            this["LocalTheme"] = value;
        }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("")]
    public string DeviceKey
    {
        get
        {
            return ((string)(this["DeviceKey"]));
        }
        set
        {
            this["DeviceKey"] = value;
        }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("0")]
    public int CashDeskShiftId
    {
        get
        {
            return ((int)(this["CashDeskShiftId"]));
        }
        set
        {
            this["CashDeskShiftId"] = value;
        }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("")]
    public string POSTerminal
    {
        get
        {
            return ((string)(this["POSTerminal"]));
        }
        set
        {
            this["POSTerminal"] = value;
        }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("")]
    public string CardReader
    {
        get
        {
            return ((string)(this["CardReader"]));
        }
        set
        {
            this["CardReader"] = value;
        }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("")]
    public string Printer
    {
        get
        {
            return ((string)(this["Printer"]));
        }
        set
        {
            this["Printer"] = value;
        }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("")]
    public string DocsCamera
    {
        get
        {
            return ((string)(this["DocsCamera"]));
        }
        set
        {
            this["DocsCamera"] = value;
        }
    }
}
