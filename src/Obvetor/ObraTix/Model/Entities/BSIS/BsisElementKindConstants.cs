namespace Obvetor.ObraTix.Model.Entities.BSIS
{
    /// <summary>
    /// The invocation kinds of the attributes-types dictionary that the dictionary value tree (026
    /// DictionaryValueTreeList) hides when asked to. Their value identifiers are not known here, so
    /// none of them matches a stored value and nothing is hidden.
    /// </summary>
    public enum BsisElementKindConstants : long
    {
        RulesInvocation,
        BsisTransInvocation,
        ParameterInvocation,
        ActivityInvocation,
        ConfirmationInvocation
    }
}
