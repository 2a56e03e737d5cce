using System;

namespace App.Grids
{
    /// <summary>
    /// What a document's control offers the application: its state, its load error, and its commands.
    /// </summary>
    public interface IOperation
    {
        bool IsFaulted { get; }
        bool IsCanceled { get; }
        bool IsCompleted { get; }
        bool IsPaused { get; }
        bool IsRunning { get; }
        bool IsClosed { get; }
        Exception GetError();
        void Cancel();
        void Start();
        void Reset();
        void Stop();
        void Flush();
    }
}
