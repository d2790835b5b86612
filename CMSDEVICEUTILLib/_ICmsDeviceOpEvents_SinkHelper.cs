/*
 * Event sink for _ICmsDeviceOpEvents, whose public field is set to zero by the internal
 * constructor.
 */
namespace CMSDEVICEUTILLib {
    using System.Runtime.InteropServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _ICmsDeviceOpEvents_SinkHelper : _ICmsDeviceOpEvents {
        
        public int m_dwCookie;
        
        internal _ICmsDeviceOpEvents_SinkHelper() {
            this.m_dwCookie = 0;
        }
    }
}
