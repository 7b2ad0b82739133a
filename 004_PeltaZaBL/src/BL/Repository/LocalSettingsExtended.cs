/*
 * Persists per-machine device settings as indented JSON in a PeltaZa folder under the common
 * documents directory. The static constructor loads the file once on first use. After that, every
 * property reads or writes the in-memory SettingsData under one lock, and changes reach disk only
 * when Save is called. Load and Save both swallow errors, so the class keeps working with defaults
 * when the file is missing, unreadable or unwritable.
 */
using System;
using System.IO;
using System.Text.Json;



namespace PeltaZa.BL.Repository
{
	public static class LocalSettingsExtended
	{
		/// <summary>
		/// Shared by Load, Save and every property, so Save serializes a state that no setter is
		/// changing mid-write.
		/// </summary>
		private static readonly object _sync = new();
		private static readonly string _folderPath =
			Path.Combine(
				Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments),
				"PeltaZa"
			);
		private static readonly string _filePath =
			Path.Combine(_folderPath, "localsettings.json");

		/// <summary>
		/// The initializers supply defaults for any values the JSON file omits, since
		/// deserialization leaves unset properties as constructed.
		/// </summary>
		private class SettingsData
		{
			public string LocalLanguage { get; set; } = string.Empty;
			public string LocalCountry { get; set; } = string.Empty;
			public string LocalTheme { get; set; } = string.Empty;
			public string DeviceKey { get; set; } = string.Empty;
			public int CashDeskShiftId { get; set; } = 0;
			public string POSTerminal { get; set; } = string.Empty;
			public string CardReader { get; set; } = string.Empty;
			public string Printer { get; set; } = string.Empty;
			public string DocsCamera { get; set; } = string.Empty;
		}
		private static SettingsData _data;
		static LocalSettingsExtended()
		{
			Load();
		}
		private static void Load()
		{
			lock (_sync)
			{
				try
				{
					if (!Directory.Exists(_folderPath))
						Directory.CreateDirectory(_folderPath);
					if (File.Exists(_filePath))
					{
						var json = File.ReadAllText(_filePath);
						// A file whose content is the JSON literal null deserializes to null,
						// which the ?? turns into defaults; malformed JSON throws and also ends in
						// defaults.
						_data = JsonSerializer.Deserialize<SettingsData>(json) ?? new SettingsData();
					}
					else
					{
						_data = new SettingsData();
					}
				}
				catch
				{
					// If any error, fall back to defaults
					_data = new SettingsData();
				}
			}
		}

		public static void Save()
		{
			lock (_sync)
			{
				try
				{
					if (!Directory.Exists(_folderPath))
						Directory.CreateDirectory(_folderPath);
					// The whole object is rewritten each time, so the file holds every setting,
					// not just the changed ones.
					var options = new JsonSerializerOptions { WriteIndented = true };
					var json = JsonSerializer.Serialize(_data, options);
					File.WriteAllText(_filePath, json);
				}
				catch
				{
					// Swallow— no fallback available
				}
			}
		}

		public static string LocalLanguage
		{
			get
			{
				lock (_sync) { return _data.LocalLanguage; }
			}
			set
			{
				// Setters store an empty string instead of null, matching the defaults.
				lock (_sync) { _data.LocalLanguage = value ?? string.Empty; }
			}
		}

		public static string LocalCountry
		{
			get
			{
				lock (_sync) { return _data.LocalCountry; }
			}
			set
			{
				lock (_sync) { _data.LocalCountry = value ?? string.Empty; }
			}
		}

		public static string LocalTheme
		{
			get
			{
				lock (_sync) { return _data.LocalTheme; }
			}
			set
			{
				lock (_sync) { _data.LocalTheme = value ?? string.Empty; }
			}
		}

		public static string DeviceKey
		{
			get
			{
				lock (_sync) { return _data.DeviceKey; }
			}
			set
			{
				lock (_sync) { _data.DeviceKey = value ?? string.Empty; }
			}
		}
		public static int CashDeskShiftId
		{
			get
			{
				lock (_sync) { return _data.CashDeskShiftId; }
			}
			set
			{
				lock (_sync) { _data.CashDeskShiftId = value; }
			}
		}

		public static string POSTerminal
		{
			get
			{
				lock (_sync) { return _data.POSTerminal; }
			}
			set
			{
				lock (_sync) { _data.POSTerminal = value ?? string.Empty; }
			}
		}

		public static string CardReader
		{
			get
			{
				lock (_sync) { return _data.CardReader; }
			}
			set
			{
				lock (_sync) { _data.CardReader = value ?? string.Empty; }
			}
		}

		public static string Printer
		{
			get
			{
				lock (_sync) { return _data.Printer; }
			}
			set
			{
				lock (_sync) { _data.Printer = value ?? string.Empty; }
			}
		}

		public static string DocsCamera
		{
			get
			{
				lock (_sync) { return _data.DocsCamera; }
			}
			set
			{
				lock (_sync) { _data.DocsCamera = value ?? string.Empty; }
			}
		}
	}
}
