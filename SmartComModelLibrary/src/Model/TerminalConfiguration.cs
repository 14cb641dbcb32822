/*
 * Keeps one PortConfiguration per port setup of a terminal, and keeps that list in step with the
 * terminal's PortSetups collection. Assigning Terminal builds entries for the existing setups and
 * subscribes to later additions and removals. Each new entry starts with VirtualPort set to None,
 * and the list is re-sorted by port index after each addition. A property change on any entry, or
 * its removal, recounts ConfiguredPorts, the number of entries mapped to a virtual port other than
 * None.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SmartCom;
using CNMVVMLibrary;

namespace SmartComModelLibrary.Model
{
    /// <summary>
    /// Slouzi k sjednoceni konfigurace na terminal
    /// </summary>
    public class TerminalConfiguration : ModelBase
    {
        
        public TerminalConfiguration()
        {
            // The list is created in the parameterless constructor, so the Terminal setter,
            // reached through the other constructor's this() chain, always finds a list to fill.
            PortsConfigurations = new ObservableCollectionEx<PortConfiguration>();

        }

        void PortConfiguration_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            recomputeConfiguredPorts();
        }

        public TerminalConfiguration(SC_Terminal terminal)
            : this()
        {
            Terminal = terminal;
        }

        /// <summary>
        /// Jednotlive konfigurace na porty volajici terminal
        /// </summary>
        public ObservableCollectionEx<PortConfiguration> PortsConfigurations { get; set; }


        /// <summary>
        /// Volajici terminal
        /// </summary>
        public SC_Terminal Terminal
        {
            get
            {
                return _Terminal;
            }
            set
            {
                // The entries and the handler of a previous terminal are dropped first.
                if (_Terminal != null)
                {
                    _Terminal.PortSetups.CollectionChanged -= PortSetups_CollectionChanged;
                    foreach (var item in PortsConfigurations)
                        item.PropertyChanged -= PortConfiguration_PropertyChanged;
                    PortsConfigurations.Clear();
                    recomputeConfiguredPorts();
                }
                _Terminal = value;

                // The handler subscribed here mirrors later changes in the new terminal's
                // collection into PortsConfigurations.
                _Terminal.PortSetups.CollectionChanged += PortSetups_CollectionChanged;
                
                CreatePortConfigurations();
            }
        }

        void PortSetups_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Only Add and Remove are mirrored, and Reset, Replace and Move leave
            // PortsConfigurations unchanged.
            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    foreach (SC_TerminalPortSetup newPort in e.NewItems)
                    {
                        AddPortConfiguration(newPort);
                    }
                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    foreach (SC_TerminalPortSetup removedPort in e.OldItems)
                    {
                        // Entries are matched by setup ID rather than by object, so removing a
                        // setup drops whichever entry carries the same ID.
                        var removed = PortsConfigurations.SingleOrDefault(x => x.PortSetup.PID == removedPort.PID);
                        if (removed != null)
                        {
                            PortsConfigurations.Remove(removed);
                            removed.PropertyChanged -= PortConfiguration_PropertyChanged;
                            recomputeConfiguredPorts();
                        }
                    }
                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
                case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
                case System.Collections.Specialized.NotifyCollectionChangedAction.Move:
                default:
                    break;
            }
        }

        /// <summary>
        /// Pocet konfigurovanych portu
        /// </summary>
        public int ConfiguredPorts
        {
            get
            {
                return _ConfiguredPorts;
            }
            set
            {
                if (_ConfiguredPorts != value)
                {
                    _ConfiguredPorts = value;
                    RaisePropertyChanged(()=>ConfiguredPorts);
                }
            }
        }

        int _ConfiguredPorts;
        SC_Terminal _Terminal;



        void CreatePortConfigurations()
        {
            foreach (var item in _Terminal.PortSetups)
            {
                AddPortConfiguration(item);
            }
        }

        void AddPortConfiguration(SC_TerminalPortSetup port)
        {
            // A setup whose ID is already listed is skipped, so calling this again for it changes
            // nothing.
            var existing = PortsConfigurations.SingleOrDefault(x => x.PortSetup.PID == port.PID);
            if (existing == null)
            {
               
                var newPortConfiguration = new PortConfiguration()
                {
                    PortSetup = port,
                    VirtualPort = VirtualPortModel.None
                };

                PortsConfigurations.Add(newPortConfiguration);
                // Setups with PortIndex 0 get the largest possible key and so sort after every
                // numbered one. For example, indexes 2, 0 and 1 end up in the order 1, 2, 0.
                PortsConfigurations.Sort(portConfiguration => 
                {
                    uint index = portConfiguration.PortSetup.PortIndex;
                    if (index == 0)
                        return uint.MaxValue;
                            
                    return index;
                }
                );
                // The handler is subscribed after VirtualPort is already None, so creating the
                // entry does not trigger a recount.
                newPortConfiguration.PropertyChanged += PortConfiguration_PropertyChanged;
            }
        }

        /// <summary>
        /// Prepocita pocet vyplnenych portu
        /// </summary>
        void recomputeConfiguredPorts()
        {
            // This counts entries whose VirtualPort is not VirtualPortModel.None. For three
            // entries with one mapped, the result is 1.
            ConfiguredPorts = PortsConfigurations.Count(x => x.VirtualPort != VirtualPortModel.None);
        }
    }
}
