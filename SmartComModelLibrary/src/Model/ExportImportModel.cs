/*
 * Gathers the TCP port numbers and terminal port profiles for export or import, plus a flag for
 * including port connections. The constructor creates both lists so Clear can empty them.
 */
using System;
using System.Collections.Generic;

using CNMVVMLibrary;

namespace SmartComModelLibrary.Model
{
    public class ExportImportModel : ModelBase
    {
        public List<Int32> TCPPorts { get; set; }
        public List<TerminalPortProfile> PortConnections { get; set; }
        public Boolean ExportPortConnections { get; set; }

        public ExportImportModel()
        {
            this.TCPPorts = new List<Int32>();
            this.PortConnections = new List<TerminalPortProfile>();
        }

        public void Clear()
        {
            this.TCPPorts.Clear();
            this.PortConnections.Clear();
            this.ExportPortConnections = false;
        }
    }
}
