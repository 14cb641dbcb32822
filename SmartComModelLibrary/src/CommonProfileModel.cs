/*
 * Holds one connection profile as plain settable values, with no validation or change
 * notification. Only auto-login and logging get defaults, so the strings start null and ServerPort
 * and both window sizes start at 0.
 */
using System.Collections.Generic;

namespace SmartComModelLibrary {
	/// <summary>
	/// Профиль общий
	/// </summary>
	public class CommonProfileModel {
		/// <summary>
		/// TCPPorts is a public field rather than a property, and its initializer gives it an empty
		/// list before this body runs; nothing ties ServerPort to that list.
		/// </summary>
		public CommonProfileModel() {
			AllowAutoLogin = false;
			// Set even though auto-login starts off, so turning AllowAutoLogin on later already
			// has an interval.
			AutoLoginInterval = 10;
			LoggingEnabled = false;
		}

		/// <summary>
		/// Имя профиля
		/// </summary>
		public string Name { get; set; }
		/// <summary>
		/// Имя сервера
		/// </summary>
		public string ServerName { get; set; }
		/// <summary>
		/// Список портов (int)
		/// </summary>
		public List<int> TCPPorts = new List<int>();
		/// <summary>
		/// порт сервера
		/// </summary>
		public int ServerPort { get; set; }
		/// <summary>
		/// Логин
		/// </summary>
		public string Login { get; set; }
		/// <summary>
		/// Зашифрованный пароль
		/// </summary>
		public string EncryptedPassword { get; set; }
		/// <summary>
		/// Автоматический вход в СмартКОМ
		/// </summary>
		public bool AllowAutoLogin { get; set; }
		/// <summary>
		/// Интервал автологина
		/// </summary>
		public int AutoLoginInterval { get; set; }
		/// <summary>
		/// Вести лог работы
		/// </summary>
		public bool LoggingEnabled { get; set; }
		/// <summary>
		/// Размер окна по горизонтали
		/// </summary>
		public double WindowSizeX { get; set; }
		/// <summary>
		/// Размер окна по вертикали
		/// </summary>
		public double WindowSizeY { get; set; }
	}
}
