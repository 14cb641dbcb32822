/*
 * Holds one firmware entry and copies it from a native sc_firmware record through FillFrom,
 * decoding its flag bits and name fields. Every instance shares a static list of all firmwares and
 * a static selected terminal. Changing the terminal reruns the hardware check on each listed
 * firmware, and changing HWVersion reruns it on that one firmware. The display name gets a warning
 * suffix when the firmware is not compatible, and the hardware version is turned into a short
 * label.
 */
using SmartCom;
using CNMVVMLibrary;
using System.Linq.Expressions;
using CNPostSharp.Notification;
using SmartComStructuresLibrary;

namespace SmartComModelLibrary.Model
{
    public sealed class SC_Firmware : ModelBase, IFillable<sc_firmware>
    {
        public static ObservableCollectionEx<SC_Firmware> AllFirmwares { get; set; }

        private static SC_Terminal _SelectedTerminal;
        /// <summary>
        /// AllFirmwares must be assigned before a different terminal is set, since the setter loops
        /// over it; setting the same terminal again skips the recheck.
        /// </summary>
        public static SC_Terminal SelectedTerminal
        {
            get { return _SelectedTerminal; }
            set
            {
                if (_SelectedTerminal != value)
                {
                    _SelectedTerminal = value;
                    foreach (var firmware in AllFirmwares)
                    {
                        CheckHWCompatibility(firmware);
                    }
                }
            }
        }

        private string _FirmwareName;
        private string _CustomName;
        private bool _IsCompatible;
        private bool _IsHWCompatible;

        private static void CheckHWCompatibility(SC_Firmware firmware)
        {
            // With no terminal selected, any nonzero HWVersion counts as compatible, and a zero
            // HWVersion is never compatible; for example HWVersion 2 against a terminal with
            // HWRevision 1 gives false.
            firmware.IsHWCompatible = (_SelectedTerminal == null || firmware.HWVersion == _SelectedTerminal.HWRevision) && firmware.HWVersion != 0;
        }

        #region IFillable<sc_firmware>

        [NotifyCustomRelay("FirmwareNameShow")]
        public uint FirmwareId { get; set; }

        [NotifyCustomRelay("FirmwareNameShow")]
        public string FirmwareName
        {
            get { return _FirmwareName; }
            set
            {
                if (_FirmwareName != value)
                {
                    _FirmwareName = value;
                    RaisePropertyChanged(() => FirmwareNameShow);
                }
            }
        }

        /// <summary>
        /// For example, name "X" with IsCompatible false shows as "X (NOT COMPATIBLE)".
        /// </summary>
        public string FirmwareNameShow { get { return (FirmwareName + (IsCompatible ? string.Empty : " (NOT COMPATIBLE)")); } }

        [NotifyCustomRelay("FirmwareNameShow")]
        public string CustomName
        {
            get { return _CustomName; }
            set
            {
                if (_CustomName != value)
                {
                    _CustomName = value;
                    RaisePropertyChanged(() => FirmwareNameShow);
                }
            }
        }

        [Notify]
        public ushort ProtocolVersion { get; set; }

        [Notify]
        public bool IsDefault { get; set; }

        [NotifyCustomRelay("FirmwareNameShow")]
        public bool IsCompatible
        {
            get { return _IsCompatible; }
            set
            {
                if (_IsCompatible != value)
                {
                    _IsCompatible = value;
                    RaisePropertyChanged(() => FirmwareNameShow);
                }
            }
        }

        public bool IsHWCompatible
        {
            get { return _IsHWCompatible; }
            set
            {
                if (_IsHWCompatible != value)
                {
                    _IsHWCompatible = value;
                    RaisePropertyChanged(() => IsHWCompatible);
                }
            }
        }

        uint _hwVersion;
        [NotifyCustomRelay("HWVersionName")]
        public uint HWVersion
        {
            get { return _hwVersion; }
            set
            {
                if (_hwVersion != value)
                {
                    _hwVersion = value;
                    RaisePropertyChanged(() => HWVersionName);
                    // The check also depends on the static selected terminal, so it is recomputed
                    // here with the new version.
                    CheckHWCompatibility(this);
                }
            }
        }

        public string HWVersionName { get { return HWVersionToStr(HWVersion); } }

        public static string HWVersionToStr(uint hwVersion)
        {
            switch (hwVersion)
            {
                case 1: { return "SC"; }
                case 2: { return "SCE"; }
                // Unknown values fall through to a numeric label, so 5 becomes "HW: 5".
                default: { return "HW: " + hwVersion; }
            }
        }

        public void FillFrom(sc_firmware source)
        {
            FirmwareId = source.firmware_id;
            FirmwareName = source.firmware_name.ToStr();
            ProtocolVersion = source.protocol_version;
            // Bit 0 of flags marks the default firmware and bit 1 marks compatibility, so flags 3
            // sets both and flags 2 sets only IsCompatible.
            IsDefault = (source.flags & 0x00000001) != 0;
            IsCompatible = (source.flags & 0x00000002) != 0;
            HWVersion = source.hw_version;
            CustomName = source.custom_name.ToStr();
            // The HWVersion setter runs the check only when the value changes, so this call covers
            // a record whose hw_version equals the current value, such as zero.
            CheckHWCompatibility(this);
        }

        #endregion
    }
}
