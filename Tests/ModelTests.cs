/*
 * xUnit tests of the SmartCom models. They check the validation indexer's texts, duplicate checks
 * against the static All* collections, [Notify], OnValueChanged and relay announcements, FillFrom
 * from native records, many-to-many mirroring, port configuration order, auto-reconnect
 * exclusivity and server settings change tracking. Tests that assign a shared static collection or
 * the thread culture restore it in finally, so later tests do not see it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using CNMVVMLibrary;
using SmartCom;
using SmartComModelLibrary;
using SmartComModelLibrary.Model;
using Xunit;

public class ModelTests
{
    /// <summary>
    /// The returned list fills as events fire, so it must be created before the sets it is meant to
    /// record.
    /// </summary>
    private static List<string> Changes(INotifyPropertyChanged model)
    {
        var names = new List<string>();
        model.PropertyChanged += (s, e) => names.Add(e.PropertyName);
        return names;
    }

    /// <summary>
    /// Builds a password field the way the store holds it: the DES cipher as uppercase hex text,
    /// then as UTF-8 bytes.
    /// </summary>
    private static byte[] StoredPassword(string password)
    {
        return SmartComCryptography.ByteArrayToHexString(SmartComCryptography.SymmetricCrypt(password.ToBytes(), true)).ToBytes();
    }

    [Fact]
    public void ValidationGivesABlankForAnEmptyRequiredFieldThenTheFirstFailingRule()
    {
        // An empty required field yields a single space, which marks the field as invalid without
        // showing any text.
        Assert.Equal(" ", new ChangeAutoLoginModel { Interval = "" }["Interval"]);
        Assert.Equal("Not an integer", new ChangeAutoLoginModel { Interval = "abc" }["Interval"]);
        Assert.Equal("Minimum 5 seconds", new ChangeAutoLoginModel { Interval = "4" }["Interval"]);
        Assert.Equal("Maximum 300 seconds", new ChangeAutoLoginModel { Interval = "301" }["Interval"]);
        Assert.Null(new ChangeAutoLoginModel { Interval = "60" }["Interval"]);
        // Errors are per column; a bad Interval leaves other names valid (null).
        Assert.Null(new ChangeAutoLoginModel { Interval = "4" }["Password"]);

        var passwords = new ChangePasswordModel { OldPassword = "old-one", NewPassword = "secret1", RetypedNewPassword = "secret2" };
        // A mismatch is reported on both password fields, so both show it.
        Assert.Equal("Retype Passwords must be same", passwords["NewPassword"]);
        Assert.Equal("Retype Passwords must be same", passwords["RetypedNewPassword"]);
        // A three-character old password fails the length rule.
        Assert.Equal("Invalid Login Length", new ChangePasswordModel { OldPassword = "abc" }["OldPassword"]);
    }

    [Fact]
    public void DuplicateLoginsNamesAndSerialsAreFoundOnlyInOtherRecords()
    {
        var existing = new SC_User { UID = 1, Login = "jnovak" };
        SC_User.AllUsers = new ObservableCollectionEx<SC_User> { existing };
        try
        {
            // The record already in AllUsers is not a duplicate of itself, because its UID
            // matches; UID 2 with the same login is flagged.
            Assert.Null(existing["Login"]);
            Assert.Equal("User Already Exists", new SC_User { UID = 2, Login = "jnovak" }["Login"]);
            // The space is the rejected character; "jn" on the next line fails on length.
            Assert.Equal("Invalid Characters", new SC_User { UID = 2, Login = "j novak" }["Login"]);
            Assert.Equal("Invalid Login Length", new SC_User { UID = 2, Login = "jn" }["Login"]);
        }
        finally { SC_User.AllUsers = null; }

        var terminal = new SC_Terminal { TID = 1, SerialNumber = "12-3456-7890", Name = "Boiler" };
        SC_Terminal.AllTerminals = new ObservableCollectionEx<SC_Terminal> { terminal };
        try
        {
            Assert.Null(terminal["SerialNumber"]);
            Assert.Equal("Serial Number Already Exists", new SC_Terminal { TID = 2, SerialNumber = "12-3456-7890" }["SerialNumber"]);
            // The serial must follow the 2-4-4 digit pattern, so 3-3-4 fails.
            Assert.Equal("Invalid Format 00-0000-0000", new SC_Terminal { SerialNumber = "123-456-7890" }["SerialNumber"]);
            Assert.Equal("Terminal Already Exists", new SC_Terminal { TID = 2, Name = "Boiler" }["Name"]);
        }
        finally { SC_Terminal.AllTerminals = null; }
    }

    [Fact]
    public void DescriptionLengthCountsEncodedBytes()
    {
        // 256 'a' characters are 256 UTF-8 bytes and fit the limit.
        Assert.True(Validators.ValidDecodeLenght(new string('a', 256), 256));
        // Each 'š' takes two UTF-8 bytes, so 129 of them make 258 bytes and exceed 256 although
        // the text is only 129 characters.
        Assert.False(Validators.ValidDecodeLenght(new string('š', 129), 256));
        Assert.Equal("Invalid Description Length", new SC_User { Description = new string('š', 129) }["Description"]);
        // A blank description gives an empty string, not null.
        Assert.Equal(string.Empty, new SC_User { Description = " " }["Description"]);
    }

    [Fact]
    public void PacketEncryptionKeyKeepsTheLastGoodBytesOnBadHex()
    {
        var model = new ChangePacketEncryptionModel { EnableEncryption = true };
        model.KeyHexa = "000102030405060708090A0B0C0D0E0F";
        Assert.True(model.IsValid);
        // Bad hex is rejected: KeyHexa keeps the last good key while the indexer reports the
        // error.
        model.KeyHexa = "not hex";
        Assert.Equal("000102030405060708090A0B0C0D0E0F", model.KeyHexa);
        Assert.Equal("Invalid Characters", model["KeyHexa"]);
        Assert.False(model.IsValid);
        // With encryption off, the key error no longer makes the model invalid.
        model.EnableEncryption = false;
        Assert.True(model.IsValid);

        model.KeyAscii = "short";
        Assert.Equal("Invalid Key Length", model["KeyAscii"]);
        // The five ASCII bytes of "short" appear in hex, 73 68 6F 72 74, yet fail the key length
        // rule.
        Assert.Equal("73686F7274", model.KeyHexa);
        model.KeyData = new byte[0];
        // An empty key makes the required hex field blank, so it reads as a single space.
        Assert.Equal(" ", model["KeyHexa"]);
    }

    [Fact]
    public void NotifyAnnouncesEverySetAndOnValueChangedOnlyChanges()
    {
        var member = new SC_UserInGroup();
        var memberChanges = Changes(member);
        member.GID = 4;
        // Setting the same value twice still raises twice, the behaviour of a plain [Notify].
        member.GID = 4;
        member.RIGHT_READ_STATE = true;
        Assert.Equal(new[] { "GID", "GID", "RIGHT_READ_STATE" }, memberChanges);

        var connection = new SC_Connection();
        var connectionChanges = Changes(connection);
        connection.LPort = 80;
        // The repeated 80 raises nothing, because OnValueChanged compares the before and after
        // values.
        connection.LPort = 80;
        connection.State = sc_conn_states.SC_CON_VALIDATED;
        Assert.Equal(new[] { "LPort", "State" }, connectionChanges);
    }

    [Fact]
    public void RelayAnnouncesThePropertyAndTheNamedOne()
    {
        var firmware = new SC_Firmware();
        var changes = Changes(firmware);
        firmware.FirmwareId = 7;
        // A relay raises its own name first, then the name it points to.
        Assert.Equal(new[] { "FirmwareId", "FirmwareNameShow" }, changes);
    }

    [Fact]
    public void UnmarkedPropertiesRaiseOnlyWhatTheirSettersRaise()
    {
        var client = new SC_GroupClient();
        var changes = Changes(client);
        client.ClientID = 3;
        // Although ClientID is set twice, only one announcement is expected.
        client.ClientID = 3;
        Assert.Equal(new[] { "ClientID" }, changes);

        var settings = new SC_ServerSettings();
        var settingsChanges = Changes(settings);
        settings.IsDirty_SC_SERVER_PARAMETER_AT_PORT = true;
        // Setting a per-parameter dirty flag raises no event.
        Assert.Empty(settingsChanges);
    }

    [Fact]
    public void FillFromCopiesNativeRecords()
    {
        var user = new SC_User();
        // The four-byte desc buffer starts with NUL, so Description is "", and user_flags 1 is
        // expected to make IsAdministrator true.
        user.FillFrom(new sc_user_info_struct { config = new sc_user { user_id = 3, username = "jnovak".ToBytes(), realname = "Jan Novák".ToBytes(), desc = new byte[4], password = StoredPassword("secret"), user_flags = 1 } });
        Assert.Equal(new object[] { 3u, "jnovak", "Jan Novák", "", "secret", true }, new object[] { user.UID, user.Login, user.FullName, user.Description, user.Password, user.IsAdministrator });

        var terminal = new SC_Terminal();
        terminal.FillFrom(new sc_terminal_info_struct
        {
            config = new sc_terminal { terminal_id = 8, ser_no = "12-3456-7890".ToBytes(), terminalname = "Boiler".ToBytes(), password = StoredPassword("pass1"), hw_revision = 1, wmbus_count = 2 },
            connection = new sc_conn { state = sc_conn_states.sc_conn_authorized, ip_addr = "10.0.0.5".ToBytes(), is_packet_encryption_enabled = 1 },
        });
        Assert.Equal(new object[] { 8u, "12-3456-7890", "Boiler", "pass1", "10.0.0.5", true, true, "SmartCOM PRO" },
            new object[] { terminal.TID, terminal.SerialNumber, terminal.Name, terminal.Password, terminal.IPAdress, terminal.IsOnline, terminal.IsConnectionEncrypted, terminal.DeviceType });
        // The firmware record also replaces TID (8 becomes 9) and fills the TerminalFirmware
        // sub-model.
        terminal.FillFrom(new sc_terminal_fw { terminal_id = 9, status = (uint)sc_terminal_fw_status.SC_TERMINAL_FW_UPGRADE_WAITING, present_fw = "1.0".ToBytes(), required_fw = "1.1".ToBytes() });
        Assert.Equal(9u, terminal.TID);
        Assert.True(terminal.TerminalFirmware.AllowCancelFirmware);
        var firmwareChanges = Changes(terminal.TerminalFirmware);
        // With raw status 2, the test expects FirmwareToShow to be announced and to show
        // present_fw, "1.0".
        terminal.FillFrom(new sc_terminal_fw { terminal_id = 9, status = 2, present_fw = "1.0".ToBytes(), required_fw = "1.1".ToBytes() });
        Assert.Contains("FirmwareToShow", firmwareChanges);
        Assert.Equal("1.0", terminal.TerminalFirmware.FirmwareToShow);

        var firmware = new SC_Firmware();
        firmware.FillFrom(new sc_firmware { firmware_name = "fw".ToBytes(), flags = 2, hw_version = 5 });
        Assert.Equal(new object[] { false, true, "fw", "HW: 5" }, new object[] { firmware.IsDefault, firmware.IsCompatible, firmware.FirmwareNameShow, firmware.HWVersionName });

        var member = new SC_UserInGroup();
        member.FillFrom(new sc_client_group { client_id = 3, group_id = 9 });
        Assert.Equal(new[] { 3, 9 }, new[] { member.UID, member.GID });

        var setup = new SC_TerminalPortSetup();
        setup.FillFrom(new sc_port_setup { port_id = 4, port_name = "COM1".ToBytes(), port_type = 7 });
        // A port_type of 7 is expected to come out as (sc_port_types)255.
        Assert.Equal(new object[] { 4u, "COM1", (sc_port_types)255 }, new object[] { setup.PID, setup.PortName, setup.PortType });
        var setupChanges = Changes(setup);
        setup.FillFrom(new sc_port_setup { port_id = 4, port_name = "COM1".ToBytes(), port_type = (byte)sc_port_types.SC_VIRTUAL_PORT });
        // Switching to a virtual port announces PortType, then the two properties derived from it,
        // in that order.
        Assert.Equal(new[] { "PortType", "FlowcontrolApplicable", "ShowPortParameters" }, setupChanges);
    }

    [Fact]
    public void GroupRightsAndTerminalStateRules()
    {
        var group = new SC_Group();
        group.FillFrom(new sc_group { group_id = 2, gname = "Operators".ToBytes() });
        group.SetRight((uint)sc_rights.Connect, 1);
        group.SetRight((uint)sc_rights.Read, 2);
        // Right value 1 is expected to grant Connect, and value 2 not to grant Read.
        Assert.Equal(new object[] { 2u, "Operators", true, false }, new object[] { group.GID, group.GroupName, group.AllowRightConnect, group.AllowRightRead });

        var culture = Thread.CurrentThread.CurrentCulture;
        // The invariant culture keeps ActualTime's number formatting fixed, so "-3.5" uses a dot.
        Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        try
        {
            var state = new SC_TerminalState(new sc_terminal_state { signal = "17dB".ToBytes(), timezone = -14, in_roaming = (byte)'Y' });
            Assert.Equal(17, (int)state.Signal);
            Assert.True(state.IsInRoaming);
            // A timezone of -14 becomes UTC-3.5, that is -14 / 4 hours.
            Assert.EndsWith(" UTC-3.5", state.ActualTime);
            // A negative signal text is expected to read as 0.
            Assert.Equal(0, (int)new SC_TerminalState(new sc_terminal_state { signal = "-5dB".ToBytes() }).Signal);
        }
        finally { Thread.CurrentThread.CurrentCulture = culture; }

        var inputs = new SC_TerminalInputs(new sc_terminal_state_inputs { relay_mask = 5, relay_state = 4 }, new sc_a_input_state[1]);
        // relay_mask 5 is binary 101, so bits 0 and 2 give relays 1 and 3.
        Assert.Equal(new[] { 1, 3 }, inputs.Relays.Select(r => (int)r.RelayNumber));
        // relay_state 4 is binary 100, so relay 1 is off and relay 3 is on.
        Assert.Equal(new[] { false, true }, inputs.Relays.Select(r => r.RelayState));
        Assert.Single(inputs.AnalogInputs);
    }

    [Fact]
    public void GroupMembershipIsMirroredOnBothSides()
    {
        var group = new SC_Group();
        var user = new SC_User();
        var terminal = new SC_Terminal();
        group.Users.Add(user);
        terminal.Groups.Add(group);
        Assert.Contains(group, user.Groups);
        Assert.Contains(terminal, group.Terminals);
        // The mirror checks Contains before it adds, so user.Groups holds the group once.
        Assert.Single(user.Groups);
        // Removal also mirrors, from the user's side back to group.Users.
        user.Groups.Remove(group);
        Assert.Empty(group.Users);
    }

    [Fact]
    public void TerminalConfigurationFollowsPortSetupsSortedByIndexWithZeroLast()
    {
        var terminal = new SC_Terminal();
        terminal.PortSetups.Add(new SC_TerminalPortSetup { PID = 1, PortIndex = 2 });
        // The configuration is built after the first add, yet follows the later adds too.
        var configuration = new TerminalConfiguration(terminal);
        terminal.PortSetups.Add(new SC_TerminalPortSetup { PID = 2, PortIndex = 0 });
        terminal.PortSetups.Add(new SC_TerminalPortSetup { PID = 3, PortIndex = 1 });
        // PortIndex 1, 2, 0 belong to PIDs 3, 1, 2; zero sorts last, which gives 3, 1, 2.
        Assert.Equal(new uint[] { 3, 1, 2 }, configuration.PortsConfigurations.Select(c => c.PortSetup.PID));
        configuration.PortsConfigurations[0].VirtualPort = new VirtualPortModel { ID = 1 };
        Assert.Equal(1, configuration.ConfiguredPorts);
        // Index 2 of PortSetups, in insertion order, is PID 3, the only configured port, so the
        // count drops to 0.
        terminal.PortSetups.RemoveAt(2);
        Assert.Equal(new uint[] { 1, 2 }, configuration.PortsConfigurations.Select(c => c.PortSetup.PID));
        Assert.Equal(0, configuration.ConfiguredPorts);
    }

    [Fact]
    public void AutoReconnectIsOfferedToOnePortPerVirtualPort()
    {
        var shared = new VirtualPortModel { ID = 3, PortType = PortTypes.Tcp };
        var a = new ConnectionPort { PortConfiguration = new PortConfiguration { VirtualPort = shared } };
        var b = new ConnectionPort { PortConfiguration = new PortConfiguration { VirtualPort = shared } };
        var other = new ConnectionPort { PortConfiguration = new PortConfiguration { VirtualPort = new VirtualPortModel { ID = 4, PortType = PortTypes.Tcp } } };
        ConnectionPort.AllConnectionPorts = new ObservableCollectionEx<ConnectionPort> { a, b, other };
        try
        {
            var changes = Changes(b);
            a.AutoReconnect = true;
            // a and b share virtual port 3, so enabling a withdraws the offer from b; other, on
            // port 4, keeps it.
            Assert.Equal(new[] { true, false, true }, new[] { a.IsAutoReconnectEnabled, b.IsAutoReconnectEnabled, other.IsAutoReconnectEnabled });
            Assert.Contains("IsAutoReconnectEnabled", changes);
        }
        finally { ConnectionPort.AllConnectionPorts = null; }
    }

    [Fact]
    public void ServerSettingsSendOnlyEditedValues()
    {
        var settings = new SC_ServerSettings();
        settings.SetValue(sc_server_parameters.SC_SERVER_PARAMETER_HTTP_PORT, BitConverter.GetBytes(8080));
        settings.SetValue(sc_server_parameters.SC_SERVER_PARAMETER_PACKET_ENCRYPTION_KEY, "000102030405060708090A0B0C0D0E0F".ToBytes());
        Assert.Equal(8080, settings.SC_SERVER_PARAMETER_HTTP_PORT);
        Assert.False(settings.IsDirty);
        // Values loaded by SetValue are not edits, so nothing is sent yet.
        Assert.Null(settings.GetValueBytes(sc_server_parameters.SC_SERVER_PARAMETER_HTTP_PORT));
        Assert.Null(settings.GetValueBytes(sc_server_parameters.SC_SERVER_PARAMETER_PACKET_ENCRYPTION_KEY));

        settings.SC_SERVER_PARAMETER_HTTP_PORT = 8081;
        Assert.True(settings.IsDirty);
        Assert.Equal(BitConverter.GetBytes(8081), settings.GetValueBytes(sc_server_parameters.SC_SERVER_PARAMETER_HTTP_PORT));
        settings.PacketEncryptionModel.EnableEncryption = false;
        // Turning encryption off counts as an edit, so the key bytes as loaded become sendable.
        Assert.Equal("000102030405060708090A0B0C0D0E0F".ToBytes(), settings.GetValueBytes(sc_server_parameters.SC_SERVER_PARAMETER_PACKET_ENCRYPTION_KEY));
        settings.SC_SERVER_PARAMETER_APP_DATA_DIR = "/var/data";
        // Text parameters are sent as UTF-8 bytes.
        Assert.Equal("/var/data".ToBytes(), settings.GetValueBytes(sc_server_parameters.SC_SERVER_PARAMETER_APP_DATA_DIR));

        settings.IsDirty = false;
        Assert.False(settings.IsDirty);
        Assert.False(settings.IsDirty_SC_SERVER_PARAMETER_HTTP_PORT);
        Assert.Null(settings.GetValueBytes(sc_server_parameters.SC_SERVER_PARAMETER_HTTP_PORT));
    }

    [Fact]
    public void ServerSettingsDecodingRules()
    {
        new PacketEncryptionModesList();
        var settings = new SC_ServerSettings();
        settings.SetValue(sc_server_parameters.SC_SERVER_PARAMETER_HTTP_ENABLED, BitConverter.GetBytes(2));
        settings.SetValue(sc_server_parameters.SC_SERVER_PARAMETER_PACKET_ENCRYPTION_MODE, BitConverter.GetBytes(2));
        settings.SetValue((sc_server_parameters)99, null);
        // Enabled flag bytes holding 2 are expected to read as false.
        Assert.False(settings.SC_SERVER_PARAMETER_HTTP_ENABLED);
        Assert.Equal("Forced", settings.PacketEncryptionMode.Name);
        Assert.Throws<ArgumentNullException>(() => settings.SetValue(sc_server_parameters.SC_SERVER_PARAMETER_LOG_LEVEL, null));

        settings.SC_SERVER_PARAMETER_KEEPALIVE_TIMEOUT = 19;
        // 19 lies below the 20-3600 range; the expected text ends with a space.
        Assert.Equal("Value must be in range 20-3600 ", settings["SC_SERVER_PARAMETER_KEEPALIVE_TIMEOUT"]);
        settings.SC_SERVER_PARAMETER_HTTP_PORT = -1;
        Assert.Equal("Value cannot be negative", settings["SC_SERVER_PARAMETER_HTTP_PORT"]);
        settings.SC_SERVER_PARAMETER_HTTP_PORT = null;
        // A cleared port is a blank required field, and GetValueBytes then throws
        // InvalidOperationException instead of sending it.
        Assert.Equal(" ", settings["SC_SERVER_PARAMETER_HTTP_PORT"]);
        Assert.Throws<InvalidOperationException>(() => settings.GetValueBytes(sc_server_parameters.SC_SERVER_PARAMETER_HTTP_PORT));
    }
}
