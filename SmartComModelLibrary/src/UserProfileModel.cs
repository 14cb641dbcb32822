/*
 * Holds a user's profile: terminal port profiles in an observable collection, which the
 * constructor creates empty, plus a packet-encryption flag and an encrypted key string.
 */
using System;
using System.Collections.ObjectModel;
using SmartComModelLibrary.Model;


namespace SmartComModelLibrary {

public class UserProfileModel {

  public UserProfileModel ()
  {
    TerminalPortsCollection = new ObservableCollection<TerminalPortProfile>();
  }

  public ObservableCollection<TerminalPortProfile> TerminalPortsCollection { get; set; }
  public string EncryptedPacketEncryptionKey { get; set; }
  public Boolean EnablePacketEncryption      { get; set; }
}
}
