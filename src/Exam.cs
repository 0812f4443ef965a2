/*
 * Describes one exam (subject code, name, date text and test type) and builds the list of exams
 * for a test type from an embedded text resource. Load reads the resource line by line, and each
 * valid line becomes an Exam that carries the requested test type. The date is kept as the raw
 * string, and ExamDateAsDate parses it on every read.
 */
using System;
using System.Collections.Generic;
using USE55.Common.Consts;
using System.IO;

namespace RemoteScanning.Common
{
    public class Exam
    {
        public Exam(int subjectCode, string subjectName, string examDate, TestTypes testType)
        {
            this.SubjectCode = subjectCode;
            this.SubjectName = subjectName;
            this.ExamDate = examDate;
            this.TestType = testType;
        }

        public int SubjectCode { get; }
        public string SubjectName { get; }
        public string ExamDate { get; }
        public DateTime ExamDateAsDate
        {
            get
            {
                // The three dot-separated parts are used as year, month and day, in that order;
                // any other shape or a non-numeric part throws.
                string[] values = this.ExamDate.Split('.');
                return new DateTime(Convert.ToInt32(values[0]), Convert.ToInt32(values[1]), Convert.ToInt32(values[2]));
            }
        }
        public TestTypes TestType { get; }

        public override string ToString()
        {
            // The "0#" format pads the code to two digits, so code 5 prints as "05" and code 12
            // stays "12".
            return $"[{this.SubjectCode:0#}] {this.SubjectName} ({this.ExamDate})";
        }

        public static List<Exam> Load(TestTypes testType)
        {
            List<Exam> result = new List<Exam>();
            // The resource name is built from the enum's integer value, so a test type with value
            // 3 reads "RemoteScanning.Common.Exams.3.txt".
            using (var stream = typeof(Exam).Assembly.GetManifestResourceStream("RemoteScanning.Common.Exams." + (int)testType + ".txt"))
            {
                using (StreamReader sr = new StreamReader(stream))
                {
                    while (!sr.EndOfStream)
                    {
                        string line = sr.ReadLine();
                        if (!string.IsNullOrEmpty(line))
                        {
                            string[] values = line.Split('#');
                            // Each line must be code#name#date; lines with any other field count
                            // are skipped silently, while a non-numeric code throws and stops the
                            // load.
                            if (values.Length == 3)
                            {
                                result.Add(new Exam(Convert.ToInt32(values[0]), values[1], values[2], testType));
                            }
                        }
                    }
                }
            }
            return result;
        }
    }
}
