/*
 * Application settings persisted as JSON in a fixed file under the machine-wide application data
 * folder, together with static paths for the temp, planning, data and log directories. Load
 * returns defaults when the file is missing, and Save writes the file again through a temporary
 * file. Most remaining members derive UI wording or subject categories from the last selected test
 * type and subject code. The directory getters create their folder on every access, so callers
 * always receive a path that exists.
 */
using System.IO;
using System.Text;
using log4net;
using Newtonsoft.Json;
using System;
using USE55.Common.Consts;
using USE55.Common;

namespace RemoteScanning.Common
{
    public class Settings
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(Settings));

        public static Settings Load()
        {
            // A first run has no file, so every property keeps its default value instead of
            // throwing.
            if (!File.Exists(FilePath))
                return new Settings();

            String text;
            using (var sr = new StreamReader(FilePath))
            {
                text = sr.ReadToEnd();
            }
            return JsonConvert.DeserializeObject<Settings>(text);
        }

        public void Save()
        {
            try
            {
                _log.Debug("Saving settings...");
                var newName = FilePath;
                // The JSON goes to a sibling file first; the current settings file is deleted only
                // after this file has been fully written, so a failed write leaves it untouched.
                var renameName = FilePath + "_";
                WorkDirectories.SafeDeteleFile(renameName);
                var jsonString = JsonConvert.SerializeObject(this); // оставил без формаирование БЕЗ МОДИФИКАТОРА
                using (var sw = new StreamWriter(renameName, false, Encoding.UTF8))
                {
                    sw.Write(jsonString);
                }
                // File.Move fails if the target exists, so the old file has to be removed before
                // the rename.
                WorkDirectories.SafeDeteleFile(newName);
                File.Move(renameName, newName);
                _log.Debug("Settings saved.");
            }
            catch (Exception ex)
            {
                // The error is logged and then rethrown, so callers still see the failure.
                _log.Error("", ex);
                throw;
            }
        }

        public String Scanner { get; set; }


        public TestTypes LastTestType { get; set; }

        public string StationTextOnLastTestType
        {
            get
            {
                // Both Composition and Interview switch the station label; the auditorium labels
                // below switch for Composition only.
                if ((LastTestType == TestTypes.Composition) || (LastTestType == TestTypes.Interview))
                    return "ОО";
                return "ППЭ";
            }
        }

        public string AuditoriumTextOnLastTestType
        {
            get
            {
                if (LastTestType == TestTypes.Composition)
                    return "Кабинет";
                return "Аудитория";
            }
        }

        /// <summary>
        /// Accusative form: "Кабинет" does not change in this case, while the auditorium word
        /// becomes "Аудиторию".
        /// </summary>
        public string AuditoriumTextOnLastTestType1
        {
            get
            {
                if (LastTestType == TestTypes.Composition)
                    return "Кабинет";
                return "Аудиторию";
            }
        }

        /// <summary>
        /// Genitive forms of the same two labels.
        /// </summary>
        public string AuditoriumTextOnLastTestType2
        {
            get
            {
                if (LastTestType == TestTypes.Composition)
                    return "Кабинета";
                return "Аудитории";
            }
        }

        public string AuditoriumTextNewOnLastTestType
        {
            get
            {
                if (LastTestType == TestTypes.Composition)
                    return "Новый кабинет";
                return "Новая аудитория";
            }
        }

        public bool LastExamAudioAsFtc { get; set; }
        public int LastSubjectCode { get; set; }
        public string LastSubjectName { get; set; }

        public bool LastSubjectIsAudio
        {
            // The range is inclusive, so codes 29 through 34 count as audio: 30 gives true, while
            // 28 and 35 give false.
            get { return (LastSubjectCode >= 29) && (LastSubjectCode <= 34); }
        }

        public bool LastSubjectIsComputer
        {
            get { return GetSubjectIsComputer(LastSubjectCode); }
        }

        public bool LastSubjectIsComputerWithBo2
        {
            get { return GetSubjectIsComputerWithBo2(LastSubjectCode); }
        }

        public static bool GetSubjectIsComputer(int subjectCode)
        {
            // Only codes 25 and 28 count as computer subjects; 23 is handled separately by
            // GetSubjectIsComputerWithBo2.
            return (subjectCode == 25) || (subjectCode == 28);
        }

        public static bool GetSubjectIsComputerWithBo2(int subjectCode)
        {
            return (subjectCode == 23);
        }

        public bool LastSubjectIsComputerByFtc
        {
            get
            {
                // The name check is needed because code 5 alone does not identify this case; a
                // null name yields false instead of throwing.
                return (LastSubjectCode == 5) && (LastSubjectName != null) && (LastSubjectName.Contains("Экспертиза ПК ИКТ и УЭ"));
            }
        }

        /// <summary>
        /// Unlike the instance property, this version does not check for a null name, so callers
        /// must pass a non-null subjectName.
        /// </summary>
        public static bool GetSubjectIsComputerByFtc(int subjectCode, string subjectName)
        {
            return (subjectCode == 5) && (subjectName.Contains("Экспертиза ПК ИКТ и УЭ"));
        }


        public string LastExamDate { get; set; }
        public DateTime LastSetExam { get; set; }

        public string WebFileSendUrl { get; set; }

        [JsonIgnore]
        public static string FilePath
        {
            get
            {
                return Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"OBVETIA\RemoteScanning\settings.json");
            }
        }

        [JsonIgnore]
        public static string TempDirectory
        {
            get
            {
                var result = Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"OBVETIA\RemoteScanning\Temp");
                // The folder is created on every read, so every getter call touches the file
                // system.
                WorkDirectories.SafeCreateDirectory(result);
                return result;
            }
        }

        [JsonIgnore]
        public static string PlanningSettingsDirectory
        {
            get
            {
                var result = Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"OBVETIA\RemoteScanning\Planning");
                WorkDirectories.SafeCreateDirectory(result);
                return result;
            }
        }

        [JsonIgnore]
        public static string DataDirectory
        {
            get
            {
                var result = Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"OBVETIA\RemoteScanning\Data");
                WorkDirectories.SafeCreateDirectory(result);
                return result;
            }
        }

        [JsonIgnore]
        public static string LogDirectory
        {
            get
            {
                var result = Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"OBVETIA\RemoteScanning\Logs");
                WorkDirectories.SafeCreateDirectory(result);
                return result;
            }
        }

        public string GetExamDirectory(Exam exam)
        {
            // Produces Data\<test type value>-<exam date text>\<two-digit subject code>; for
            // example, test type 3 and subject 5 give Data\3-<date>\05, so each exam gets its own
            // folder.
            return Path.Combine(Settings.DataDirectory, (int)exam.TestType + "-" + exam.ExamDate, exam.SubjectCode.ToString("0#"));
        }
    }
}
