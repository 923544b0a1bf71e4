/*
 * An empty, serializable event argument: handlers learn only that the event fired, with no data
 * attached.
 */
using System;
using Quest.Schema.Common.Facade.Interfaces;
using Quest.Schema.Common.Facade.Interfaces.MultiTarget;

namespace Quest.Schema.Common.Facade.Interfaces.EventArguments
{
  [Serializable]
  public class QueueStartedEventArgs : EventArgs
  {
    public QueueStartedEventArgs()
    {
    }
  }
}
