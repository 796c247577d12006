/*
 * Keeps all tables in one XML document and serializes access to it within the process with a
 * static lock. Read deserializes the whole file. Update reads, applies a change and writes the
 * result under the same lock, so each change is applied to the file's current content. NextId
 * gives one above the largest existing Id.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using QuanoVio.SmartvPro.DBRecordLib.Entity;

namespace QuanoVio.SmartvPro.DBRecordLib.Core
{
    public abstract class DbEntity
    {
        public long Id { get; set; }
    }

    /// <summary>The workstation's tables, kept in one XML file named by the "DatabaseFile" setting.</summary>
    [XmlRoot("Database")]
    public class DatabaseFile
    {
        /// <summary>
        /// Both Read and Update take this lock. Update calls Read while already holding it, which
        /// works because C# monitors are reentrant.
        /// </summary>
        private static readonly object fileLock = new object();
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(DatabaseFile));

        public List<LvDbPatient> Patients { get; set; } = new List<LvDbPatient>();
        public List<LvDbSensor> Sensors { get; set; } = new List<LvDbSensor>();
        public List<LvDbDataItem> DataItems { get; set; } = new List<LvDbDataItem>();
        public List<LvDentalSequence> DentalSequences { get; set; } = new List<LvDentalSequence>();

        public static string FilePath => GlobalConfig.GlobalConfig.ResolvePath(ConfigurationManager.AppSettings["DatabaseFile"]);

        public static DatabaseFile Read()
        {
            lock (fileLock)
            {
                using (FileStream stream = File.OpenRead(FilePath))
                {
                    return (DatabaseFile)serializer.Deserialize(stream);
                }
            }
        }

        /// <summary>Changes the file's current content and writes it back, so that no other session's rows are lost.</summary>
        public static void Update(Action<DatabaseFile> change)
        {
            lock (fileLock)
            {
                DatabaseFile file = Read();
                change(file);
                // File.Create truncates the old content before the new document is serialized into
                // it.
                using (FileStream stream = File.Create(FilePath))
                {
                    serializer.Serialize(stream, file);
                }
            }
        }

        public static long NextId<T>(List<T> rows) where T : DbEntity
        {
            // Ids 1, 2 and 5 give 6, and an empty table gives 1. If the row with the highest Id is
            // removed, its Id can be handed out again.
            return rows.Count == 0 ? 1 : rows.Max(r => r.Id) + 1;
        }
    }
}
