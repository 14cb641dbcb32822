/*
 * Lists the port kinds: none, serial line, or TCP.
 */
namespace SmartComModelLibrary.Model {
public enum PortTypes {
  None,
  Serial,
  Tcp,
}

}
