namespace RalroRa.Revit.ExcelReader.Utils
{
    /// <summary>
    /// An argument's value.
    /// </summary>
    public interface IArgument<T>
    {
        T Value { get; }
    }
}
