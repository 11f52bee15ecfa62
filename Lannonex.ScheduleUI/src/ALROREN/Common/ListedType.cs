namespace ALROREN.Common
{
    /// <summary>
    /// A value with the text it is listed under (list and combo box items: DisplayMember
    /// "Description", ValueMember "Value").
    /// </summary>
    public class ListedType<T>
    {
        public ListedType(T value, string description)
        {
            Value = value;
            Description = description;
        }

        public T Value { get; private set; }

        public string Description { get; private set; }

        public override string ToString()
        {
            return Description;
        }
    }
}
