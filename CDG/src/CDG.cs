using System;

namespace CDG
{
    /// <summary>
    /// Exception occurs when a file that is neither CDG nor MP3 is passed to the player
    /// </summary>
    [Serializable]
    public class InvalidMediaException : Exception
    {
        public InvalidMediaException(String message)
            : base(message)
        {}
    }

    /// <summary>
    /// Exception occurs when playing is attempted without a loaded file
    /// </summary>
    [Serializable]
    public class NoFileLoadedException : Exception
    {
        public NoFileLoadedException(String message)
            : base(message)
        {}
    }

    /// <summary>
    /// Exception occurs when playing is attempted without a companion file in the same directory
    /// </summary>
    [Serializable]
    public class NoMatchingCompanionException : Exception
    {
        public NoMatchingCompanionException(String message)
            : base(message)
        {}
    }

    /// <summary>
    /// Exception occurs when someone tries to reload a the player,
    /// instead of unload it first.
    /// </summary>
    [Serializable]
    public class PlayerAlreadyLoadedException : Exception
    {
        public PlayerAlreadyLoadedException(String message)
            : base(message)
        {}
    }
}
