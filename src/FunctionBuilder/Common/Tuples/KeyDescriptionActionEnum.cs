namespace Talrotro.FunctionBuilder.Common.Tuples
{
    /// <summary>
    /// What the editor does when a suggestion is chosen. It stands beside KeyDescriptionTuple,
    /// where the services that fill that action look for it.
    /// </summary>
    public enum KeyDescriptionActionEnum
    {
        Insert,
        Name,
        NextParameter,
        PickFromCalendar,
        TypeADate,
        ExpandableTree,
        RelativeToEndDate,
        Today,
        Yesterday
    }
}
