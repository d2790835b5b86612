using System;
using System.Configuration;
using System.Diagnostics;

namespace Utils
{
    /// <summary>
    /// Settings of the Utils library. The application-scoped values can be overridden in the
    /// applicationSettings section "Utils.UtilSettings" of the application's .config file.
    /// </summary>
    internal sealed class UtilSettings : ApplicationSettingsBase
    {
        private static UtilSettings defaultInstance = (UtilSettings)SettingsBase.Synchronized(new UtilSettings());

        public static UtilSettings Default => defaultInstance;

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue(".")]
        public char Dot => (char)this["Dot"];

        /// <summary>
        /// Extension of the recorder's index files, without the dot.
        /// </summary>
        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("idx")]
        public string IndexFile => (string)this["IndexFile"];

        /// <summary>
        /// Tag that opens an index file (VOD_HEADER).
        /// </summary>
        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("VOD_HEAD")]
        public string VOD_HEADER_TAG => (string)this["VOD_HEADER_TAG"];

        /// <summary>
        /// The two ids that open a block record (VOBS_VMGI).
        /// </summary>
        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("VOBS")]
        public string VMGI_ID_VOBS => (string)this["VMGI_ID_VOBS"];

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("VOBT")]
        public string VMGI_ID_VOBT => (string)this["VMGI_ID_VOBT"];

        /// <summary>
        /// The folder the application runs from, ending in a separator.
        /// </summary>
        public string ApplicationPath => AppDomain.CurrentDomain.BaseDirectory;
    }
}
