/*
 * Windows interop definitions: device-change broadcast codes, device types, token privilege
 * structures laid out with 1-byte packing, restart and shutdown choices, and volume kinds.
 */
namespace ElmeLix.Apps
{
    public enum DeviceEventBroadcast : ushort
    {
        /// <summary>
        /// Later members count up from here, so DBT_DEVICEQUERYREMOVE is 0x8001 and DBT_CUSTOMEVENT
        /// is 0x8006.
        /// </summary>
        DBT_DEVICEARRIVAL = 0x8000,//Flag by WParam.
        DBT_DEVICEQUERYREMOVE,//Flag by WParam.
        DBT_DEVICEQUERYREMOVEFAILED,//Flag by WParam.
        DBT_DEVICEREMOVEPENDING,//Flag by WParam.
        DBT_DEVICEREMOVECOMPLETE,//Flag by WParam.
        DBT_SPECIFIC,//Flag by WParam.
        DBT_CUSTOMEVENT//Flag by WParam.
    }
    /// <summary>
    /// These values match the device-type codes in a Windows device broadcast header.
    /// </summary>
    public enum DeviceType : uint
    {
        OEM = 0x00000000,
        DeviceNode = 0x00000001,
        Volume = 0x00000002,
        Port = 0x00000003,
        Net = 0x00000004
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    struct LUID
    {
        public int LowPart;  // DWORD
        public int HighPart; // LONG
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    struct LUID_AND_ATTRIBUTES
    {
        public LUID pLuid;
        public int Attributes; // DWORD
    }

    /// <summary>
    /// LogOff 0, ShutDown 1, Reboot 2 and PowerOff 8 equal the Windows exit flags. The negative
    /// members are not among those flags.
    /// </summary>
    public enum RestartOptions : int
    {
        [System.ComponentModel.Description("Do Nothing")]
        DoNothing = -9,
        [System.ComponentModel.Description("Log off")]
        LogOff = 0,
        [System.ComponentModel.Description("Power Off")]
        PowerOff = 8,
        [System.ComponentModel.Description("Reboot")]
        Reboot = 2,
        [System.ComponentModel.Description("Shut Down")]
        ShutDown = 1,
        [System.ComponentModel.Description("Suspend")]
        Suspend = -1,
        [System.ComponentModel.Description("Hibernate")]
        Hibernate = -2
    }

    /// <summary>
    /// Holds one LUID_AND_ATTRIBUTES inline, so the layout fits exactly one privilege, with a
    /// PrivilegeCount of 1.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    struct TOKEN_PRIVILEGES
    {
        public int PrivilegeCount; // DWORD
        public LUID_AND_ATTRIBUTES Privileges;
    }

    /// <summary>
    /// The members take the implicit values USB 0, Media 1 and Net 2.
    /// </summary>
    public enum VolumeFlags : ushort
    {
        USB,
        Media,
        Net
    }
}
