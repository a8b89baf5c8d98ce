using System;
using System.IO;
using System.IO.Compression;
using Newtonsoft.Json;
using WelveLio.Common.Helpers;

namespace WelveLio.Common.ApplicationObjects
{
    /// <summary>
    /// Base of the settings files: saves itself as JSON to <see cref="FileName"/> and loads back from it.
    /// </summary>
    [Serializable]
    public abstract class SerializableBase<T> where T : SerializableBase<T>
    {
        #region Properties

        /// <summary>
        /// Returns or sets the file the object is loaded from and saved to
        /// </summary>
        [JsonIgnore]
        public string FileName { get; set; }

        /// <summary>
        /// Returns whether the file is written gzip-compressed
        /// </summary>
        protected virtual bool Compress => false;

        /// <summary>
        /// Returns the formatting of the JSON written
        /// </summary>
        protected virtual Formatting Formatting => Formatting.None;

        #endregion

        #region Save

        /// <summary>
        /// Writes the object to <see cref="FileName"/>.
        /// </summary>
        public void Save()
        {
            OnBeforeSave();
            using (Stream fileStream = File.Create(FileName))
            using (Stream stream = Compress ? new GZipStream(fileStream, CompressionMode.Compress) : fileStream)
            using (var writer = new StreamWriter(stream))
            {
                SerializationHelper.CreateNewJsonSerializer(Formatting, false).Serialize(writer, this);
            }
            OnAfterSave();
        }

        protected virtual void OnBeforeSave()
        {
        }

        protected virtual void OnAfterSave()
        {
        }

        #endregion

        #region Load

        /// <summary>
        /// Reads an object from the file; compressed tells whether the file was written gzip-compressed.
        /// </summary>
        public static TLoad Load<TLoad>(string fileName, bool compressed) where TLoad : SerializableBase<TLoad>, new()
        {
            TLoad result;
            using (Stream fileStream = File.OpenRead(fileName))
            using (Stream stream = compressed ? new GZipStream(fileStream, CompressionMode.Decompress) : fileStream)
            using (var reader = new StreamReader(stream))
            using (var jsonReader = new JsonTextReader(reader))
            {
                result = SerializationHelper.CreateNewJsonDeserializer().Deserialize<TLoad>(jsonReader);
            }
            if (result == null)
            {
                throw new InvalidDataException("The file '" + fileName + "' holds no settings.");
            }
            result.FileName = fileName;
            result.OnAfterLoad();
            return result;
        }

        protected virtual void OnAfterLoad()
        {
        }

        #endregion
    }
}
