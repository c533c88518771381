/*
 * Handler signature for validating input-box entries, given sender and InputBoxValidatingArgs.
 */
namespace Obvetor.ObraTix.GUIFramework
{
    public delegate void InputBoxValidatingHandler(object sender, InputBoxValidatingArgs e);
}
