/*
 * Access right kinds, kept but marked with the Obsolete attribute.
 */
using System;

namespace SmartComModelLibrary.Model {
[Obsolete]
public enum SC_RightTypes 
{
  READ_STATE,
  CONNECT,
  CONFIGURE,
  MONITOR
}

}
