using System;

namespace Obvetor.ObraTix.Exceptions
{
    /// <summary>
    /// Raised when a persistent entity that was never saved is touched or deleted.
    /// </summary>
    public class ObjectNotSavedException : Exception
    {
        public ObjectNotSavedException(string message) : base(message) { }
    }

    /// <summary>
    /// Raised when a persistent entity that was deleted before is touched, saved or deleted.
    /// </summary>
    public class ObjectDeletedException : Exception
    {
        public ObjectDeletedException(string message) : base(message) { }
    }

    /// <summary>
    /// Raised when a clone of a persistent entity is read, changed, saved or deleted.
    /// </summary>
    public class ObjectClonedException : Exception
    {
        public ObjectClonedException(string message) : base(message) { }
    }

    /// <summary>
    /// Raised when a persistent entity with an active transfer is touched, saved or deleted.
    /// </summary>
    public class ObjectActiveTransferException : Exception
    {
        public ObjectActiveTransferException(string message) : base(message) { }
    }
}
