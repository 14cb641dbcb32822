namespace SmartComModelLibrary.Model {
  /// <summary>
  /// Used for display connection status
  /// </summary>
  public enum ActiveConnectionStatus {
    Disconnected = 0,
    Connected,
    Connecting,
    Disconnecting,
    Error,
    Problem,
    ConnectionClosed, 	 // 6
    ClosedByOtherUser, // 7
    LicenseExpired,// 8
    TerminalDisconnected, // 9
    Timeout,
    NotConfigured, // 11
    Ringing        // ring incoming connection, wait to accept
}
}
