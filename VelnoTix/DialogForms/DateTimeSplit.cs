namespace VelnoTix.DialogForms
{
    /// <summary>
    /// A date/time separator choice of DateTimeForm: shown name and the separator character(s).
    /// </summary>
    public class DateTimeSplit
    {
        public string Name { get; }
        public string SplitChar { get; }

        public DateTimeSplit(string name, string splitChar)
        {
            Name = name;
            SplitChar = splitChar ?? "";
        }

        /// <summary>Shown in the list; contains the separator, which DateTimeForm looks for to reselect it.</summary>
        public override string ToString()
        {
            return SplitChar.Length == 0 ? Name : Name + "(" + SplitChar + ")";
        }
    }
}
