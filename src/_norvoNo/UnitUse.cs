namespace _norvoNo
{
    /// <summary>
    /// Row index into PeldeTorProgram.unitLabels: units, movement suffix, category and plural
    /// category.
    /// </summary>
    public enum UnitUse
    {
        Units,
        Movement,
        Category,
        Plural
    }
}
