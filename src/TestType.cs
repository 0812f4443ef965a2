/*
 * Fixed catalogue of the supported test types with their display titles, built once by the static
 * constructor into All. Each entry loads its exam list from the embedded resources as it is
 * created, so the first use of TestType reads the resource for every listed type. Any failure
 * during that load surfaces as a TypeInitializationException.
 */
using System.Collections.Generic;
using USE55.Common.Consts;

namespace RemoteScanning.Common
{
    public class TestType
    {
        static TestType()
        {
            TestType.All = new List<TestType>();
            TestType.All.Add(new TestType(TestTypes.Composition, "Сочинение (изложение)"));
            TestType.All.Add(new TestType(TestTypes.GIA, "Государственный выпускной экзамен 11-х классов (ГВЭ-11)"));
            TestType.All.Add(new TestType(TestTypes.OGE, "Основной государственный экзамен 9-х классов (ОГЭ)"));
            TestType.All.Add(new TestType(TestTypes.OGEControl, "Тренировочное тестирование обучающихся 9-х классов"));
            TestType.All.Add(new TestType(TestTypes.GIA9, "Государственный выпускной экзамен 9-х классов (ГВЭ-9)"));
            TestType.All.Add(new TestType(TestTypes.EGE_NATIONAL, "Национальные экзамены"));
            TestType.All.Add(new TestType(TestTypes.Interview, "Итоговое собеседование"));
        }

        public TestType(TestTypes code, string text)
        {
            this.Code = code;
            this.Text = text;
            // Loading happens during construction, so a missing or malformed resource makes
            // construction fail.
            this.Exams = Exam.Load(code);
        }

        public TestTypes Code { get; }
        public string Text { get; }
        /// <summary>
        /// The setter is protected, so only this class and its subclasses can replace the list;
        /// other code can still add or remove items.
        /// </summary>
        public List<Exam> Exams { get; protected set; }
        public override string ToString()
        {
            return Text;
        }

        public static List<TestType> All { get; }
    }
}
