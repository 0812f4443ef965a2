/*
 * JSON-backed planning data for one exam date: a list of stations, each with its subject, test
 * type and auditoriums with participant counts. FileCode and FileName describe the source file but
 * are excluded from JSON, so they survive only on objects built with the two-argument constructor.
 */
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace RemoteScanning.Common
{
    public class PlanningSettings
    {
        /// <summary>
        /// Used by the JSON deserializer, which needs an instance before it sets the public
        /// properties.
        /// </summary>
        public PlanningSettings()
        {
        }

        public PlanningSettings(int fileCode, string fileName)
        {
            this.FileCode = fileCode;
            this.FileName = fileName;
        }

        /// <summary>
        /// Ignored by JSON, so GetJson omits it and Load leaves it at 0, and FileName at null.
        /// </summary>
        [JsonIgnore]
        public int FileCode { get; private set; }

        [JsonIgnore]
        public string FileName { get; private set; }

        public string ExamDate { get; set; }

        public List<PlanningStationSettings> Stations { get; set; }

        public string GetJson()
        {
            return JsonConvert.SerializeObject(this);
        }

        public static PlanningSettings Load(string filePath)
        {
            using (var sr = new StreamReader(filePath))
            {
                // The whole file is read into memory before it is deserialized; a file whose
                // content is the JSON literal null yields null.
                return JsonConvert.DeserializeObject<PlanningSettings>(sr.ReadToEnd());
            }
        }
    }

    public class PlanningStationSettings
    {
        public int SubjectCode { get; set; }
        public USE55.Common.Consts.TestTypes TestType { get; set; }
        public int Code { get; set; }
        public string Name { get; set; }
        public List<PlanningStationAuditoriumSettings> Auditoriums { get; set; }
    }

    public class PlanningStationAuditoriumSettings
    {
        public int Code { get; set; }
        public int Participants { get; set; }
    }
}
