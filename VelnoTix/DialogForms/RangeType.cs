namespace VelnoTix.DialogForms
{
    /// <summary>Import range of ImportOptions: all rows, or only the rows listed in CustomRange.</summary>
    public enum RangeType
    {
        All,
        Custom
    }
}
