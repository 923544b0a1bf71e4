using System;
using Quest.Schema.Common.Facade.Interfaces;
using Quest.Schema.Common.Facade.Interfaces.MultiTarget;
using ResultValue = Quest.Schema.Common.Facade.Interfaces.ResultValue;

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
