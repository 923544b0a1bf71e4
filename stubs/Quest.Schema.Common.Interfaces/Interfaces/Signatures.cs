// Stand-in for the remaining types of the maker's Quest.Schema.Common.Interfaces assembly: sources, scripts and the
// mapping table hold what they are given; the engine's own types (actions, messages, models, containers) are empty
// and only fill the signatures of IFacade and SchemaFacadeService.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;

namespace Quest.Schema.Common.Interfaces.Sources
{
    [Serializable]
    public class SourceInfo
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string m_name;

        public SourceInfo(string name)
        {
            m_name = name;
        }
    }

    [Serializable]
    public class SourceInfoCollection : Collection<SourceInfo>
    {
        public SourceInfoCollection(params SourceInfo[] sources)
            : base(new List<SourceInfo>(sources))
        {
        }
    }
}

namespace Quest.Schema.Common.Interfaces.Scripting
{
    [Serializable]
    public sealed class ScriptTextStorage
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string m_text;

        private ScriptTextStorage(string text)
        {
            m_text = text;
        }

        public static ScriptTextStorage Create(string text)
        {
            return new ScriptTextStorage(text);
        }

        public string Text
        {
            [DebuggerStepThrough]
            get { return m_text; }
        }
    }

    public interface IScriptContainer<T>
    {
    }

    public class ScriptPoint
    {
    }
}

namespace Quest.Schema.Common.Interfaces.Model.Pair.Single.Mapping
{
    [Serializable]
    public class MappingTable<T> : Dictionary<T, T>
    {
    }
}

namespace Quest.Schema.Common.Interfaces.Model
{
    public interface ISingleModelViewManager
    {
    }
}

namespace Quest.Schema.Common.Interfaces.Model.Pair.Single
{
    public interface ISinglePairModel
    {
    }
}

namespace Quest.Schema.Common.Interfaces.Actions.Records
{
    public class ActionRecordCollection
    {
    }
}

namespace Quest.Schema.Common.Interfaces.Messaging
{
    public enum MessageTypes
    {
    }

    public class Message
    {
    }

    public class MessageRecordCollection<T>
    {
    }
}

namespace Quest.Schema.Common.Interfaces.OnionMechanism
{
    public class OnionContainer
    {
    }
}
