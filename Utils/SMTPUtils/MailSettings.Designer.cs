using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;

namespace Utils.SMTPUtils
{
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed class MailSettings : ApplicationSettingsBase
    {
        private static MailSettings defaultInstance = (MailSettings)(object)SettingsBase.Synchronized((SettingsBase)new MailSettings());

        public static MailSettings Default => defaultInstance;

        [ApplicationScopedSetting]
        [DefaultSettingValue(";")]
        [DebuggerNonUserCode]
        public char Semicolon => (char)((ApplicationSettingsBase)this)["Semicolon"];

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("25")]
        public int SmtpPort => (int)((ApplicationSettingsBase)this)["SmtpPort"];

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("No Subject")]
        public string NoSubject => (string)((ApplicationSettingsBase)this)["NoSubject"];

        [DefaultSettingValue("")]
        [DebuggerNonUserCode]
        [ApplicationScopedSetting]
        public string NoBady => (string)((ApplicationSettingsBase)this)["NoBady"];

        [DefaultSettingValue(".jpg")]
        [DebuggerNonUserCode]
        [ApplicationScopedSetting]
        public string JpegExtension => (string)((ApplicationSettingsBase)this)["JpegExtension"];

        [DefaultSettingValue(".png")]
        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        public string PngExtension => (string)((ApplicationSettingsBase)this)["PngExtension"];
    }
}
