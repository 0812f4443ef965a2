/*
 * Console walk-through of the common library: it lists every exam kind with its exams, then picks
 * one exam by the kind and subject code given as arguments. It saves that exam as the last exam in
 * the settings file and loads the settings back, printing the labels, subject flags and exam
 * folder derived from it. Optional third and fourth arguments name a planning JSON file to list
 * and an image to load as a preview.
 */
using System;
using System.Drawing;
using System.Linq;
using log4net.Config;
using RemoteScanning.Common;

namespace RemoteScanning.Example
{
    /// <summary>
    /// Usage: RemoteScanning.Example.exe kind subjectCode [planningFile] [imageFile]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Sets up log4net with a console appender, so log output appears alongside this
            // program's text.
            BasicConfigurator.Configure();

            foreach (var testType in TestType.All)
            {
                Console.WriteLine($"{(int)testType.Code} {testType}");
                foreach (var item in testType.Exams)
                    Console.WriteLine($"    {item}");
            }

            // Both arguments are required: a missing one throws IndexOutOfRangeException, and
            // non-numeric text throws FormatException.
            int kind = Convert.ToInt32(args[0]);
            int subjectCode = Convert.ToInt32(args[1]);
            // Searches only the exam list of the kind whose enum value equals kind, so kind 3 with
            // subject 5 looks at OGE exams alone; null means either the kind or the subject is
            // absent.
            var exam = TestType.All.Where(t => (int)t.Code == kind).SelectMany(t => t.Exams).FirstOrDefault(e => e.SubjectCode == subjectCode);
            if (exam == null)
            {
                Console.WriteLine($"No exam {subjectCode} of kind {kind}.");
                return 1;
            }

            var settings = Settings.Load();
            settings.LastTestType = exam.TestType;
            settings.LastSubjectCode = exam.SubjectCode;
            settings.LastSubjectName = exam.SubjectName;
            settings.LastExamDate = exam.ExamDate;
            settings.LastSetExam = DateTime.Now;
            settings.Save();

            // The exam below is rebuilt from the stored fields, not from the object found above,
            // so it shows what a later run would see.
            settings = Settings.Load();
            var loadedExam = new Exam(settings.LastSubjectCode, settings.LastSubjectName, settings.LastExamDate, settings.LastTestType);
            Console.WriteLine($"Exam: {loadedExam}, {loadedExam.TestType}");
            Console.WriteLine($"{settings.StationTextOnLastTestType} / {settings.AuditoriumTextOnLastTestType} / {settings.AuditoriumTextOnLastTestType1} / {settings.AuditoriumTextOnLastTestType2} / {settings.AuditoriumTextNewOnLastTestType}");
            Console.WriteLine($"Audio: {settings.LastSubjectIsAudio}, computer: {settings.LastSubjectIsComputer}, computer with Bo2: {settings.LastSubjectIsComputerWithBo2}, computer by FTC: {settings.LastSubjectIsComputerByFtc}");
            Console.WriteLine($"Exam date: {loadedExam.ExamDateAsDate:d}");
            // For an OGE exam with subject 5 on 2027.05.26 this is DataDirectory\3-2027.05.26\05,
            // as the settings tests check.
            Console.WriteLine($"Exam directory: {settings.GetExamDirectory(loadedExam)}");

            if (args.Length > 2)
            {
                var planning = PlanningSettings.Load(args[2]);
                Console.WriteLine($"Planning for {planning.ExamDate}:");
                foreach (var station in planning.Stations)
                {
                    // The 0# format pads the subject code to two digits, so 1 prints as 01.
                    Console.WriteLine($"    {settings.StationTextOnLastTestType} {station.Code} {station.Name}: subject {station.SubjectCode:0#}, {station.TestType}");
                    foreach (var auditorium in station.Auditoriums)
                        Console.WriteLine($"        {settings.AuditoriumTextOnLastTestType} {auditorium.Code}: {auditorium.Participants}");
                }
            }

            if (args.Length > 3)
            {
                var image = new NewImage { FilePath = args[3], TestType = exam.TestType, Preview = Image.FromFile(args[3]) };
                Console.WriteLine($"Image {image.Guid}: {image.Preview.Width}x{image.Preview.Height}");
            }
            // Exit code 0 means success; 1 is returned only when no exam matched.
            return 0;
        }
    }
}
