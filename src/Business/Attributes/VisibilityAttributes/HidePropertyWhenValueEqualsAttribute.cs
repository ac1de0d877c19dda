namespace TorveTro.Business.Attributes.VisibilityAttributes
{
    /// <summary>
    /// Hides the named property when the current value equals one of the values.
    /// </summary>
    public class HidePropertyWhenValueEqualsAttribute : PropertyVisibilityAttribute
    {
        public HidePropertyWhenValueEqualsAttribute(string propertyName, object[] values) : base(propertyName, values)
        {
        }

        public override bool Hides(object value) => Matches(value);
    }
}
