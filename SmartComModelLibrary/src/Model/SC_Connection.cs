/*
 * Mirrors a raw connection record as a bindable model: FillFrom copies each field of the record
 * into a matching auto-property, and each property carries a change-notification attribute, so a
 * refill can update views field by field.
 */
using System;

using CNMVVMLibrary;
using CNPostSharp.Constants;
using CNPostSharp.Notification;
using SmartComStructuresLibrary;

namespace SmartComModelLibrary.Model
{
    /// <summary>
    /// The IFillable contract ties this model to the raw connection type through FillFrom.
    /// </summary>
    public class SC_Connection : ModelBase, IFillable<SmartCom.sc_conn>
    {
        public SC_Connection()
        { }

        [Notify(NofityOptions = eNofityOption.OnValueChanged)]
        public uint ConnId
        {
            get;
            set;
        }

        [Notify(NofityOptions = eNofityOption.OnValueChanged)]
        public uint UserId
        {
            get;
            set;
        }

        [Notify(NofityOptions = eNofityOption.OnValueChanged)]
        public uint TerminalId
        {
            get;
            set;
        }

        [Notify(NofityOptions = eNofityOption.OnValueChanged)]
        public SmartCom.sc_conn_states State
        {
            get;
            set;
        }

        /// <summary>
        /// Holds whatever byte array the raw record supplies; no length or address format is
        /// checked here.
        /// </summary>
        [Notify(NofityOptions = eNofityOption.OnValueChanged)]
        public byte[] IpAddress
        {
            get;
            set;
        }

        [Notify(NofityOptions = eNofityOption.OnValueChanged)]
        public UInt16 LPort
        {
            get;
            set;
        }

        [Notify(NofityOptions = eNofityOption.OnValueChanged)]
        public UInt16 RPort
        {
            get;
            set;
        }

        [Notify(NofityOptions = eNofityOption.OnValueChanged)]
        public uint Timestamp
        {
            get;
            set;
        }

        /// <summary>
        /// Assigns through the public setters rather than backing fields, so each copied field goes
        /// through its own change notification; the incoming record is not validated.
        /// </summary>
        public void FillFrom(SmartCom.sc_conn data)
        {
            this.ConnId = data.conn_id;
            this.UserId = data.user_id;
            this.TerminalId = data.terminal_id;
            this.State = data.state;
            this.IpAddress = data.ip_addr;
            this.LPort = data.lport;
            this.RPort = data.rport;
            this.Timestamp = data.timestamp;
        }
    }
}
