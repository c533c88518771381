namespace Obvetor.XACCv3.Frames
{
    /// <summary>
    /// Command numbers of frames, by class. A dispatch frame (XDispatchFrame) carries command 2:
    /// its dispatch was changed (assigned), as the ACC adapter hands on ChangeWyjRep frames.
    /// </summary>
    public static class XCommand
    {
        public const int DISPATCH_ASSIGNED = 2;
    }
}
