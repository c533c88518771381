namespace Obvetor.Geo.Gui.Validation
{
    /// <summary>
    /// The condition a ConditionValidationRuleEx checks a value against.
    /// </summary>
    public enum ConditionOperatorEx
    {
        None,
        IsBlank,
        IsNotBlank,
        IsNull,
        IsNotNull,
        RegEx
    }
}
