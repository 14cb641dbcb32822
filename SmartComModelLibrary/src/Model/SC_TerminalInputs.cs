/*
 * Builds a terminal's relay, digital input and analog input lists from a raw state record. Relays
 * and digital inputs are read bit by bit from paired mask and state words, while analog inputs
 * come one per array element. Every entry gets a 1-based number. The relay and digital input
 * classes raise a change notification only when an assigned value differs from the stored one.
 */
using CNMVVMLibrary;
using SmartCom;
using System;

namespace SmartComModelLibrary.Model
{
    /// <summary>
    /// Represents state of terminal's inputs
    /// </summary>
    public class SC_TerminalInputs : ModelBase
    {
        public SC_TerminalInputs()
        {
            Relays = new ObservableCollectionEx<TerminalRelayState>();
            AnalogInputs = new ObservableCollectionEx<SC_A_InputState>();
            DigitalInputs = new ObservableCollectionEx<TerminalDigitalInputState>();
        }

        /// <summary>
        /// Chaining to this() creates the three collections before the loops add to them. The
        /// analogInputs argument must not be null, because its Length is read directly.
        /// </summary>
        public SC_TerminalInputs(sc_terminal_state_inputs inputs, sc_a_input_state[] analogInputs) : this()
        {
            // A set bit i in relay_mask means relay i+1 exists, and bit i of relay_state gives its
            // on/off state. For example, relay_mask 0b101 with relay_state 0b100 yields relay 1
            // off and relay 3 on, and no entry for relay 2, so the numbering keeps gaps.
            for (int i = 0; i < 32; i++)
            {
                // Math.Pow returns a double, which is exact for every power of two up to 2^31, so
                // the cast yields the single-bit mask; i = 31 gives 2147483648, which still fits
                // in uint.
                uint mask = (uint)Math.Pow(2, i);
                if ((inputs.relay_mask & mask) == mask)
                {
                    Relays.Add(new TerminalRelayState((UInt16)(i + 1), (inputs.relay_state & mask) == mask));
                }
            }
            // Digital inputs use the same scheme as the relays, with d_inputs_mask selecting which
            // inputs exist and d_inputs_state giving their levels.
            for (int i = 0; i < 32; i++)
            {
                uint mask = (uint)Math.Pow(2, i);
                if ((inputs.d_inputs_mask & mask) == mask)
                {
                    DigitalInputs.Add(new TerminalDigitalInputState((UInt16)(i + 1), (inputs.d_inputs_state & mask) == mask));
                }
            }
            // Analog inputs have no mask: element i becomes input i+1, so an empty array gives an
            // empty list.
            for (int i = 0; i < analogInputs.Length; i++)
            {
                AnalogInputs.Add(new SC_A_InputState((UInt16)(i + 1), analogInputs[i]));
            }
        }

        /// <summary>
        /// Terminal's relays list
        /// </summary>
        public ObservableCollectionEx<TerminalRelayState> Relays { get; set; }
        
        /// <summary>
        /// Terminal's digital inputs list
        /// </summary>
        public ObservableCollectionEx<TerminalDigitalInputState> DigitalInputs { get; set; }
        
        /// <summary>
        /// Terminal's analog inputs list
        /// </summary>
        public ObservableCollectionEx<SC_A_InputState> AnalogInputs { get; set; }
    }

    /// <summary>
    /// Class representing terminal relay state
    /// </summary>
    public sealed class TerminalRelayState : ModelBase
    {
        private ushort _RelayNumber;
        /// <summary>
        /// Gets/sets relay number
        /// </summary>
        public ushort RelayNumber
        {
            get { return _RelayNumber; }
            set
            {
                // Assigning the current value again raises no notification, so bound views are not
                // refreshed needlessly.
                if (_RelayNumber != value)
                {
                    _RelayNumber = value;
                    RaisePropertyChanged(() => RelayNumber);
                }
            }
        }

        private bool _RelayState;
        /// <summary>
        /// Gets/sets on-off state
        /// </summary>
        public bool RelayState
        {
            get { return _RelayState; }
            set
            {
                if (_RelayState != value)
                {
                    _RelayState = value;
                    RaisePropertyChanged(() => RelayState);
                }
            }
        }

        public TerminalRelayState()
        {

        }

        /// <summary>
        /// Values go through the property setters. RelayState false equals the default, so it
        /// raises no notification.
        /// </summary>
        public TerminalRelayState(UInt16 relayNumber, bool relayState) : this()
        {
            RelayNumber = relayNumber;
            RelayState = relayState;
        }
    }

    /// <summary>
    /// Class representing terminal digital input state
    /// </summary>
    public sealed class TerminalDigitalInputState : ModelBase
    {
        private ushort _InputNumber;
        public ushort InputNumber
        {
            get { return _InputNumber; }
            set
            {
                if (_InputNumber != value)
                {
                    _InputNumber = value;
                    RaisePropertyChanged(() => InputNumber);
                }
            }
        }

        private bool _InputState;
        /// <summary>
        /// Gets/sets digital input state (high or low)
        /// </summary>
        public bool InputState
        {
            get { return _InputState; }
            set
            {
                if (_InputState != value)
                {
                    _InputState = value;
                    RaisePropertyChanged(() => InputState);
                }
            }
        }

        public TerminalDigitalInputState()
        {

        }

        public TerminalDigitalInputState(ushort inputNumber, bool inputState) : this()
        {
            InputNumber = inputNumber;
            InputState = inputState;
        }
    }
}
