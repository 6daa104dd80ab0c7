namespace IXLEVEX
{
    /// <summary>
    /// How a list's AddFilter compares a field with its value (see the AddFilter switch of every
    /// *List class). The last five names are spellings that some screens use for the same
    /// comparisons.
    /// </summary>
    public enum FieldComparer
    {
        Equal,
        NotEqual,
        Greater,
        GreaterOrEqual,
        Smaller,
        SmallerOrEqual,
        IsNull,
        IsNotNull,
        StartsWith,
        EndsWith,
        Contains,

        Equals = Equal,
        eEquals = Equal,
        fEqual = Equal,
        MoreThanEquail = GreaterOrEqual,
        LessThanEquail = SmallerOrEqual
    }
}
