namespace TorveTro.Business.Attributes.VisibilityAttributes
{
    /// <summary>
    /// Hides the named property unless the current value equals one of the values.
    /// </summary>
    public class ShowPropertyWhenValueEqualsAttribute : PropertyVisibilityAttribute
    {
        public ShowPropertyWhenValueEqualsAttribute(string propertyName, object[] values) : base(propertyName, values)
        {
        }

        public override bool Hides(object value) => !Matches(value);
    }
}
