/*
 * Keeps one settings object per TSettings type in static fields, loading it from and saving it to
 * a file with DataContractSerializer. Reload records the file path and replaces Instance with the
 * deserialised object. Save writes Instance back to the path recorded by the last Reload. Failures
 * in either direction are only written to Trace, and the current instance stays in place.
 */
using MelroTor;
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.IO;

namespace MelroTor
{
    public static class DravonixApplicationSettings<TSettings>
       where TSettings : new()
    {
        public static TSettings Instance => _internalInstance;

        private static TSettings _internalInstance = new TSettings();
        private static string _settingsFilePath;

        public static void Reload(string settingsFilePath)
        {
            // The path is stored before the read, so Save can use it even when the file is missing
            // or unreadable.
            _settingsFilePath = settingsFilePath;
            try
            {
                using (var reader = new FileStream(_settingsFilePath, FileMode.Open, FileAccess.Read))
                {
                    var serializer = new DataContractSerializer(typeof(TSettings));
                    _internalInstance = (TSettings)serializer.ReadObject(reader);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        public static void Reset() => _internalInstance = new TSettings();

        public static void Save()
        {
            try
            {
                // FileMode.Create replaces any existing file.
                using (var writer = new FileStream(_settingsFilePath, FileMode.Create))
                {
                    var serializer = new DataContractSerializer(typeof(TSettings));
                    serializer.WriteObject(writer, _internalInstance);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }
    }
}
