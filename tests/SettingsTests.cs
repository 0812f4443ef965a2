/*
 * Tests Settings against its file and its derived members: a save and load round trip, the station
 * and auditorium labels chosen by the last exam kind, the subject flags chosen by the subject
 * code, and the exam folder path. The first test works on the real Settings.FilePath, deleting it
 * before and after.
 */
using System;
using System.IO;
using USE55.Common.Consts;
using Xunit;

namespace RemoteScanning.Common.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SaveThenLoadGivesBackTheLastExamAndMissingFileGivesNewSettings()
        {
            // With no file present, Load must return fresh settings, seen here as a null Scanner.
            File.Delete(Settings.FilePath);
            try
            {
                Assert.Null(Settings.Load().Scanner);

                var settings = new Settings { Scanner = "old", LastSubjectCode = 1 };
                settings.Save();
                settings.Scanner = "Scanner 1";
                settings.LastTestType = TestTypes.OGE;
                settings.LastSubjectCode = 29;
                settings.LastSubjectName = "Английский язык (устная часть)";
                settings.LastExamDate = "2027.05.22";
                settings.Save(); // replaces the file the first Save made

                var loaded = Settings.Load();
                Assert.Equal("Scanner 1", loaded.Scanner);
                Assert.Equal(TestTypes.OGE, loaded.LastTestType);
                Assert.Equal(29, loaded.LastSubjectCode);
                Assert.Equal("Английский язык (устная часть)", loaded.LastSubjectName);
                Assert.Equal("2027.05.22", loaded.LastExamDate);
                // After Save returns, no file named with a trailing underscore may be left beside
                // the settings file.
                Assert.False(File.Exists(Settings.FilePath + "_"));
            }
            finally
            {
                File.Delete(Settings.FilePath);
            }
        }

        [Fact]
        public void LabelsFollowTheLastExamKind()
        {
            // Composition and Interview share the ОО station label but differ in the auditorium
            // word; OGE uses ППЭ and the Аудитория forms.
            var composition = new Settings { LastTestType = TestTypes.Composition };
            var interview = new Settings { LastTestType = TestTypes.Interview };
            var oge = new Settings { LastTestType = TestTypes.OGE };

            Assert.Equal("ОО", composition.StationTextOnLastTestType);
            Assert.Equal("Кабинет", composition.AuditoriumTextOnLastTestType);
            Assert.Equal("Кабинет", composition.AuditoriumTextOnLastTestType1);
            Assert.Equal("Кабинета", composition.AuditoriumTextOnLastTestType2);
            Assert.Equal("Новый кабинет", composition.AuditoriumTextNewOnLastTestType);

            Assert.Equal("ОО", interview.StationTextOnLastTestType);
            Assert.Equal("Аудитория", interview.AuditoriumTextOnLastTestType);

            Assert.Equal("ППЭ", oge.StationTextOnLastTestType);
            Assert.Equal("Аудитория", oge.AuditoriumTextOnLastTestType);
            Assert.Equal("Аудиторию", oge.AuditoriumTextOnLastTestType1);
            Assert.Equal("Аудитории", oge.AuditoriumTextOnLastTestType2);
            Assert.Equal("Новая аудитория", oge.AuditoriumTextNewOnLastTestType);
        }

        [Fact]
        public void SubjectKindsFollowTheSubjectCode()
        {
            // The pairs 28/29 and 34/35 pin the edges of the audio range: 29 and 34 are audio, 28
            // and 35 are not.
            Assert.False(new Settings { LastSubjectCode = 28 }.LastSubjectIsAudio);
            Assert.True(new Settings { LastSubjectCode = 29 }.LastSubjectIsAudio);
            Assert.True(new Settings { LastSubjectCode = 34 }.LastSubjectIsAudio);
            Assert.False(new Settings { LastSubjectCode = 35 }.LastSubjectIsAudio);

            // Codes 25 and 28 count as computer subjects and 23 does not, yet 23 is computer with
            // Bo2 while 25 is not.
            Assert.True(new Settings { LastSubjectCode = 25 }.LastSubjectIsComputer);
            Assert.True(Settings.GetSubjectIsComputer(28));
            Assert.False(Settings.GetSubjectIsComputer(23));
            Assert.True(new Settings { LastSubjectCode = 23 }.LastSubjectIsComputerWithBo2);
            Assert.False(Settings.GetSubjectIsComputerWithBo2(25));

            // The FTC flag needs both code and name: code 5 alone is false, code 5 with the full
            // name is true, and code 6 with a shorter name is false.
            Assert.False(new Settings { LastSubjectCode = 5 }.LastSubjectIsComputerByFtc);
            Assert.True(new Settings { LastSubjectCode = 5, LastSubjectName = "Экспертиза ПК ИКТ и УЭ (информатика)" }.LastSubjectIsComputerByFtc);
            Assert.False(Settings.GetSubjectIsComputerByFtc(6, "Экспертиза ПК ИКТ и УЭ"));
        }

        [Fact]
        public void DataDirectoryIsCreatedAndHoldsTheExamDirectory()
        {
            // Reading DataDirectory alone must leave the folder existing.
            string data = Settings.DataDirectory;
            Assert.True(Directory.Exists(data));

            var exam = new Exam(5, "Информатика", "2027.05.26", TestTypes.OGE);
            // The path is the data folder, then the kind number and date joined by a dash, then
            // the subject code padded to two digits: OGE is 3, so 3-2027.05.26 and 05.
            Assert.Equal(Path.Combine(data, "3-2027.05.26", "05"), new Settings().GetExamDirectory(exam));
        }
    }
}
