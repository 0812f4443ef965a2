/*
 * Checks that TestType.All keeps the enum order, that every kind has a non-empty exam list whose
 * entries carry that kind, and how one exam formats.
 */
using System;
using System.Linq;
using USE55.Common.Consts;
using Xunit;

namespace RemoteScanning.Common.Tests
{
    public class ExamTests
    {
        [Fact]
        public void AllListsTheSevenKindsWithTheirOwnExams()
        {
            Assert.Equal(
                new[] { TestTypes.Composition, TestTypes.GIA, TestTypes.OGE, TestTypes.OGEControl, TestTypes.GIA9, TestTypes.EGE_NATIONAL, TestTypes.Interview },
                TestType.All.Select(t => t.Code).ToArray());
            foreach (var testType in TestType.All)
            {
                Assert.NotEmpty(testType.Exams);
                Assert.All(testType.Exams, exam => Assert.Equal(testType.Code, exam.TestType));
            }

            var russian = TestType.All.Single(t => t.Code == TestTypes.GIA).Exams.First();
            // ToString puts the subject code in brackets with two digits, followed by the name and
            // the date, which ExamDateAsDate turns into a DateTime.
            Assert.Equal("[01] Русский язык (2027.05.27)", russian.ToString());
            Assert.Equal(new DateTime(2027, 5, 27), russian.ExamDateAsDate);
        }
    }
}
