/*
 * Holds one terminal's installed and target firmware, upgrade status, terminal number and upgrade
 * time, filled from an sc_terminal_fw record through FillFrom. The firmware setters and the Status
 * setter raise change notices for the values derived from them, FirmwareToShow and
 * AllowCancelFirmware. UpdateFirmwareArgs is a separate event payload with a time value, a message
 * and a result flag.
 */
using System;

using CNPostSharp.Notification;
using SmartCom;
using SmartComModelLibrary.Model;
using SmartComModelLibrary;

namespace SmartComModelLibrary.Model
{
    public sealed class SC_TerminalFirmware : CNMVVMLibrary.ModelBase, IFillable<sc_terminal_fw>
    {
        private String _CurrentFirmware;
        private String _RequiredFirmware;
        private sc_terminal_fw_status _Status;
        private Boolean _IsSelected;
        private UInt32 _TID;
        private UInt32 _UpgradeTime;

        [Notify]
        public String CurrentFirmware
        {
            get
            {
                return _CurrentFirmware;
            }
            set
            {
                // Assigning an equal string raises nothing; a changed value announces
                // FirmwareToShow, because that text is built from it.
                if (_CurrentFirmware != value)
                {
                    _CurrentFirmware = value;
                    RaisePropertyChanged(() => FirmwareToShow);
                }
            }
        }

        [Notify]
        public String RequiredFirmware
        {
            get
            {
                return _RequiredFirmware;
            }
            set
            {
                if (_RequiredFirmware !=value)
                {
                    _RequiredFirmware = value;
                    RaisePropertyChanged(() => FirmwareToShow);
                }
            }
        }

        /// <summary>
        /// While uploading or waiting both versions are shown, so current "1.2" and required "1.3"
        /// give "1.2 → 1.3"; any other status shows only the current version.
        /// </summary>
        public String FirmwareToShow
        {
            get
            {
                if (Status==sc_terminal_fw_status.SC_TERMINAL_FW_UPGRADE_UPLOADING ||
                    Status == sc_terminal_fw_status.SC_TERMINAL_FW_UPGRADE_WAITING)
                    return this.CurrentFirmware + " → " + this.RequiredFirmware;
                else
                    return this.CurrentFirmware;
            }
        }

        public sc_terminal_fw_status Status
        {
            get
            {
                return _Status;
            }
            // There is no equality check here, so every assignment raises all three notices,
            // including AllowCancelFirmware and FirmwareToShow, which are computed from Status.
            set
            {
                _Status = value;
                RaisePropertyChanged(() => Status);
                RaisePropertyChanged(() => AllowCancelFirmware);
                RaisePropertyChanged(() => FirmwareToShow);
            }
        }

        /// <summary>
        /// Cancelling is offered only while waiting, not while uploading.
        /// </summary>
        public Boolean AllowCancelFirmware=> this.Status==sc_terminal_fw_status.SC_TERMINAL_FW_UPGRADE_WAITING;

        [Notify]
        public Boolean IsSelected
        {
            get
            {
                return _IsSelected;
            }
            set
            {
                _IsSelected = value;
            }
        }

        [Notify]
        public UInt32 TID
        {
            get
            {
                return _TID;
            }
            set
            {
                _TID = value;
            }
        }

        [Notify]
        public UInt32 UpgradeTime
        {
            get
            {
                return _UpgradeTime;
            }
            set
            {
                _UpgradeTime = value;
            }
        }


        /// <summary>
        /// Equals is reached only in the uploading or waiting states, and compares the target to
        /// firmware case-sensitively and ordinally.
        /// </summary>
        public Boolean IsUpdatingTo(String firmware)
        {
            return (this.Status == sc_terminal_fw_status.SC_TERMINAL_FW_UPGRADE_UPLOADING
                   || this.Status == sc_terminal_fw_status.SC_TERMINAL_FW_UPGRADE_WAITING) 
                   && this.RequiredFirmware.Equals(firmware);
        }


        /// <summary>
        /// Status is set before the firmware strings, so the FirmwareToShow notices raised by those
        /// setters already see the new status.
        /// </summary>
        public void FillFrom(sc_terminal_fw source)
        {
            this.Status = (sc_terminal_fw_status)source.status;
            this.CurrentFirmware = source.present_fw.ToStr();
            this.RequiredFirmware = source.required_fw.ToStr();
            this.TID = source.terminal_id;
            this.UpgradeTime = source.upgrade_time;
        }
    }

    /// <summary>
    /// Carries the outcome of a firmware update: a numeric time, a message and a success flag.
    /// </summary>
    public class UpdateFirmwareArgs : EventArgs
    {
        private UInt32 _CurrentDateTime;
        public UInt32 CurrentDateTime
        {
            get { return _CurrentDateTime; }
            set { _CurrentDateTime = value; }
        }
        private String _Message;
        public String Message
        {
            get { return _Message; }
            set { _Message = value; }
        }
        private Boolean _Result;
        public Boolean Result
        {
            get { return _Result; }
            set { _Result = value; }
        }
    }
}
