namespace Obvetor.ObraTix.GUIFramework
{
    /// <summary>
    /// The window of the form type "Cel wykonania operacji" (ObvetorFormType.ExecutionDestinationForm).
    /// </summary>
    public class ExecutionDestinationForm : ObvetorForm
    {
        public ExecutionDestinationForm()
        {
            Text = "Cel wykonania operacji";
        }

        public override int FormType { get { return ObvetorFormType.ExecutionDestinationForm; } }
    }
}
