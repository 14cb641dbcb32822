// Stand-in for the SmartCom native structures library, which is not on this machine. The records
// are plain structs and enums with the fields and members the models read; text fields are
// NUL-terminated byte buffers as the native side fills them.
namespace SmartComStructuresLibrary
{
}

namespace SmartCom
{
    public enum sc_conn_states
    {
        sc_conn_state_ipconnected,
        sc_conn_authorized,
        SC_CON_VALIDATED,
        SC_CON_VALIDATED_LIMIT,
    }

    public enum sc_client_type { }

    public enum sc_port_types { SC_SERIAL_PORT, SC_VIRTUAL_PORT }

    public enum sc_rights { Read, Connect, Configure, Monitor }

    public enum sc_user_flags : uint { SC_UF_ADMINISTRATOR = 1 }

    public enum sc_terminal_fw_status
    {
        SC_TERMINAL_FW_UPGRADE_WAITING,
        SC_TERMINAL_FW_UPGRADE_UPLOADING,
    }

    public enum sc_server_parameters
    {
        SC_SERVER_PARAMETER_LISTEN_PORT,
        SC_SERVER_PARAMETER_LOG_LEVEL,
        SC_SERVER_PARAMETER_MAX_USER_TCP_CON,
        SC_SERVER_PARAMETER_MAX_TERMINAL_TCP_CON,
        SC_SERVER_PARAMETER_TERMINAL_FW_URL,
        SC_SERVER_PARAMETER_KEEPALIVE_TIMEOUT,
        SC_SERVER_PARAMETER_KEEPALIVE_SENDING_PERIOD,
        SC_SERVER_PARAMETER_HTTP_PORT,
        SC_SERVER_PARAMETER_HTTP_ENABLED,
        SC_SERVER_PARAMETER_AT_PORT,
        SC_SERVER_PARAMETER_AT_ENABLED,
        SC_SERVER_PARAMETER_PACKET_ENCRYPTION_KEY,
        SC_SERVER_PARAMETER_SERVER_SERIAL_NUMBER,
        SC_SERVER_PARAMETER_TOTAL_HOURS_USED,
        SC_SERVER_PARAMETER_NUM_LICENSED_TERMINALS,
        SC_SERVER_PARAMETER_NUM_LICENSED_USERS,
        SC_SERVER_PARAMETER_FEATURE_UPGRADE_ENABLED,
        SC_SERVER_PARAMETER_FEATURE_AT_API_ENABLED,
        SC_SERVER_PARAMETER_EXPIRATION,
        SC_SERVER_PARAMETER_SERVER_TIME,
        SC_SERVER_PARAMETER_APP_DATA_DIR,
        SC_SERVER_PARAMETER_PACKET_ENCRYPTION_MODE,
    }

    public struct sc_conn
    {
        public uint conn_id, user_id, terminal_id, timestamp;
        public sc_conn_states state;
        public byte[] ip_addr;
        public ushort lport, rport;
        public byte is_packet_encryption_enabled;
    }

    public struct sc_link
    {
        public uint link_id, conn_id, port, ilink_id;
        public sc_conn_states state;
    }

    public struct sc_client_group
    {
        public uint client_id, group_id;
        public sc_client_type client_type;
    }

    public struct sc_user
    {
        public uint user_id, user_flags;
        public byte[] realname, username, desc, password;
    }

    public struct sc_user_info_struct
    {
        public sc_user config;
    }

    public struct sc_terminal
    {
        public uint terminal_id, hw_revision;
        public byte[] ser_no, terminalname, desc, password;
        public byte d_inputs_count, a_inputs_count, wmbus_count, relays_count;
    }

    public struct sc_terminal_info_struct
    {
        public sc_terminal config;
        public sc_conn connection;
    }

    public struct sc_terminal_fw
    {
        public uint terminal_id, status, upgrade_time;
        public byte[] present_fw, required_fw;
    }

    public struct sc_firmware
    {
        public uint firmware_id, flags, hw_version;
        public byte[] firmware_name, custom_name;
        public ushort protocol_version;
    }

    public struct sc_group
    {
        public uint group_id;
        public byte[] gname, desc;
    }

    public struct sc_right
    {
        public uint group_id, right_id, right, value;
    }

    public struct sc_port_setup
    {
        public uint terminal_id, port_id, baudrate;
        public byte port_index, data_bits, stop_bits, parity, flowcontrol, port_type;
        public byte[] port_name;
    }

    public struct sc_a_input_state
    {
        public ushort a_in_state_calibrated, a_in_state_absolute;
    }

    public struct sc_terminal_state_inputs
    {
        public uint relay_mask, relay_state, d_inputs_mask, d_inputs_state;
    }

    public struct sc_terminal_state
    {
        public byte[] imei, operator_name, operator_id, iccid, imsi, terminal_ser_no, terminal_fw,
            modul_fw, modul_manufacturer, modul_type, signal;
        public byte in_roaming;
        public sbyte timezone;
        public uint timestamp;
    }
}
