using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;

namespace Utils.SMTPUtils
{
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed class MailSettings : ApplicationSettingsBase
    {
        private static MailSettings defaultInstance = (MailSettings)SettingsBase.Synchronized(new MailSettings());

        public static MailSettings Default => defaultInstance;

        [ApplicationScopedSetting]
        [DefaultSettingValue(";")]
        [DebuggerNonUserCode]
        public char Semicolon => (char)this["Semicolon"];

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("25")]
        public int SmtpPort => (int)this["SmtpPort"];

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("No Subject")]
        public string NoSubject => (string)this["NoSubject"];

        [DefaultSettingValue("")]
        [DebuggerNonUserCode]
        [ApplicationScopedSetting]
        public string NoBady => (string)this["NoBady"];

        [DefaultSettingValue(".jpg")]
        [DebuggerNonUserCode]
        [ApplicationScopedSetting]
        public string JpegExtension => (string)this["JpegExtension"];

        [DefaultSettingValue(".png")]
        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        public string PngExtension => (string)this["PngExtension"];
    }
}
