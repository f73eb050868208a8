/*
 * Defines small result and event-argument types; each property is set once by its constructor and
 * has a private setter.
 */
using System;
using System.Collections.Generic;
using Aurelia.Interface.Bloodsuger;

namespace Aurelia.Interface
{
    /// <summary>
    /// Not an EventArgs but the return wrapper of Cl methods. Success and Object are independent,
    /// so a failed result may still carry an Object and a successful one may carry null.
    /// </summary>
    public class BooleanArgs<_Ty>
    {
        public BooleanArgs(Boolean success, _Ty @object) 
        {
            Object = @object;
            Success = success;
        }

        public bool Success { get; private set; } 
        public _Ty Object { get; private set; }
    }

    public class TextLogArgs : EventArgs
    {
        public TextLogArgs(int answerBack, string log)
        {
            Log = log;
            AnswerBack = answerBack;
        }

        public string Log { get; private set; }
        public int AnswerBack { get; private set; } 
    }

    public class OfflineUploadArgs : EventArgs
    {
        public OfflineUploadArgs(IList<OfflineInfo> infoList)
        {
            InfoList = infoList;
        }

        public IList<OfflineInfo> InfoList { get; private set; }
    }

    /// <summary>
    /// OpCodeArgs, CodeTextLogArgs and CodeBoolLogArgs share an unsigned 32-bit OpCode and add, in
    /// turn, nothing, a text log or a bool.
    /// </summary>
    public class OpCodeArgs : EventArgs
    {
        public OpCodeArgs(UInt32 opCode)
        {
            OpCode = opCode;
        }

        public UInt32 OpCode { get; private set; }
    }

    public class BSNodeArgs : EventArgs
    {
        public BSNodeArgs(TBSNode node)
        {
            Node = node;
        }

        public TBSNode Node { get; private set; }
    }

    public class CodeTextLogArgs : EventArgs
    {
        public CodeTextLogArgs(UInt32 opCode, string log)
        {
            OpCode = opCode;
            Log = log;
        }

        public UInt32 OpCode { get; private set; }
        public string Log { get; private set; }
    }

    public class CodeBoolLogArgs : EventArgs
    {
        public CodeBoolLogArgs(UInt32 opCode, bool value)
        {
            OpCode = opCode;
            Value = value;
        }

        public UInt32 OpCode { get; private set; }
        public bool Value { get; private set; }
    }
}
