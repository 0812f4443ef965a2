namespace USE55.Common.Consts
{
    /// <summary>
    /// Exam kinds in the order of TestType.All; the numeric value names the kind's exam list
    /// resource (Exams\&lt;value&gt;.txt). No member takes 0.
    /// </summary>
    public enum TestTypes
    {
        Composition = 1,
        GIA = 2,
        OGE = 3,
        OGEControl = 4,
        GIA9 = 5,
        EGE_NATIONAL = 6,
        Interview = 7,
    }
}
